/*
 * When the car leaves this trigger, switches it from road driving to boat mode, then deactivates
 * the trigger so the switch happens once.
 */
using UnityEngine;

public class boatcon : MonoBehaviour {

	public GameObject car;
	public GameObject particles;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerExit(Collider col){
		if(col.gameObject.tag == "car")
		{
			// The road controls and the box collider go off, while the boat scripts, the capsule
			// collider and pitch clamping turn on.
			car.GetComponent<VehicleControl>().enabled = false;
			car.GetComponent<VehicleDamage>().enabled = false;
			car.GetComponent<BoatController>().enabled = true;
			car.GetComponent<CapsuleCollider>().enabled = true;
			car.GetComponent<maxi>().enabled = true;
			car.GetComponent<BoxCollider>().enabled = false;
			car.GetComponent<Controlshorizontal>().enabled = true;
			car.GetComponent<Controlsvertical>().enabled = true;
			car.GetComponent<RotateArrow>().enabled = false;
			car.rigidbody.useGravity = true;
			car.rigidbody.isKinematic = false;
			particles.SetActive(true);
			this.gameObject.SetActive(false);

		}
	}
}
