/*
 * Reacts to the fire entering this cap's trigger: the fire is squashed to a y scale of 0.3 and
 * lowered by 0.1. The cap's collider is then disabled and the smoke appears. When the fire leaves
 * the trigger, it tweens back to the scale and position recorded at Start.
 */
using UnityEngine;

public class Level062SmokerCap : MonoBehaviour {

	public GameObject fire;
	public GameObject smoke;
	Vector3 fireStartScale;
	Vector3 fireStartPos;
	// Use this for initialization
	void Start () {
		fireStartScale = fire.transform.localScale;
		fireStartPos = fire.transform.localPosition;
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "fire")
		{
			TweenScale.Begin(col.gameObject, 0.2f, new Vector3(fire.transform.localScale.x, 0.3f, fire.transform.localScale.z));
			TweenPosition.Begin(col.gameObject, 0.2f, new Vector3(fire.transform.localPosition.x, fire.transform.localPosition.y - 0.1f, fire.transform.localPosition.z));
			GetComponent<BoxCollider2D>().enabled = false;
			smoke.SetActive(true);
		}
	}

	void OnTriggerExit2D(Collider2D col)
	{
		if(col.gameObject.name == "fire")
		{
			TweenScale.Begin(col.gameObject, 0.2f, fireStartScale);
			TweenPosition.Begin(col.gameObject, 0.2f, fireStartPos);
		}
	}

	void OnCollisionEnter2D(Collision2D coll)
	{

	}

	// Update is called once per frame
	void Update () {
	
	}
}
