/*
 * A MonoBehaviour holding a car reference; Start and Update do nothing.
 */
using UnityEngine;

public class race : MonoBehaviour {


	public GameObject car;

	void Start () {
	
	}

	void Update () {
	}
}
