/*
 * Runs the dot-connecting minigame from the collider that Level064LineObject drags after the
 * cursor. Entering a point with no line anchors the line being drawn at that point and makes it
 * the new pressed point through controller.clickToPoint. Every accepted entry adds the entered
 * object's name to controller.currentPass. Re-entering a point that already has a line ends the
 * attempt: a path equal to controller.password disables all points, hides the lines, slides the
 * minigame away and opens the door, and any other path resets through removeLines.
 */
using System;
using UnityEngine;


public class Level064Collider : MonoBehaviour {

	Level064Controller controller;
	Vector3 startPos;
	/// <summary>
	/// Name of the last point accepted by the first branch. It only stops an immediate second entry
	/// into the same point from appending its name twice, and removeLines clears it.
	/// </summary>
	string previousCollisionObject = string.Empty;
	/// <summary>
	/// Read by Level064Controller.pointTouchUp, which resets the lines if the touch ends while this
	/// is set and isFinish is not.
	/// </summary>
	public bool isLineDrawing;
	public bool isFinish;

	// Use this for initialization
	void Start () {
		controller = FindObjectOfType<Level064Controller>().GetComponent<Level064Controller>();
		startPos = transform.position;
	}

	void OnTriggerEnter2D(Collider2D col) {

		if(previousCollisionObject == col.gameObject.name) {
			return;
		}
		// The loop below pins every pressed line's end at this point and marks it as existing.
		// clickToPoint then makes this point the pressed one, so its own line starts following the
		// cursor.
		if(col.gameObject.name.Contains("point") && !col.gameObject.transform.FindChild("LineObject").GetComponent<Level064LineObject>().isLineExist) {
			
			for (int i = 0; i < controller.arrPoints.Length; i++) {
				if(controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().isPressed) {
					controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().isPressed = false;
					controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().isLineExist = true;
					controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().nowPressPosition = col.gameObject.transform.position;
					controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().setLinePosition();
				}
			}
			previousCollisionObject = col.gameObject.name;
			controller.currentPass += col.gameObject.name;
			gameObject.GetComponent<AudioSource>().Play();
			controller.clickToPoint(col.gameObject);
			isLineDrawing = true;
		}
		else {
			// Any object that does not open the first branch has its name appended here, including
			// objects that are not points.
			controller.currentPass += col.gameObject.name;
			print("controller.currentPass" + controller.currentPass);
			if(col.gameObject.name.Contains("point") && col.gameObject.transform.FindChild("LineObject").GetComponent<Level064LineObject>().isLineExist) {
				// With equal lengths the substring is the whole password, so this is an exact
				// comparison. For example, entering points P, Q and then P again builds P+Q+P,
				// which must equal the password in full.
				if(controller.password.Length == controller.currentPass.Length && controller.password.Substring(0, controller.currentPass.Length) == controller.currentPass) {
					controller.magicAudio.GetComponent<AudioSource>().Play();
					isFinish = true;
					for (int i = 0; i < controller.arrPoints.Length; i++) {
						controller.arrPoints[i].GetComponent<CircleCollider2D>().enabled = false;
						if(controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().isPressed) {
							controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().isPressed = false;
							controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().isLineExist = true;
							controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().nowPressPosition = col.gameObject.transform.position;
							controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().setLinePosition();
						}
					}
					gameObject.GetComponent<AudioSource>().Play();
					// hideMinigame slides the minigame away over 1.5 s and calls openDoor 1 s into
					// that slide.
					Invoke("hideMinigame", 1.5f);
				}
				else {
					removeLines();
				}
			}
		}
	}

	public void removeLines() {
		previousCollisionObject = string.Empty;
		controller.currentPass = string.Empty;
		// Putting the collider back at its start position moves it away from the points. The lines
		// are only disabled, and their vertex 0 stays where Level064LineObject.Start set it.
		transform.position = startPos;
		for (int i = 0; i < controller.arrPoints.Length; i++) {
			controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().isPressed = false;
			controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().isLineExist = false;
			controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().lineRenderer.enabled = false;
		}
		isLineDrawing = false;
		controller.errorAudio.GetComponent<AudioSource>().Play();
	}

	public void hideMinigame() {
		for (int i = 0; i < controller.arrPoints.Length; i++) {
			controller.arrPoints[i].transform.FindChild("LineObject").GetComponent<Level064LineObject>().lineRenderer.enabled = false;
		}
		TweenPosition.Begin(controller.minigame, 1.5f, new Vector3(-5f, controller.minigame.transform.position.y, controller.minigame.transform.position.z));
		Invoke("openDoor", 1f);
	}

	void openDoor() {
		controller.openDoor();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
