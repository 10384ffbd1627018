/*
 * Lets each vine be swiped aside once in its own direction: the right vine moves to x 2.8 on a
 * rightward drag and the left vine to x -3 on a leftward drag.
 */
using UnityEngine;

public class Level046Lians : MonoBehaviour
{
	Vector2 touchDownPos;

	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTouchDown (Vector2 pos)
	{
		touchDownPos = pos;
	}

	void OnTouchDrag (Vector2 pos)
	{
		// A negative difference means the finger moved right, e.g. down at x 1 and drag at x 1.4
		// gives -0.4.
		if (touchDownPos.x - pos.x < 0) {
			if (gameObject.name == "Lian_right") {
				TweenPosition.Begin (gameObject, 0.3f, new Vector3 (2.8f, this.gameObject.transform.position.y, this.gameObject.transform.position.z));
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				gameObject.GetComponent<AudioSource> ().Play ();
			}
		}
		if (touchDownPos.x - pos.x > 0) {
			if (gameObject.name == "Lian_left") {
				TweenPosition.Begin (gameObject, 0.3f, new Vector3 (-3f, this.gameObject.transform.position.y, this.gameObject.transform.position.z));
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				gameObject.GetComponent<AudioSource> ().Play ();
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
