/*
 * Plays a timed scene in which the lever decides the outcome. The lights animation advances every
 * 7 s. At 2 s the humans rise, then switch sprites and become clickable along with the lever. One
 * lever pull counts the humans whose isSuccessPos is set. Fewer than three leads to killHumans and
 * the menu. Otherwise the tukva fly off, the humans go back down and the door opens. After a kill,
 * the lever only opens the menu.
 */
using System;
using UnityEngine;


public class Level067Controller : MonoBehaviour {

	public GameObject lever;
	public GameObject[] arrLights;
	public GameObject[] arrHumans;
	public GameObject[] arrTukva;
	bool isLeverOn;
	bool isKilled;
	public GameObject fonar;
	public GameObject successAudio, killAudio;

	/// <summary>
	/// Holds three sprite sets: index i for rest, i + 3 while advancing and i + 6 during the
	/// attack. It must therefore hold at least arrHumans.Length + 6 sprites, so three humans need
	/// nine.
	/// </summary>
	public Sprite[] arrSprHumans;

	void Start () {
		Invoke("animateLights", 0.5f);
		
		Invoke("showHumans", 2f);

		// This is a global Input setting, not limited to this object.
		Input.multiTouchEnabled = false;
	}

	void showHumans() {
		for (int i = 0; i < arrHumans.Length; i++) {
			TweenPosition.Begin(arrHumans[i], 2f, new Vector3(arrHumans[i].transform.position.x, -0.45f, arrHumans[i].transform.position.z));
			// Invoke is called inside the loop, so rotateHuman runs once per human at the same
			// moment. Every run sets the same sprites and colliders.
			Invoke("rotateHuman", 2f);
		}
	}

	void rotateHuman() {
		for (int i = 0; i < arrHumans.Length; i++) {
			arrHumans[i].GetComponent<SpriteRenderer>().sprite = arrSprHumans[i];
			arrHumans[i].GetComponent<BoxCollider2D>().enabled = true;
		}
		lever.GetComponent<BoxCollider2D>().enabled = true;
	}

	public void enableColliders(bool isEnable) {
		for (int i = 0; i < arrHumans.Length; i++) {
			arrHumans[i].GetComponent<BoxCollider2D>().enabled = isEnable;
			if(isEnable) {
				arrHumans[i].GetComponent<Level067Human>().isActive = true;
			}
		}
	}

	/// <summary>
	/// Only clears isActive on every human except the one with this name; colliders are left
	/// unchanged.
	/// </summary>
	public void disableColliders(string name) {
		for (int i = 0; i < arrHumans.Length; i++) {
			if(arrHumans[i].name != name) {
				arrHumans[i].GetComponent<Level067Human>().isActive = false;
			}
		}
	}

	/// <summary>
	/// Moves the single enabled animator on to the next light, wrapping from the last to index 0.
	/// For example, with three lights and index 2 on, index 2 goes off and index 0 comes on. If no
	/// animator is enabled, nothing changes. The method reschedules itself every 7 s for the
	/// object's lifetime.
	/// </summary>
	void animateLights() {
		for (int i = 0; i < arrLights.Length; i++) {
			if(arrLights[i].GetComponent<Animator>().enabled) {
				arrLights[i].GetComponent<Animator>().enabled = false;
				if(i == arrLights.Length - 1) {
					arrLights[0].GetComponent<Animator>().enabled = true;
					i = 0;
					break;
				}
				else {
					arrLights[i + 1].GetComponent<Animator>().enabled = true;
					break;
				}
			}
		}
		Invoke("animateLights", 7f);
	}

	public void clickToLever() {
		if(isKilled) {
			showMenu();
			return;
		}
		// The lever is pulled once; a second click does not run the outcome again.
		if(isLeverOn) {
			return;
		}
		isLeverOn = true;
		lever.GetComponent<Animator>().SetTrigger("on");
		Invoke("goHumans", 0.5f);
	}

	void goHumans() {
		int successCount = 0;

		fonar.GetComponent<Animator>().enabled = true;

		for (int i = 0; i < arrHumans.Length; i++) {
			TweenPosition.Begin(arrHumans[i], 1.5f, new Vector3(arrHumans[i].transform.position.x, 0f, arrHumans[i].transform.position.z));
			TweenScale.Begin(arrHumans[i], 1.5f, new Vector3(0.8f, 0.8f, 1f));
			arrHumans[i].GetComponent<SpriteRenderer>().sprite = arrSprHumans[i + 3];

			if(arrHumans[i].GetComponent<Level067Human>().isSuccessPos) {
				successCount++;
			}
		}

		// The threshold is a fixed 3, whatever the length of arrHumans. For example, two humans in
		// place out of three leads to killHumans.
		if(successCount < 3) {
			Invoke("killHumans", 1.5f);
		}
		else {
			Invoke("showAtack", 1.5f);
		}

	}

	void killHumans() {
		for (int i = 0; i < arrHumans.Length; i++) {
			TweenRotation.Begin(arrHumans[i], 0.5f, Quaternion.Euler(new Vector3(0f, 0f, 80f)));
			TweenPosition.Begin(arrHumans[i], 0.5f, new Vector3(arrHumans[i].transform.position.x, -1f, arrHumans[i].transform.position.z));
			arrHumans[i].GetComponent<BoxCollider2D>().enabled = false;
			killAudio.GetComponent<AudioSource>().Play();
		}
		isKilled = true;
		Invoke("showMenu", 1f);
	}

	void showAtack() {
		for (int i = 0; i < arrHumans.Length; i++) {
			arrHumans[i].GetComponent<SpriteRenderer>().sprite = arrSprHumans[i + 6];
		}

		Invoke("hideTukva", 0.3f);
		Invoke("hideHumons", 1f);

		fonar.GetComponent<Animator>().enabled = false;
		fonar.GetComponent<SpriteRenderer>().color = Color.green;

		successAudio.GetComponent<AudioSource>().Play();
	}

	void hideHumons() {
		for (int i = 0; i < arrHumans.Length; i++) {
			TweenPosition.Begin(arrHumans[i], 2f, new Vector3(arrHumans[i].transform.position.x, -3.3f, arrHumans[i].transform.position.z));
			TweenScale.Begin(arrHumans[i], 2f, new Vector3(1f, 1f, 1f));
			arrHumans[i].GetComponent<SpriteRenderer>().sprite = arrSprHumans[i];
		}

		Invoke("openDoor", 1f);
	}

	void hideTukva() {
		for (int i = 0; i < arrTukva.Length; i++) {
			// The integer Random.Range gives a y of 0, 1 or 2, so each tukva leaves to x = 4.5 at
			// one of three heights.
			TweenPosition.Begin(arrTukva[i], 1f, new Vector3(4.5f, UnityEngine.Random.Range(0, 3), arrTukva[i].transform.position.z));
		}
	}

	void showMenu() {
		// The Settings flag makes the triggers fire once, even though both the timer after
		// killHumans and later lever clicks call this method.
		if (!FindObjectOfType<Settings>().isMenuShowing) {
			FindObjectOfType<Settings>().isMenuShowing = true;
			GameObject.Find("main_menu").GetComponent<Animator>().SetTrigger("show_menu");
			GameObject.Find("title_bg").GetComponent<Animator>().SetTrigger("show_menu");
		}
	}

	public void openDoor() {
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
