/*
 * Hides the smoke by fading it to transparent over 1 s with its collider disabled, and brings it
 * back 2.5 s later. openDoor hides the door lock, plays a sound and opens the exit.
 */
using UnityEngine;

public class Level031Controller : MonoBehaviour 
{
	public GameObject smoke;
	public GameObject doorlock;
	// Use this for initialization
	void Start () 
	{
		
	}
	public void hideSmoke()
	{
		smoke.GetComponent<BoxCollider2D>().enabled = false;
		TweenColor.Begin(smoke,1,new Color(1,1,1,0));
		Invoke("showSmoke",2.5f);
	}
	void showSmoke()
	{
		smoke.GetComponent<BoxCollider2D>().enabled = true;
		TweenColor.Begin(smoke,1,new Color(1,1,1,1));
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
