/*
 * Runs a code lock and a stone. Button names build up strCurrentPass; checkFinish resets it on a
 * wrong prefix and opens the exit on a full match. The stone can be zoomed in and out. Collecting
 * items into the inventory starts a delayed count that empties the inventory and reveals the stone
 * when exactly two slots hold something.
 */
using UnityEngine;

public class Level046Controller : MonoBehaviour
{
	public int stounCount;
	public string strPassword = "b3b5b6b2b3";
	public string strCurrentPass = string.Empty;
	public GameObject stone;
	public GameObject magicAudio;
	public GameObject errorAudio;
	public GameObject[] arrButtons;
	bool isStoneScaled;
	Vector3 stoneStartPos;

	// Use this for initialization
	void Start ()
	{
		stoneStartPos = stone.transform.position;
		for (int i = 0; i < arrButtons.Length; i++) {
			TweenColor.Begin (arrButtons [i], 0, new Color32 (0x53, 0x54, 0x13, 0xae));
		}
	}

	public void checkFinish ()
	{
		// Compares the entry with the password's first characters of the same length; for example,
		// after three two-character names the first six characters must match, otherwise the entry
		// restarts from empty.
		if (!strPassword.Substring (0, strCurrentPass.Length).Equals (strCurrentPass)) {
			strCurrentPass = string.Empty;
			errorAudio.GetComponent<AudioSource> ().Play ();
		} else if (strPassword == strCurrentPass) {
			openDoor ();
			TweenPosition.Begin (stone, 0.5f, stoneStartPos);
			TweenScale.Begin (stone, 0.5f, Vector3.one);
			stone.GetComponent<BoxCollider2D> ().enabled = false;
			for (int i = 0; i < arrButtons.Length; i++) {
				TweenColor.Begin (arrButtons [i], 0.5f, new Color32 (0xc1, 0x0b, 0x0b, 0xae));
				arrButtons [i].GetComponent<BoxCollider2D> ().enabled = false;
			}
		}
	}

	public void clickToStone ()
	{
		// Toggles between a centred 1.5x view at (0, 1) and the stored start position at normal
		// scale.
		if (!isStoneScaled) {
			TweenPosition.Begin (stone, 0.5f, new Vector3 (0, 1f, stone.transform.position.z));
			TweenScale.Begin (stone, 0.5f, new Vector3 (1.5f, 1.5f, 1f));
		} else {
			TweenPosition.Begin (stone, 0.5f, stoneStartPos);
			TweenScale.Begin (stone, 0.5f, Vector3.one);
		}
		isStoneScaled = !isStoneScaled;
	}

	public void stounToInventory ()
	{
		stounCount = 0;
		// Drops any pending count or removal, so repeated calls restart the one-second delay.
		CancelInvoke ();
		Invoke ("animateStoun", 1f);
	}

	void animateStoun ()
	{
		for (int i = 0; i < GameObject.Find ("Inventory").GetComponent<Inventory> ().getEntity.Length; i++) {
			if (GameObject.Find ("Inventory").GetComponent<Inventory> ().getEntity [i].gameObject.GetComponent<InventorySlot> ().get () != null) {
				stounCount++;
				print ("sdd  " + GameObject.Find ("Inventory").GetComponent<Inventory> ().getEntity [i].gameObject.GetComponent<InventorySlot> ().get ().gameObject.name);
			}
		}
		// Exactly two occupied slots count; any other number leaves the inventory untouched.
		if (stounCount == 2) {
			magicAudio.SetActive (true);
			Invoke ("removeStone", 0.5f);
		}
	}

	void removeStone ()
	{
		for (int i = 0; i < GameObject.Find ("Inventory").GetComponent<Inventory> ().getEntity.Length; i++) {
			if (GameObject.Find ("Inventory").GetComponent<Inventory> ().getEntity [i].gameObject.GetComponent<InventorySlot> ().get () != null) {
				GameObject.Find ("Inventory").GetComponent<Inventory> ().getEntity [i].remove ();
				stone.SetActive (true);
			}
		}
	}

	public void openDoor ()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
