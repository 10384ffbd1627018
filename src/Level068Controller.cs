/*
 * Runs a timed chain of scene changes. Removing both desks consumes the active inventory item and
 * starts the cat sequence, with each step one second apart until cat_face shows. Ringing the bell
 * while cat_face is visible drops the key and shows doorlock, and openDoor opens the exit.
 */
using UnityEngine;

public class Level068Controller : MonoBehaviour {
	
	public GameObject desk1;
	public GameObject desk2;
	
	public GameObject cat_sitting;
	public GameObject cat_move;
	public GameObject cat_ass;
	public GameObject cat_face;
	
	public GameObject bell;
	public GameObject key;
	
	public GameObject doorlock;
	
	void Start () {
	
	}
	
	public void nailPullerToDesk(GameObject desk)
	{
		desk.SetActive(false);
		// True only when the second of the two desks is removed.
		if(!desk1.activeSelf&&!desk2.activeSelf){
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			Invoke("catMove",1f);
		}
		
	}
	
	/// <summary>
	/// Timeline after the last desk: catMove at 1 s, catAss at 2 s, hideCatAss at 3 s, showCatFace
	/// at 4 s.
	/// </summary>
	void catMove()
	{
		cat_sitting.SetActive(false);
		cat_move.SetActive(true);
		Invoke("catAss",1f);
	}
	
	void catAss()
	{
		cat_move.SetActive(false);
		cat_ass.SetActive(true);
		Invoke("hideCatAss",1f);
	}
	
	void hideCatAss()
	{
		cat_ass.SetActive(false);
		Invoke("showCatFace",1f);
	}
	
	public void tapToBell()
	{
		bell.GetComponent<AudioSource>().Play();
		if(cat_face.activeSelf){
			// Cancelling first means repeated taps within a second schedule keyToBottom only once,
			// and each tap restarts the delay.
			CancelInvoke("keyToBottom");
			Invoke("keyToBottom",1f);
		}
	}
	
	void showCatFace()
	{
		cat_face.SetActive(true);
	}
	
	void keyToBottom()
	{
		cat_face.SetActive(false);
		// The key is reparented under "Items" and its collider enabled, then it drops 0.6 units
		// over 0.2 s.
		key.transform.parent=GameObject.Find("Items").transform;
		key.GetComponent<BoxCollider2D>().enabled=true;
		doorlock.SetActive(true);
		TweenPosition.Begin(key,0.2f,new Vector3(key.transform.position.x,key.transform.position.y-0.6f,key.transform.position.z));
	}
	
	public void openDoor()
	{
		doorlock.SetActive(false);
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	
	void Update () {
	
	}
}
