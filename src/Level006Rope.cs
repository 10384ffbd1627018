/*
 * When the object named "india" enters this trigger, the controller's pending invokes are
 * cancelled, india is stopped and hidden, and smoke, key, gun1 and india_dead appear. Three
 * seconds later both smoke objects fade out over 2 s.
 */
using UnityEngine;

public class Level006Rope : MonoBehaviour {
	public GameObject india;
	public GameObject smoke;
	public GameObject smokeBottom;
	public GameObject key;
	public GameObject gun1;
	public GameObject india_dead;
	private Level006Controller controller;

	void Start () 
	{
		controller = FindObjectOfType<Level006Controller>().GetComponent<Level006Controller>();
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.name == "india") {
			// With no method name, CancelInvoke stops every pending Invoke on the controller.
			controller.CancelInvoke();
			controller.stopIndia();
			controller.horseAudio.GetComponent<AudioSource>().Play();
			india.SetActive(false);
			smoke.SetActive(true);
			Invoke("hideSmoke", 3);
			key.SetActive(true);
			gun1.SetActive(true);
			india_dead.SetActive(true);
		}
	}
	
	private void hideSmoke()
	{
		TweenColor.Begin(smoke, 2, new Color(1, 1, 1, 0));
		TweenColor.Begin(smokeBottom, 2, new Color(1, 1, 1, 0));
	}
	
	void Update () {
		
	}
}
