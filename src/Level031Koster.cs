/*
 * Squashes the campfire with horizontal swipes. Each touch gives at most one squash: once a drag
 * moves more than 10 units in x from the touch-down point, the scale tweens x up by 0.1 and y down
 * by 0.15, and isTouch is cleared until the next touch-down. When the world X scale reaches 1.3,
 * the key appears and the fire's collider is disabled.
 */
using UnityEngine;

public class Level031Koster : MonoBehaviour 
{
	public GameObject key;
	public GameObject swipeAudio;
	private float touchDownX;
	bool isDragged;
	bool isTouch;

	// Use this for initialization
	void Start () 
	{
	
	}
	void OnTouchDown(Vector2 pos)
	{
		touchDownX = pos.x;
		isTouch = true;
	}
	void OnTouchDrag(Vector2 pos)
	{
		if(Mathf.Abs(touchDownX - pos.x) > 10)
		{
			isDragged = true;
		}
		// isTouch is cleared here, so dragging on within the same touch never adds a second
		// squash.
		if(isDragged && isTouch)
		{
			TweenScale.Begin(this.gameObject,.3f,new Vector3(this.gameObject.transform.lossyScale.x + .1f,
			                                                 this.gameObject.transform.lossyScale.y - .15f,
			                                                 1));
			isDragged = false;
			swipeAudio.GetComponent<AudioSource>().Play();
			isTouch = false;
		}
		// This check runs on every drag event and reads the current scale while a tween may still
		// be running; for example, from x = 1.0 each finished swipe adds 0.1 toward the 1.3 limit.
		if(this.gameObject.transform.lossyScale.x >= 1.3f)
		{
			key.SetActive(true);
			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}
	}
	void OnTouchUp()
	{
		isDragged = false;
		isTouch = false;
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
