/*
 * Runs the puzzle steps that unlock the two levers. Cutting the chain enables the right lever's
 * collider. The third axe hit on the tree part drops it, uses up the held inventory item and
 * enables the left lever's collider.
 */
using UnityEngine;

public class Level045Controller : MonoBehaviour
{
	public GameObject topor;
	public GameObject treePart;
	public GameObject chain;
	public GameObject chainAudio;
	public GameObject leverLeft;
	public GameObject leverRight;

	int toportowoodCount;

	// Use this for initialization
	void Start ()
	{
	
	}

	public void kusachkiToChain ()
	{
		chain.SetActive (false);
		chainAudio.SetActive (true);
		leverRight.GetComponent<BoxCollider2D> ().enabled = true;
	}

	public void clickToTopor ()
	{
		topor.transform.rotation = Quaternion.Euler (Vector3.zero);
	}

	public void toporToWood ()
	{
		topor.GetComponent<AudioSource> ().Play ();
		toportowoodCount++;
		TweenRotation.Begin (treePart, 0.2f, Quaternion.Euler (new Vector3 (0, 0, 4)));
		Invoke ("treeToStartRot", 0.1f);
		// Only the exact third hit finishes the tree; later hits still wiggle it but skip this
		// block.
		if (toportowoodCount == 3) {
			TweenPosition.Begin (treePart, 1f, new Vector3 (treePart.transform.position.x, -1f, 0));
			GameObject.Find ("Inventory").GetComponent<Inventory> ().removeActiveEntity ();
			leverLeft.GetComponent<BoxCollider2D> ().enabled = true;
		}
	}

	void treeToStartRot ()
	{
		TweenRotation.Begin (treePart, 0.1f, Quaternion.Euler (new Vector3 (0, 0, 0)));
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
