/*
 * Touching a man shows his blowing figure in place of his own sprite for 0.3 seconds; the object
 * named wait_gr uses the green figure and any other uses the red one.
 */
using UnityEngine;

public class Level049Man : MonoBehaviour
{
	public Sprite sprManState1;
	public Sprite sprManState2;
	Level049Controller controller;
	public GameObject manGrBlow;
	public GameObject manRedBlow;
	bool isBlowToBall;

	// Use this for initialization
	void Start ()
	{
		controller = FindObjectOfType<Level049Controller> ().GetComponent<Level049Controller> ();
	}

	void OnTouchDown (Vector2 pos)
	{
		if (gameObject.name == "wait_gr") {
			manGrBlow.SetActive (true);
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;
		} else {
			manRedBlow.SetActive (true);
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;
		}
		// manToState1 reverses exactly the swap made above, chosen by the same name test.
		Invoke ("manToState1", 0.3f);
	}

	void manToState1 ()
	{
		if (gameObject.name == "wait_gr") {
			manGrBlow.SetActive (false);
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		} else {
			manRedBlow.SetActive (false);
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	void OnTouchUp ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
