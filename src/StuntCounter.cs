using UnityEngine;

public class StuntCounter : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerExit(Collider col){
		if(col.gameObject.tag == "car")
		{
			// Disabling the collider makes each checkpoint count once; currentcheckpoint is static
			// and shared by all of them.
			GetComponent<BoxCollider>().enabled = false;
			CheckpointController.currentcheckpoint++;
            GameObject.FindWithTag("MainCamera").GetComponent<CheckpointController>().updatecheckpoint();
		}
	}
}
