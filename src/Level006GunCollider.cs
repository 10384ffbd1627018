/*
 * Turns a touch into a gunshot. fire spawns a hole at the touched point, then fire2 plays this
 * object's sound and shows the gun's "shot" child for 0.1 s. Every spawned hole stays in a list
 * that clearHoles fades to transparent.
 */
using UnityEngine;
using System.Collections;
using Random=UnityEngine.Random;

public class Level006GunCollider : MonoBehaviour {
	public GameObject hole;
	public GameObject gun;
	/// <summary>
	/// Holes are only ever added, so clearHoles fades every hole spawned so far.
	/// </summary>
	private ArrayList holes = new ArrayList();

	void Start () 	{      }
	
	private void OnTouchDown(Vector2 pos)
	{
		fire(pos);
	}
	
	public void fire(Vector2 pos)
	{		
		holes.Add(Instantiate(hole));
		// The returned z is discarded below, so the hole always sits at z = 0.
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0));
		(holes[holes.Count - 1] as GameObject).transform.position = new Vector3(worldPos.x, worldPos.y, 0);
		fire2();
	}
	
	public void fire2()
	{
		gameObject.GetComponent<AudioSource>().Play();
		gun.transform.FindChild("shot").gameObject.SetActive(true);
		Invoke("hideShot", 0.1f);
	}
	
	private void hideShot()
	{
		gun.transform.FindChild("shot").gameObject.SetActive(false);
	}

	public void clearHoles()
	{
		for (int i = 0; i < holes.Count; i++) {
			TweenColor.Begin(holes[i] as GameObject, 1.5f, new Color(1, 1, 1, 0));
		}
	}
	
	void Update () {
		
	}
}
