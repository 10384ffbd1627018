/*
 * Turns horizontal swipes on the tree into chain animations and door shakes. A drag more than 10
 * units from the touch-down fires once per touch: it schedules the door sound and shake 0.7
 * seconds later and counts the swipe. Release clears the once-per-touch flag. On the third count,
 * the smoke appears and fades, the door hides, the exit opens and the tree stops taking touches.
 */
using UnityEngine;

public class Level040Tree : MonoBehaviour {
	
	float touchDownX;
	float touchDragX;
	public GameObject chain;
	public GameObject door;
	public GameObject smoke;
	bool isDragged;
	public bool isEnabled;
	int count;

	void Start () {
	
	}
	void OnTouchDown (Vector2 pos) {
		touchDownX = pos.x;
	}
	void OnTouchDrag (Vector2 pos) {
		if (!isEnabled) {
			return;
		}
		touchDragX = pos.x;
		// Example: touch-down at x 100 and a drag to x 111 gives -11, which is below -10, so the
		// swipe triggers.
		if (touchDownX - touchDragX < -10 && !isDragged || touchDownX - touchDragX > 10 && !isDragged) {
			chain.GetComponent<Animator>().SetTrigger("rotateTree");
			isDragged = true;
			Invoke ("playDoorAudio",0.7f);
			Invoke ("rotateDoor", 0.7f);
			count ++;
		}
	}
	void playDoorAudio () {
		if (door.GetComponent<SpriteRenderer>().enabled) {
			gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void rotateDoor () {
		TweenRotation.Begin(door, 0.1f, Quaternion.Euler(new Vector3(0,0,1)));
		Invoke ("doorToStartPos", 0.1f);
	}
	void doorToStartPos () {
		TweenRotation.Begin(door, 0.1f, Quaternion.Euler(new Vector3(0,0,0)));
		if (count == 3) {
			smoke.SetActive (true);
			door.GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_2();
			TweenColor.Begin(smoke, 3,new Color(1,1,1,0));
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}
	}
	void OnTouchUp () {
		isDragged = false;
	}
	void Update () {
	
	}
}
