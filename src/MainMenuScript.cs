/*
 * Drives the main menu. It starts banner and interstitial ads on load unless ads were removed, and
 * hides the remove-ads button once the purchase flag is set. Escape opens an exit dialog that
 * disables the other menu buttons until Yes or No restores them. Button handlers play a click
 * sound on the main camera, then load the mode-selection scene, open external links, quit, or run
 * a billing purchase or restore, saving the remove-ads flag only when billing reports success.
 */
using UnityEngine;
using UnityEngine.UI;
public class MainMenuScript : MonoBehaviour {
	public Camera HudCamera;
	public AudioClip clickSound;
	public GameObject playButton;
	public GameObject moreappsButton;
	public GameObject feedbackButton;
	public Transform PlayButton2;
	public GameObject removeAds;
	public GameObject restore;
	public GameObject exitDialog;
	public GameObject exitDialogYesButton;
	public GameObject exitDialogNoButton;

	RaycastHit hit;
	Ray myRay;
	void OnApplicationQuit()
	{
		Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
	}

	void Awake () {
		// Ads are set up only when the saved flag is not 1; a missing key reads as 0, so a fresh
		// install gets ads.
		if (PlayerPrefs.GetInt (GameConstants.remove_Ads_Preference_Tag) != 1) {
						MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.BOTTOM_LEFT);
						MoPubAds.loadAd (MoPubAds._interstitialOnStartId);
						MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);
						Debug.Log ("Ads Initilized / MainMenu With HezAp ");
				}
	}
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame so the button disappears as soon as the flag is written, for example
		// after a purchase.
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs)==1)
		{
			if(removeAds.activeSelf)
				removeAds.SetActive(false);
		}



	
		// The buttons are looked up by name with GameObject.Find, which only finds active objects,
		// so they must be active when Escape is pressed.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Debug.Log("i am ready to exit");
			GameObject.Find("PlayButton").GetComponent<Button>().interactable=false;
			GameObject.Find("FeedBack Button").GetComponent<Button>().interactable=false;
			GameObject.Find("MoreApps Button").GetComponent<Button>().interactable=false;
			removeAds.GetComponent<Button>().interactable=false;
			GameObject.Find("restore").GetComponent<Button>().interactable=false;
			exitDialog.SetActive(true);
			// The interstitial is shown behind the exit dialog only while the ad-removal flag is
			// 0.
			if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs)==0){
				MoPubAds.showAd(MoPubAds._interstitialOnStartId);
			}
		}
		
	}
	public void PlayButton_OnClickListener ( GameObject sender )
	{
		Camera.main.audio.PlayOneShot(clickSound);
		Application.LoadLevel("Mode Selection");
	}
	public void MoreButton_OnClickListener ( GameObject sender )
	{
		Camera.main.audio.PlayOneShot(clickSound);
		AGameUtils.moreAppsLink ();
	}
	public void FeedbackButton_OnClickListener ( GameObject sender )
	{
		Camera.main.audio.PlayOneShot(clickSound);
		AGameUtils.SendFeedbackMail ();
	}

	public void Exit_YesButton_OnClickListener( GameObject sender )
	{
		GameObject.Find("PlayButton").GetComponent<Button>().interactable=true;
		GameObject.Find("FeedBack Button").GetComponent<Button>().interactable=true;
		GameObject.Find("MoreApps Button").GetComponent<Button>().interactable=true;
		removeAds.GetComponent<Button>().interactable=true;
		GameObject.Find("restore").GetComponent<Button>().interactable=true;

		Camera.main.audio.PlayOneShot(clickSound);
		Application.Quit ();
	}
	
	
	/// <summary>
	/// Uses the same re-enable sequence as the Yes handler, but closes the dialog instead of
	/// quitting.
	/// </summary>
	public void Exit_NoButton_OnClickListener( GameObject sender )
	{
		GameObject.Find("PlayButton").GetComponent<Button>().interactable=true;
		GameObject.Find("FeedBack Button").GetComponent<Button>().interactable=true;
		GameObject.Find("MoreApps Button").GetComponent<Button>().interactable=true;
		removeAds.GetComponent<Button>().interactable=true;
		GameObject.Find("restore").GetComponent<Button>().interactable=true;
		Camera.main.audio.PlayOneShot(clickSound);
		exitDialog.SetActive(false);

	}
	public void removeAds_OnClickListener(GameObject sender)
	{
		// The flag is written only on a true result, so a failed or cancelled purchase leaves ads
		// on.
		if(Billing.Purchase(GameConstants.remove_Ads_Preference_Tag))
			PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag,1);
	}

	public void restore_OnClickListener(GameObject sender)
	{
		if(Billing.Restore(GameConstants.remove_Ads_Preference_Tag))
			PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag,1);
	}
	public void SendFeedbackMail()
	{
		AGameUtils.SendFeedbackMail ();
	}
	public void ButtonsAudio(AudioClip aud)
	{
		Debug.Log (" .............................Dev_XY .............................. UI Button Audio");
		GameObject.Find ("Main Camera").GetComponent<AudioSource>().PlayOneShot (aud);
	}

}
