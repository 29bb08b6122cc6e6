/*
 * Runs the mission intro: after 9.5 seconds it shows the mission dialog. A left click that
 * raycasts onto a collider tagged startMission hides the dialog and starts play, enabling the
 * boat, pause, time bar, buttons and horse selection. After a yield, the timer and game controls
 * follow. The first Update presses the race button and mission releases it. Network callbacks pass
 * their data, or null on failure, to TenlogixAds.init.
 */
using System.Collections;
using UnityEngine;
using SelteMex;

public class startmission : SelteMex.GSSNetworkHandlerDelegate {
    /// <summary>
    /// Being static, this is shared by all instances and persists across scene loads; mission
    /// clears it.
    /// </summary>
    static public bool again = true;
	public GameObject[] counter;
	public GameObject gamecontrols;
	public GameObject missionDialoge;
	public GameObject car;
	public GameObject fly;
	public GameObject boat;
	public GameObject drive;
	public GameObject cam1;
	public GameObject jstick;
	public GameObject buttons;
	public GameObject cam22;
	public AudioClip bsound;
	private RaycastHit hit;
	private Ray ray;
	private bool firstUpdate;
	public Camera cam;
	public GameObject canvus;
	public GameObject pauseButton;
	public GameObject Timebar;

	private bool ad;
	void Start () {
		StartCoroutine("missionstart");
		ad = false;
		firstUpdate = true;

		 
	}

	
	// Update is called once per frame
	void Update () {
		// firstUpdate is true only for the first Update, so OnBtnRacePresses runs once, on the
		// first frame.
		if (firstUpdate) {
			Debug.Log("false false false false");
				        car.GetComponent<VehicleControl> ().OnBtnRacePresses ();
				        firstUpdate = false;
		}
		// The ray follows the mouse position every frame but is only cast on a click.
		ray = cam.ScreenPointToRay (Input.mousePosition);
		
		if (Input.GetMouseButtonDown (0)) {
			
			if (Physics.Raycast (ray, out hit)) {
				if(hit.collider.tag == "startMission")
				{
                    audio.PlayOneShot(bsound);
					missionDialoge.SetActive(false);
					
					StartCoroutine("mission");
					boat.SetActive(true);
					pauseButton.SetActive(true);
					Timebar.SetActive(true);
                    buttons.SetActive(true);
					// If PlayerManager was disabled until now, enabling it runs its Start, which
					// selects horse 0 and restores the time scale after 2 seconds.
					cam22.GetComponent<PlayerManager>().enabled = true;
                    GameObject.FindWithTag("pause").GetComponent<BoxCollider>().enabled = true;
                }
			}
		}
	}
	IEnumerator missionstart()
	{
		yield return new WaitForSeconds(9.5f);
		missionDialoge.SetActive(true);

                        if (!ad && Application.platform == RuntimePlatform.Android && !MainMenu.ispaid)
                        {
                            ad = true;
                        }

		
	}
	
	IEnumerator mission()
	{
		yield return new WaitForSeconds(0.0f);
		GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = true;
		canvus.SetActive(true);

		car.GetComponent<VehicleControl> ().OnBtnRaceReleased ();
		gamecontrols.SetActive (true);
        again = false;		
	}

    public override void NetworkCallFailure(string errorMsg)
    {
        SelteMex.TenlogixAds.init(null);
    }

    public override void NetworkCallSuccess(string data)
    {
        SelteMex.TenlogixAds.init(data);
    }

}
