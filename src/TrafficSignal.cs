using UnityEngine;

public class TrafficSignal : MonoBehaviour {

	// Use this for initialization

	public GameObject redLight;
	public GameObject yellowLight;
	public GameObject greenLight;
	public GameObject gameOverCol;

	bool yell;
	bool gret;
	bool rad = true;
	void Start () {

		// The first phase comes after 1 s, then a new phase every 7.5 s, cycling red, yellow,
		// green.
		InvokeRepeating ("Blink", 1.0f, 7.5f);

	}

	void Blink(){
		if (rad) {
			redLight.SetActive (true);
			yellowLight.SetActive (false);
			greenLight.SetActive (false);
			// gameOverCol is active during red and yellow, and off only during green.
			gameOverCol.SetActive (true);
			rad = false;
			yell = true;
		} else if (yell) {
			redLight.SetActive (false);
			yellowLight.SetActive (true);
			greenLight.SetActive (false);
			gameOverCol.SetActive (true);
			yell = false;
			gret = true;
		} else if (gret) {
			redLight.SetActive (false);
			yellowLight.SetActive (false);
			greenLight.SetActive (true);
			gameOverCol.SetActive (false);
			gret = false;
			rad = true;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
