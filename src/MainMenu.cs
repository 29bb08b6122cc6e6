/*
 * Main menu driven by mouse raycasts: it sets up the banner and interstitials and configures the
 * ad SDK once on Android. It matches clicked colliders by name or by reference to start play, open
 * store pages, or show and answer an exit dialog. ispaid is the static flag the level scenes read
 * to skip interstitials.
 */
using UnityEngine;
using SelteMex;

public class MainMenu : GSSNetworkHandlerDelegate {

   private  AndroidJavaClass exitClass;
   private  AndroidJavaObject exitClassObject;

	Ray ray;
	RaycastHit hit;

	public GameObject dialogexit;
	public GameObject fb;
	public GameObject exit;
	public GameObject play;
	public GameObject moreapps;
	public GameObject yes;
	public GameObject no;
	public GameObject add1;
	public GameObject add2;
	public AudioClip bsound;
    public static bool ads = false;
	public static bool ispaid;
	bool Exitadd;
	/// <summary>
	/// loadAd is called for all three interstitial ids here, before any showAd call in Start or
	/// Update.
	/// </summary>
	void Awake()
	{
		MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
		MoPubAds.loadAd (MoPubAds._interstitialOnExit);
        MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
	}

	// Use this for initialization
	void Start ()
    {
        // ispaid is reset on every menu start, so the Android branch below always runs on Android.
        ispaid = false;

        if (Application.platform == RuntimePlatform.Android&& !ispaid)
        {

			// The SDK is configured only once; its NetworkHandler is given this object, whose
			// callbacks at the bottom initialize the SDK.
			if(TenlogixAds.tenlogixAdsSdk_initialized == false)
				{
					Screen.sleepTimeout = SleepTimeout.NeverSleep;
				NetworkHandler networkHandler = new NetworkHandler(this);
					TenlogixAds.setConfig(false, "com.example.floating.flying.car", "Floating Car Future Flying Car", "1",
				networkHandler, TenlogixAds.ScreenOrientation_Landscape);
				}
            
			MoPubAds.showBanner();

			MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
            Exitadd = false;

        }

    }
	
	// Update is called once per frame
	void Update ()
    {
        if(Input.GetKeyDown (KeyCode.Escape))
		{
			if (Application.platform == RuntimePlatform.Android )
			{
				if (!ispaid) {
					MoPubAds.showAd (MoPubAds._interstitialOnExit);
				}
			}
            
            // The exit dialog hides the menu buttons and add2; add1 stays as it was.
            dialogexit.SetActive (true);
			fb.SetActive (false);
			exit.SetActive (false);
			play.SetActive (false);
			moreapps.SetActive (false);
            add2.SetActive(false);
        }
      
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		if(Physics.Raycast(ray, out hit))
		{
			if(Input.GetMouseButtonDown(0))
			{
				Debug.Log (hit.collider.name);
                Debug.Log("gameobjectname" + hit.collider.gameObject);
				// Each check is a separate if rather than else-if, so a click runs every branch
				// whose test matches.
				if(hit.collider.name == "play")
				{
					this.audio.PlayOneShot (bsound);
                    // Play loads the scene after this one by build index.
                    Application.LoadLevel(Application.loadedLevel +1);
				}
                if (hit.collider.name == "moreapps" || hit.collider.gameObject == moreapps)
                {
					this.audio.PlayOneShot (bsound);
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
                }
                if (hit.collider.name == "feedback")
                {
					this.audio.PlayOneShot (bsound);
                    
                    Application.OpenURL("market://details?id=" + "com.example.floating.flying.car");
                    
                }
                if (hit.collider.name == "exit")
				{
					this.audio.PlayOneShot (bsound);
					if (Application.platform == RuntimePlatform.Android )
					{
						if (!ispaid) {
							MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
						}
					}
					dialogexit.SetActive (true);
					fb.SetActive (false);
					exit.SetActive (false);
					play.SetActive (false);
					moreapps.SetActive (false);
                    add2.SetActive(false);
                }
                if (hit.collider.gameObject == yes)
				{
					this.audio.PlayOneShot (bsound);
                    Application.Quit();
                }
                // No closes the dialog and restores the same objects the exit path hid.
                if (hit.collider.gameObject == no)
				{
					this.audio.PlayOneShot (bsound);
					Debug.Log ("quit");
					dialogexit.SetActive (false);
					fb.SetActive (true);
					exit.SetActive (true);
					play.SetActive (true);
					moreapps.SetActive (true);
                    add2.SetActive(true);
                }
				if(hit.collider.name == "Add1")
				{
					this.audio.PlayOneShot (bsound);
					Application.OpenURL ("" + MiniADdIcon_script.miniicon_url);
				}
				// Add1 and Add2 both open the same URL taken from MiniADdIcon_script.
				if(hit.collider.name == "Add2")
				{
					this.audio.PlayOneShot (bsound);
                    Application.OpenURL("" + MiniADdIcon_script.miniicon_url);

                }
            }
		}
	}
	/// <summary>
	/// Callbacks for the NetworkHandler built in Start: failure initializes the SDK with null,
	/// success with the returned data.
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
