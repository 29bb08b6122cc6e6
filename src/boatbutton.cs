using UnityEngine;

public class boatbutton : MonoBehaviour {

	public GameObject btn1;
	public GameObject btn2;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){

		if(col.gameObject.tag == "car")
		{

			// btn1 is hidden only while an object tagged car is inside this trigger.
			btn1.SetActive(false);
		}
	}
	
	void OnTriggerExit(Collider col){

		if(col.gameObject.tag == "car")
		{
			btn1.SetActive(true);
		}
	}
}
