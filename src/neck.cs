/*
 * Runs the crash sequence when this object hits a collider tagged "Ground": explosion, switch to
 * the failed camera, hide this object, crash sounds, then the rewarded panel 3 seconds later.
 */
using UnityEngine;

public class neck : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     public void OnCollisionEnter(Collision obj)
    {
        if (obj.collider.tag == "Ground")
        {
            Instantiate(Motorcycle_Controller.ins.explosionPrefab, transform.position, Quaternion.identity);
            GameManager.instance.mainCamera.SetActive(false);
            // With its parent cleared, the failed camera no longer follows its former parent's
            // transform and is not deactivated as part of this object's hierarchy.
            GameManager.instance.FailedCamera.transform.parent = null;
            GameManager.instance.FailedCamera.gameObject.GetComponent<Camera>().enabled = true;
            transform.gameObject.SetActive(false);
      
            BodyTrigger.instance.bonesCrackSC.Play();
            BodyTrigger.instance.hitSC.Play();
            BodyTrigger.instance.oohCrowdSC.Play();
            Invoke("Rewarded", 3f);
        }
    }
    void Rewarded()
    {
        GameManager.instance.RewardedPanel();
    }
}
