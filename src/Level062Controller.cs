/*
 * Handles clicks and inventory uses for the smoker, its cap and the uley cap. Clicking the kust
 * hides it and shows the tree, which is picked up 0.6 s later. The smoker cap toggles between 0
 * and 95 degrees unless the tree is already in the smoker. The tree can go in only while the cap
 * is open. The matches then light the fire and hide the tree. Clicking the uley cap moves it aside
 * and shows the key.
 */
using UnityEngine;

public class Level062Controller : MonoBehaviour {

	public GameObject smokerCap;
	public GameObject treeOnSmoker;
	public GameObject fire;
	public GameObject uley_cap;
	public GameObject key;
	public GameObject doorlock;
	public GameObject matches;
	public GameObject tree;
	// Use this for initialization
	void Start () {
	
	}

	public void clickToTree(GameObject kust)
	{
		kust.SetActive(false);
		tree.GetComponent<SpriteRenderer>().enabled = true;
		tree.GetComponent<AudioSource>().Play();
		Invoke("pickUpTree", 0.6f);
	}

	void pickUpTree()
	{
		tree.GetComponent<Entity>().PickUp();
	}

	public void clickToSmokerCap()
	{
		if(treeOnSmoker.activeSelf)
		{
			return;
		}
		
		if(smokerCap.transform.eulerAngles.z == 0)
		{
			TweenRotation.Begin(smokerCap, 0.6f, Quaternion.Euler(new Vector3(0, 0, 95))); 
		}
		else
		{
			TweenRotation.Begin(smokerCap, 0.6f, Quaternion.Euler(new Vector3(0, 0, 0))); 
		}

		// Starts the sound only if it is silent, and stops it after 0.6 s to match the rotation
		// tween.
		if(!smokerCap.GetComponent<AudioSource>().isPlaying)
		{
			smokerCap.GetComponent<AudioSource>().Play();
		}

		Invoke("stopCapAudio", 0.6f);
	}

	void stopCapAudio()
	{
		smokerCap.GetComponent<AudioSource>().Stop();
	}

	public void treeToSmoker()
	{
		if(smokerCap.transform.eulerAngles.z > 0)
		{
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			treeOnSmoker.SetActive(true);
		}
	}

	public void matchesToSmoker()
	{		
		if(treeOnSmoker.activeSelf)
		{
			matches.GetComponent<AudioSource>().Play();
			fire.SetActive(true);
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			treeOnSmoker.SetActive(false);
		}
	}

	public void clickToUleyCap()
	{
		TweenPosition.Begin(uley_cap, 0.5f, new Vector3(-4.0f, uley_cap.transform.position.y + 0.4f, 0.0f));
		TweenRotation.Begin(uley_cap, 0.3f, Quaternion.Euler(new Vector3(0, 0, 50))); 
		uley_cap.GetComponent<AudioSource>().Play();
		key.SetActive(true);
	}

	public void openDoor()
	{
		doorlock.SetActive(false);
		gameObject.GetComponent<AudioSource>().Play();
		
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
