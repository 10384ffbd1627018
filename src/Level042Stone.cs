/*
 * Plays the stone's sound during a drag while the sound is idle and its DragListener allows touch.
 */
using UnityEngine;

public class Level042Stone : MonoBehaviour {
	
	void Start () {
	
	}
	void OnTouchDrag (Vector2 pos) {
		if (!gameObject.GetComponent<AudioSource>().isPlaying && gameObject.GetComponent<DragListener>().isTouch) {
			gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void Update () {
	
	}
}
