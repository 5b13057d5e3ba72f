/*
 * Drains health over time and prompts the player to hunt animals that restore it. Each frame
 * mytime falls by the frame delta, and the bar's x scale becomes the remaining fraction of the
 * starting 100. While the scale is between 0.7 and 0.8 and no prompt is pending, the next of four
 * animals found at Start is named in the blinking message and the static flag is raised. Once the
 * scale is negative, the game-over preference is saved and that scene loads.
 */
using UnityEngine;

public class HealthBar : MonoBehaviour {
	public float timeBarValue;
	public float totalTime;
	 /// <summary>
	 /// Remaining health in seconds; Start resets it to 100.
	 /// </summary>
	 public static float mytime=100f;
	 float timebarOffsetx;
	private GameObject lifeAndTimeBar;

	private bool consumeLifeFlag;

	public GameObject Blinking_Button;
	
	public TextMesh Blink;
	private GameObject[] Health_Increasing_Animals;
	public static bool Health_Increasing_Animals_bool;
	public static string Health_Increasing_Animals_name;

	public int i = 0;
	void Start () {
		Health_Increasing_Animals_name=string.Empty;
		mytime = 100f;
		
		
		totalTime = mytime;
		timeBarValue = this.gameObject.transform.localScale.x;
		
		Health_Increasing_Animals_bool=false;
		
	
		lifeAndTimeBar = GameObject.Find("life and time");
			Health_Increasing_Animals=new GameObject[4];
			Health_Increasing_Animals[0]=GameObject.Find("Deer");
			Health_Increasing_Animals[1]=GameObject.Find("Wolf");
			Health_Increasing_Animals[2]=GameObject.Find("BEAR");
			Health_Increasing_Animals[3]=GameObject.Find("ZEBRA");
		
		i = 0;
		
	}

	void Update () {
		
		
		gameCalculation(); 
		Debug.Log("iii" +i);
		
	}

public void gameCalculation() {
	
	if(this.gameObject.transform.localScale.x >=  0) {
			
			mytime -= Time.deltaTime;
		// For example, mytime 75 and delta 0.02 give (75 - 0.02) / 100 = 0.7498, which is inside
		// the prompt window.
		timeBarValue =( mytime - Time.deltaTime)/totalTime;
			
			this.gameObject.transform.localScale = new Vector3(timeBarValue, 2f, 1f);
			
					if(this.gameObject.transform.localScale.x >0.7f)
			{
				if(this.gameObject.transform.localScale.x <0.8f && !Health_Increasing_Animals_bool && i<Health_Increasing_Animals.Length)
				{
					// Nothing in this class clears Health_Increasing_Animals_bool, so each prompt
					// waits for that flag to be lowered. The GameObject.Find at Start must have
					// found this animal, or .name throws.
					Health_Increasing_Animals_name = Health_Increasing_Animals[i].name;
		
				 Blinking_Button.SetActive(true);
					Blink.text = "       Kill "+ Health_Increasing_Animals[i].name+"\nTo increase Health";
					
					Blink.GetComponentInChildren<SpriteRenderer>().enabled = true;
					i++;
					Health_Increasing_Animals_bool=true;
					Debug.Log("inside life");
					
				}
			}
	}else {
		
			PlayerPrefs.SetString("GameOver","over");
			PlayerPrefs.Save();
			
		   Application.LoadLevel("Game Over");
		}
		// After all four prompts and the last kill the cycle restarts from the first animal.
		if (i == 4 && !Health_Increasing_Animals_bool)
		{
			i = 0;
			Health_Increasing_Animals_name=string.Empty;
		}
		
}
	
}
