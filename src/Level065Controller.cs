/*
 * Each call to listToOchertanie activates the first inactive sheet in arrLists. Once the count
 * reaches the array length, a timed finale runs: magic sound; raduga shown and ochertanie hidden
 * at 0.5 s; gnome animator started at 1 s; raduga hidden 2.5 s later; door opened 1 s after that.
 * openBox, clickToKey and playClickAudio are separate handlers.
 */
using UnityEngine;


public class Level065Controller : MonoBehaviour {

	public GameObject key;
	public GameObject box;
	public GameObject list4;
	public GameObject raduga;
	public GameObject magicAudio;
	public GameObject gnome;
	public GameObject ochertanie;
	public GameObject rope;
	public GameObject clickAudio;
	public GameObject ropeContainer;
	public GameObject[] arrLists;

	public Sprite sprOpenBox;

	/// <summary>
	/// Counts only the sheets activated by listToOchertanie. Sheets that are already active are
	/// skipped without being counted.
	/// </summary>
	int listCount;

	void Start () {
	
	}

	public void listToOchertanie() {
		for (int i = 0; i < arrLists.Length; i++) {
			if(!arrLists[i].activeSelf) {
				arrLists[i].SetActive(true);
				listCount++;
				break;
			}
		}
		// For example, with four sheets the fourth call brings listCount to 4 and starts the
		// finale.
		if(listCount == arrLists.Length) {
			magicAudio.GetComponent<AudioSource>().Play();
			
			Invoke("showRaduga", 0.5f);
			Invoke("hideGnome", 1f);
		}
	}

	void hideGnome() {
		gnome.GetComponent<Animator>().enabled = true;
		Invoke("hideRaduga", 2.5f);
	}

	void hideRaduga() {
		raduga.SetActive(false);
		Invoke("openDoor", 1f);
	}

	public void showRaduga() {
		raduga.SetActive(true);
		ochertanie.SetActive(false);
	}

	public void openBox() {
		box.GetComponent<SpriteRenderer>().sprite = sprOpenBox;
		list4.SetActive(true);
	}

	public void clickToKey() {
		// The rope rises by 4.5 units over 1.5 s. Turning off the container's collider stops the
		// rope from being clicked again.
		TweenPosition.Begin(rope, 1.5f, new Vector3(rope.transform.position.x, rope.transform.position.y + 4.5f, rope.transform.position.z));
		ropeContainer.GetComponent<BoxCollider2D>().enabled = false;
	}

	public void playClickAudio() {
		clickAudio.GetComponent<AudioSource>().Play();
	}

	public void openDoor() {
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
