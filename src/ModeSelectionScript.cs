/*
 * Handles the mode-selection screen. Career stores Level 1 and goes to level selection, free drive
 * stores Level 0 and goes straight to gameplay, and Back or Escape returns to the main menu. Both
 * modes write the "Level" preference before loading.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeSelectionScript : MonoBehaviour {



	public GameObject background;
	public Sprite backGroundSpriteLoading;
	public GameObject LoadingImage;
	public GameObject carrerButton;
	public GameObject freemodeButton;
	public GameObject backButton;

	public AudioClip clickSound;

	RaycastHit hit; 
	Ray myRay;
	void OnApplicationQuit()
	{
	Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
	}
	void Start () {
		Debug.Log (" .................Dev_XY ............ start function of mode Selection");

		if (PlayerPrefs.GetInt (GameConstants.remove_Ads_Preference_Tag) != 1) {

				}

	}

	void Update () {
		// Casts a ray from the cursor each frame, but a hit together with a mouse release triggers
		// nothing.
		myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast (myRay, out hit)) {

	   if(Input.GetMouseButtonUp(0))
	   {

		}
	}
		if (Input.GetKeyUp (KeyCode.Escape)) {
						Application.LoadLevel ("Mainmenu2");
				}
	}
	public void CareerButton()
	{
		Debug.Log (" .................Dev_XY ............ Career Button Clicked");
		PlayerPrefs.SetInt ("Level",1);//level selection
		GameObject.Find ("SelectMode").GetComponent<Image>().enabled = false;
		// The interstitial is shown before the scene load only while the ad-removal flag is 0.
		if (PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs)==0) {
						MoPubAds.showAd (MoPubAds._interstitialOnStartId);
				}
		Application.LoadLevel("Level Selection");
		
		if (Application.platform == RuntimePlatform.Android) {
		}
		
	}

	public void FreeDriveButton()
	{

		// Hides the selection art and shows the loading image, so the screen shows loading while
		// the scene changes.
		GameObject.Find ("SelectMode").GetComponent<Image>().enabled = false;
		GameObject.Find ("Loading").GetComponent<Image>().enabled = true;
		
		PlayerPrefs.SetInt ("Level",0);//gameplay
		Application.LoadLevel("GamePlay");

	}

	public void BackButton()
	{
		GameObject.Find ("SelectMode").GetComponent<Image>().enabled = false;
		GameObject.Find ("Loading").GetComponent<Image>().enabled = true;
		Application.LoadLevel ("Mainmenu2");
	}

	public void ButtonsAudio(AudioClip aud)
	{
		Debug.Log (" .............................Dev_XY .............................. UI Button Audio");
		GameObject.Find ("Main Camera").GetComponent<AudioSource>().PlayOneShot (aud);
	}
}
