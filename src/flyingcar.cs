/*
 * Flies the object by device tilt: each frame it moves forward, takes pitch and roll from the
 * accelerometer and yaws with sideways tilt.
 */
using UnityEngine;

public class flyingcar : MonoBehaviour {

	bool checkisfly;
	// Use this for initialization
	int count;
	float speedplane;
	Quaternion targetRotation;
	bool checkrotation;
	void Start () {
		checkisfly = true;
		speedplane = 1.0f;
		speedtempincrease = 0;
		targetRotation = transform.rotation;
	}

	public float smooth = 1;
	float pitchTilt;
	float rollTilt;
	int speedtempincrease;
	// Update is called once per frame

	void Update () {
		
		// Truncates to four decimals, e.g. 0.123456 becomes 0.1234.
		pitchTilt = (int)(Input.acceleration.z * 10000) / 10000.0f;
		
		rollTilt = (int)(Input.acceleration.x * 10000) / 10000.0f;

		gameObject.transform.Translate(0, 0, speedplane);
		// Pitch is zero at z = -0.5, and at z = 0 it is -32.5 degrees.
		gameObject.transform.localEulerAngles = new Vector3((pitchTilt + 0.5f) * -65.0f, transform.localEulerAngles.y, transform.localEulerAngles.z);
		gameObject.transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, rollTilt * -60.0f);

		transform.Rotate(new Vector3(0, Input.acceleration.x * speedplane, 0));
	}
	void OnCollisionEnter(Collision collision) {
		
		Debug.Log("hit with terrain");
		
	}
	public void asdf() {
		Debug.Log ("speedbutton");
		// Presses cycle the speed through 1.5, 2.5, 3.5, 5 and 7.5, then back to 1.5; the starting
		// 1.0 is never used again.
		if(count == 0)
		{
			speedplane = 1.5f;
			count++;
		}
		else if(count == 1)
		{
			speedplane = 2.5f;
			count++;
		}
		else if(count == 2)
		{
			speedplane = 3.5f;
			count++;
		}
		else if(count == 3)
		{
			speedplane = 5.0f;
			count++;
		}
		else if(count == 4)
		{
			speedplane = 7.5f;
			count = 0;
		}
	}
	
	public void rotateplane() {
		
		// Each call adds 20 degrees to the goal but covers only a fraction of the gap, e.g. 0.2 at
		// smooth 1 with 0.02 second frames.
		targetRotation *= Quaternion.AngleAxis(20, Vector3.left); 
		transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, smooth*10*Time.deltaTime);
	}
	
	
	
}
