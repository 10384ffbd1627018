/*
 * Plays the object's sound when the key reaches the lock, then in timed steps slides the lock
 * down, swaps the closed cap for the open one and brings the letter out, shrunk to 0.4 and spun.
 * After that, scaleLetter toggles the letter between this small resting pose and a full-size view
 * at (0, 1), with letter_col active only while it is enlarged.
 */
using UnityEngine;


public class Level063Controller : MonoBehaviour {

	public GameObject postLock;
	public GameObject capOpen;
	public GameObject capClose;
	public GameObject letter;
	public GameObject letter_col;
	
	bool isLetterScaled;
	Vector3 letterStartPos;

	void Start () {
	
	}

	public void keyToLock() {
		gameObject.GetComponent<AudioSource>().Play();
		// The steps are chained by Invoke with method-name strings: hideLock runs 0.5 s later and
		// openCap 0.3 s after that, so renaming either method silently breaks the chain.
		Invoke("hideLock", 0.5f);
	}

	void hideLock() {
		TweenPosition.Begin(postLock, 0.5f, new Vector3(postLock.transform.position.x, -1.3f, postLock.transform.position.z));
		Invoke("openCap", 0.3f);
	}

	void openCap() {
		capClose.SetActive(false);
		capOpen.SetActive(true);
		letter.SetActive(true);
		TweenPosition.Begin(letter, 1f, new Vector3(letter.transform.position.x + 0.3f, -1.5f, letter.transform.position.z));
		TweenRotation.Begin(letter, 1f, Quaternion.Euler(new Vector3(0f, 0f, 359f)));
		TweenScale.Begin(letter, 1f, new Vector3(0.4f, 0.4f, 1f));
		// This repeats the tween target from before the letter moves. scaleLetter's shrink branch
		// returns the letter here, so openCap must run before the first scaleLetter call.
		letterStartPos = new Vector3(letter.transform.position.x + 0.3f, -1.5f, letter.transform.position.z);
	}

	public void scaleLetter() {
		if(isLetterScaled) {
			TweenScale.Begin(letter, 1f, new Vector3(0.4f, 0.4f, 1f));
			TweenPosition.Begin(letter, 1f, letterStartPos);
			letter_col.SetActive(false);
		}
		else {
			TweenScale.Begin(letter, 1f, new Vector3(1f, 1f, 1f));
			TweenPosition.Begin(letter, 1f, new Vector3(0f, 1f, letter.transform.position.z));
			letter_col.SetActive(true);
		}
		
		isLetterScaled = !isLetterScaled;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
