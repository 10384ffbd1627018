/*
 * Drives this object along a scripted run once the smoke is showing and the player swipes right.
 * The swipe tweens it to x 4 over 2 s and replaces its collider. step2 resizes that collider,
 * flips the object and drives it to x -4 over 3 s while enabling the trava colliders, so each
 * trava it touches scales to zero. step3 flips it back and drives it to x 4. Afterwards the rope's
 * volume fades and the key becomes available to pick up.
 */
using UnityEngine;

public class Level061Kosilka : MonoBehaviour {

	Vector2 touchDownPos;
	Vector2 touchDragPos;
	bool isSwiped;

	public GameObject[] arrTrava;
	public GameObject rope;
	public GameObject smoke;
	public GameObject key;
	// Use this for initialization
	void Start () {
	
	}

	void OnTouchDown(Vector2 pos)
	{
		touchDownPos = pos;
	}

	void OnTouchDrag(Vector2 pos)
	{
		touchDragPos = pos;
	}

	void OnTouchUp()
	{
		// Counts only the first rightward swipe, drag x beyond down x by more than 40, and only once
		// the engine smoke shows.
		if(!isSwiped && smoke.activeSelf && (touchDownPos.x - touchDragPos.x) < -40.0f)
		{
			isSwiped = true;
			TweenPosition.Begin(gameObject, 2.0f, new Vector3(4.0f, transform.position.y - 0.2f, -1.0f));
			// The new collider is sized only in step2, 2.2 s later, after the first tween has
			// finished.
			Destroy(gameObject.GetComponent<BoxCollider2D>());
			gameObject.AddComponent<BoxCollider2D>();
			Invoke("step2", 2.2f);
		}
	}



	void step2()
	{
		gameObject.GetComponent<BoxCollider2D>().size = new Vector2(1.25f, 0.5f);
		gameObject.GetComponent<BoxCollider2D>().offset = new Vector2(0.63f, -0.35f);
		TweenPosition.Begin(gameObject, 3.0f, new Vector3(-4.0f, transform.position.y - 0.2f, transform.position.z));
		gameObject.transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
		Invoke("step3", 3.2f);
		for(int i = 0; i < arrTrava.Length; i++)
		{
			arrTrava[i].GetComponent<BoxCollider2D>().enabled = true;
		}
	}

	void step3()
	{
		TweenPosition.Begin(gameObject, 3.0f, new Vector3(4.0f, transform.position.y - 0.2f, transform.position.z));
		gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		Invoke("stopEngineAudio", 3.0f);
	}

	void stopEngineAudio()
	{
		TweenVolume.Begin (rope, 1.0f, 0.0f);
		key.GetComponent<Entity>().clickToPickUpTurnOn();
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name.Contains("trava"))
		{
			TweenScale.Begin (col.gameObject, 0.2f, Vector3.zero);
		}
	}

	void OnTriggerExit2D(Collider2D col)
	{
	}


	// Update is called once per frame
	void Update () {
	
	}
}
