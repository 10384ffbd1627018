using UnityEngine;

/// <summary>
/// One in each scene. A press sends OnTouchDown(screen position) to the object under the pointer
/// nearest the camera; a held pointer that moves sends OnTouchDrag(position); the release sends
/// OnTouchUp() to the same object.
/// </summary>
public class TouchListener : MonoBehaviour {
	private GameObject touched;
	private bool wasPressed;
	private Vector3 lastPosition;

	void Start () {
	
	}

	void Update () {
		bool pressed = Input.GetMouseButton(0);
		Vector3 pos = Input.mousePosition;
		if (pressed && !wasPressed) {
			touched = findTouched(pos);
			if (touched != null) {
				touched.SendMessage("OnTouchDown", (Vector2)pos);
			}
		}
		else if (pressed && touched != null && pos != lastPosition) {
			touched.SendMessage("OnTouchDrag", (Vector2)pos);
		}
		else if (!pressed && wasPressed && touched != null) {
			touched.SendMessage("OnTouchUp");
			touched = null;
		}
		wasPressed = pressed;
		lastPosition = pos;
	}

	private GameObject findTouched(Vector3 pos)
	{
		GameObject nearest = null;
		foreach (Collider2D col in Physics2D.OverlapPointAll(Camera.main.ScreenToWorldPoint(pos))) {
			if (nearest == null || col.transform.position.z < nearest.transform.position.z) {
				nearest = col.gameObject;
			}
		}
		return nearest;
	}
}
