using UnityEngine;

public class maincam : MonoBehaviour {

	public GameObject scndcam;
	public GameObject main2cam;
	public GameObject ranmp;
	public GameObject car;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other) {
		Debug.Log("alex tester");
		// Hides the second camera and ranmp when a car-tagged collider enters.
		if (other.collider.tag == "car") {
			scndcam.SetActive(false);
			ranmp.SetActive(false);

		}
	}
}
