using UnityEngine;

/// <summary>
/// The player's controller: while enabled it moves the lion across the ground (x, z) by the
/// joystick knob's deflection.
/// </summary>
public class Lion : MonoBehaviour {

	public JoyStick joyStick;
	public float speed = 10;

	void Update () {
		Vector3 deflection = joyStick.GetPosition();
		transform.position += new Vector3(deflection.x, 0, deflection.y) * speed * Time.deltaTime;
	}
}
