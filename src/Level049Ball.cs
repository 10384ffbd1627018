using UnityEngine;

public class Level049Ball : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.name == "key") {
			GameObject.Find ("Items").GetComponent<Level049Controller> ().keyToBottom ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
