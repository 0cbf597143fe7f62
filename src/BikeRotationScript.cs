/*
 * Spins the object about its vertical axis: while Fire1 is held it follows horizontal mouse or
 * touch drag, otherwise it settles into a slow idle spin.
 */
using UnityEngine;

public class BikeRotationScript : MonoBehaviour {
	
	public float speed = 10.0f;
	float rotSpeed = 1;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		float mouseX = Input.GetAxis ("Mouse X");
		float mouseY = Input.GetAxis ("Mouse Y");

		if (Input.touchCount > 0) {
			mouseX = Input.touches [0].deltaPosition.x;
			mouseY = Input.touches [0].deltaPosition.y;
		}

		
		
		if (Input.GetButton ("Fire1")) {
			
			transform.Rotate (new Vector3 (0, mouseX, 0), Time.deltaTime * speed);
			
			rotSpeed = -Input.GetAxis ("Mouse X") * Time.deltaTime * speed;
			
		} 
		else {
			
			// Each frame rotSpeed closes a deltaTime fraction of its gap to 0.75, so a released
			// drag eases into that steady spin.
			rotSpeed = Mathf.Lerp (rotSpeed, .75f, Time.deltaTime);
			
			transform.Rotate (new Vector3 (0, rotSpeed, 0), Time.deltaTime * speed);
		}
	}
}
