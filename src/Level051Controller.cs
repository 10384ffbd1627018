/*
 * Runs a shake-to-slide block and a bush-cutting chain. Each shake moves the block 0.5 right, up
 * to three times, and readies the sword. Cutting bushes kust_3, kust_2 and kust_1 in turn enables
 * the next bush and finally uses up the held item and opens the exit.
 */
using UnityEngine;

public class Level051Controller : MonoBehaviour
{
	public GameObject block;
	public GameObject sword;
	public GameObject kust1;
	public GameObject kust2;
	public GameObject kust3;
	public GameObject toolboxAudio;
	public GameObject kustAudio;
	int blockMovingCount;

	// Use this for initialization
	void Start ()
	{

	}

	public void onSwordClick (GameObject go)
	{
		go.transform.rotation = Quaternion.Euler (Vector3.zero);
	}

	public void moveBlock ()
	{
		block.GetComponent<ShakeListener> ().enabled = false;
		// The count is checked before the increment: the third call enables the sword while still
		// moving the block, and from the fourth call on the listener is left off and nothing
		// moves.
		if (blockMovingCount == 2) {
			sword.GetComponent<BoxCollider2D> ().enabled = true;
		}
		if (blockMovingCount == 3) {
			return;
		}
		block.GetComponent<AudioSource> ().Play ();
		Invoke ("enableShakeListener", 0.5f);
		TweenPosition.Begin (block, 0.5f, new Vector3 (block.transform.position.x + 0.5f, block.transform.position.y, block.transform.position.z));
		blockMovingCount++;
	}

	void enableShakeListener ()
	{
		block.GetComponent<ShakeListener> ().enabled = true;
	}

	public void swordToKust (GameObject go)
	{
		kustAudio.GetComponent<AudioSource> ().Play ();
		if (go.name == "kust_3") {
			go.SetActive (false);
			kust2.GetComponent<BoxCollider2D> ().enabled = true;
		}
		if (go.name == "kust_2") {
			go.SetActive (false);
			kust1.GetComponent<BoxCollider2D> ().enabled = true;
		}
		if (go.name == "kust_1") {
			go.SetActive (false);
			GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
			Invoke ("openDoor", 1f);
		}
	}

	public void openDoor ()
	{
		toolboxAudio.GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
