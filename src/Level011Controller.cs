/*
 * Tracks a box puzzle with a hint stage held in helpStep. Three hits on box show sparks each time
 * and then open it, revealing gold_top (step 1). showGold then swaps in gold_bottom (step 2) and
 * schedules help3. Level011Gold sets step 4, after which showHelp3 no longer shows help3.
 */
using UnityEngine;

public class Level011Controller : MonoBehaviour {
	public GameObject sparks;
	public GameObject box;
	public GameObject gold_top;
	public GameObject gold_bottom;
	public GameObject doorlock;
	public GameObject core;
	public GameObject box_lock;
	public GameObject help1;
	public GameObject help2;
	public GameObject help3;
	public int helpStep;
	private int showSparkCount;
	public Sprite openBox;

	void Start () {
	
	}

	public void showSparks()
	{
		// Hits after the third are ignored. The third hit both flashes sparks and opens box.
		if (showSparkCount == 3) {
			return;
		}
		showSparkCount++;
		sparks.SetActive(true);
		box.GetComponent<AudioSource>().Play();
		Invoke("hideSparks", 0.2f);
		if (showSparkCount == 3) {
			box.GetComponent<SpriteRenderer>().sprite = openBox;
			gold_top.SetActive(true);
			
			// box_lock drops 0.2 and swings to 105° over 0.4 s.
			TweenPosition.Begin(box_lock, 0.4f, new Vector3(box_lock.transform.position.x, box_lock.transform.position.y - 0.2f, box_lock.transform.position.z));
			TweenRotation.Begin(box_lock, 0.4f, Quaternion.Euler(new Vector3(0, 0, 105)));
			
			helpStep = 1;
			help1.SetActive(false);
			help2.SetActive(true);
		}
	}
	
	private void hideSparks()
	{
		sparks.SetActive(false);
	}
	
	public void showGold()
	{
		if (gold_top.activeSelf) {
			helpStep = 2;
			help2.SetActive(false);
			showHelp3Invoke(1f);

			gold_bottom.SetActive(true);
			gold_bottom.GetComponent<AudioSource>().Play();
			gold_top.SetActive(false);
			box.GetComponent<ShakeListener>().removeAfterShake = true;
			// With box's collider off, Level011Core can no longer set off showSparks on it.
			box.GetComponent<BoxCollider2D>().enabled = false;
		}
	}
	
	public void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		doorlock.SetActive(false);
	}
	
	void Update () 
	{
	
	}

	private void showHelp3()
	{
		// helpStep is checked when the Invoke fires, so if it reaches 4 in the meantime the hint
		// is not shown.
		if (helpStep < 4) {
			help3.SetActive(true);
		}
	}

	public void showHelp3Invoke(float time)
	{
		Invoke("showHelp3", time);
	}
}
