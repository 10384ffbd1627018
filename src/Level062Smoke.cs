/*
 * Reacts to p4ela objects entering the smoke: each one is sent to x 4 at a random whole y from -3
 * to 2. The object named exactly p4ela also stops animating and fades its volume. It then enables
 * the uley cap's collider and hides the smoke.
 */
using UnityEngine;

public class Level062Smoke : MonoBehaviour {

	public GameObject uley_cap;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "p4ela")
		{
			col.gameObject.GetComponent<Animator>().enabled = false;
			TweenPosition.Begin(col.gameObject, 1.0f, new Vector3(4.0f, Random.Range(-3,3)));
			TweenVolume.Begin(col.gameObject, 2.0f, 0);
			uley_cap.GetComponent<BoxCollider2D>().enabled = true;
			this.gameObject.SetActive(false);
		}
		else if(col.gameObject.name.Contains("p4ela"))
		{
			TweenPosition.Begin(col.gameObject, 1.0f, new Vector3(4.0f, Random.Range(-3,3)));
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
