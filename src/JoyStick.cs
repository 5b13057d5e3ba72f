/*
 * A virtual joystick knob that moves in world space. On Android and iPhone it follows the one
 * finger whose touch began with a raycast hitting this collider; elsewhere the left mouse button
 * drives it with no hit test. A press records the offset from the point under the pointer, on a
 * camera-facing plane through the knob. A drag keeps that offset while clamping the knob within
 * radius of its rest position, and a release snaps it back. GetPosition returns displacement
 * divided by radius, so its length is at most 1. No input is read while joystickEnabled is false.
 */
using UnityEngine;

public class JoyStick : MonoBehaviour {
	private	 Vector3 oldPosition;
	public float radius = 3;
	public GameObject cameraObject;
	private Camera _camera;
	
	
	/// <summary>
	/// -1 means no finger owns the knob; moves and ends from other fingers are ignored.
	/// </summary>
	private float fingerId = -1;
	
	void Start () {
		
		oldPosition = transform.position;
		
		_camera = cameraObject.GetComponent<Camera>();
	}
	
	
	private float dist;
	private Vector3 v3Offset;
	private Plane plane;
	private float distanceOffset;
	public bool joystickEnabled = true;
	
	// Update is called once per frame
	void Update () {
		if(joystickEnabled == true) {
			
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			
			for( int i = 0 ; i < Input.touchCount ; i++ ) {
				
				Ray ray = _camera.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit;
				
				if(Input.GetTouch(i).phase == TouchPhase.Began && Physics.Raycast(ray, out hit) && hit.collider != null && hit.collider.transform == transform) {
				
					fingerId = Input.GetTouch(i).fingerId;
					
					OnMouseDownEvent(Input.GetTouch(i).position);
				}
				
				if(Input.GetTouch(i).phase == TouchPhase.Moved) {
					
					if(Input.GetTouch(i).fingerId == fingerId) {
					OnMouseDragEvent(Input.GetTouch(i).position);
					}
				}
				
				if(Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
					
					if(Input.GetTouch(i).fingerId == fingerId) {
						
						OnMouseUpEvent(Input.GetTouch(i).position);
						fingerId = -1;
					}
				}
			}
			
		} else {
			
			
			
			if(Input.GetMouseButtonDown(0)) {
				OnMouseDownEvent(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
			}
			
			if(Input.GetMouseButton(0)) {
				OnMouseDragEvent(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
			}
			
			if(Input.GetMouseButtonUp(0)) {
				OnMouseUpEvent(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
			}
		}
		
		}
	}
	
	public Vector3 GetPosition() {
		return (this.transform.position - oldPosition)/radius;
	}
	
	private void OnMouseDownEvent(Vector2 touch) {
		
		// The plane is set only on press and reused by every drag. On the mouse path,
		// GetMouseButtonDown and GetMouseButton are both true in the press frame, so the press
		// handler runs before the first drag.
		plane.SetNormalAndPosition(_camera.transform.forward, transform.position);
		
		Ray ray = _camera.ScreenPointToRay(touch);
		
		float Dist;
		plane.Raycast(ray, out Dist);
		
		v3Offset = transform.position - ray.GetPoint(Dist);
		
	}
	
	private void OnMouseDragEvent(Vector2 touch) {
		
		Ray ray = _camera.ScreenPointToRay(touch);
		
		float Dist;
		plane.Raycast(ray, out Dist);
		
		Vector3 v3Pos = ray.GetPoint(Dist);
		
		Vector3 v3Target = v3Pos + v3Offset;
		
		Vector3 offSet = v3Target - oldPosition;
		
		// For example, radius 3 and offset (4,0,0) place the knob at rest plus (3,0,0), and
		// GetPosition then returns (1,0,0).
		transform.position = oldPosition + Vector3.ClampMagnitude(offSet, radius);
	}
	
	private void OnMouseUpEvent(Vector2 touch) {
		
		transform.position = oldPosition;
	}
}
