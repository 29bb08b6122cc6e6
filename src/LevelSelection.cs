/*
 * Level select screen: makes the first LevelOpen level buttons clickable and loads the scene named
 * by whichever collider is clicked. The back button and four promo buttons are handled separately.
 */
using UnityEngine;
using SelteMex;

public class LevelSelection : GSSNetworkHandlerDelegate {

    public bool check;
	public GameObject backBtn;
	public GameObject loading;

	public GameObject Add1;
	public GameObject Add2;
	public GameObject Add3;
	public GameObject Add4;

	RaycastHit hit;
	public GameObject[] levels;

	[Range(0,15)]
	public int levelOpen;

	public AudioClip bsound;

    private AndroidJavaClass exitClass;
    private AndroidJavaObject exitClassObject;

	void Awake()
	{

		Debug.Log(PlayerPrefs.GetInt ("LevelOpen"));
		// Clamps the saved value to 1..5: an unset key (0) becomes 1, and 6 or more becomes 5.
		if(PlayerPrefs.GetInt ("LevelOpen")==0)
		{
			PlayerPrefs.SetInt ("LevelOpen",1);
		}

		if(PlayerPrefs.GetInt ("LevelOpen")>=6)
		{
			PlayerPrefs.SetInt ("LevelOpen",5);
		}

		levelOpen = PlayerPrefs.GetInt ("LevelOpen");
	}
	
	// Use this for initialization
	void Start () {

        MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);

        if (Application.platform == RuntimePlatform.Android)
        {
        }
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown (KeyCode.Escape))
		{
            // Escape and the back button both load the previous scene index.
            Application.LoadLevel(Application.loadedLevel - 1);
        }


		// Runs every frame over the first levelOpen entries, so levels must hold at least that
		// many. Each entry gets its collider enabled, which makes it clickable, and its
		// SpriteRenderer turned off.
		for(int i = 0;i<levelOpen;i++)
		{
			levels[i].GetComponent<BoxCollider>().enabled = true;
			levels[i].GetComponent<SpriteRenderer>().enabled = false;
		}

        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        if (check && Input.GetMouseButtonDown(0))
		{
			this.audio.PlayOneShot (bsound);

            // Any other collider is taken as a scene name, so level buttons must be named exactly
            // like their scenes. The click sound plays for every hit.
            if (hit.collider!=null && hit.collider.gameObject!=backBtn && hit.collider.name != "Add1" && hit.collider.name != "Add2"
				&&hit.collider.name != "Add3"&&hit.collider.name != "Add4")
			{
				loading.SetActive(true);
                Application.LoadLevel(hit.collider.name);
			}
			else if(hit.collider.gameObject==backBtn)
			{
				Application.LoadLevel(Application.loadedLevel-1);
				Debug.Log ("Back button");
                
			}
			else if(hit.collider.name == "Add1")
			{
				Application.OpenURL ("" + MiniADdIcon_script.miniicon_url);
			}
			else if(hit.collider.name == "Add2")
			{
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.flying.bus.simulator");
			}
			else if(hit.collider.name == "Add3")
			{
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.flying.car.police.chase");
			}
			else if(hit.collider.name == "Add4")
			{
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.flying.transporter.truck");
			}
        }
	}
	public override void NetworkCallFailure(string errorMsg)
	{
		TenlogixAds.init(null);

	}
	public override void NetworkCallSuccess(string data)
	{
		TenlogixAds.init(data);
	}
}
