/*
 * Each time this comb's trigger hits an object whose name contains "mud", that mud loses 0.3 alpha
 * and is hidden at 0.4 or below. Once every entry in muds is inactive, isHorseCleaned is set for
 * Level008Controller. When the touch is released, the comb tweens back to where it started.
 */
using UnityEngine;

public class Level008Comb : MonoBehaviour {
	public GameObject horse;
	public GameObject[] muds;
	private float alpha;
	private int mudVisibleCount;
	public bool isHorseCleaned;
	private Vector3 startPos;
	
	void Start () 
	{
		startPos = gameObject.transform.position;
	}
	
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.name.Contains("mud")) {
			// The count is rebuilt from scratch on each hit.
			mudVisibleCount = 0;
			gameObject.GetComponent<AudioSource>().Play();
			// For example, from alpha 1 the first hit gives 0.7 and the second gives 0.4, which
			// hides the mud. The colour's RGB is reset to white each time.
			alpha = coll.gameObject.GetComponent<SpriteRenderer>().color.a - 0.3f;
			coll.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
			if (alpha <= 0.4f) {
				coll.gameObject.SetActive(false);
			}
			for (int i = 0; i < muds.Length; i++) {
				if (muds[i].activeSelf) {
					mudVisibleCount++;
				}
			}
			if (mudVisibleCount == 0) {
				horse.GetComponent<AudioSource>().Play();
				isHorseCleaned = true;
			}
		}
	}
	
	void OnTouchUp()
	{
		TweenPosition.Begin(gameObject, 1, startPos);
	}
	
	void Update () {
		
	}
}
