/*
 * Runs the in-level flow: it counts play time, opens the success, failure, time-up, game-over and
 * pause panels, and answers their buttons. End-of-level panels hide the HUD, play a sting on the
 * main camera's audio source and call ShowAdd. Success and time-up also freeze the game with
 * Time.timeScale = 0. diaCalled lets only the first success or failure in a scene take effect. The
 * static startmission.again is set true by every panel and cleared only by Btn_Resume, so it also
 * blocks the Escape pause while a panel is up.
 */
using UnityEngine;
using SelteMex;

public class GameDialogs : GSSNetworkHandlerDelegate
{

	public GameObject rateusdialog;
	public GameObject carcon;

    #region Variables
    public GameObject success;
    public GameObject failed;
	public GameObject timesup;
	public GameObject gameover;
	public GameObject paused;

	public GameObject allBG;

	public GameObject canvus;
	public GameObject timebg;

    public GameObject gasstation;
    public GameObject traficracer;
    public GameObject gearpad;
    public GameObject breakpad;
    public GameObject racepad;

    public static bool ads;    

	public GameObject btn_Paused;

	public GameObject horn;
	public GameObject jstick;
    public GameObject jstick23;
	public GameObject jstick24;

	AudioClip levelcomplete;
	AudioClip levelfail;
	public AudioClip lvlComplete;
	public AudioClip lvlfail;

	public AudioSource audio;
	public AudioClip bsound;

	/// <summary>
	/// Set by the first success or failure in this scene; later success or failure calls see it and
	/// do nothing. Start resets it for each new scene.
	/// </summary>
	bool diaCalled = false;

	public TextMesh money;
	public TextMesh Cash;
	TextMesh uiTime;
	public TextMesh finalTime;
	public TextMesh curentcash;

	public static bool isGameOver = false;

	public static int cash;

    #endregion

    #region Functions
    /// <summary>
    /// Seconds summed from Time.deltaTime since Start; timeGame is its truncated whole-second
    /// value, e.g. 12.7 gives 12.
    /// </summary>
    private float mtime = 0;
	int timeGame = 0;
	/// <summary>
	/// False while the rate-us dialog waits for an answer; both success methods skip their reward
	/// block until ratenow or remindlater sets it back to true.
	/// </summary>
	bool checksucessdialog;

    void Start()
    {
		MoPubAds.hideBanner();

		checksucessdialog = true;
        // Time.timeScale is global, and a panel in the previous scene may have left it at 0, so it
        // is restored here.
        Time.timeScale = 1;
        isGameOver = false;
		diaCalled = false;
		levelcomplete = Resources.Load<AudioClip>("complete");
		levelfail = Resources.Load<AudioClip>("fail");
    }
    void Update()
	{
		// Once a panel freezes time the counter stops, so finalTime keeps its last value and the
		// success text can build on it.
		if (Time.timeScale != 0) {
			mtime += Time.deltaTime;
			timeGame = (int)mtime;
			finalTime.text = timeGame.ToString ();
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape pauses only when no panel is up; Dia_Paused sets again to true, so repeated
			// presses do nothing until Btn_Resume clears it.
			if (startmission.again==false) {
				TimeController.isGamePaused = true;
				btn_Paused.SetActive (false);
				Dia_Paused (true);
				Time.timeScale = 0;
				startmission.again = true;
			}
		} 
	}
	/// <summary>
	/// Shared by the end-of-level panels: hides the pause button, shows an interstitial only on
	/// Android for unpaid players, and shows the banner on every platform.
	/// </summary>
	public void ShowAdd () {
		btn_Paused.SetActive (false);

		if (Application.platform == RuntimePlatform.Android) {
			if (!MainMenu.ispaid) {
				MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
			}
		}
            
        MoPubAds.showBanner();
	}

	public void show_Success()
    {
		if (diaCalled==false && checksucessdialog==true) {

			// Saves the current scene index as the unlocked level unless a later one is already
			// saved. LevelSelection clamps the value to 1..5 when it reads it.
			PlayerPrefs.SetInt("LevelOpen", Mathf.Max (PlayerPrefs.GetInt ("LevelOpen"), Application.loadedLevel));
			startmission.again = true;
			PlayerPrefs.SetInt ("Cash",PlayerPrefs.GetInt ("Cash") + 100);
			cash = (cash + 100);
			diaCalled = true;
			isGameOver = true;
			TimeController.isGamePaused = true;
			this.audio.PlayOneShot (levelcomplete);
			success.SetActive (true);

			// Two sounds play: levelcomplete, loaded from Resources in Start, as a one-shot on
			// this object, and lvlComplete from the inspector on the main camera's source.
			GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().clip = lvlComplete;
			GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().Play ();

			allBG.SetActive (true);

			DisableVehControls (false);

			canvus.SetActive (false);
			timebg.SetActive (false);
			btn_Paused.SetActive (false);
			jstick.SetActive (false);

			money.text = "Money earned till now: $" + PlayerPrefs.GetInt ("Cash").ToString ();
			// Wraps the seconds already shown. Time stops at the end of this same call, so
			// Update never overwrites this text.
			finalTime.text = "Time of Completion: " + finalTime.text + " Sec";


			ShowAdd ();
			Time.timeScale = 0;
		}
    }

	/// <summary>
	/// Entry point for success. On scenes 3 to 6 it opens the rate-us dialog and clears
	/// checksucessdialog, so the block below is skipped. The reward then comes later, when ratenow
	/// or remindlater calls show_Success. On other scenes the reward block runs here at once.
	/// </summary>
	public void Dia_Success()
    {
		if (Application.loadedLevel == 3 ||
		    Application.loadedLevel == 4 ||
		    Application.loadedLevel == 5 ||
			Application.loadedLevel == 6) {
			rateusdialog.SetActive (true);
			carcon.SetActive (false);
			checksucessdialog = false;
		}

		if (diaCalled==false && checksucessdialog==true) {
			PlayerPrefs.SetInt("LevelOpen", Mathf.Max (PlayerPrefs.GetInt ("LevelOpen"), Application.loadedLevel));
			startmission.again = true;
			PlayerPrefs.SetInt ("Cash",PlayerPrefs.GetInt ("Cash") + 100);
			cash = (cash + 100);

			diaCalled = true;
			isGameOver = true;
			TimeController.isGamePaused = true;
			this.audio.PlayOneShot (levelcomplete);
			success.SetActive (true);

			GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().clip = lvlComplete;
			GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().Play ();

			allBG.SetActive (true);

			DisableVehControls (false);

			canvus.SetActive (false);
			timebg.SetActive (false);
			btn_Paused.SetActive (false);
			jstick.SetActive (false);

			money.text = "Money earned till now: $" + PlayerPrefs.GetInt ("Cash").ToString ();
			finalTime.text = "Time of Completion: " + finalTime.text + " Sec";

			ShowAdd ();
			Time.timeScale = 0;
		}
    }

    /// <summary>
    /// Failure does not set Time.timeScale, so the level keeps running behind the panel; a later
    /// success is still refused by diaCalled.
    /// </summary>
    public void Dia_Failed()
    {
		if (diaCalled==false) {
			diaCalled = true;
			isGameOver = true;
			TimeController.isGamePaused = true;

			this.audio.PlayOneShot (levelfail);
			canvus.SetActive (false);
			timebg.SetActive (false);
			failed.SetActive (true);
			allBG.SetActive (true);
			jstick.SetActive (false);
			GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().clip = lvlfail;
			GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().Play ();
			DisableVehControls (false);
			ShowAdd ();
			startmission.again = true;
		}
    }

    /// <summary>
    /// With showPanels false the game still freezes and the HUD hides, but the pause panel and
    /// backdrop stay hidden and DisableVehControls gets true.
    /// </summary>
    public void Dia_Paused(bool showPanels)
    {
		startmission.again = true;

		canvus.SetActive (false);
		timebg.SetActive (false);
		Time.timeScale = 0;
		paused.SetActive (showPanels);
		allBG.SetActive (showPanels);
		jstick.SetActive (false);
		DisableVehControls (!showPanels);

		if (Application.platform == RuntimePlatform.Android) {
			if (!MainMenu.ispaid) {
				MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
			}
		}
            
        MoPubAds.showBanner();
	}

    /// <summary>
    /// Game over ignores diaCalled and leaves Time.timeScale unchanged; it only shows the panel,
    /// the backdrop and the ad.
    /// </summary>
    public void Dia_GameOver()
    {
		startmission.again = true;

		TimeController.isGamePaused = true;
		gameover.SetActive (true);
		allBG.SetActive (true);
		DisableVehControls (false);
		jstick.SetActive (false);
		ShowAdd ();
    }

    /// <summary>
    /// Time-up also ignores diaCalled; like success it freezes time, but it plays the failure
    /// sounds.
    /// </summary>
    public void Dia_TimesUp()
    {
		startmission.again = true;

		this.audio.PlayOneShot (levelfail);
		TimeController.isGamePaused = true;
		Time.timeScale = 0;
		timesup.SetActive (true);
		allBG.SetActive (true);
		DisableVehControls (false);
		ShowAdd ();
		GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().clip = lvlfail;
		GameObject.FindWithTag ("MainCamera").GetComponent<AudioSource> ().Play ();
		timebg.SetActive (false);
		canvus.SetActive (false);
		btn_Paused.SetActive (false);
		jstick.SetActive (false);
    }
	public void DisableVehControls(bool a)
	{
	}
    
    public void Btn_Main()
    {
		this.audio.PlayOneShot (bsound);
		Application.LoadLevel (0);
    }

    public void Btn_Restart()
    {
		MoPubAds.hideBanner();
		this.audio.PlayOneShot (bsound);
		Application.LoadLevel (Application.loadedLevel);
    }

	/// <summary>
	/// Both rate-us answers close the dialog, set checksucessdialog to true and call show_Success,
	/// which then grants the reward once.
	/// </summary>
	public void ratenow()
	{
		this.audio.PlayOneShot (bsound);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.futuristic.flying.car.pro");
		rateusdialog.SetActive (false);
		checksucessdialog = true;
		show_Success ();
	}
	public void remindlater()
	{
		this.audio.PlayOneShot (bsound);

		rateusdialog.SetActive (false);
		checksucessdialog = true;
		show_Success ();
	}

    /// <summary>
    /// Scene 6 wraps back to scene 2; any other scene advances by one index, e.g. 4 loads 5.
    /// </summary>
    public void Btn_Next()
    {
		MoPubAds.hideBanner();
		this.audio.PlayOneShot (bsound);
		if(Application.loadedLevel == 6)
			Application.LoadLevel (2);
		else
			Application.LoadLevel (Application.loadedLevel + 1);
    }

    public void Btn_Resume()
    {
		MoPubAds.hideBanner();
		this.audio.PlayOneShot (bsound);
		paused.SetActive (false);
		allBG.SetActive (false);
		btn_Paused.SetActive (true);
		canvus.SetActive (true);
		TimeController.isGamePaused = false;
		Time.timeScale = 1;
		timebg.SetActive (true);
		startmission.again = false;
    }

    #endregion
	/// <summary>
	/// Opens a store page chosen by platform; on platforms other than Android and iPhone it does
	/// nothing.
	/// </summary>
	public void gas()
	{	

		if(Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.flying.dragon.simulator");
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer )
		{
			Application.OpenURL ("https://itunes.apple.com/app/example-farming-tractor/id0000000000?mt=8");
		}
	}
	public void bike()
	{	
		if(Application.platform == RuntimePlatform.Android)
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.flying.car.police.chase");
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer )
		{
			Application.OpenURL ("https://itunes.apple.com/app/example-farming-tractor/id0000000000?mt=8");
		}
	}

	/// <summary>
	/// Delegate callback: a failed request initializes the ad SDK with null, a successful one with
	/// the returned data.
	/// </summary>
	public override void NetworkCallFailure(string errorMsg)
	{
		TenlogixAds.init(null);

	}
	public override void NetworkCallSuccess(string data)
	{
		TenlogixAds.init(data);
	}
}
