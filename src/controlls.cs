using UnityEngine;

public class controlls : MonoBehaviour {

	public GameObject con;
	public GameObject boat;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// con and boat are opposites: con shows inside the trigger and boat outside it.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "car")
		{
			con.SetActive(true);
			boat.SetActive(false);
		}
	}
	
	void OnTriggerExit(Collider col){
		if(col.gameObject.tag == "car")
		{
			con.SetActive(false);
			boat.SetActive(true);
		}
	}
}
