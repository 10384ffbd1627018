/*
 * Runs the wire puzzle inside the box and the lever and light that follow it. Each Level066Provod
 * calls checkFinish when it settles after a turn. Once all wires are at their correct angles, wire
 * clicks and collider2 are disabled, the magic sound starts and the box toggles size after 0.5 s.
 * Before the finish the lever only animates. After it, each pull toggles the light and the key 0.2
 * s later.
 */
using UnityEngine;


public class Level066Controller : MonoBehaviour {

	public GameObject[] arrProvada;
	public GameObject magicAudio;
	public GameObject cap;
	public GameObject korobka;
	public GameObject collider2;
	public GameObject lever;
	public GameObject light;
	public GameObject key;
	public GameObject doorlock;
	
	bool isScaled;
	bool isLeverOn;
	bool isMiniGameFinish;
	bool isKeyToInventory;
	Vector3 korobkaStartScale;
	Vector3 korobkaStartPos;

	void Start () {
		// Saved so that scaleKorobka can return the box to its scene size and place.
		korobkaStartScale = korobka.transform.lossyScale;
		korobkaStartPos = korobka.transform.position;
	}

	public void rotateGo(GameObject go) {
		go.GetComponent<Level066Provod>().rotate();
	}

	public void checkFinish() {
		int trueAngleCount = 0;
		for (int i = 0; i < arrProvada.Length; i++) {
			if(arrProvada[i].GetComponent<Level066Provod>().isTrueAngle) {
				trueAngleCount++;
			}
		}
		// The puzzle finishes only when every wire counts. For example, 3 correct out of 4 does
		// nothing, and an empty array passes at once.
		if(trueAngleCount == arrProvada.Length) {
			for (int i = 0; i < arrProvada.Length; i++) {
				arrProvada[i].GetComponent<BoxCollider2D>().enabled = false;
			}
			magicAudio.SetActive(true);
			isMiniGameFinish = true;
			collider2.GetComponent<BoxCollider2D>().enabled = false;
			Invoke("scaleKorobka", 0.5f);
		}
	}

	public void clickToKey() {
		key.GetComponent<SpriteRenderer>().color = Color.white;
		isKeyToInventory = true;
	}

	void showLight() {
		if(!light.activeSelf) {
			light.SetActive(true);
			
			key.SetActive(true);
		}
		else {
			light.SetActive(false);
			// The key disappears with the light unless clickToKey has already marked it as taken.
			if(!isKeyToInventory) {
				key.SetActive(false);
			}
		}
	}

	public void clickToLever() {
		if(!isLeverOn) {
			lever.GetComponent<Animator>().SetTrigger("on");
		}
		else {
			lever.GetComponent<Animator>().SetTrigger("off");
		}
		// isLeverOn flips on every pull, but the light is scheduled only after the puzzle is
		// finished.
		if(isMiniGameFinish) {
			Invoke("showLight", 0.2f);
		}
		
		isLeverOn = !isLeverOn;
	}

	public void openCap() {
		cap.GetComponent<Animator>().enabled = true;
	}

	public void scaleKorobka() {
		if(!korobka.activeSelf) {
			korobka.SetActive(true);
		}
		// The box toggles between two states. Enlarged means scale 1 at (0, 1) with collider2 at z
		// = 0. Small means the saved scale and position with collider2 at z = -1.5. Enlarging also
		// resets an on lever to off. Because checkFinish calls this too, finishing while the box
		// is enlarged shrinks it back.
		if(!isScaled) {
			TweenScale.Begin(korobka, 0.5f, Vector3.one);
			TweenPosition.Begin(korobka, 0.5f, new Vector3(0f, 1f, korobka.transform.position.z));
			
			collider2.transform.position = new Vector3(collider2.transform.position.x, collider2.transform.position.y, 0f);
			
			if(isLeverOn) {
				lever.GetComponent<Animator>().SetTrigger("off");
				isLeverOn = false;
			}
		}
		else {
			TweenScale.Begin(korobka, 0.5f, korobkaStartScale);
			TweenPosition.Begin(korobka, 0.5f, korobkaStartPos);

			collider2.transform.position = new Vector3(collider2.transform.position.x, collider2.transform.position.y, -1.5f);
		}
		isScaled = !isScaled;
	}

	public void openDoor() {
		doorlock.SetActive(false);
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
