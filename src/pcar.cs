/*
 * Switches the vehicle between flying and driving. carcc enters flight: it shows the jet, runs a
 * 1.5 second scale tween, shows the speed buttons, makes the car kinematic and hands control to
 * flyingcar. carcc22 reverses this, stopping the tween coroutine and restoring gravity, physics,
 * the car controls and the wheels.
 */
using UnityEngine;

using System.Collections;

public class pcar : MonoBehaviour {

	public GameObject car;
	public GameObject race;
	public GameObject brk;
	public GameObject left;
	public GameObject right;
	public GameObject jstck;
	public GameObject f16;
	public GameObject f161;
	public GameObject wings;
	public GameObject light;
	public GameObject pp2;
	public GameObject pp3;
	public GameObject pp4;
	public GameObject pp5;
	public GameObject wingss;
	public GameObject wheels;
	public GameObject wheels2;
	public GameObject carControls;
	public GameObject cube;
	public GameObject speedupbt;
	public GameObject speeddownbt;
	
	
	
	
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	
	public void carcc22()
	{
		// The coroutine was started by name, so it can be stopped by name; stopping it mid-wait
		// skips its later swap of f16 for f161.
		StopCoroutine("scalef16");
		pp2.SetActive(true);
		pp5.SetActive(true);
		f16.SetActive(false);
		f161.SetActive(false);
		speedupbt.SetActive(false);
		speeddownbt.SetActive(false);
		f16.GetComponent<TweenScale>().enabled = false;
		
		car.GetComponent<flyingcar> ().enabled = false;
		carControls.SetActive (true);
		// The unqualified rigidbody is this object's own, while car.rigidbody below is the car's.
		rigidbody.useGravity = true;

		race.SetActive (true);

		
		brk.SetActive (true);

		car.rigidbody.isKinematic = false;
		jstck.SetActive (false);
		wheels.SetActive (true);
		wheels2.SetActive (false);
	}
	
	public void carcc223()
	{
	}
	public void carcc224()
	{
	}
	public void carcc()
	{
		f16.SetActive (true);
		StartCoroutine("scalef16");
		speedupbt.SetActive(true);
		speeddownbt.SetActive(true);
		rigidbody.useGravity = false;
		
		car.rigidbody.isKinematic = true;

		carControls.SetActive (false);
		
		car.GetComponent<Controlljoystick> ().enabled = false;
		
		car.GetComponent<flyingcar> ().enabled = true;
		wheels.SetActive (false);
		wheels2.SetActive (true);
	}
	
	public void carcc23()
	{
	}
	public void carcc24()
	{
	}
	
	/// <summary>
	/// pp2 and pp5 hide during the tween; afterwards only pp2 returns, and pp5 waits for carcc22.
	/// </summary>
	IEnumerator scalef16()
	{	pp2.SetActive(false);
		pp5.SetActive(false);
		f16.GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(1.5f);
		f16.GetComponent<TweenScale>().enabled = false;
		f16.SetActive (false);
		f161.SetActive (true);
		pp2.SetActive (true);
		
	}
}
