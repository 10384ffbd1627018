/*
 * Holds the step flags for a scene that ends with telega leaving and the exit opening. Other
 * scripts call its public methods, and each step checks the flag that an earlier call set.
 * swordToFlagshtok sets isFlagToBottom for showCapOpen. kruckToPos sets isKruckToPos for showRope.
 * onRopeDrag sets isRopeToPos for wheelToPosition, which sets isWheelToPos for hideTelega.
 */
using UnityEngine;

public class Level007Controller : MonoBehaviour {
	public GameObject sword;
	public GameObject flag;
	public GameObject flagshtog;
	public GameObject capOpen;
	public GameObject capClose;
	public GameObject rope;
	public GameObject wheel;
	public GameObject wheel2;
	public GameObject telega;
	public GameObject ropes;
	public GameObject stupica;
	public GameObject kruck2;
	public GameObject swordAudio;
	public GameObject horseAudio;
	public GameObject knutAudio;
	public Sprite sprTelega2;
	public bool isKruckToPos;
	public bool isFlagToBottom; 
	public bool isRopeToPos;
	public bool isWheelToPos;
	/// <summary>
	/// Ensures that hideTelega starts its tween, sounds and door timer only once, however many
	/// drags arrive.
	/// </summary>
	bool isTelegaHidden;

	void Start () {
	
	}

	public void onSwordTouch()
	{
		TweenRotation.Begin(sword, 0, Quaternion.Euler(new Vector3(0, 0, 90)));
	}

	public void swordToFlagshtok()
	{
		swordAudio.GetComponent<AudioSource>().Play();
		// The Animator is switched off first so it no longer drives flag while the tweens move it
		// to y = -1.5 and squash it to 0.3 height.
		flag.GetComponent<Animator>().enabled = false;
		TweenPosition.Begin(flag, 2f, new Vector3(flag.transform.position.x, -1.5f, 0));
		TweenScale.Begin(flag, 0, new Vector3(1, 0.3f, 1));
		// With both colliders off, flag and flagshtog stop receiving touches.
		flagshtog.GetComponent<BoxCollider2D>().enabled = false;
		flag.GetComponent<BoxCollider2D>().enabled = false;
		isFlagToBottom = true;
	}

	public void showCapOpen()
	{
		if (isFlagToBottom) {
			capOpen.SetActive(true);
			capClose.SetActive(false);
			rope.SetActive(true);
			gameObject.GetComponent<ShakeListener>().clearAfterExecuting = true;
			wheel.SetActive(true);
			// Euler 520° is the same orientation as 160°. The wheel turns while it slides to x =
			// -1.2 over 1 s.
			TweenRotation.Begin(wheel, 1, Quaternion.Euler(new Vector3(0, 0, 520)));
			TweenPosition.Begin(wheel, 1, new Vector3(-1.2f, wheel.transform.position.y, wheel.transform.position.z));
		}
	}
	
	public void onWheelClick()
	{
		TweenRotation.Begin(wheel, 0, Quaternion.Euler(new Vector3(0, 0, 0)));
	}

	public void onRopeDrag()
	{
		telega.GetComponent<SpriteRenderer>().sprite = sprTelega2;
		telega.GetComponent<AudioSource>().Play();
		isRopeToPos = true;
	}
	
	public void showRope()
	{
		if (isKruckToPos) {
			ropes.SetActive(true);
			// Placing the ropes uses up the inventory's active entity. Afterwards flagshtog's
			// collider is disabled.
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			flagshtog.GetComponent<BoxCollider2D>().enabled = false;
		}
	}
	
	public void wheelToPosition()
	{
		// Runs only after a rope drag has set isRopeToPos. The wheel shown here is what hideTelega
		// waits for.
		if (isRopeToPos) {
			wheel2.SetActive(true);
			isWheelToPos = true;
			ropes.SetActive(false);
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		}
	}

	public void kruckToPos()
	{
		isKruckToPos = true;
		kruck2.SetActive(true);
	}
	
	public void hideTelega()
	{
		if (isWheelToPos && !isTelegaHidden) {
			isTelegaHidden = true;
			// telega slides to x = 4 over 2 s. The exit opens 1.5 s after the slide begins.
			TweenPosition.Begin(telega, 2, new Vector3(4, telega.transform.position.y, 0));
			horseAudio.GetComponent<AudioSource>().Play();
			knutAudio.GetComponent<AudioSource>().Play();
			Invoke("openDoor", 1.5f);
		}
	}
	
	private void openDoor()
	{
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	
	void Update () {
		
	}
}
