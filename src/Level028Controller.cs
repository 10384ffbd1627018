/*
 * Runs a ship puzzle through public calls that flags hold in order. The cap click makes the cap
 * pickable. Giving the cap to the monkey drops the key and sends the monkey off, and the key in
 * the lock plays the hatch's "openLuk" trigger. The first pirateToTrum sends the left pirate down.
 * A later call, once hidePirateLeft has set its flag, sends the right pirate down and shows the
 * sword. The hatch closes only after the right pirate is gone, and the sword cuts the rope only
 * after it is closed. Freeing the prisoner opens the door.
 */
using UnityEngine;

public class Level028Controller : MonoBehaviour 
{
	public GameObject cap;
	public GameObject key;
	public GameObject zamok;
	public GameObject luk;
	public GameObject pirateLeft;
	public GameObject pirateRight;
	public GameObject sword;
	public GameObject rope;
	public GameObject plennuy;
	public GameObject monkey;

	bool isLukOpen;
	bool isLukClose;
	bool isPirateLeftToTrum;
	bool isPirateRightToTrum;

	// Use this for initialization
	void Start () 
	{
		
	}
	public void onCapClick()
	{
		// The cap drops to y = -1.3 over 1 s, and the click sound is scheduled to play as the
		// tween ends.
		TweenPosition.Begin(cap,1,new Vector3(cap.transform.position.x,-1.3f,cap.transform.position.z));
		cap.GetComponent<Entity>().clickToPickUpTurnOn();
		Invoke("playClickAudio",1);
	}
	public void capToMonkey()
	{
		TweenPosition.Begin(key,1,new Vector3(key.transform.position.x,-.5f,0));
		TweenRotation.Begin(key,1,Quaternion.Euler(Vector3.zero));
		key.GetComponent<Entity>().clickToPickUpTurnOn();
		TweenPosition.Begin(monkey,1,new Vector3(-3,monkey.transform.position.y,0));
		Invoke("playClickAudio",1);
		monkey.GetComponent<AudioSource>().Play();
	}
	void playClickAudio()
	{
		// Plays the key's AudioSource, whether it is scheduled from the cap click or from the
		// monkey.
		key.GetComponent<AudioSource>().Play();
	}
	public void keyToZamok()
	{
		zamok.SetActive(false);
		this.gameObject.GetComponent<AudioSource>().Play();
		luk.GetComponent<Animator>().SetTrigger("openLuk");
		isLukOpen = true;
	}
	public void pirateToTrum()
	{
		if(isLukOpen)
		{
			// The left flag is set only in hidePirateLeft 0.5 s later, so a second call inside
			// that window takes this branch again.
			if(!isPirateLeftToTrum)
			{
				TweenPosition.Begin(pirateLeft,.5f,new Vector3(0,
				                                               .5f,
				                                               pirateLeft.transform.position.z));
				Invoke("hidePirateLeft",.5f);
				pirateLeft.GetComponent<Animator>().enabled = false;
			}
			else
			{
				TweenPosition.Begin(pirateRight,.5f,new Vector3(0,
				                                                .5f,
				                                                pirateLeft.transform.position.z));
				pirateRight.GetComponent<Animator>().enabled = false;
				Invoke ("hidePirateRight",.5f);
				sword.SetActive(true);
			}
			// The right pirate's sound plays on every call while the hatch is open, whichever
			// pirate moves.
			pirateRight.GetComponent<AudioSource>().Play();
		}
	}
	void hidePirateLeft()
	{
		TweenPosition.Begin(pirateLeft,.5f,new Vector3(0,
		                                               -3,
		                                               pirateLeft.transform.position.z));
		isPirateLeftToTrum = true;
	}
	void hidePirateRight()
	{
		TweenPosition.Begin(pirateRight,.5f,new Vector3(0,
		                                                -3,
		                                                pirateLeft.transform.position.z));
		this.gameObject.GetComponent<ShakeListener>().removeAfterShake = true;
		isPirateRightToTrum = true;
	}
	public void onLukClose()
	{
		// The hatch closes only after hidePirateRight has run, that is 0.5 s after the second
		// pirate was sent.
		if(isLukOpen && isPirateRightToTrum)
		{
			luk.GetComponent<Animator>().SetTrigger("closeLuk");
			isLukClose = true;
		}
	}
	public void onSwordToRope()
	{
		if(!isLukClose)
		{
			return;
		}
		rope.SetActive(false);
		TweenPosition.Begin(plennuy,.5f,new Vector3(plennuy.transform.position.x,
		                                            .6f,
		                                            0));
		pirateRight.GetComponent<AudioSource>().Play();
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		// The prisoner rises to y = 0.6, then 0.3 s later hidePlennuy slides him to x = -3, and
		// the door opens 1 s after that.
		Invoke("hidePlennuy",.3f);
	}
	void hidePlennuy()
	{
		TweenPosition.Begin(plennuy,1,new Vector3(-3,
		                                          .5f,
		                                          0));
		Invoke("openDoor",1);
	}
	public void openDoor()
	{
		this.gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();;
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
