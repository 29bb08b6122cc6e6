using UnityEngine;

/// <summary>
/// Shows the level's checkpoints one after another as StuntCounter counts them, and opens the
/// success dialog once the last one is passed.
/// </summary>
public class CheckpointController : MonoBehaviour {

	public static int currentcheckpoint;
	public GameObject[] checkpoints;
	public GameDialogs dialogs;

	void Start () {
		// Static, so a restarted level would keep the old count without this.
		currentcheckpoint = 0;
	}

	public void updatecheckpoint () {
		if (currentcheckpoint < checkpoints.Length) {
			checkpoints [currentcheckpoint].SetActive (true);
		} else {
			dialogs.Dia_Success ();
		}
	}
}
