using UnityEngine;

/// <summary>
/// Counts the level's seconds down while the game is not paused, and opens the times-up dialog
/// when they run out. It sits on the main camera, off until the mission starts.
/// </summary>
public class TimeController : MonoBehaviour {

	public static bool isGamePaused;
	public float timeLeft;
	public GameDialogs dialogs;

	void Start () {
		isGamePaused = false;
	}

	void Update () {
		if (!isGamePaused) {
			timeLeft -= Time.deltaTime;
			// Dia_TimesUp pauses the game, so it is called once.
			if (timeLeft <= 0) {
				timeLeft = 0;
				dialogs.Dia_TimesUp ();
			}
		}
	}
}
