using UnityEngine;
using System.Collections;

[AddComponentMenu("Camera-Control/Smooth Follow C#")]
public class SmoothFollow : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	public static SmoothFollow ins;
	public float height = 5.0f;
	
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;


	void onAwake(){
		target = GameObject.FindGameObjectWithTag ("Player").transform.GetChild(5);
	}





	/// <summary>
	/// Runs as a coroutine: after one second this camera is switched off and the first child's
	/// camera takes over, so the child is what renders the follow view.
	/// </summary>
	IEnumerator Start(){
		

		ins = this;
		yield return new WaitForSeconds (1f);

		GetComponent<Camera> ().enabled = false;
		transform.GetChild (0).GetComponent<Camera> ().enabled = true;


	}

	void Update() {


	}



	void LateUpdate ()
	{
		// Early out if we don't have a target
		if (!target)
			return;
		
		// Calculate the current rotation angles



		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		


		// Damping times deltaTime is the fraction of the gap closed this frame; at a damping of 3
		// and 60 fps that is 0.05, about 5% per frame.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		
		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		// Always look at the target


		transform.LookAt (target);


		// At pitch 0.85 or more the rendering child eases toward child 1's pose, otherwise toward
		// child 2's; Motorcycle_Controller.ins must exist whenever a target is set.
		if (Motorcycle_Controller.ins.pitch >= 0.85f) {
			transform.GetChild (0).transform.position = Vector3.Lerp (transform.GetChild (0).transform.position, transform.GetChild (1).position, Time.deltaTime);
			transform.GetChild (0).transform.rotation = Quaternion.Lerp (transform.GetChild (0).transform.rotation, transform.GetChild (1).rotation, Time.deltaTime);
		} else {
			transform.GetChild (0).transform.position = Vector3.Lerp (transform.GetChild (0).transform.position, transform.GetChild (2).position, Time.deltaTime);
			transform.GetChild (0).transform.rotation = Quaternion.Lerp (transform.GetChild (0).transform.rotation, transform.GetChild (2).rotation, Time.deltaTime);
		}



	}

}
