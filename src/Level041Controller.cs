/*
 * Runs a leaf and smoke puzzle. Each tree click shakes the tree for 0.2 seconds. If the leaves'
 * world x scale is above 0.7, the click is simply re-enabled. Otherwise a leaf sprite drops, and
 * two seconds later the leaves are shown or grown by 0.2 before the leaf returns to its saved
 * pose, hidden. showSmoke grows and raises the smoke, fades in the full smoke, then silences and
 * hides the bees. hideSmoke fades the smoke out and opens the exit one second later.
 */
using UnityEngine;

public class Level041Controller : MonoBehaviour {
	
	public GameObject tree;
	public GameObject list;
	Vector3 listStartPos;
	Quaternion listStartRot;
	public GameObject leaves;
	public GameObject smoke;
	public GameObject smokeAll;
	public GameObject[] beezs;
	
	void Start () {
		listStartPos = list.transform.position;
		listStartRot = list.transform.rotation;
		// A zero-time colour tween makes the full smoke start transparent.
		TweenColor.Begin(smokeAll,0,new Color(1,1,1,0));
	}
	public void showSmoke () {
		smoke.SetActive(true);
		TweenScale.Begin(smoke,2,new Vector3(1.3f,1.3f,1));
		TweenPosition.Begin(smoke,2,new Vector3(smoke.transform.position.x,smoke.transform.position.y +0.4f,smoke.transform.position.z));
		Invoke ("showSmokeAll",2);
	}
	void showSmokeAll () {
		TweenColor.Begin(smokeAll,1,new Color(1,1,1,1));
		Invoke ("hideBeez",2);
		// Only the first bee's volume is faded; all of them are hidden two seconds later.
		TweenVolume.Begin(beezs[0],3,0);
	}
	void hideBeez () {
		for (int i = 0; i < beezs.Length; i++) {
			beezs[i].SetActive(false);
		}
	}
	public void openDoor () {
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	public void hideSmoke () {
		if (smoke.activeSelf) {
			TweenColor.Begin(smokeAll,1,new Color(1,1,1,0));
			smoke.SetActive(false);
			Invoke("openDoor",1);
		}
	}
	public void clickToTree () {
		TweenRotation.Begin(tree,0.2f,Quaternion.Euler(new Vector3(0,0,2)));
		if (!tree.GetComponent<AudioSource>().isPlaying) {
			tree.GetComponent<AudioSource>().Play();
		}
		Invoke ("treeStartRot",0.2f);
		// The collider stays off until treeStartRot or showLeaves turns it back on, so clicks
		// cannot overlap a running shake or fall.
		tree.GetComponent<BoxCollider2D>().enabled = false;
	}
	public void treeStartRot () {
		TweenRotation.Begin(tree,0.2f,Quaternion.Euler(new Vector3(0,0,0)));
		// Once the leaves are larger than 0.7 in world x scale, clicks stop dropping leaves.
		if (leaves.transform.lossyScale.x > 0.7f) {
			tree.GetComponent<BoxCollider2D>().enabled = true;
		} else {
			Invoke ("listToBottom",0.2f);
		}
	}
	void listToBottom () {
		TweenColor.Begin(list,0,new Color(1,1,1,1));
		TweenColor.Begin(list.transform.FindChild("leaf3").gameObject,0,new Color(1,1,1,1));
		TweenPosition.Begin(list,2,new Vector3(list.transform.position.x,-0.7f,list.transform.position.z));
		TweenRotation.Begin(list,2,Quaternion.Euler(new Vector3(0,0,100)));
		Invoke("showLeaves",2);
	}
	
	void showLeaves () {
		if (!leaves.activeSelf) {
			leaves.SetActive(true);
		} else {
			leaves.GetComponent<DragListener>().isTouch = true;
			TweenScale.Begin(leaves,0.3f,new Vector3(leaves.transform.lossyScale.x + 0.2f,leaves.transform.lossyScale.y + 0.2f,leaves.transform.lossyScale.z));
		}
		TweenPosition.Begin(list,0,listStartPos);
		TweenRotation.Begin(list,0,listStartRot);
		TweenColor.Begin(list.transform.FindChild("leaf3").gameObject,0,new Color(1,1,1,0));
		TweenColor.Begin(list,0,new Color(1,1,1,0));
		tree.GetComponent<BoxCollider2D>().enabled = true;
	}

	void Update () {
	
	}
}
