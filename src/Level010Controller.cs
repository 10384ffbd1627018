/*
 * Handles eagle and a rope lift. While eagle is flying, krukTop, wheel2 and ropes (the last only
 * after the first two are placed) can be placed from the inventory. Any other attempt makes eagle
 * show its other sprite and cry for 2 s. Once the rig is built, Level010Wheel drags call
 * cherepToTop. That call first sends eagle away for good, then raises cherep step by step while
 * shortening rope2 and rope3. addEntity enables a ShakeListener on its third call.
 */
using UnityEngine;

public class Level010Controller : MonoBehaviour {
	public GameObject krukTop;
	public GameObject eagle;
	public GameObject wheel;
	public GameObject wheel2;
	public GameObject ropes;
	public GameObject cherep;
	public GameObject rope2;
	public GameObject rope3;
	public GameObject key;
	public GameObject doorlock;
	/// <summary>
	/// Index 0 is used at rest, and index 1 while eagle flies, cries or leaves. At least two
	/// sprites are needed.
	/// </summary>
	public Sprite[] sprEgles;
	private bool isEagleFly;
	private bool isEagleHide;
	private int entityCount;

	void Start () 
	{

	}

	public void showEagleFull()
	{
		eagle.GetComponent<SpriteRenderer>().sprite = sprEgles[1];
		playEagleAudio();
		Invoke("showEagle", 2);
	}

	public void showEagle()
	{
		eagle.GetComponent<SpriteRenderer>().sprite = sprEgles[0];
	}

	public void eagleFly()
	{
		// This guard stops a second touch from restarting the 3 s flight. isEagleFly is also the
		// only window in which items can be placed.
		if (isEagleFly) {
			return;
		}
		eagle.GetComponent<SpriteRenderer>().sprite = sprEgles[1];
		eagle.GetComponent<Animator>().enabled = true;
		// The flight lasts 3 s, and the cry sounds 1 s into it.
		Invoke("eagleToStartPos", 3);
		Invoke("playEagleAudio", 1);
		isEagleFly = true;
	}
	
	public void eagleToStartPos()
	{
		eagle.GetComponent<Animator>().enabled = false;
		eagle.GetComponent<SpriteRenderer>().sprite = sprEgles[0];
		isEagleFly = false;
	}
	
	private void playEagleAudio()
	{
		eagle.GetComponent<AudioSource>().Play();
	}
	
	public void showKruckTop()
	{
		if (isEagleFly) {
			krukTop.SetActive(true);
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		} 
		else {
			showEagleFull();
		}
	}
	
	public void showWheelRight()
	{
		if (isEagleFly) {
			wheel2.SetActive(true);
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		} 
		else {
			showEagleFull();
		}
	}

	public void showRope()
	{
		if (isEagleFly && wheel2.activeSelf && krukTop.activeSelf) {
			ropes.SetActive(true);
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		} 
		else {
			showEagleFull();
		}
	}

	public void cherepToTop()
	{
		// The first lift disables eagle's and cherep's colliders and flies eagle to (-5, 2.5) over
		// 3 s. isEagleHide limits this to one time.
		if (!isEagleHide) {
			hideEagle();
		}
		// Each call raises cherep by 0.1 until its y is above 2.4, after which calls do nothing.
		if (cherep.transform.position.y > 2.4f) {
			return;
		}
		// The first call that finds cherep above y = 1 enables key's collider and shows doorlock.
		// The doorlock.activeSelf check makes this happen once.
		if (cherep.transform.position.y > 1 && !doorlock.activeSelf) {
			key.GetComponent<BoxCollider2D>().enabled = true;
			doorlock.SetActive(true);
		}
		cherep.gameObject.transform.position = new Vector3(cherep.gameObject.transform.position.x, cherep.gameObject.transform.position.y + 0.1f, cherep.gameObject.transform.position.z);
		// The new height is world lossyScale.y minus 0.02, written into localScale. rope3 loses
		// 0.015 per step instead.
		rope2.transform.localScale = new Vector3(rope2.transform.localScale.x, rope2.transform.lossyScale.y - 0.02f, rope2.transform.localScale.z);
		rope3.transform.localScale = new Vector3(rope3.transform.localScale.x, rope3.transform.lossyScale.y - 0.015f, rope3.transform.localScale.z);
	}
	
	private void hideEagle()
	{
		eagle.GetComponent<BoxCollider2D>().enabled = false;
		eagle.GetComponent<Animator>().enabled = false;
		cherep.GetComponent<BoxCollider2D>().enabled = false;
		eagle.GetComponent<SpriteRenderer>().sprite = sprEgles[1];
		TweenPosition.Begin(eagle, 3, new Vector3(-5f, 2.5f, 0));
		playEagleAudio();
		isEagleHide = true;
	}

	public void openDoor()
	{
		doorlock.SetActive(false);
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	
	public void addEntity()
	{
		entityCount++;
		// The counter is pushed past 3 right after enabling, so later calls never match 3 again.
		if (entityCount == 3) {
			gameObject.GetComponent<ShakeListener>().enabled = true;
			entityCount++;
		}
	}
	
	public void showWheel()
	{
		wheel.GetComponent<Animator>().enabled = true;
		// The wheel's animator runs for 0.5 s. disableAnimator then stops it and enables the
		// wheel's collider so it can be touched.
		Invoke("disableAnimator", 0.5f);
	}
	
	private void disableAnimator()
	{
		wheel.GetComponent<Animator>().enabled = false;
		wheel.GetComponent<BoxCollider2D>().enabled = true;
	}
	
	void Update () {
		
	}
}
