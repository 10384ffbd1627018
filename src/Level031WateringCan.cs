/*
 * Handles a dragged watering can. Touching can_collider fills it by showing the water. While it is
 * full, touching kaster_part2 empties it, tilts it 80 degrees and toggles that part's scale: an
 * exact 0.5 shrinks to 0.1 and enables the koster collider, and anything else becomes 0.5.
 * Touching koster while full empties the can, tints koster, hides the smoke and sets a flag;
 * leaving koster after that disables the can's own collider. Leaving either object and releasing
 * the can both reset the tilt, and release also tweens the can back to where it started.
 */
using UnityEngine;

public class Level031WateringCan : MonoBehaviour 
{
	public GameObject water;
	public GameObject koster;
	public GameObject smoke;
	public GameObject toolboxAudio;
	public GameObject key;
	Vector3 startPos;
	bool isCollisionWithKoster;

	// Use this for initialization
	void Start () 
	{
		// Stores the starting position, which is the return target used by OnTouchUp.
		startPos = this.gameObject.transform.position;
	}
	void OnTouchDown(Vector2 pos)
	{
		// A zero-length tween to the current position replaces any running return tween, so it
		// stops pulling the can away while it is being dragged.
		TweenPosition.Begin(this.gameObject,0,this.gameObject.transform.position);
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "can_collider")
		{
			this.gameObject.GetComponent<AudioSource>().Play();
			water.SetActive(true);
		}
		if(col.gameObject.name == "kaster_part2" && water.activeSelf)
		{
			this.gameObject.GetComponent<AudioSource>().Play();
			water.SetActive(false);
			this.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0,0,80));
			col.gameObject.GetComponent<AudioSource>().Play();
			// This is an exact float comparison, so the part must already be at exactly 0.5, from
			// an earlier watering or its initial scale, before it shrinks to 0.1.
			if(col.gameObject.transform.localScale.x == .5f)
			{
				TweenScale.Begin(col.gameObject,.2f,new Vector3(.1f,.1f,1));
				koster.GetComponent<BoxCollider2D>().enabled = true;
				col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			}
			else
			{
				TweenScale.Begin(col.gameObject,.2f,new Vector3(.5f,.5f,1));
			}
		}
		if(col.gameObject.name == "koster" && water.activeSelf)
		{
			col.gameObject.GetComponent<AudioSource>().Play();
			this.gameObject.GetComponent<AudioSource>().Play();
			water.SetActive(false);
			isCollisionWithKoster = true;
			TweenColor.Begin(koster,.2f,new Color32(11,98,98,255));
			this.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0,0,80));
			smoke.SetActive(false);
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.gameObject.name == "kaster_part2" || other.gameObject.name == "koster")
		{
			this.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
			// The can's collider is disabled only after koster has actually been watered, not on
			// any exit.
			if(other.gameObject.name == "koster" && isCollisionWithKoster)
			{
				this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			}
		}
	}
	void OnTouchUp()
	{
		TweenPosition.Begin(this.gameObject,.5f,startPos);
		this.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
	}
	public void openDoor()
	{	
		toolboxAudio.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
