using UnityEngine;
using System;

/// <summary>
/// A button in the game's world: raises TouchDown_Click_Event with its own object when a press goes
/// down on its collider.
/// </summary>
public class DialogButton : MonoBehaviour {

	public event Action<GameObject> TouchDown_Click_Event;
	RaycastHit hit;

	void Update () {
		if(Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.gameObject == gameObject)
		{
			if(TouchDown_Click_Event != null)
				TouchDown_Click_Event(gameObject);
		}
	}
}
