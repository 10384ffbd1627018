/*
 * A draggable core that calls showSparks each time it enters the object named "box". It hides
 * help1 while held. On release it tweens back to its start and shows help1 again while helpStep is
 * still 0.
 */
using UnityEngine;

public class Level011Core : MonoBehaviour {
	private Level011Controller controller;
	private Vector3 startPos;

	void Start () {
		startPos = gameObject.transform.position;
		controller = FindObjectOfType<Level011Controller>().GetComponent<Level011Controller>();
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.name == "box") {
			controller.showSparks();
		}
	}
	
	void OnTouchDown(Vector2 pos)
	{
		// A zero-length tween to the current position stops a return tween that a previous release
		// left running.
		TweenPosition.Begin(gameObject, 0, gameObject.transform.position);
		controller.help1.SetActive(false);
	}
	
	void OnTouchUp()
	{
		TweenPosition.Begin(gameObject, 0.5f, startPos);
		if (controller.helpStep == 0) {
			controller.help1.SetActive(true);
		}
	}
	
	void Update () {
		
	}
}
