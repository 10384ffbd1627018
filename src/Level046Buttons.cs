/*
 * Each released button flashes back to its idle colour, plays its sound and appends its own object
 * name to the controller's entered code, which the controller then checks.
 */
using UnityEngine;

public class Level046Buttons : MonoBehaviour
{
	Level046Controller controller;

	// Use this for initialization
	void Start ()
	{
		controller = FindObjectOfType<Level046Controller> ().GetComponent<Level046Controller> ();
	}

	void OnTouchDown (Vector2 pos)
	{
		TweenColor.Begin (gameObject, 0.1f, new Color32 (0x00, 0x00, 0x00, 0xae));
	}

	void OnTouchUp ()
	{
		TweenColor.Begin (gameObject, 0.1f, new Color32 (0x53, 0x54, 0x13, 0xae));
		gameObject.GetComponent<AudioSource> ().Play ();
		controller.strCurrentPass += gameObject.name;
		controller.checkFinish ();
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
