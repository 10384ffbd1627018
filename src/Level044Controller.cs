/*
 * Collects objects dropped on lodka; on the fifth, lodka moves off to x 5 half a second later, and
 * the exit opens one second after that.
 */
using UnityEngine;
using System.Collections;

public class Level044Controller : MonoBehaviour {

	public GameObject lodka;
	ArrayList objects = new ArrayList();	

	void Start () {	
	}
	public void objectsToLodka (GameObject go) {
		objects.Add(go);
		// The test is an equality, so additions after the fifth never restart the departure, and
		// duplicates count too.
		if (objects.Count == 5) {
			Invoke("hideLodka",0.5f);
		}
	}
	void hideLodka () {
		lodka.GetComponent<AudioSource>().Play();
		TweenPosition.Begin(lodka,1f, new Vector3(5,lodka.transform.position.y,lodka.transform.position.z));
		Invoke ("openDoor",1f);
	}
	public void openDoor () {
		gameObject.GetComponent<AudioSource>().Play(); 
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
	}
	void Update () {
	
	}
}
