/*
 * Chases the player object whose index matches the saved horse selection, moving at a fixed speed
 * and facing it each frame.
 */
using UnityEngine;

public class PoliceMover : MonoBehaviour {

	public Transform target;
	public float speed;
	public GameObject[] selectedPlayer;
	
	// Use this for initialization
	void Start () {
		for (int i = 0; i < selectedPlayer.Length; i++) {				
			if (i == PlayerPrefs.GetInt ("SelectedHorse")) {				
				target = selectedPlayer [i].transform;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		float step = speed * Time.deltaTime;
		// MoveTowards never overshoots, so the mover stops on the target instead of passing it.
		transform.position = Vector3.MoveTowards(transform.position, target.position, step);
		transform.LookAt(target);
	}
}
