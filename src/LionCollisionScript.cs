/*
 * Handles the player's collisions with objects tagged Hurdle or Enemy. It plays the attack
 * animation, scores each newly hit object by its parent's tag, shows a floating score popup, and
 * raises a static event with the hit object. It also halves game speed, pauses the parent Lion
 * component through a coroutine, and plays a death clip on named animals after stopping their
 * Way_Points movement. When the hit collider's name matches the one HealthBar publishes, it
 * refills the shared HealthBar state. The score set by goatCollidedWithObjectType must be computed
 * before it is added to the total and displayed.
 */
using UnityEngine;
using System.Collections;
using System;
public class LionCollisionScript : MonoBehaviour {
	
	/// <summary>
	/// Points for the latest scored hit, overwritten by goatCollidedWithObjectType and then read by
	/// both the total update and the popup text.
	/// </summary>
	int score;
	public GameObject scoreObject;
	
	/// <summary>
	/// Last object scored; a repeat contact with the same collider skips scoring, but hitting any
	/// other object in between lets the first one score again.
	/// </summary>
	GameObject lastHitObject;
	Lion goatScript;

	/// <summary>
	/// Raised with the collided object after each newly scored hit, after the total and popup are
	/// updated.
	/// </summary>
	public static event Action<GameObject> GoatCollisionWithObjectType_;

	public static int col_chek = 0;
	public GameObject blood;

	public Transform bulet_move_to;
	public GameObject healthBar;
	public TextMesh Health_Increasing_Animals_text;
	public GameObject Blinking_Button;
	// Use this for initialization
	void Start () {
	goatScript = transform.GetComponentInParent<Lion>();
	}
	
	void OnCollisionEnter(Collision collision) {
				
		Debug.Log("colision detected"+collision.gameObject.name);
		if( collision.collider.tag == "Hurdle" || collision.collider.tag == "Enemy" )
		{
			gameObject.animation.Play("Attack");

			Debug.Log("ParentOfCollionedOnbject :"+collision.transform.parent.name);

			if(collision.collider.gameObject != lastHitObject)
			{

				lastHitObject = collision.collider.gameObject;
				// The parent's tag picks the points, so score must be set here before it is added
				// to ScoreScript on the next line.
				goatCollidedWithObjectType(collision.gameObject.transform.parent.tag);
				scoreObject.GetComponent<ScoreScript>().score += score;
				DisplayTextOnCollision();
				
				GoatCollisionWithObjectType_(collision.gameObject);
				
			}
						// Slows game time to half on every Hurdle or Enemy contact, including
						// repeat contacts with lastHitObject.
						Time.timeScale = 0.5f;
						if (collision.collider.tag == "Enemy" || collision.collider.tag == "hunt") {
								StartCoroutine (stopJoyStick ());

								// Untagging the enemy makes later contacts with it fail the tag
								// check at the top, so it is handled once.
								collision.gameObject.tag = "Untagged";
						} 

						// Each named animal has its waypoint movement stopped and a death clip
						// played; clip names differ per model, and the Wolf then queues a sleep
						// loop after the other clips finish.
						if (collision.collider.gameObject.name.Equals ("LION")) {
								StartCoroutine (stopJoyStick ());
								Debug.Log ("Deathhhhhhhhhhhhhhhhhhhhhhhh" + collision.collider.gameObject.name);
								collision.collider.gameObject.GetComponent<Way_Points> ().enabled = false;
								collision.collider.gameObject.animation.Stop ();
								collision.collider.gameObject.animation.Play ("death");
						}
						if (collision.collider.gameObject.name.Equals ("Wolf")) {
				StartCoroutine (stopJoyStick ());
								collision.collider.gameObject.GetComponent<Way_Points> ().enabled = false;
								collision.collider.gameObject.animation.Stop ();
								collision.collider.gameObject.animation.Play ("Death");
								collision.collider.gameObject.animation.PlayQueued ("lopp Sleep", QueueMode.CompleteOthers);
						}
						if (collision.collider.gameObject.name.Equals ("Deer") || collision.collider.gameObject.name.Equals ("cheetah") ||collision.collider.gameObject.name.Equals ("cheetah_black")) {
								StartCoroutine (stopJoyStick ());
								collision.collider.gameObject.GetComponent<Way_Points> ().enabled = false;
								collision.collider.gameObject.animation.Stop ();
								collision.collider.gameObject.animation.Play ("Death");
						}
						if (collision.collider.gameObject.name.Equals ("BEAR")) {
								StartCoroutine (stopJoyStick ());

								collision.collider.gameObject.GetComponent<Way_Points> ().enabled = false;
								collision.collider.gameObject.animation.Stop ();
								collision.collider.gameObject.animation.Play ("2LegsDeath");
						}
						if (collision.collider.gameObject.name.Equals ("HIPPOPOTAMUS") || 	collision.collider.gameObject.name.Equals ("ZEBRA") || collision.collider.gameObject.name.Equals ("ELEPHANT")) {
								StartCoroutine (stopJoyStick ());
								collision.collider.gameObject.GetComponent<Way_Points> ().enabled = false;
								collision.collider.gameObject.animation.Stop ();
								collision.collider.gameObject.animation.Play ("death");
						}
			// Hitting the animal named in HealthBar refills health: the timer goes back to 100,
			// the bar scale to full, the prompt text, icon and blinking button are hidden, and the
			// flag is cleared.
			if(collision.collider.name == HealthBar.Health_Increasing_Animals_name)
			{
				HealthBar.mytime = 100;
				healthBar.transform.localScale = Vector3.one;
					
				Health_Increasing_Animals_text.text = string.Empty;
				Health_Increasing_Animals_text.GetComponentInChildren<SpriteRenderer>().enabled = false;

				Blinking_Button.SetActive(false);
				HealthBar.Health_Increasing_Animals_bool = false;
					
			}
		}
	}


	/// <summary>
	/// Clones scoreObject as a popup showing score, grows it to 0.4 scale in 0.3 s, and moves it up
	/// 1 unit and right by 0.1 to 0.9 units over 1 s while fading. The clone is destroyed after 2
	/// s.
	/// </summary>
	void DisplayTextOnCollision(){
		
		GameObject txtScore =  (GameObject)Instantiate(scoreObject,scoreObject.transform.position,scoreObject.transform.rotation );
		txtScore.renderer.enabled = true;
		TextMesh txt = txtScore.GetComponent<TextMesh>();
		txt.text = score.ToString();
		
		iTween.ScaleTo(txtScore, iTween.Hash("x", 0.4f, "y", 0.4f, "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(txtScore, iTween.Hash( "x", txtScore.transform.position.x + ( UnityEngine.Random.Range(1f,9f) /10f ), "y", txtScore.transform.position.y + 1f, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
		iTween.FadeTo(txtScore, iTween.Hash( "alpha", 0, "time", 1f));
		Destroy(txtScore,2);
		
	}
	/// <summary>
	/// Maps a tag to points; for example, "vehical" gives 30. A tag without a case leaves score at
	/// its previous value, which is 0 before any match.
	/// </summary>
	public void goatCollidedWithObjectType(string tag)
	{
		
		switch(tag)
		{
		case "poles": score = 10;break;
		case "fence": score = 10;break;
		case "animals": score = 20;break;
		case "vehical": score = 30;break;
		case "ninjas": score = 50;break;
		case "barrel": score = 5;break;
		case "horse": score = 10;break;
		case "cow": score = 10;break;
		case "zebra": score = 10;break;
		case "lion": score = 20;break;
		case "goat" : score = 15;break;
		case "elephant": score = 25;break;
		case "dino" : score = 10;break;
		case "uncatagory" : score =  30;break;
		case "boat" : score =  20;break;
		case "container" : score =  20;break;
		case "signBoards" : score =  10;break;
		case "hipo" : score =  10;break;
		case "deer" : score =  10;break;
		case "beer" : score =  10;break;
		case "wolf" : score =  10;break;
			
			
		}
	}

	/// <summary>
	/// Turns the parent Lion off for one second of scaled time; at the 0.5 time scale set on
	/// collision, that is about two real seconds. Overlapping runs re-enable it when the first one
	/// finishes.
	/// </summary>
	IEnumerator stopJoyStick(){
		gameObject.GetComponentInParent<Lion>().enabled = false;
				yield return new WaitForSeconds (1f);
		gameObject.GetComponentInParent<Lion>().enabled = true;
	}


	void Update()
	{
		
	}
}
