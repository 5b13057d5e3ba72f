/*
 * Stretches a sprite's horizontal scale and position from an 800x480 design to the current
 * screen's aspect ratio at start, after forcing landscape-left orientation. MultiScaleX applies
 * the same position adjustment on its own to any object.
 */
using UnityEngine;

public class MultiresolutionObject : MonoBehaviour {
	public float x,y;
	SpriteRenderer render;
	// Use this for initialization




	void Start () {

	
			
		x = 800f;
		y = 480f;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		render = gameObject.GetComponent<SpriteRenderer>();


		
		float screenx = Screen.width;
		float screeny = Screen.height;
		float localscalex=transform.localScale.x;

		// scale.x * 0.6 * width/height. At 1280x720, a scale of 1 becomes
		// 0.6 * 1.778 ≈ 1.067. At 800x480 it stays 1.
		float scaleX = (((localscalex*480)/800)*screenx)/screeny;
		
		transform.localScale = new Vector3(scaleX,transform.localScale.y,transform.localScale.z);
		
		// Position uses the same factor as scale, so at 1280x720 a local x of 2 becomes about
		// 2.13.
		float locposX =
		  ((((transform.localPosition.x*480)/800)*screenx)/screeny);
		transform.localPosition = new Vector3(locposX,transform.localPosition.y,transform.localPosition.z);


	}
	
	/// <summary>
	/// Unlike Start, this leaves the scale untouched; calling it twice on one object applies the
	/// factor twice.
	/// </summary>
	public static void MultiScaleX(GameObject obj){
		
		float screenx = Screen.width;
		float screeny = Screen.height;
		
		float locposX =
			((((obj.transform.localPosition.x*480)/800)*screenx)/screeny);
		
		 obj.transform.localPosition = new Vector3(locposX,obj.transform.localPosition.y,obj.transform.localPosition.z);
		


	}
}
