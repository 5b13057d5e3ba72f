/*
 * Runs the gameplay scene's sound and menu logic. Start hides the ad banner unless ad removal is
 * set, subscribes to the static goat-collision event and to the click events of the pause,
 * restart, resume and main-menu buttons, then shows the tutorial once. Each collision plays a hit
 * sound on the camera's audio source, plus a second clip on the goat's source when the hit
 * object's name is recognised. Pausing and resuming flip gamePaused and the static time_chek
 * together with the joystick, the pause dialog and the HealthBar on "Bar 2". Restart and main menu
 * load a scene, optionally after an interstitial ad, and OnDisable drops the static subscription.
 */
using UnityEngine;
public class GamePlay : MonoBehaviour {

	public AudioClip clickSound;
	public GameObject goat;
	public GameObject scoreObject;
	public GameObject timeObject;
	public GameObject joyStick;
	public GameObject pauseButton;
	public GameObject pauseDialouge;
	public GameObject tutorialDialouge;
	public GameObject camera;

	public GameObject restartButton;
	public GameObject resumeButton;
	public GameObject mainMenuButton;


	public AudioClip wolfHitSound;
	public AudioClip hipoSound;
	public AudioClip beerSound;
	public AudioClip deerSound;
	public AudioClip maleScream;
	public AudioClip metalHit;
	public AudioClip woodHit;
	public AudioClip lionSound;
	public AudioClip elephantSound;
	public AudioClip zebraSound;
	public AudioClip wolfSound;
	public AudioClip cheeetaSound;
	
	private AudioSource mainAudioSource;
	private AudioSource secondaryAudioSource;
	
	private bool gamePaused;
	/// <summary>
	/// 1 while the game is paused and 0 otherwise. Because it is static it outlives scene loads,
	/// which is why Start sets it back to 0.
	/// </summary>
	public static int time_chek;

	private enum CollisionObjectType {
		livingObjects,
		poles,
		fences,
		vehicals,
		animals
	};
	// Use this for initialization
	void Start () {

		// A stored value of 0 means ads are still on. GetInt also returns 0 for a key that was
		// never saved, so new players take this branch.
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs)==0)
		{
			MoPubAds.hideBanner();
		}

		time_chek	=	0;

		// The event is static, so the subscription outlives this object; OnDisable removes it so a
		// reloaded scene does not leave a stale handler behind.
		LionCollisionScript.GoatCollisionWithObjectType_ += goatCollidedWithObjectType;
		pauseButton.GetComponent<DialogButton>().TouchDown_Click_Event += pauseButtonAction;
		
		mainAudioSource = camera.GetComponent<AudioSource>();
		secondaryAudioSource = goat.GetComponent<AudioSource>();
		
		restartButton.GetComponent<DialogButton>().TouchDown_Click_Event += restartButtonAction;
		resumeButton.GetComponent<DialogButton>().TouchDown_Click_Event += resumeButtonAction;
		mainMenuButton.GetComponent<DialogButton>().TouchDown_Click_Event += mainMenuButtonAction;
		
		checkTutorialOnGamePlayStart();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// collisionObject must have a parent transform, or the log line throws before any sound plays.
	/// </summary>
	public void goatCollidedWithObjectType(GameObject collisionObject) {
		Debug.Log("Game Play Goat Collision with object :" + collisionObject.transform.parent.tag);
		
		AudioClip centralClip = returnClipForCollisionObject(collisionObject);
		mainAudioSource.clip = wolfHitSound;
		mainAudioSource.PlayOneShot(wolfHitSound);
		
		// returnClipForCollisionObject yields null for names it does not know; in that case only
		// the generic hit sound is heard.
		if(centralClip != null) {
			secondaryAudioSource.PlayOneShot(centralClip, 1);
		}
	}
	
	/// <summary>
	/// The flag is saved as soon as the dialog appears, so the tutorial shows only once even if the
	/// player leaves before the 5-second Destroy runs.
	/// </summary>
	private void checkTutorialOnGamePlayStart() {
		if(PlayerPrefs.GetInt("tutorial") != 1) {
			tutorialDialouge.SetActive(true);
			Destroy(tutorialDialouge, 5);
			PlayerPrefs.SetInt("tutorial", 1);
		    PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// The obj argument is ignored, which lets resumeButtonAction call this with null. Both
	/// branches play the click before changing state.
	/// </summary>
	private void pauseButtonAction(GameObject obj) {
		
		if(gamePaused == true) {
				
			mainAudioSource.PlayOneShot(clickSound);
			resumeGame();
			
		}else {
				
			mainAudioSource.PlayOneShot(clickSound);
			pauseGame();
			
		}
	}
	
	private void pauseGame() {
		
		
		// Pausing only happens while Objectives.objective_chek is 1. Otherwise the click sounds
		// but nothing changes and gamePaused stays false, so the next click tries to pause again.
		if(Objectives.objective_chek==1)
		{
			time_chek = 1;
			pauseButton.GetComponent<DialogButton>().enabled = false;
			JoyStick joystickScript = joyStick.GetComponent<JoyStick>();
			joystickScript.joystickEnabled = false;
			pauseDialouge.SetActive(true);
			gamePaused = true;
			// Disabling the HealthBar stops its Update, and with it the health drain, until
			// resumeGame re-enables it. "Bar 2" must exist or GetComponent is called on null.
			GameObject blackBar = GameObject.Find("Bar 2");
			HealthBar healthBar = blackBar.GetComponent<HealthBar>();
			healthBar.enabled=false;
		}
	}

	
	/// <summary>
	/// Unlike pauseGame there is no objective check, so every call fully restores play.
	/// </summary>
	private void resumeGame() {
		time_chek = 0;
		pauseButton.GetComponent<DialogButton>().enabled = true;
		JoyStick joystickScript = joyStick.GetComponent<JoyStick>();
		joystickScript.joystickEnabled = true;
		pauseDialouge.SetActive(false);
		gamePaused = false;
		GameObject blackBar = GameObject.Find("Bar 2");
		HealthBar healthBar = blackBar.GetComponent<HealthBar>();
		healthBar.enabled=true;
	}
	
	/// <summary>
	/// Maps the parent's tag to a category. Any tag not listed falls back to poles, and many animal
	/// and object tags share the animals value.
	/// </summary>
	private CollisionObjectType getObjectType(GameObject checkObject) {
		CollisionObjectType type = CollisionObjectType.poles;
		string str = checkObject.transform.parent.tag;
		
		switch(str) {
			case "Poles":
			type = CollisionObjectType.poles;
			break;
			
			case "Fence":
			type = CollisionObjectType.fences;
			break;
			
			case "Living":
			type = CollisionObjectType.livingObjects;
			break;
			
			case "Vehicals":
			type = CollisionObjectType.vehicals;
			break;	
			
			case "animal":
			type = CollisionObjectType.animals;
			break;	
			
			case "horse":
			type = CollisionObjectType.animals;
			break;	
	
			case "cow":
			type = CollisionObjectType.animals;
			break;

			case "elephant":
			type = CollisionObjectType.animals;
			break;	
	
			case "lion":
			type = CollisionObjectType.animals;
			break;	

			case "goat":
			type = CollisionObjectType.animals;
			break;	
			
			case "container":
			type = CollisionObjectType.animals;
			break;	
			case "deer":
			type = CollisionObjectType.animals;
			break;	

			case "beer":
			type = CollisionObjectType.animals;
			break;	

			case "hipo":
			type = CollisionObjectType.animals;
			break;
			
			case "wolf":
			type = CollisionObjectType.animals;
			break;
		}
		
		return type;
	}
	
	private int getScore() {
		ScoreScript scoreScript = scoreObject.GetComponent<ScoreScript>();
		return scoreScript.score;
	}
	
	/// <summary>
	/// Matches on the object's own name, exactly and case-sensitively. For example "Deer" gives
	/// deerSound, while "deer" gives null. Both cheetah variants share one clip.
	/// </summary>
	private AudioClip returnClipForCollisionObject(GameObject obj) {
		string objName = obj.transform.name;
		AudioClip clip = null;
		
		switch(objName) {
			
			case "Deer":
			clip = deerSound;
			break;
			
			case "Wolf":
			clip = wolfSound;
			break;
			
			case "HIPPOPOTAMUS":
			clip = hipoSound;
			break;
			
			case "SignBoardss":
			clip = woodHit;
			break;
			
			case "Tractor_02":
			clip = metalHit;
			break;
			
			case "Person1":
			clip = maleScream;
			break;
			
			case "BEAR":
			clip = beerSound;
			break;
			
			case "LION":
			clip = lionSound;
			Debug.Log("lioooooooooooooooooooooooooooooo");
			break;
			
			case "ELEPHANT":
			clip = elephantSound;
			break	;
			
			case "ZEBRA":
			clip = zebraSound;
			break;
			
			case "GOAT":
			clip = wolfHitSound;
			break;
			
			case "cheetah":
			clip = cheeetaSound;
			break;

			case "cheetah_black":
			clip = cheeetaSound;
			break;
		}	
	
		return clip;
	}
	/// <summary>
	/// Reloads the gameplay scene from scratch. The ad is only requested when the remove-ads
	/// preference is 0.
	/// </summary>
	private void restartButtonAction(GameObject obj) {
		
		Debug.Log("Game Restart");
		mainAudioSource.PlayOneShot(clickSound);
		
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs)==0)
		{
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId); 
		}
		Application.LoadLevel("GamePlay");	
	}
	
	
	/// <summary>
	/// Goes through the toggle, so the click plays and the game resumes whenever gamePaused is
	/// true.
	/// </summary>
	private void resumeButtonAction(GameObject obj) {
		pauseButtonAction(null);
	}
	
	
	/// <summary>
	/// The banner is shown again before the interstitial, because gameplay hid it in Start.
	/// </summary>
	private void mainMenuButtonAction(GameObject obj) {
		
		Debug.Log("Game Main Maenu");
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs)==0)
		{
			MoPubAds.showBanner();
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId); 
		}
		mainAudioSource.PlayOneShot(clickSound);
		Application.LoadLevel("Mainmenu2");	
	}
	void OnDisable() {
		LionCollisionScript.GoatCollisionWithObjectType_ -= goatCollidedWithObjectType;
	}
}
