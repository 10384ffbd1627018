using UnityEngine;

/// <summary>
/// While isTouch is set, a drag moves the object after the pointer, from where it was grabbed.
/// lockX keeps its x; dragAreaFrom and dragAreaTo are the lowest and highest corner of the area
/// it may move in, unless both are zero.
/// </summary>
public class DragListener : MonoBehaviour {
	public bool isTouch = true;
	public bool lockX;
	public Vector2 dragAreaFrom;
	public Vector2 dragAreaTo;
	private Vector3 grabOffset;

	void Start () {
	
	}

	void OnTouchDown(Vector2 pos)
	{
		grabOffset = transform.position - Camera.main.ScreenToWorldPoint(pos);
	}

	void OnTouchDrag(Vector2 pos)
	{
		if (!isTouch) {
			return;
		}
		Vector3 newPos = Camera.main.ScreenToWorldPoint(pos) + grabOffset;
		newPos.z = transform.position.z;
		if (lockX) {
			newPos.x = transform.position.x;
		}
		if (dragAreaFrom != Vector2.zero || dragAreaTo != Vector2.zero) {
			newPos.x = Mathf.Clamp(newPos.x, dragAreaFrom.x, dragAreaTo.x);
			newPos.y = Mathf.Clamp(newPos.y, dragAreaFrom.y, dragAreaTo.y);
		}
		transform.position = newPos;
	}
}
