/*
 * Cycles a traffic light red, yellow, green and back to red. A collider object is active on red
 * and yellow and off on green.
 */
using UnityEngine;

public class TrafficSignal : MonoBehaviour {

	// Use this for initialization

	public GameObject redLight;
	public GameObject yellowLight;
	public GameObject greenLight;
	public GameObject gameOverCol;

	bool showYellow;
	bool showGreen;
	bool showRed = true;
	void Start () {

		// The first change comes after 1 second and the rest every 7.5 seconds, so a full cycle
		// takes 22.5 seconds.
		InvokeRepeating ("Blink", 1.0f, 7.5f);

	}

	void Blink(){
		// Exactly one of the three flags is true at a time, and each branch hands it to the next
		// state.
		if (showRed) {
			redLight.SetActive (true);
			yellowLight.SetActive (false);
			greenLight.SetActive (false);
			gameOverCol.SetActive (true);
			showRed = false;
			showYellow = true;
		} else if (showYellow) {
			redLight.SetActive (false);
			yellowLight.SetActive (true);
			greenLight.SetActive (false);
			gameOverCol.SetActive (true);
			showYellow = false;
			showGreen = true;
		} else if (showGreen) {
			redLight.SetActive (false);
			yellowLight.SetActive (false);
			greenLight.SetActive (true);
			gameOverCol.SetActive (false);
			showGreen = false;
			showRed = true;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
