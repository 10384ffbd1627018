/*
 * Runs a puzzle in which parts are collected into a list; once three are present, the fishing rod
 * appears, the stone starts taking drags and sounds, and the hook becomes pickable. The public
 * methods are called from item interactions. putToInventory and stickToInventory add a part and
 * schedule checkFishingRodComponents one second later. wormToHuck works only after
 * huckToFishingRod has activated huckOnRod. openDoor hides the lock and the rod and starts the
 * exit.
 */
using UnityEngine;
using System.Collections;

public class Level039Controller : MonoBehaviour {
	
	public GameObject rock;
	public GameObject reed;
	public GameObject fishingRod;
	public GameObject huck;
	public GameObject huckOnRod;
	public GameObject stone;
	public GameObject wormOnRod;
	public GameObject doorlock;
	public GameObject stikeToInventory;
	public GameObject key;
	/// <summary>
	/// Completion depends only on the count, so adding the same object twice also counts toward
	/// three.
	/// </summary>
	ArrayList fishingRodCompenents = new ArrayList();
	
	void Start () {
	}
	
	public void clickToKey () {
		if (key.GetComponent<Entity>().clickToPickUp) {
			doorlock.transform.position = new Vector3(doorlock.transform.position.x,doorlock.transform.position.y,-0.1f);
		}
	}
	public void moveRock () {
		TweenPosition.Begin(rock,0.5f,new Vector3(rock.transform.position.x + 0.3f,rock.transform.position.y - 0.3f,rock.transform.position.z));
		TweenRotation.Begin(rock,0.5f,Quaternion.Euler(new Vector3(0,0,50)));
		rock.GetComponent<AudioSource>().Play();
		// With the collider off, the rock cannot be pushed and tweened a second time.
		rock.GetComponent<BoxCollider2D>().enabled = false;
	}
	public void enableSpriteRenderer (GameObject go) {
		go.GetComponent<SpriteRenderer>().enabled = true;
	}
	public void sickleToReed () {
		Invoke("stickToInventory",0.5f);
		stikeToInventory.GetComponent<AudioSource>().Play();
		reed.SetActive (false);
	}
	public void putToInventory(GameObject go) {
		fishingRodCompenents.Add (go);
		Invoke("checkFishingRodComponents",1);
	}
	void stickToInventory () {
		stikeToInventory.GetComponent<SpriteRenderer>().enabled = true;
		// With no argument, CancelInvoke clears every pending Invoke on this component, including
		// a check queued by putToInventory; a fresh check is queued below.
		CancelInvoke ();
		stikeToInventory.GetComponent<Entity>().clickToPickUpTurnOn();
		stikeToInventory.GetComponent<Entity>().PickUp();
		fishingRodCompenents.Add (stikeToInventory);
		Invoke("checkFishingRodComponents",1);
	}
	public void huckToFishingRod () {
		huckOnRod.SetActive(true);
	}
	public void wormToHuck () {
		if (huckOnRod.activeSelf) {
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			wormOnRod.SetActive (true);
		}
	}
	void checkFishingRodComponents () {
		// The first scheduled check that runs cancels any others still pending, so several
		// additions within one second lead to a single check.
		CancelInvoke ("checkFishingRodComponents");
		if (fishingRodCompenents.Count == 3) {
			fishingRod.SetActive (true);
			stone.GetComponent<DragListener>().isTouch = true;
			stone.GetComponent<Level039Stone>().isEnabled = true;
			huck.GetComponent<Entity>().clickToPickUpTurnOn();
			// Every slot whose entity still has a GameObject is removed, which empties the
			// inventory once the rod is built.
			for (int i = 0; i < GameObject.Find("Inventory").GetComponent<Inventory>().getEntity.Length; i++) {
				if (GameObject.Find("Inventory").GetComponent<Inventory>().getEntity[i].gameObject != null) {
					GameObject.Find("Inventory").GetComponent<Inventory>().getEntity[i].remove();
				}
			}
		}
	}
	public void openDoor () {
		doorlock.SetActive (false);
		gameObject.GetComponent<AudioSource>().Play(); 
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
		fishingRod.SetActive (false);
	}
	void Update () {
	
	}
}
