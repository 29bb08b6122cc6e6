/*
 * Shows the chosen horse and its control selector at startup and hides the other horses. Two
 * seconds later it sets the time scale back to 1.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour {
	[Header("Selected Horse")]
	public GameObject[] selectedPlayer;
	private int selected;

	public GameObject[] ControlSelector;
	private int other;
	
	// Use this for initialization
	void Start () {

		// The index is reset to 0 just before it is read, so horse 0 is the one shown.
		PlayerPrefs.SetInt ("SelectedHorse", 0);
		
		Invoke("RestTimeScale", 2.0f);

		for (int i = 0; i < selectedPlayer.Length; i++) {		
			
			if (i == PlayerPrefs.GetInt ("SelectedHorse")) {
				selectedPlayer [i].SetActive (true);
				ControlSelector[i].SetActive(true);
			}else{
				selectedPlayer[i].SetActive(false);
			}
		}
	}
	
	void RestTimeScale () {
		Time.timeScale = 1;
	}

	// Update is called once per frame
	void Update () {
	
	}

}
