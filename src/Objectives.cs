using UnityEngine;

/// <summary>
/// Tracks per-level collection targets. A count of -1 means the item is not an objective for this
/// level, 0 means it is met, and a positive value is how many are still needed.
/// </summary>
public class Objectives : MonoBehaviour
{
	
	/// <summary>
	/// These total fields copy the starting targets once, so the help dialog can show progress as
	/// collected/total. For example, a total of 3 with a remaining count of 1 shows "2/3".
	/// </summary>
	private int totalFenceCount;//to display fence in_progress objective...first time all are in_progress
	private int totalVehicalCount;//to display vehical in_progress objective...first time all are in_progress
	private int totalAnimalCount;//to display animal in_progress objective...first time all are in_progress
	private int totalBarrelsCount;
	private int totalNinjasCount;
	private int totalPolesCount;
	private int totalhorseCount;
	private int totalcowCount;
	private int totallionCount;
	private int totalgoatCount;
	private int totalhenCount;
	private int totaldinoCount;
	private int totaluncatagorycount;
	private int totalboatcount;
	private int totalcontainercount;
	private int totalsignBoardCount;
	
	private int totaldeerCount;
	private int totalhipoCount;
	private int totalwolfCount;
	private int totalbeerCount;
	private int totalCheetaCount;
	private int totalPantherCount;
	private int totalElephantCount;
	private int totalZebraCount;
	
	public GameObject objectivesDialouge;

	public GameObject fenceObjective;
	public GameObject vehicalObjective;
	public GameObject barrelObjective;
	public GameObject ninjaObjective;
	public GameObject animalObjective;
	public GameObject lionObjective;
	public GameObject uncatagorycountObjective;
	public GameObject signBoardObjective;
	public GameObject deeraObjective;
	public GameObject hipoObjective;
	public GameObject wolfObjective;
	public GameObject beerObjective;
	public GameObject CheetaObjective;
	public GameObject PantherObjective;
	public GameObject ElephantObjective;
	public GameObject ZebraObjective;


	public GameObject playButton;//play button on dialoge
	public GameObject helpButton;//help button to display in_progress objectives
	public GameObject gameTimer;
	private GamePlay gamePlayScript;

	//game objectives(no. of items to collect in game)
	private int fenceCount = -1;
	/// <summary>
	/// Every target starts at -1 so that a level which never sets it treats it as already met in
	/// checkLevelForComplete and keeps its icon hidden.
	/// </summary>
	private int vehicalCount = -1;
	private int animalCount = -1;
	private int barrelsCount = -1;
	private int ninjasCount = -1;//previous one name
	private int polesCount = -1;
	
	private int horseCount = -1;
	private int cowCount = -1;
	private int lionCount = -1;
	private int deerCount = -1;
	private int hipoCount = -1;
	private int wolfCount = -1;
	
	private int beerCount = -1;
	private int CheetaCount = -1;
	private int PantherCount = -1;
	private int ElephantCount = -1;
	private int ZebraCount = -1;
	//place holders
	public GameObject place1;
	public GameObject place2;
	public GameObject place3;
	public GameObject place4;
	public GameObject place5;
	public GameObject place6;
	public GameObject place7;
	public GameObject place8;

	/// <summary>
	/// While true, the dialog shows the starting targets as "xN". The help button clears it, and
	/// from then on the dialog shows progress.
	/// </summary>
	private bool firstDisplay = true;//use this fl if objective dialouge is opening first time and is in objectives count

	public static int  objective_chek;
	public GameObject pause_Dialog;//for Checking at time of objective dialouge open..if pause menu is already in_progress stack up

	//for sound
	public GameObject camera;
	public AudioClip clickSound;
	
	AudioSource mainAudioSource;

	// Use this for initialization
	void Start ()
	{
		mainAudioSource=camera.GetComponent<AudioSource> ();//initilize main audio source

		// Set to 0 while the objectives dialog is open and 1 once play starts. It is static, so
		// other scripts read it without needing a reference.
		objective_chek = 0;

		// "Fail_ads" cycles through 0, 1, 2 and back to 0, one step per scene start, only while
		// ads are not removed. A stored value outside 0 to 2 stays unchanged.
		if(PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag) !=1) {

			if(PlayerPrefs.GetInt("Fail_ads") == 0){
				PlayerPrefs.SetInt("Fail_ads",1);
				PlayerPrefs.Save();
			}else if (PlayerPrefs.GetInt("Fail_ads")==1) {
				PlayerPrefs.SetInt("Fail_ads",2);
				PlayerPrefs.Save();
			}else if (PlayerPrefs.GetInt("Fail_ads")==2) {
				PlayerPrefs.SetInt("Fail_ads",0);
				PlayerPrefs.Save();
			}
			
		}

		// GamePlay must be on the same GameObject, otherwise the joystick lines below throw.
		gamePlayScript=this.gameObject.GetComponent<GamePlay> ();//for checking joystick / control is active / not...stoped by dialouge

		//disable joystick & game control
		gamePlayScript.joyStick.GetComponent<JoyStick>().joystickEnabled =false;//stoped by dialouge


		//helper function(delegate/event)...for obrecing which collision occured
		LionCollisionScript.GoatCollisionWithObjectType_+=goatCollidedWithObjectType;

		//for getting press command on play / help button
		playButton.GetComponent<DialogButton> ().TouchDown_Click_Event += playGameButtonAction;
		helpButton.GetComponent<DialogButton> ().TouchDown_Click_Event += helpGameButtonAction;

		//condition is for per distinct level implimentation
		 int   mintainLevels=PlayerPrefs.GetInt("Level");

		// Level 0 or an unset "Level" key (which reads as 0) skips the dialog and starts play at
		// once. With no targets set, every count stays -1.
		if (mintainLevels > 0) {
			// Targets and icon positions must be set before the icons are drawn, because
			// setObjectiveIconsOnDialouge shows only counts of 0 or more.
			initilizeValuesPerLevel (); //for indivitual level implimentation...all parameter after integration set their corresponding values/parameters

			setObjectiveIconsOnDialouge (); //to display objective information on dialouge
			}
		else {	//for complete implimentation
			// Passing null is fine because the handler ignores its argument.
			playGameButtonAction (null);
			helpButton.SetActive (false);
		}

	}


	//this function also do work for complete game not for each level....check if all objectives/ parameters are completed...update score and place display on next scene(game_over Scene)
	void Update ()
	{
		// This runs every frame. On level 0 all counts are -1, so it is true every frame:
		// "Earning" and "GameOver" are written again each frame and no scene loads.
		if (checkLevelForComplete ()) {//utill objectives not complete gamecontroller works otherwise it stoped/level completed...update score and place display on next scene

			// The score is saved before the scene loads so the game-over scene can read it.
			PlayerPrefs.SetInt("Earning", gamePlayScript.scoreObject.GetComponent<ScoreScript>().score);

			int   mintainLevels=PlayerPrefs.GetInt("Level");
			if (mintainLevels > 0) {
				Application.LoadLevel("Game Over");//call game over activity//Game Over
			}
		}
	}
	//call from LionCollisionScript trough delegate whenever gool trigger collision occurs
	public void goatCollidedWithObjectType(GameObject collisionObject)
	{//its goat means goat is picked some thing....goat trigger collision occurs with some object so this function accepts that object to compare with objectives

		//tag is basically the count 
		string tag=collisionObject.transform.parent.tag;

		decreaseCountAccordingtoTag (tag);//this function simply decrease objective count according to tags on play
		
		// This retags only the collided child. The parent tag read above is left unchanged.
		collisionObject.transform.tag = "Untagged";//by this way object which is already in the objective cart and displayed on dialouge will never again decrease our count

	}
	//for mintaining individual levels
	/*this function reset all objectives count when require...and also initilize labeles values on dialouge(when objectives dialouge opens...all values reset for next game play)
		and also initilize labeles on dialouge*/

	void initilizeValuesPerLevel()
	{	//check what level is in_progress and initilize points/objectives acordingly

		int mintainLevels=PlayerPrefs.GetInt("Level");


		// Levels outside 1 to 15 match no case, so every count stays -1 and the level counts as
		// complete on the first Update.
		switch (mintainLevels) {

		// Each level moves its icons onto place1 and onward in the same order its counts are
		// listed. A level uses at most eight placeholders.
		case 1:
			
			lionCount = 1;
			beerCount = 1;
			
			//assign objective points for level
			lionObjective.transform.position=place1.transform.position;
			
			beerObjective.transform.position=place2.transform.position;
			break;
		case 2:
			lionCount = 2;
			hipoCount = 1;
			wolfCount = 1;
			
			lionObjective.transform.position=place1.transform.position;
			
			hipoObjective.transform.position=place2.transform.position;
			
			wolfObjective.transform.position=place3.transform.position;
			break;
		case 3:
			CheetaCount = 1;
			wolfCount = 2;
			beerCount = 2;
			
			CheetaObjective.transform.position=place1.transform.position;
			
			wolfObjective.transform.position=place2.transform.position;
			
			beerObjective.transform.position=place3.transform.position;
			break;
		case 4:
			ZebraCount = 2;
			lionCount = 2;
			PantherCount = 1;
			beerCount = 1;
			
			ZebraObjective.transform.position=place1.transform.position;
			
			lionObjective.transform.position=place2.transform.position;
			
			PantherObjective.transform.position=place3.transform.position;
			
			beerObjective.transform.position=place4.transform.position;
			break;
		case 5:

			ElephantCount = 1;
			ZebraCount = 2;
			deerCount = 2;
			wolfCount = 1;
			
			ElephantObjective.transform.position=place1.transform.position;
			
			ZebraObjective.transform.position=place2.transform.position;
			
			deeraObjective.transform.position=place3.transform.position;
			
			wolfObjective.transform.position=place4.transform.position;
			break;
		case 6:
			
			lionCount = 3;
			CheetaCount = 1;
			hipoCount = 1;
			wolfCount = 1;
			PantherCount = 1;
			
			lionObjective.transform.position=place1.transform.position;
			
			CheetaObjective.transform.position=place2.transform.position;
			
			hipoObjective.transform.position=place3.transform.position;
			
			wolfObjective.transform.position=place4.transform.position;
			
			PantherObjective.transform.position=place5.transform.position;

			break;
		case 7:
			
			PantherCount = 1;
			CheetaCount = 2;
			lionCount = 3;
			wolfCount = 2;
			hipoCount = 1;
			
			PantherObjective.transform.position=place1.transform.position;
			
			CheetaObjective.transform.position=place2.transform.position;
			
			lionObjective.transform.position=place3.transform.position;

			wolfObjective.transform.position=place4.transform.position;
			
			hipoObjective.transform.position=place5.transform.position;
			break;
		case 8:
			
			deerCount = 1;
			ZebraCount =2 ;
			lionCount = 2;
			wolfCount = 2;
			hipoCount = 1;
			CheetaCount = 1;
			
			deeraObjective.transform.position=place1.transform.position;
			
			ZebraObjective.transform.position=place2.transform.position;
			
			lionObjective.transform.position=place3.transform.position;

			wolfObjective.transform.position=place4.transform.position;
			
			hipoObjective.transform.position=place5.transform.position;
			
			CheetaObjective.transform.position=place6.transform.position;
			
			break;
		case 9:
			
			lionCount = 2;
			deerCount = 1;
			PantherCount = 2;
			beerCount = 2;
			ElephantCount = 2;
			hipoCount = 1;
			
			lionObjective.transform.position=place1.transform.position;

			deeraObjective.transform.position=place2.transform.position;
			
			PantherObjective.transform.position=place3.transform.position;

			beerObjective.transform.position=place4.transform.position;
			
			ElephantObjective.transform.position=place5.transform.position;
			
			hipoObjective.transform.position=place6.transform.position;
			
			break;
		case 10:
			
			lionCount = 3;
			ElephantCount = 2;
			CheetaCount = 1;
			ZebraCount = 2;
			PantherCount = 2;
			wolfCount = 1;
			
			lionObjective.transform.position=place1.transform.position;
			
			ElephantObjective.transform.position=place2.transform.position;
			
			CheetaObjective.transform.position=place3.transform.position;

			ZebraObjective.transform.position=place4.transform.position;
			
			PantherObjective.transform.position=place5.transform.position;

			wolfObjective.transform.position=place6.transform.position;
			
			break;
		case 11:
			
			deerCount = 2;
			wolfCount = 2;
			lionCount = 1;
			beerCount = 2;
			ZebraCount = 3;
			hipoCount = 1;
			
			deeraObjective.transform.position=place1.transform.position;
			
			wolfObjective.transform.position=place2.transform.position;

			lionObjective.transform.position=place3.transform.position;
			
			beerObjective.transform.position=place4.transform.position;

			ZebraObjective.transform.position=place5.transform.position;
			
			hipoObjective.transform.position=place6.transform.position;
			
			break;
		case 12:
			
			ZebraCount = 3;
			lionCount = 3;
			beerCount = 2;
			hipoCount = 1;
			ElephantCount = 1;
			wolfCount = 2;
			CheetaCount = 1;
			
			ZebraObjective.transform.position=place1.transform.position;
			
			lionObjective.transform.position=place2.transform.position;

			beerObjective.transform.position=place3.transform.position;

			hipoObjective.transform.position=place4.transform.position;
			
			ElephantObjective.transform.position=place5.transform.position;
			
			wolfObjective.transform.position=place6.transform.position;

			CheetaObjective.transform.position=place7.transform.position;
			
			break;
		case 13:
			
			wolfCount = 2;
			ElephantCount = 2;
			CheetaCount = 2;
			deerCount = 1;
			PantherCount = 2;
			hipoCount = 1;
			beerCount = 2;
			
			wolfObjective.transform.position=place1.transform.position;
			
			ElephantObjective.transform.position=place2.transform.position;
			
			CheetaObjective.transform.position=place3.transform.position;

			deeraObjective.transform.position=place4.transform.position;
			
			PantherObjective.transform.position=place5.transform.position;

			hipoObjective.transform.position=place6.transform.position;
			
			beerObjective.transform.position=place7.transform.position;
			
			break;
		case 14:
			
			beerCount = 2;
			lionCount = 1;
			ElephantCount = 1;
			hipoCount = 1;
			wolfCount = 2;
			ZebraCount = 1;
			deerCount = 1;
			CheetaCount = 1;
			
			beerObjective.transform.position=place1.transform.position;

			lionObjective.transform.position=place2.transform.position;
			
			ElephantObjective.transform.position=place3.transform.position;

			hipoObjective.transform.position=place4.transform.position;
			
			wolfObjective.transform.position=place5.transform.position;
			
			ZebraObjective.transform.position=place6.transform.position;
			
			deeraObjective.transform.position=place7.transform.position;

			CheetaObjective.transform.position=place8.transform.position;
			
			
			break;
		case 15:
			
			beerCount = 2;
			lionCount = 2;
			ElephantCount = 1;
			hipoCount = 1;
			wolfCount = 2;
			ZebraCount = 1;
			CheetaCount = 1;
			PantherCount = 1;
			
			beerObjective.transform.position=place1.transform.position;

			lionObjective.transform.position=place2.transform.position;
			
			ElephantObjective.transform.position=place3.transform.position;
			
			hipoObjective.transform.position=place4.transform.position;

			wolfObjective.transform.position=place5.transform.position;
			
			ZebraObjective.transform.position=place6.transform.position;

			CheetaObjective.transform.position=place7.transform.position;
			
			PantherObjective.transform.position=place8.transform.position;

			break;
		
	
		}


		//to display objectives on pause dialouge
		totalFenceCount=fenceCount;
		totalVehicalCount=vehicalCount;
		totalAnimalCount=animalCount;
		totalBarrelsCount=barrelsCount;
		totalNinjasCount=ninjasCount;
		totalPolesCount=polesCount;
		
		totalhorseCount=horseCount;
		totalcowCount=cowCount;

		totallionCount=lionCount;
		totaldeerCount=deerCount;
		totalhipoCount=hipoCount;
		totalwolfCount=wolfCount;
		
		totalbeerCount = beerCount;
		totalCheetaCount = CheetaCount;
		totalPantherCount = PantherCount;
		totalElephantCount = ElephantCount;
		totalZebraCount = ZebraCount;


	}

	//helper function to decrease count parameters...parameters are counts...
	void decreaseCountAccordingtoTag(string tag)
	{
		// Tag strings must match the scene tags exactly, including the spellings "hipo", "cheta",
		// "panthr" and "beer". An unknown tag is ignored.
		switch (tag)//compare object/ count and decrease if sure
		{
		case "poles":
			
			// The guard stops a met target at 0 and keeps an unused target at -1, so extra pickups
			// cannot make a level incomplete.
			if (polesCount>0) {
				polesCount --;
			}
			break;
			
		case "fence":

			if (fenceCount>0) {
				fenceCount--;
			}
			break;
			
		case "Enemy":
			
			if (animalCount>0) {
				animalCount --;
			}
			break;
			
		case "vehical":
			
			if (vehicalCount>0) {
				vehicalCount --;
			}
			break;
			
		case "ninjas":
			
			if (ninjasCount>0) {
				ninjasCount --;
			}
			break;
			
		case "barrel":
			
			if (barrelsCount>0) {
				barrelsCount --;
			}
			break;


		case "horse":
			
			if (horseCount > 0) {
				horseCount--;
			}
			break;
			
		case "cow":
			
			if (cowCount > 0) {
				cowCount--;
			}
			break;
			
		case "lion":
			
			if (lionCount>0) {
				lionCount --;
			}
			break;
			
		case "hipo":
			
			if (hipoCount>0) {
				hipoCount --;
			}
			break;
			
		case "deer":
			if (deerCount>0) {
				deerCount --;
			}
			break;
			
		case "beer":
			if (beerCount > 0) {
				beerCount--;
			}
			break;

		case "wolf":
			if (wolfCount > 0) {
				wolfCount--;
			}
			break;

		case "cheta":
			if (CheetaCount > 0) {
				CheetaCount--;
			}
			break;

		case "panthr":
			if (PantherCount > 0) {
				PantherCount--;
			}
			break;

		case "elephant":
			if (ElephantCount > 0) {
				ElephantCount--;
			}
			break;

		case "zebra":
			if (ZebraCount > 0) {
				ZebraCount--;
			}
			break;

		}
	}

	//this function check all count parameters(objective) if all are zero level is in_progress completed else level is in_progress on...also this method is serve for complete functioning of game not for each individual level
	bool checkLevelForComplete(){

		Debug.Log ("barrelsCount:"+barrelsCount+", fence count:"+fenceCount);


		// Each check passes on 0 (met) or -1 (unused). Any positive count blocks completion.
		if (barrelsCount == 0 || barrelsCount==-1) {
			
			if (ninjasCount == 0 || ninjasCount==-1) {
				
				if (vehicalCount == 0 || vehicalCount==-1) {
					
					if (animalCount == 0 || animalCount==-1) {
						
						if (fenceCount == 0 || fenceCount==-1) {
							

							if (polesCount == 0 || polesCount==-1) {
								
								if (horseCount == 0 || horseCount==-1) {
									
									if (cowCount == 0 || cowCount==-1) {
										
										if (lionCount == 0 || lionCount==-1) {
											
											if (deerCount == 0 || deerCount==-1) {
												
												if (hipoCount == 0 || hipoCount==-1) {
													
													if (wolfCount == 0 || wolfCount==-1) {
														
														if (beerCount == 0 || beerCount==-1) {
															
															if (CheetaCount == 0 || CheetaCount==-1) {
																
																if (PantherCount == 0 || PantherCount==-1) {
																	
																	if(ElephantCount==0 || ElephantCount==-1){
																		
																		if (ZebraCount == 0 || ZebraCount==-1) {
																				

																			// The result is written to PlayerPrefs before
																			// returning true, so the game-over scene sees
																			// "LevelComplete".
																			PlayerPrefs.SetString("GameOver", "LevelComplete");
																			PlayerPrefs.Save();
																			return true;
																		}
																	}
																	
																}
															}							
														}
													}
												}
											}
										}
									}					
								}
							}					
						}
					}				
				}
			}		
		}
		
		return false;
	}


	//for setting images/ objects on dialouge...so if any item is in_progress in game we shows that item in game on dialouge
	void setObjectiveIconsOnDialouge(){

		//this condition should be at first


		if (fenceCount>=0) {
			
			fenceObjective.SetActive (true);


			if (firstDisplay) {

				// On first display this shows the target as "xN", for example "x2".
				fenceObjective.GetComponentInChildren<TextMesh> ().text = "x"+fenceCount.ToString ();

			} else {
				
				// After the first display this shows collected/total, for example a total of 2
				// with a remaining count of 1 gives "1/2".
				fenceObjective.GetComponentInChildren<TextMesh> ().text = (totalFenceCount-fenceCount).ToString ()+ "/" +  totalFenceCount.ToString ();

			}
			
		}
		
		if (vehicalCount>=0)

		{
			vehicalObjective.SetActive (true);


			if (firstDisplay) {

				vehicalObjective.GetComponentInChildren<TextMesh>().text = "x"+vehicalCount.ToString ();

			} else {

				vehicalObjective.GetComponentInChildren<TextMesh>().text = (totalVehicalCount-vehicalCount).ToString () + "/" +  totalVehicalCount.ToString ();

			}			
		}	
		if(animalCount>=0)
		{
			animalObjective.SetActive (true);


			if (firstDisplay) {

				animalObjective.GetComponentInChildren<TextMesh>().text = "x"+animalCount.ToString ();

			} else {

				animalObjective.GetComponentInChildren<TextMesh>().text = (totalAnimalCount-animalCount).ToString ()+ "/" +  totalAnimalCount.ToString ();

			}			
		}
		if(barrelsCount>=0)
		{
			barrelObjective.SetActive (true);


			if (firstDisplay) {

				barrelObjective.GetComponentInChildren<TextMesh>().text = "x" + barrelsCount.ToString ();
			} else {

				barrelObjective.GetComponentInChildren<TextMesh>().text = (totalBarrelsCount - barrelsCount).ToString ()+ "/" +  totalBarrelsCount.ToString ();
			}			
		
			
		}
		
		if(ninjasCount>=0)
		{
			ninjaObjective.SetActive (true);


			if (firstDisplay) {

				ninjaObjective.GetComponentInChildren<TextMesh>().text = "x" +ninjasCount.ToString ();
			} else {

				ninjaObjective.GetComponentInChildren<TextMesh>().text = (totalNinjasCount- ninjasCount).ToString () + "/" +  totalNinjasCount.ToString ();
			}				
		}	
		
		if(lionCount>=0)
		{
			lionObjective.SetActive (true);

			if (firstDisplay) {
			lionObjective.GetComponentInChildren<TextMesh>().text = "x"+lionCount.ToString ();
			} else {
				
				lionObjective.GetComponentInChildren<TextMesh>().text = (totallionCount - lionCount).ToString () + "/" +  totallionCount.ToString ();
			}
		}
		if(deerCount>=0)
		{
			deeraObjective.SetActive (true);

			if (firstDisplay) {

				deeraObjective.GetComponentInChildren<TextMesh>().text = "x"+deerCount.ToString ();
			} else {
				
				deeraObjective.GetComponentInChildren<TextMesh>().text = (totaldeerCount - deerCount).ToString () + "/" +  totaldeerCount.ToString ();
			}
		}
		if(hipoCount>=0)
		{
			hipoObjective.SetActive (true);

			if (firstDisplay) {
				hipoObjective.GetComponentInChildren<TextMesh>().text = "x"+hipoCount.ToString ();
			} else {
				
				hipoObjective.GetComponentInChildren<TextMesh>().text = (totalhipoCount - hipoCount).ToString () + "/" +  totalhipoCount.ToString ();
			}
		}
		if(wolfCount>=0)
		{
			wolfObjective.SetActive (true);

			if (firstDisplay) {

				wolfObjective.GetComponentInChildren<TextMesh>().text = "x"+wolfCount.ToString ();
			} else {
				
				wolfObjective.GetComponentInChildren<TextMesh>().text = (totalwolfCount - wolfCount).ToString () + "/" +  totalwolfCount.ToString ();
			}
		}
		if (beerCount >= 0) {

			beerObjective.SetActive (true);


			if (firstDisplay) {

				beerObjective.GetComponentInChildren<TextMesh> ().text = "x" + beerCount.ToString ();
			} else {

				beerObjective.GetComponentInChildren<TextMesh> ().text = (totalbeerCount - beerCount).ToString () + "/" + totalbeerCount.ToString ();
			}

		}
		if (CheetaCount >= 0) {

			CheetaObjective.SetActive (true);


			if (firstDisplay) {

				CheetaObjective.GetComponentInChildren<TextMesh> ().text = "x" + CheetaCount.ToString ();
			} else {

				CheetaObjective.GetComponentInChildren<TextMesh> ().text = (totalCheetaCount - CheetaCount).ToString () + "/" + totalCheetaCount.ToString ();
			}
		}
		if (PantherCount >= 0) {

			PantherObjective.SetActive (true);

			if (firstDisplay) {

				PantherObjective.GetComponentInChildren<TextMesh> ().text = "x" + PantherCount.ToString ();
			} else {

				PantherObjective.GetComponentInChildren<TextMesh> ().text = (totalPantherCount - PantherCount).ToString () + "/" + totalPantherCount.ToString ();
			}
		}
		if (ElephantCount >= 0) {

			ElephantObjective.SetActive (true);


			if (firstDisplay) {

				ElephantObjective.GetComponentInChildren<TextMesh> ().text = "x" + ElephantCount.ToString ();
			} else {

				ElephantObjective.GetComponentInChildren<TextMesh> ().text = (totalElephantCount - ElephantCount).ToString () + "/" + totalElephantCount.ToString ();
			}
		}
		if (ZebraCount >= 0) {

			ZebraObjective.SetActive (true);


			if (firstDisplay) {

				ZebraObjective.GetComponentInChildren<TextMesh> ().text = "x" + ZebraCount.ToString ();
			} else {

				ZebraObjective.GetComponentInChildren<TextMesh> ().text = (totalZebraCount - ZebraCount).ToString () + "/" + totalZebraCount.ToString ();
			}
		}

	}



	//call trough event fire whenever play button is pressed
	void playGameButtonAction (GameObject obj){
		// This looks the object up by name, so a scene without "Bar 2" makes this line throw.
		GameObject.Find ("Bar 2").GetComponent<HealthBar>().enabled=true;

		mainAudioSource.PlayOneShot (clickSound);//sound on click event
		
		// Enables the help button's DialogButton component so that taps reach
		// helpGameButtonAction.
		helpButton.GetComponent<DialogButton> ().enabled = true;

		objective_chek = 1;
		gameTimer.SetActive(true);
		objectivesDialouge.SetActive (false);

		gamePlayScript.joyStick.GetComponent<JoyStick>().joystickEnabled = true;//is controller enabled?

	}
	
	//call trough event fire whenever help button is pressed
	void helpGameButtonAction (GameObject obj){

		// The dialog opens only when neither it nor the pause dialog is already showing, so the
		// two dialogs never stack.
		if (!pause_Dialog.activeInHierarchy && !objectivesDialouge.activeInHierarchy) {	//Checking that pause manu is open
			mainAudioSource.PlayOneShot (clickSound);//sound on click event
			
			objective_chek=0;

			// This must be set before the icons are redrawn so they show progress instead of
			// totals.
			firstDisplay = false;//show progress instead of totals from now on

			objectivesDialouge.SetActive(true);
			
			gamePlayScript.joyStick.GetComponent<JoyStick>().joystickEnabled = false;//is controller enabled
			
			setObjectiveIconsOnDialouge ();//to display objectives on dialouge
			
			
		}
	}
	 
	void OnDisable(){
		LionCollisionScript.GoatCollisionWithObjectType_-=goatCollidedWithObjectType;
		
	}
}
