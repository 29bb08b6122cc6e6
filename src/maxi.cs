/*
 * Keeps the object's pitch within limits each frame. It clamps the raw rotation x component to
 * ±0.3 and the euler pitch to between 330 (-30) and 35 degrees. Start records the starting
 * position and rotation and looks up the transform tagged car.
 */
using UnityEngine;

public class maxi : MonoBehaviour {
	
	Vector3 carResetPositions, carResetRotation;
	public Transform myTransform;
	
	void Start () {
		
		
		carResetPositions= new Vector3();
		carResetRotation = new Vector3();
		myTransform = GameObject.FindGameObjectWithTag ("car").GetComponent<Transform> ();
		carResetPositions = transform.position;
		carResetRotation = transform.eulerAngles;
		
				
	}
	void Update()
	{
		if (transform.localRotation.x < -0.3f) {
			transform.rotation = new Quaternion(-0.3f,
			                                   transform.rotation.y,
			                                   transform.rotation.z,
			                                   transform.rotation.w);
		}

		// Unity reports pitch as 0 to 360, so 180 to 330 means tilted past -30; e.g. 300 becomes
		// 330.
		if((transform.rotation.eulerAngles.x) < 330){
			if(((transform.rotation.eulerAngles.x) >180))
			{transform.localEulerAngles = new Vector3(330, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);}
		}
		// 35 to 180 means tilted past +35; e.g. 50 becomes 35, while 10 is kept.
		if((transform.rotation.eulerAngles.x) > 35){
			if(((transform.rotation.eulerAngles.x) <180))
			{transform.localEulerAngles = new Vector3(35, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);}
		}
		
		if (transform.localRotation.x > 0.3f) {
			transform.rotation = new Quaternion(0.3f,
			                                   transform.rotation.y,
			                                   transform.rotation.z,
			                                   transform.rotation.w);
		}
	}
	
}
