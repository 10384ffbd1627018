/*
 * Lets a stick be slid out sideways and records the boards it leaves. Once a drag moves it more
 * than 0.2 units in x from its start, it stops taking touches, tweens off to x 4.3 (or -4.3 when
 * mirrored) and plays its sound. Leaving a board's trigger marks that board's stick as gone. The
 * board becomes draggable if it is first in arrBoards or the board before it is already out.
 */
using UnityEngine;

public class Level042Stick : MonoBehaviour {
	
	public GameObject[] arrBoards;
	Vector3 startPos;
	
	void Start () {
		startPos = gameObject.transform.position;
	}
	void OnTouchDrag (Vector2 pos) {
		if (Mathf.Abs(startPos.x - gameObject.transform.position.x) > 0.2f) {
			gameObject.GetComponent<DragListener>().isTouch = false;
			if (gameObject.transform.lossyScale.x > 0) {
				TweenPosition.Begin(gameObject,0.5f,new Vector3(4.3f,gameObject.transform.position.y,gameObject.transform.position.z));
			} else { 
				TweenPosition.Begin(gameObject,0.5f,new Vector3(-4.3f,gameObject.transform.position.y,gameObject.transform.position.z));
			}
			if (!gameObject.GetComponent<AudioSource>().isPlaying) {
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	void OnTriggerExit2D(Collider2D other) {
		if (other.gameObject.name.Contains("board")) {
			other.gameObject.GetComponent<Level042Board>().isStickDeleted = true;
			for (int i = 0; i < arrBoards.Length; i++) {
				if (i == 0 && other.gameObject.name == arrBoards[i].name) {
					print ("dfdf  " + other.gameObject.name);
					other.gameObject.GetComponent<DragListener>().isTouch = true;
				} else if (i > 0 && other.gameObject.name == arrBoards[i].name && arrBoards[i - 1].GetComponent<Level042Board>().isOnExit) {
					other.gameObject.GetComponent<DragListener>().isTouch = true;
					print ("dfdf22  " + arrBoards[i - 1].name);
				}
			}
		}
	}	
	void Update () {
	
	}
}
