/*
 * Each drag gesture advances the gold pile one stage. The first hides this sprite, shows gold4 and
 * reschedules help3. The second swaps gold4 for gold5, reveals key and sets helpStep to 4.
 * isDragged allows one stage per touch and is cleared on release. Nothing happens once key is
 * active.
 */
using UnityEngine;

public class Level011Gold : MonoBehaviour {
	public GameObject key;
	public GameObject gold4;
	public GameObject gold5;
	private Level011Controller controller;
	private bool isDragged;
	
	void Start () {
		controller = FindObjectOfType<Level011Controller>().GetComponent<Level011Controller>();
	}

	void OnTouchDrag(Vector2 pos)
	{
		if (isDragged || key.activeSelf) {
			return;
		}
		gameObject.GetComponent<AudioSource>().Play();
		if (!gold4.activeSelf) {
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
			gold4.SetActive(true);
			controller.help3.SetActive(false);
			controller.showHelp3Invoke(1f);
		}
		else if (!gold5.activeSelf) {
			controller.helpStep = 4;
			controller.help3.SetActive(false);
			gold4.SetActive(false);
			gold5.SetActive(true);
			key.SetActive(true);
		}
		isDragged = true;
	}

	void OnTouchUp()
	{
		isDragged = false;
	}

	void Update () 
	{
	
	}
}
