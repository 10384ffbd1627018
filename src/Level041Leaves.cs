/*
 * Lets the leaves be dragged, and returns them to their start on release unless they have entered
 * the trigger named leavesCollider. There they lock in place, stop taking touches and set the flag
 * that Level041Stone checks before counting strikes.
 */
using UnityEngine;

public class Level041Leaves : MonoBehaviour {
	
	public bool isCollisionWithStone;
	Vector3 startPos;
	
	void Start () {
		startPos = gameObject.transform.position;
	}
	void OnTouchDown (Vector2 pos) {
		TweenPosition.Begin(gameObject,0,gameObject.transform.position);
	}
	void OnTouchUp () {
		if (!isCollisionWithStone) {
			TweenPosition.Begin(gameObject,0.5f,startPos);
		}
	}
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.name == "leavesCollider") {
			isCollisionWithStone = true;
			gameObject.GetComponent<DragListener>().isTouch = false;
			gameObject.transform.position = col.gameObject.transform.position;
		}
	}
	void Update () {
	
	}
}
