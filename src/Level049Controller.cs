/*
 * Runs the ball-and-key level. Two seconds after start the ball drops. A blow from either man
 * stops it and sends it along an arc across x = 0 driven by Update, and the ball hitting the key
 * makes the key fall for pick-up. If the ball sinks below y -2.2 before the key has fallen, the
 * settings menu is opened.
 */
using UnityEngine;

public class Level049Controller : MonoBehaviour
{
	public GameObject ball;
	public GameObject manLeft;
	public GameObject manRight;
	public GameObject key;
	public GameObject doorlock;
	public float speedY;
	public float speedX;
	bool isBallClick;
	bool isBallToLeft;
	bool isKeyToBottom;
	bool isStartToBottom;

	// Use this for initialization
	void Start ()
	{
		speedY = 1.5f;
		speedX = 1.0f;
		Invoke ("ballToBottom", 2f);
	}

	public void keyToBottom ()
	{
		key.transform.parent = this.gameObject.transform;
		manLeft.GetComponent<PolygonCollider2D> ().enabled = false;
		manRight.GetComponent<PolygonCollider2D> ().enabled = false;
		isKeyToBottom = true;
		// The key lands on the side the ball is heading toward: x -1.7 when it travels left, 1.7
		// otherwise.
		if (isBallToLeft) {
			TweenPosition.Begin (key, 2f, new Vector3 (-1.7f, -1.3f, key.transform.position.z));
			TweenRotation.Begin (key, 2f, Quaternion.Euler (new Vector3 (0, 0, 20)));
		} else {
			TweenPosition.Begin (key, 2f, new Vector3 (1.7f, -1.3f, key.transform.position.z));
			TweenRotation.Begin (key, 2f, Quaternion.Euler (new Vector3 (0, 0, 20)));
		}
		Invoke ("enableKeyPickUp", 2f);
	}

	void enableKeyPickUp ()
	{
		key.GetComponent<Entity> ().clickToPickUpTurnOn ();
		key.GetComponent<AudioSource> ().Play ();
	}

	void ballToBottom ()
	{
		TweenPosition.Begin (ball, 2f, new Vector3 (ball.transform.position.x, -2.5f, ball.transform.position.z));
		isStartToBottom = true;
	}

	public void onBallClick ()
	{
		isStartToBottom = false;
		// A zero-length tween to the current position halts the fall started by ballToBottom.
		TweenPosition.Begin (ball, 0, new Vector3 (ball.transform.position.x, ball.transform.position.y, ball.transform.position.z));
		isBallClick = true;
		// A ball right of centre is sent left and vice versa.
		if (ball.transform.position.x > 0)
			isBallToLeft = true; 
		else
			isBallToLeft = false;
	}

	// Update is called once per frame
	void Update ()
	{
		// The ball climbs at speedY while still on its starting side of x = 0 and descends after
		// crossing; e.g. with speedX 1 and speedY 1.5, starting at x -1 it rises 1.5 units in the
		// first second, then falls at the same rate.
		if (isBallClick && !isBallToLeft) {
			if (ball.transform.position.x < 0) {
				ball.transform.position = new Vector3 (ball.transform.position.x + speedX * Time.deltaTime, ball.transform.position.y + speedY * Time.deltaTime, ball.transform.position.z);
			} else {
				ball.transform.position = new Vector3 (ball.transform.position.x + speedX * Time.deltaTime, ball.transform.position.y - speedY * Time.deltaTime, ball.transform.position.z);
			}
			if (ball.transform.position.y < -2.2f) {
				isBallClick = false;
				isBallToLeft = false;
				// Once the key has fallen, landing ends the flight without opening the menu.
				if (isKeyToBottom) {
					return;
				}
				FindObjectOfType<Settings> ().isMenuShowing = true;
				FindObjectOfType<Settings> ().OnClick ();
			}
		} else if (isBallClick && isBallToLeft) {
			if (ball.transform.position.x > 0) {
				ball.transform.position = new Vector3 (ball.transform.position.x - speedX * Time.deltaTime, ball.transform.position.y + speedY * Time.deltaTime, ball.transform.position.z);
			} else {
				ball.transform.position = new Vector3 (ball.transform.position.x - speedX * Time.deltaTime, ball.transform.position.y - speedY * Time.deltaTime, ball.transform.position.z);
			}
			if (ball.transform.position.y < -2.2f) {
				isBallClick = false;
				isBallToLeft = false;
				if (isKeyToBottom) {
					return;
				}
				FindObjectOfType<Settings> ().isMenuShowing = true;
				FindObjectOfType<Settings> ().OnClick ();
			}
		}
		if (isStartToBottom) {
			if (ball.transform.position.y < -2.2f) {
				FindObjectOfType<Settings> ().isMenuShowing = true;
				FindObjectOfType<Settings> ().OnClick ();	
				isStartToBottom = false;	
			}
		}
	}

	public void openDoor ()
	{
		doorlock.SetActive (false);
		gameObject.GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
	}
}
