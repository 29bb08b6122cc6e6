using UnityEngine;

public class groundDetection : MonoBehaviour {
	
	public GameObject jstic;
	public GameObject controler;
	public GameObject maincont;
	public GameObject car;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
		Debug.Log("alex tester");
		// Only a ccc-tagged collider hands control back: joystick off, main controls on and
		// physics live.
		if (other.collider.tag == "ccc") {
			jstic.SetActive(false);
			maincont.SetActive(true);
			car.rigidbody.isKinematic = false;
			car.rigidbody.useGravity = true;
		}
	}
}
