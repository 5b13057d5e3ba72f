/*
 * A hunter that scans each frame for colliders on the "ShipsLayer_Hunter" layer within 15 units.
 * When one is closer than 11, it faces Gorrila_Object, sets Hunter_Bool and starts Hunter_Attack.
 * That coroutine waits 4 seconds; if the hunter is still near and not hit, it switches to Cam2,
 * disables the Lion script, plays the death animation with blood, sends the hunter running along
 * its way points and starts GameOver, which loads the game-over scene 2 seconds later. A collision
 * with an object named "Lepord" while tagged "hunt" instead marks the hunter hit, plays the attack
 * and dying animations and cuts to Cam2 for 3 seconds.
 */
using UnityEngine;
using System.Collections;

public class HunterScript : MonoBehaviour {
	
	private int enemyHunter ;
	
	
	public GameObject Gorrila_Object;
	public bool Hunter_Bool;
	public Camera Cam2;
	public Camera CamMain;
	public int Hunter_Collision_Chek;
	public int Animation_Playing;
	public GameObject Blood;
	public AudioClip maleScream;
	// Use this for initialization
	void Start () {
		Hunter_Bool = false;
		Hunter_Collision_Chek = 0;
		Animation_Playing = 0;
		Debug.Log("HunterBool"+Hunter_Bool);
		 enemyHunter = (1 << LayerMask.NameToLayer("ShipsLayer_Hunter"));
	}
	
	IEnumerator Hunter_Attack () {
		
		while(true)
		{
		
			if(Hunter_Bool)
			{
				
	yield return new WaitForSeconds(4);
	
			// The state is checked again after the wait, because the target may have left range or
			// hit the hunter during those 4 seconds.
			if(Hunter_Bool  && Hunter_Collision_Chek!=1)
			{
				
				CamMain.enabled = false;
					Cam2.enabled = true;
					Gorrila_Object.GetComponentInParent<Lion>().enabled = false;
					
				
				
				
				// Animation_Playing guards the death sequence, so it runs once even if several
				// Hunter_Attack instances reach this point.
				if(Animation_Playing!=1)
				{
				
						Gorrila_Object.animation.Play("Death");
			Gorrila_Object.GetComponent<BoxCollider>().enabled= false;
			Animation_Playing = 1;
			GameObject bld =  (GameObject)Instantiate(Blood,Gorrila_Object.transform.position,Gorrila_Object.transform.rotation); 
				Destroy(bld, 1.7f);
			
				gameObject.animation.Play("Run");
				gameObject.GetComponent<AudioSource>().enabled=true;
						gameObject.GetComponent<Way_Points>().enabled = true; 
				gameObject.GetComponent<BoxCollider>().enabled = false;
				StartCoroutine(GameOver());
				}
			Debug.Log("8Seconds");
			}
		}
		else{
			yield return null;
			}
			}
	
	}
	IEnumerator GameOver () {
		
			yield return new WaitForSeconds(2);
			PlayerPrefs.SetString("GameOver","over");
			PlayerPrefs.Save();
		   Application.LoadLevel("Game Over");
	
	
	}
	
	// Update is called once per frame
	void Update () {
		// Once the hunter has been hit, scanning stops for good, so no new attack can start.
		if(Hunter_Collision_Chek!=1)
		{
		
		Collider[] hitColider_Hunter = Physics.OverlapSphere(gameObject.transform.position, 15, enemyHunter);
		
		Debug.Log("hitColider_Hunter"+hitColider_Hunter.Length);
		if(hitColider_Hunter.Length>0)
		{
			
		
			
			for(int i=0; i<hitColider_Hunter.Length; i++) {
				float dis_hunter = Vector3.Distance(hitColider_Hunter[i].gameObject.transform.position,gameObject.transform.position);
				
				Debug.Log("dis_hunter"+dis_hunter);
				
				if(dis_hunter<11) {
					
					Debug.Log("Near");
					Hunter_Bool =true;
				
				gameObject.transform.LookAt(Gorrila_Object.transform);
				 StartCoroutine(Hunter_Attack());
				} else {
						
					Debug.Log("Far");
						Hunter_Bool = false;
						
						StopCoroutine("Hunter_Attack");
						
				}
				
			
				
			}
			
		}
		
			
		}
		
		
	
		
		
	}

	void  OnCollisionEnter (Collision collidingOne) {
		
		Debug.Log("ok");
		// Retagging and disabling the collider make this reaction happen only once.
		if(collidingOne.collider.name.Equals ("Lepord")&& gameObject.tag=="hunt")
		{
			Hunter_Collision_Chek =1;
			Debug.Log("ok ok ok ok ok ");
		
		gameObject.tag = "Untagged"; 
		gameObject.GetComponent<BoxCollider>().enabled = false ;
	
		
		StartCoroutine(Came_Change());
		Gorrila_Object.animation.Play("Attack");
		gameObject.animation.PlayQueued("Daying_on_belt",QueueMode.PlayNow);
			Camera.main.audio.PlayOneShot(maleScream);
		}
	}
	
	/// <summary>
	/// Hands the view to Cam2 and freezes the Lion script for 3 seconds, then restores both.
	/// </summary>
	IEnumerator Came_Change()
	{
		Gorrila_Object.GetComponentInParent<Lion>().enabled = false;
		CamMain.enabled = false;
		Cam2.enabled = true;
		
		yield return new WaitForSeconds(3);
		Cam2.enabled = false;
		
		CamMain.enabled = true;
			Gorrila_Object.GetComponentInParent<Lion>().enabled = true;
		
	}
}
