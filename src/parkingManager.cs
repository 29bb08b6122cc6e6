using UnityEngine;

/// <summary>
/// Only holds parkingpoints; Start and Update do nothing.
/// </summary>
public class parkingManager : MonoBehaviour {

	// Use this for initialization
	public GameObject[] parkingpoints;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
