/*
 * Once open is called, both knot colliders are turned off, and half a second later a sound plays
 * and the exit's delayed opening starts.
 */
using UnityEngine;

public class Level047Controller : MonoBehaviour
{
	public GameObject uzelLeft;
	public GameObject uzelRight;

	// Use this for initialization
	void Start ()
	{
	
	}

	public void open ()
	{
		uzelLeft.GetComponent<BoxCollider2D> ().enabled = false;
		uzelRight.GetComponent<BoxCollider2D> ().enabled = false;
		Invoke ("openDoor", 0.5f);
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
