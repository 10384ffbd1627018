/*
 * A blow touching the ball replays the ball's sound and relaunches it through the controller;
 * blows from wait_gr_go also raise speedY by 0.2, steepening each later arc.
 */
using UnityEngine;

public class Level049ManBlow : MonoBehaviour
{
	Level049Controller controller;

	// Use this for initialization
	void Start ()
	{
		controller = FindObjectOfType<Level049Controller> ().GetComponent<Level049Controller> ();
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.name == "ball") {
			if (gameObject.name == "wait_gr_go") {
				controller.speedY += 0.2f;
			}
			col.gameObject.GetComponent<AudioSource> ().Play ();
			controller.onBallClick ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
