/*
 * Runs the hatch and the barrel: clickToLuk opens the hatch once, and bochkaToTrum puts the barrel
 * in, at once if it already lies over the hold, then opens the door.
 */
using UnityEngine;

public class Level012Controller : MonoBehaviour {
	public GameObject luk;
	public GameObject bochka;
	public bool isLukOpen;

	void Start () {
	
	}

	public void clickToLuk()
	{
		if (isLukOpen) {
			return;
		}
		luk.GetComponent<Animator>().SetTrigger("openLuk");
		isLukOpen = true;
		// A barrel already over the hold goes in as soon as the hatch opens.
		if (bochka.GetComponent<Level012Bochka>().isCollisedWithTrum) {
			bochkaToTrum();
		}
	}

	public void bochkaToTrum()
	{
		// The barrel takes no more drags or touches while it shrinks to nothing.
		bochka.GetComponent<DragListener>().isTouch = false;
		bochka.GetComponent<BoxCollider2D>().enabled = false;
		TweenScale.Begin(bochka, 0.5f, Vector3.zero);
		openDoor();
	}

	public void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	void Update () {
	
	}
}
