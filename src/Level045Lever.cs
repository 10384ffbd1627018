/*
 * Handles one of two levers that must both be on at the same time to open the exit; a lever
 * switched on alone turns itself off after 1.2 seconds unless the other follows.
 */
using UnityEngine;

public class Level045Lever : MonoBehaviour
{
	Level045Controller controller;
	public bool isEnabled;

	// Use this for initialization
	void Start ()
	{
		controller = FindObjectOfType<Level045Controller> ().GetComponent<Level045Controller> ();
	}

	void OnTouchDown (Vector2 pos)
	{
		if (!isEnabled) {
			gameObject.GetComponent<Animator> ().SetTrigger ("on");
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
			isEnabled = true;
			Invoke ("enableBoxCollider", 2.2f);

			// With both levers on, cancelling each lever's pending calls drops its scheduled
			// offLever and enableBoxCollider, so both stay on with colliders off while the door
			// opens.
			if (controller.leverLeft.GetComponent<Level045Lever> ().isEnabled && controller.leverRight.GetComponent<Level045Lever> ().isEnabled) {
				controller.leverLeft.GetComponent<Level045Lever> ().CancelInvoke ();
				controller.leverRight.GetComponent<Level045Lever> ().CancelInvoke ();
				Invoke ("openDoor", 1f);
			} else {
				Invoke ("offLever", 1.2f);
			}
		} else {
			offLever ();
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		}
	}

	public void openDoor ()
	{
		controller.gameObject.GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
	}

	void offLever ()
	{
		// Clears the pending 2.2-second collider call so only the 1.1-second one below runs.
		CancelInvoke ();
		gameObject.GetComponent<Animator> ().SetTrigger ("off");
		isEnabled = false;
		Invoke ("enableBoxCollider", 1.1f);
	}

	void enableBoxCollider ()
	{
		gameObject.GetComponent<BoxCollider2D> ().enabled = true;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
