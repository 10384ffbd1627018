/*
 * Handles a shovel that snaps back to where it started until it has left the ring's trigger. After
 * that, a release drops it to y = -0.5 and turns it 115 degrees, and openDoor runs 1 s later to
 * hide the ring pieces and open the exit.
 */
using UnityEngine;

public class Level027Lopata : MonoBehaviour 
{
	Vector3 startPos;
	bool isLopataFree;
	public GameObject toolbox;
	public GameObject ring;
	public GameObject ring_part;

	// Use this for initialization
	void Start () 
	{
		// Stores the starting position, which is used as the snap-back target on release.
		startPos = this.gameObject.transform.position;
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "wood")
		{
			this.gameObject.GetComponent<AudioSource>().Play();
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.gameObject.name == "ring")
		{
			// isLopataFree is never reset, so once the shovel leaves the ring, every later release
			// takes the opening branch.
			isLopataFree = true;
		}
	}
	void OnTouchUp()
	{
		if(!isLopataFree)
		{
			TweenPosition.Begin(this.gameObject,.2f,startPos);
		}
		else
		{
			TweenPosition.Begin(this.gameObject,.6f,new Vector3(this.gameObject.transform.position.x,
			                            -.5f,
			                             -3));
			TweenRotation.Begin(this.gameObject,.6f,Quaternion.Euler(new Vector3(0,0,115)));
			Invoke("openDoor",1);
		}

	}
	public void openDoor()
	{
		toolbox.GetComponent<AudioSource>().Play();
		ring.SetActive(false);
		ring_part.SetActive(false);
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
