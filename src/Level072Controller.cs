/*
 * When onOpenDoor is called, plays the magic sound and slides the box to x = -4 over 0.5 s,
 * keeping its y and z.
 */
using UnityEngine;

public class Level072Controller : MonoBehaviour {

	public GameObject box;
	public GameObject magicAudio;
	
	void Start () {
	
	}
	
	public void onOpenDoor()
	{
		magicAudio.GetComponent<AudioSource>().Play();
		TweenPosition.Begin(box,0.5f,new Vector3(-4,box.transform.position.y,box.transform.position.z));
	}
	
	void Update () {
	
	}
}
