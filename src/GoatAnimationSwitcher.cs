/*
 * When an animation-complete event arrives, plays a randomly chosen clip from RandomAnimationNames
 * on this object's legacy Animation component.
 */
using UnityEngine;

public class GoatAnimationSwitcher : MonoBehaviour {

	public AnimationClip[] RandomAnimationNames;
	private Lion goatScript;
	
	// Use this for initialization
	void Start () {
		goatScript = transform.GetComponent<Lion>();
	}
	
	public void onAnimationCompleteEvent() {
		 
		// The upper bound is exclusive for ints, so every index is valid; an empty array makes the
		// next line throw.
		int random = Random.Range(0, RandomAnimationNames.Length);
		
		Debug.Log("OnAnimationCompleteEvent " + RandomAnimationNames[random].name);
	
		animation.Play(RandomAnimationNames[random].name);
	}
}
