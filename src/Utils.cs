using UnityEngine;

/// <summary>
/// Lengths on the 800x480 layout, scaled to the screen.
/// </summary>
public class Utils {

	public static float getX(float x) {
		return x * Screen.width / 800f;
	}
	public static float getY(float y) {
		return y * Screen.height / 480f;
	}
}
