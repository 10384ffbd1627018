/*
 * Runs the cat-and-lock sequence. chickenToPos shows the chicken, and 0.5 s later the cat switches
 * to its eating sprite. At that point the rope is flipped, and the key is shifted by +0.24 in x
 * and -0.07 in y and made pickable. openLock disables the lock's collider; 0.5 s later the lock
 * and chain drop to y = -1, the door lock is shown, and openDoor hides it again 1 s later while
 * opening the exit.
 */
using UnityEngine;

public class Level033Controller : MonoBehaviour 
{
	public GameObject chicken;
	public GameObject cat;
	public GameObject rope;
	public GameObject key;
	public GameObject zamok;
	public GameObject cep;
	public GameObject doorlock;
	public GameObject rusalka;
	public Sprite catEat;
	// Use this for initialization
	void Start () 
	{
		
	}
	public void chickenToPos()
	{
		chicken.GetComponent<SpriteRenderer>().enabled = true;
		Invoke("showCatEat",.5f);
	}
	void showCatEat()
	{
		cat.GetComponent<SpriteRenderer>().sprite = catEat;
		// Negating the Y scale mirrors the rope vertically; a second call would flip it back.
		rope.transform.localScale = new Vector3(rope.transform.localScale.x,
		                                        - rope.transform.localScale.y,
		                                        rope.transform.localScale.z);
		key.transform.position = new Vector3(key.transform.position.x + .24f,
		                                     key.transform.position.y - .07f,
		                                     key.transform.position.z);
		key.GetComponent<Entity>().clickToPickUpTurnOn();
		cat.GetComponent<AudioSource>().Play();
	}
	public void openLock()
	{
		zamok.GetComponent<AudioSource>().Play();
		// The lock's collider is turned off so the unlock cannot be triggered again while the
		// timed drop runs.
		zamok.GetComponent<BoxCollider2D>().enabled = false;
		Invoke("lockToBottom",.5f);
	}
	void lockToBottom()
	{
		TweenPosition.Begin(zamok,1,new Vector3(zamok.transform.position.x,-1,zamok.transform.position.z));
		TweenPosition.Begin(cep,1,new Vector3(cep.transform.position.x,-1,cep.transform.position.z));
		// The chain turns 20 degrees in half the time it takes to fall.
		TweenRotation.Begin(cep,.5f,Quaternion.Euler(new Vector3(0,0,20)));
		doorlock.SetActive(true);
		rusalka.GetComponent<AudioSource>().Play();
		Invoke("openDoor",1);
	}
	public void openDoor()
	{	
		doorlock.SetActive(false);
		this.gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
