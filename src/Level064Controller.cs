/*
 * Holds the shared state of the line puzzle: the points, the dragged collider, the target password
 * and the path built so far. Level064Collider reads and writes these fields directly and calls
 * back into clickToPoint and openDoor.
 */
using UnityEngine;
using System.Collections;


public class Level064Controller : MonoBehaviour {

	public ArrayList arrLineRenderers = new ArrayList();
	public GameObject[] arrPoints;
	public GameObject collider;
	/// <summary>
	/// Compared whole against currentPass, which is a concatenation of scene object names, so
	/// renaming the points changes which path matches.
	/// </summary>
	public string password = "pogvk1wjoyf2coumm53wiedt28nuyef98ysrfr92pambz79knise86";
	public string currentPass = string.Empty;
	public GameObject errorAudio, magicAudio;
	public GameObject minigame;

	// Use this for initialization
	void Start () {
	
	}

	public void clickToPoint(GameObject point) {
		// Snapping the collider onto the point starts the next segment there. Clearing isLineExist
		// with isPressed set lets that point's LineObject Update drag its line.
		collider.transform.position = point.transform.position;
		
		point.transform.FindChild("LineObject").gameObject.GetComponent<Level064LineObject>().isPressed = true;
		point.transform.FindChild("LineObject").gameObject.GetComponent<Level064LineObject>().isLineExist = false;
	}

	public void pointTouchUp() {
		if(!collider.GetComponent<Level064Collider>().isFinish && collider.GetComponent<Level064Collider>().isLineDrawing) {
			collider.GetComponent<Level064Collider>().removeLines();
		}
	}

	public void openDoor() {
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
