/*
 * Tracks whether the man stands on this pedestal through trigger enter and exit; the controller
 * reads this to pick the throwing monkey. A tap plays a sound and tweens the man to the pedestal's
 * x over 0.3 s. If no throw is prepared, the tap also restarts the controller's cycle after one
 * second.
 */
using UnityEngine;

public class Level059Pedestal : MonoBehaviour {

	public bool isCollisionMan;
	public GameObject man;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "man")
		{
			isCollisionMan = true;
		}       
	}

	void OnTouchDown(Vector2 pos)
	{
		gameObject.GetComponent<AudioSource>().Play();

		TweenPosition.Begin (man, 0.3f, new Vector3 (gameObject.transform.position.x, man.transform.position.y, man.transform.position.z));

		if(!GameObject.Find("Items").GetComponent<Level059Controller>().isMonkeyPrepare)
		{
			Invoke ("prepareMonkey", 1.0f);
		}
	}

	void OnTouchUp()
	{

	}

	void prepareMonkey()
	{
		GameObject.Find("Items").GetComponent<Level059Controller>().prepareMonkey();
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if(other.gameObject.name == "man")
		{
			isCollisionMan = false;
		}       
	}

	// Update is called once per frame
	void Update () {
	
	}
}
