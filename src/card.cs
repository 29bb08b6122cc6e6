/*
 * When an object tagged car enters this trigger, turns off the car's gravity and chrtscrpt, hides
 * the controllers, swaps the wheel models, and shows both cameras and the gas object.
 */
using UnityEngine;

public class card : MonoBehaviour {

	public GameObject car;
	public GameObject joystick;
	public GameObject controllers;
	public GameObject scndcam;
	public GameObject maincam;
	public GameObject wheels;
	public GameObject gas;
	public GameObject wheels2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
		Debug.Log("alex tester");
		if (other.collider.tag == "car") {
			car.GetComponent<chrtscrpt>().enabled = false;
			car.rigidbody.useGravity = false;
			controllers.SetActive (false);
			scndcam.SetActive(true);
			this.maincam.SetActive(true);
			wheels.SetActive(false);
			wheels2.SetActive(true);
			gas.SetActive(true);
		}
	}
}
