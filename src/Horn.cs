using UnityEngine;

/// <summary>
/// Plays the horn clip when a click or touch ray hits a collider named like the horn object.
/// </summary>
public class Horn : MonoBehaviour {

    Ray ray;
    RaycastHit hit;

	public GameObject horn;
	public AudioClip Pahn;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		if(Physics.Raycast(ray, out hit))
		{
			if(Input.GetMouseButtonDown(0))
			{
				Debug.Log (hit.collider.name);
				// Matching is by name, so any collider with the same name also sounds the horn.
				if(hit.collider.name == horn.name)
				{
					audio.PlayOneShot(Pahn);
				}
			}
		}

	}
}
