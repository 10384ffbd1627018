/*
 * Runs a bear-trap puzzle. The first hammerToTrap opens the trap sprite, and closeTrap shuts it
 * 1.5 s later unless the second hammer has been placed by then. A second hammerToTrap inside that
 * window places hammer2. clickToTrap then hides the trap and enables the bear's collider. Once the
 * bandage is on, a bell click plays the bell, starts the bear after 0.5 s, walks it off 2 s later
 * and opens the door 1.5 s after that.
 */
using UnityEngine;

public class Level032Controller : MonoBehaviour 
{
	public GameObject trap_closed;
	public GameObject hammer;
	public GameObject hammer2;
	public GameObject bandage;
	public GameObject bear;
	public GameObject bell;
	
	public Sprite spr_trap_open;
	public Sprite spr_trap_close;

	bool isTrapOpen;
	bool isHammer2ToTrap;

	// Use this for initialization
	void Start () 
	{
		
	}
	public void clickToBell()
	{
		if(bandage.activeSelf)
		{
			bell.GetComponent<AudioSource>().Play();
			// The bell's collider is disabled so the sequence runs only once.
			bell.GetComponent<BoxCollider2D>().enabled = false;
			Invoke("playBearAudio",.5f);
		}
	}
	void playBearAudio()
	{
		bear.GetComponent<AudioSource>().Play();
		bear.GetComponent<Animator>().enabled = true;
		Invoke("hideBear",2);
	}
	void hideBear()
	{
		TweenPosition.Begin(bear,1,new Vector3(-4,
		                                       bear.transform.position.y,
		                                       bear.transform.position.z));
		Invoke("openDoor",1.5f);
	}
	public void bandageToBear()
	{
		bandage.SetActive(true);
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
	}
	public void clickToTrap()
	{
		if(isHammer2ToTrap)
		{
			trap_closed.SetActive(false);
			bear.GetComponent<BoxCollider2D>().enabled = true;
		}
	}
	public void hammerToTrap()
	{
		// Example: a hammer at 0 s opens the trap, and a second at 1 s lands here because
		// closeTrap has not yet run at 1.5 s.
		if(isTrapOpen)
		{
			hammer2.SetActive(true);
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			isHammer2ToTrap = true;
		}
		else
		{
			hammer.GetComponent<AudioSource>().Play();
			trap_closed.GetComponent<SpriteRenderer>().sprite = spr_trap_open;
			Invoke("closeTrap",1.5f);
			isTrapOpen = true;
		}
	}
	void closeTrap()
	{
		// Once hammer2 is in place, the scheduled close does nothing, so the trap stays open.
		if(!isHammer2ToTrap)
		{
			hammer.GetComponent<AudioSource>().Play();
			trap_closed.GetComponent<SpriteRenderer>().sprite = spr_trap_close;
			isTrapOpen = false;
		}
	}

	public void openDoor()
	{	
		this.gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
