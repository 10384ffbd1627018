/*
 * Coordinates five padlocks, their sticks, a stone, and a crow carrying a key. openLock plays the
 * toolbox sound, stores the lock in currentLock, and drops it 0.7 seconds later; each padlock name
 * then unlocks dragging of its stick. padlock1 also consumes the active item and becomes pickable,
 * and padlock3 also frees the stone. lockToCrow sends the crow away while its key falls,
 * straightens and shrinks.
 */
using UnityEngine;

public class Level042Controller : MonoBehaviour {
	
	public GameObject[] arrLoks;
	public GameObject toolboxAudio;
	public GameObject crow;
	public GameObject keyOnCrow;
	public GameObject stick1;
	public GameObject stick2;
	public GameObject stick3;
	public GameObject stick4;
	public GameObject stick5;	
	public GameObject stone;
	public GameObject doorlock;	
	/// <summary>
	/// Holds only one lock, so a second openLock within 0.7 seconds replaces it before the delayed
	/// call reads it.
	/// </summary>
	GameObject currentLock;
	public Sprite sprCrowFly;
	
	void Start () {
	
	}
	public void openLock (GameObject go) {
		toolboxAudio.GetComponent<AudioSource>().Play();
		if (go.name == "padlock1") {
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			Invoke("lockToBottom",0.7f);
			currentLock = go;
		} else {
			currentLock = go;
			Invoke ("open",0.7f);
		}
	}
	void lockToBottom () {
		// Only y changes, to -1, so the lock falls straight down.
		TweenPosition.Begin(currentLock,1f, new Vector3(currentLock.transform.position.x,-1,currentLock.transform.position.z));
		currentLock.GetComponent<Entity>().clickToPickUpTurnOn();
		stick1.GetComponent<DragListener>().isTouch = true;		
	}
	void open () {
		TweenPosition.Begin(currentLock,1f, new Vector3(currentLock.transform.position.x,-1,currentLock.transform.position.z));
		if (currentLock.name == "padlock2") {
			stick2.GetComponent<DragListener>().isTouch = true;
		}
		if (currentLock.name == "padlock3") {
			stick3.GetComponent<DragListener>().isTouch = true;
			stone.GetComponent<DragListener>().isTouch = true;
		}
		if (currentLock.name == "padlock4") {
			stick4.GetComponent<DragListener>().isTouch = true;
		}
		if (currentLock.name == "padlock5") {
			stick5.GetComponent<DragListener>().isTouch = true;
		}
	}
	public void lockToCrow () {
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		crow.GetComponent<AudioSource>().Play();
		crow.GetComponent<SpriteRenderer>().sprite = sprCrowFly;
		Invoke("hideCrow", 1);
	}
	void hideCrow () {
		TweenPosition.Begin(crow,2f, new Vector3(3.5f,crow.transform.position.y +2,crow.transform.position.z));
		TweenPosition.Begin(keyOnCrow,2f, new Vector3(keyOnCrow.transform.position.x,-1.1f,keyOnCrow.transform.position.z));
		TweenRotation.Begin(keyOnCrow,2f, Quaternion.Euler(Vector3.zero));
		TweenScale.Begin(keyOnCrow,2f, new Vector3(0.6f,0.6f,1));
		// The key cannot be clicked until its two-second fall has finished.
		Invoke ("enableKey2Collider",2f);
	}
	void enableKey2Collider () {
		keyOnCrow.GetComponent<BoxCollider2D>().enabled = true;
	}
	public void openDoor () {
		doorlock.SetActive (false);
		gameObject.GetComponent<AudioSource>().Play(); 
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
	}
	void Update () {
		
	}
}
