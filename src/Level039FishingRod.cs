/*
 * Handles dragging the rod. Dropping it below y 0 marks it as in the water, plays its sound, and
 * enables the worm collider one second later. Lifting it above 0 with a fish child stops the float
 * loop. Release disables the worm collider and tweens the rod home; if a fish is attached, it also
 * makes the key pickable.
 */
using UnityEngine;

public class Level039FishingRod : MonoBehaviour {
	
	public GameObject key;
	public GameObject worms;	
	Vector3 startPos;
	bool isFishingRodInWater;
	
	void Start () {
		startPos = gameObject.transform.position;
	}
	
	void OnTouchDown (Vector2 pos) {
		// A zero-length tween to the current position stops any return tween still running.
		TweenPosition.Begin(gameObject,0,gameObject.transform.position);
	}
	
	void OnTouchDrag (Vector2 pos) {
		if (gameObject.transform.position.y < 0 && !isFishingRodInWater) {
			isFishingRodInWater = true;
			Invoke ("enableWormCollider",1);
			if (!gameObject.GetComponent<AudioSource>().isPlaying) {
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
		if (gameObject.transform.position.y > 0 && gameObject.transform.FindChild("fish") != null) {
			gameObject.transform.FindChild("fish").gameObject.GetComponent<Level039Fish>().CancelInvoke();
		}
	}
	void enableWormCollider () {
		worms.GetComponent<BoxCollider2D>().enabled = true;
	}
	void OnTouchUp () {
		worms.GetComponent<BoxCollider2D>().enabled = false;
		TweenPosition.Begin(gameObject,0.5f,startPos);
		isFishingRodInWater = false;
		if (gameObject.transform.FindChild("fish") != null) {
			key.GetComponent<Entity>().clickToPickUpTurnOn();
			gameObject.transform.FindChild("fish").gameObject.GetComponent<Level039Fish>().CancelInvoke();
		}
	}
	
	void Update () {
	
	}
}
