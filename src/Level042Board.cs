/*
 * Lets each board be pulled free and dropped. Leaving the trigger named pole_left frees x movement
 * and marks the board as out. Releasing a touch-enabled board that is out hands it to physics and
 * enables touch on the next board in arrBoards if that board's stick is gone; after 1.5 seconds
 * the board freezes and loses its collider. Releasing board5 this way opens the door, and a board
 * still on the pole tweens home.
 */
using UnityEngine;

public class Level042Board : MonoBehaviour {
	
	Vector3 startPos;
	public bool isOnExit;
	public bool isStickDeleted;
	public GameObject[] arrBoards;
	
	void Start() {
		startPos = gameObject.transform.position;
	}
	
	void OnTriggerExit2D(Collider2D other) {
		if (other.gameObject.name == "pole_left") {
			gameObject.GetComponent<DragListener>().lockX = false;
			isOnExit = true;
		}
	}
	void OnTouchUp () {
		if (!gameObject.GetComponent<DragListener>().isTouch) {
			return;
		}
		if (isOnExit) {
			gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
			gameObject.GetComponent<BoxCollider2D>().isTrigger = false;
			for (int i = 0; i < arrBoards.Length; i++) {
				// Boards are matched by name, so each name in arrBoards must be unique.
				if (arrBoards[i].name == gameObject.name) {
					if (i + 1 < arrBoards.Length && arrBoards[i + 1].GetComponent<Level042Board>().isStickDeleted) {
						arrBoards[i+1].GetComponent<DragListener>().isTouch = true;
					}
				}
			}
			Invoke ("disableCollider",1.5f);
			if (gameObject.name == "board5") {
				GameObject.Find("Items").GetComponent<Level042Controller>().openDoor();
			}
		} else {
			TweenPosition.Begin(gameObject,0.5f,startPos);
		}
	}
	void disableCollider () {
		gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
	}
	void Update () {
	
	}
}
