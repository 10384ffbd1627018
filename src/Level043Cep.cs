/*
 * A horizontal swipe of more than 5 units enables the Animator on yazik, once only. After 1.2
 * seconds, kazak slides to x -4 and the key and door lock appear. openDoor hides the lock, plays
 * the Items sound, opens the exit and turns that animator off again.
 */
using UnityEngine;

public class Level043Cep : MonoBehaviour {
	
	Vector2 touchDownPos;
	bool isSwiped;
	public GameObject yazik;
	public GameObject kazak;
	public GameObject doorlock;
	public GameObject key;
	
	void Start () {
	}
	
	void OnTouchDown (Vector2 pos) {
		touchDownPos = pos;
	}
	
	void OnTouchDrag (Vector2 pos) {
		if (!isSwiped && (touchDownPos.x - pos.x < -5 ||touchDownPos.x - pos.x > 5)) {
			isSwiped = true;
			yazik.GetComponent<Animator>().enabled = true;
			Invoke ("hideKazak", 1.2f);
		}
		
	}
	void hideKazak () {
		TweenPosition.Begin(kazak,1, new Vector3(-4,kazak.transform.position.y,kazak.transform.position.z));
		key.SetActive (true);
		doorlock.SetActive (true);
	}
	public void openDoor () {
		doorlock.SetActive (false);
		GameObject.Find("Items").GetComponent<AudioSource>().Play(); 
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
		yazik.GetComponent<Animator>().enabled = false;
	}
	
	void Update () {
	
	}
}
