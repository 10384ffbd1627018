/*
 * Hooks a fish onto the worm and then bobs the float in a loop. When the fish's trigger meets an
 * object named wormOnRoad while its world x scale is positive, the fish stops animating, snaps
 * beside and below the worm, hides it and becomes a child of the rod. animFloat and
 * floatToStartPos then call each other through Invoke until something cancels them.
 */
using UnityEngine;

public class Level039Fish : MonoBehaviour {
	
	public GameObject fishingRod;
	public GameObject floatFish;
	Vector3 floatStartPos;
	
	void Start () {
		floatStartPos = floatFish.transform.localPosition;
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.name == "wormOnRoad") {
			// A negative world x scale means the fish is mirrored, and a mirrored fish does not
			// bite.
			if ((gameObject.transform.lossyScale.x > 0)) {
				gameObject.GetComponent<Animator>().enabled = false;
				gameObject.transform.position = new Vector3(col.gameObject.transform.position.x +0.2f,col.gameObject.transform.position.y - 0.5f,gameObject.transform.position.z);
				gameObject.transform.rotation = Quaternion.Euler(new Vector3(0,0,-70));
				col.gameObject.SetActive(false);
				gameObject.transform.parent = fishingRod.transform;
				animFloat ();
			}
		}
	}
	void animFloat () {
		TweenPosition.Begin(floatFish,0.2f,new Vector3(floatFish.transform.localPosition.x,floatFish.transform.localPosition.y - 0.1f,floatFish.transform.localPosition.z));
		Invoke("floatToStartPos",0.3f);
	}
	void floatToStartPos () {
		TweenPosition.Begin(floatFish,0.2f,floatStartPos);
		Invoke("animFloat",1.3f);
	}
	void Update () {
	
	}
}
