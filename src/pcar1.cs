/*
 * Switches the car object between driving, flying and boat modes by enabling or disabling its
 * components, setting its rigidbody physics and showing the matching control panels. The three
 * public mode methods act independently and share no state beyond these references. checkboat
 * allows boat mode only within a band of local height, and otherwise starts a coroutine that
 * briefly shows one of two messages.
 */
using UnityEngine;
using System.Collections;

public class pcar1 : MonoBehaviour {

		public GameObject car;
		public GameObject controlls;
		public GameObject carcontrols;
		public GameObject boatcontrolls;
		public GameObject joystick;
		public GameObject particles;
		public GameObject baottext;
		public GameObject boattext2;

	void Start () {
	}

	/// <summary>
	/// Driving mode turns gravity on, makes the rigidbody non-kinematic, uses the box collider and
	/// shows the car control panel.
	/// </summary>
	public void carr()
	{
		car.GetComponent<VehicleControl> ().enabled = true;
		car.GetComponent<VehicleDamage> ().enabled = true;

		car.GetComponent<BoatController> ().enabled = false;

		car.GetComponent<CapsuleCollider> ().enabled = false;
		car.GetComponent<BoxCollider> ().enabled = true;

		car.GetComponent<maxi> ().enabled = false;
		car.GetComponent<RotateArrow> ().enabled = true;


		car.GetComponent<Controlshorizontal> ().enabled = false;
		car.GetComponent<Controlsvertical> ().enabled = false;
		car.GetComponent<Controlljoystick> ().enabled = false;

			car.rigidbody.useGravity = true;
			car.rigidbody.isKinematic = false;

		controlls.SetActive(true);
		carcontrols.SetActive(true);
		boatcontrolls.SetActive(false);
		joystick.SetActive(false);
		particles.SetActive(false);

	}

	void Update () {
	}

	/// <summary>
	/// Turning gravity off and making the rigidbody kinematic stops physics from moving the car.
	/// Controlshorizontal, Controlsvertical and RotateArrow are left untouched, so they keep
	/// whatever the previous mode set.
	/// </summary>
	public void fly()
	{
		car.GetComponent<VehicleControl> ().enabled = false;
		car.GetComponent<VehicleDamage> ().enabled = false;
		car.GetComponent<BoatController> ().enabled = false;
		car.GetComponent<CapsuleCollider> ().enabled = false;
		car.GetComponent<BoxCollider> ().enabled = true;
		car.GetComponent<Controlljoystick> ().enabled = true;
		car.GetComponent<maxi> ().enabled = false;
		
		car.rigidbody.useGravity = false;
		car.rigidbody.isKinematic = true;


		controlls.SetActive(true);
		carcontrols.SetActive(false);
		boatcontrolls.SetActive(false);
		joystick.SetActive(true);
		particles.SetActive(false);
	}

	/// <summary>
	/// Swaps the box collider for the capsule one and shows the boat panel and particles.
	/// </summary>
	public void boat()
	{
		car.GetComponent<VehicleControl> ().enabled = false;
		car.GetComponent<VehicleDamage> ().enabled = false;

		car.GetComponent<BoatController> ().enabled = true;

		car.GetComponent<CapsuleCollider> ().enabled = true;
		car.GetComponent<maxi> ().enabled = true;
		car.GetComponent<BoxCollider> ().enabled = false;

		car.GetComponent<Controlljoystick> ().enabled = false;
		car.GetComponent<Controlshorizontal> ().enabled = true;
		car.GetComponent<Controlsvertical> ().enabled = true;
		
		car.GetComponent<RotateArrow> ().enabled = false;

		car.rigidbody.useGravity = true;
		car.rigidbody.isKinematic = false;


		controlls.SetActive(true);
		carcontrols.SetActive(false);
		boatcontrolls.SetActive(true);
		joystick.SetActive(false);
		particles.SetActive(true);
	}

	public void checkboat()
	{
		// Truncation makes this the same as -6 < y < 18: y = 17.9 gives 17 and passes, while y =
		// -6.0 gives -6 and fails.
		if ((int)transform.localPosition.y < 18 && (int)transform.localPosition.y > -6) {
						boat ();
				} else {
			// Started by name, so renaming showBoatHeightText breaks this call without a compile
			// error.
			StartCoroutine("showBoatHeightText");
				}
	}

	/// <summary>
	/// Mirrors checkboat's truncated bounds, so each rejected height shows exactly one message for
	/// 1.5 seconds.
	/// </summary>
	IEnumerator showBoatHeightText()
	{
		if ((int)transform.localPosition.y >= 18) {
						baottext.SetActive (true);
						yield return new WaitForSeconds (1.5f);
						baottext.SetActive (false);
				} else {
						if ((int)transform.localPosition.y <= -6) {
								boattext2.SetActive (true);
								yield return new WaitForSeconds (1.5f);
								boattext2.SetActive (false);
						}
				
				}

	}

}
