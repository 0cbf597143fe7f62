/*
 * Reacts to triggers that this object enters. A "Complete" trigger spawns the finish prefab at the
 * end box and plays cheers; after 0.55 s it freezes the rear wheel, and after 3 s it reports level
 * completion to GameManager. A "Hurdle" trigger runs the crash sequence, and the rewarded panel
 * opens 3 seconds later.
 */
using UnityEngine;

public class MyControl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
     public void OnTriggerEnter(Collider obj1)
    {
        if (obj1.tag == "Complete")
        {
            
            Instantiate(Motorcycle_Controller.ins.CompletePrefab, GameManager.instance.endbox.transform.position, Quaternion.Euler(0,270,0));
            Invoke("Complete", 3f);
           // Stopbike makes the rear wheel rigidbody kinematic, so physics stops moving it shortly
           // after the finish is reached.
           Invoke("Stopbike", 0.55f);
            GameManager.instance.ohYeahSound.Play();
            GameManager.instance.CompleteSound.Play();
            
        }

        if (obj1.tag == "Hurdle")
        {
            Instantiate(Motorcycle_Controller.ins.explosionPrefab, transform.position, Quaternion.identity);
            GameManager.instance.mainCamera.SetActive(false);
            GameManager.instance.FailedCamera.transform.parent = null;
            GameManager.instance.FailedCamera.gameObject.GetComponent<Camera>().enabled = true;
            transform.gameObject.SetActive(false);
            BodyTrigger.instance.bonesCrackSC.Play();
            BodyTrigger.instance.hitSC.Play();
            BodyTrigger.instance.oohCrowdSC.Play();
            Invoke("Rewarded", 3f);
        }
    }
     void Stopbike()
    { 
        Motorcycle_Controller.ins.rearWheel.isKinematic = true;
    }

    void Complete()
    {
        GameManager.instance.levelComplete();
       
    }
    void Rewarded()
    {
        GameManager.instance.RewardedPanel();
    }
}
