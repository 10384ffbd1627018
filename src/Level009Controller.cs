/*
 * Runs a shooting scene. Three taps on bariel hide it and move gun1 to z = -1. showPistol then
 * presents gun1 and brings in gun2 through a chain of Invoke calls. While gun2 is active, each
 * touch fires it and leaves a hole. Level009Shurup sets the four isShurup flags and calls
 * checkFinish, which opens the exit once all four are set.
 */
using UnityEngine;
using System.Collections;
using Random=UnityEngine.Random;

public class Level009Controller : MonoBehaviour {
	public GameObject bariel;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject hole;
	public GameObject perezaryadka;
	private int tapBarielCount;
	public AudioSource barielSource;
	public bool isShurup1Dead;
	public bool isShurup2Dead;
	public bool isShurup3Dead;
	public bool isShurup4Dead;
	public bool isWood1Dead;
	public bool isWood2Dead;
	private ArrayList holes = new ArrayList();

	void Start () {
		barielSource = bariel.GetComponent<AudioSource>();
	}
	
	public void tapToBariel()
	{
		tapBarielCount++;
		TweenRotation.Begin(bariel, 0.1f, Quaternion.Euler(new Vector3(0, 0, 3)));
		barielSource.Play();
		// Each tap tilts bariel 3° and tilts it back 0.1 s later. The count is checked only then,
		// so only the tap that makes it exactly 3 hides bariel.
		Invoke("barielToStartPos", 0.1f);
	}
	
	private void barielToStartPos()
	{
		TweenRotation.Begin(bariel, 0.1f, Quaternion.Euler(new Vector3(0, 0, 0)));
		if (tapBarielCount == 3) {
			gun1.transform.position = new Vector3(gun1.transform.position.x, gun1.transform.position.y, -1);
			bariel.SetActive(false);
			return;
		}
	}
	
	public void showPistol()
	{
		TweenPosition.Begin(gun1, 0.5f, new Vector3(0, 0, 0));
		TweenScale.Begin(gun1, 0.3f, new Vector3(0.8f, 0.8f, 1));
		gun1.GetComponent<AudioSource>().Play();
		// Sequence: gun1 moves to the centre over 0.5 s. At 1 s it shrinks toward (3, -1.7). At 2
		// s gun2 appears and slides in, and 0.1 s later perezaryadka's sound plays.
		Invoke("pistolToBottom", 1f);
	}

	private void pistolToBottom()
	{
		TweenPosition.Begin(gun1, 0.5f, new Vector3(3, -1.7f, 1));
		TweenScale.Begin(gun1, 0.5f, new Vector3(0.4f, 0.4f, 1));
		Invoke("showGun", 1);
	}
	
	private void showGun()
	{
		gun2.SetActive(true);
		TweenPosition.Begin(gun2, 0.2f, new Vector3(1.9f, -1.8f, 0));
		Invoke("playPerezaryadkaAudio", 0.1f);
	}
	
	private void playPerezaryadkaAudio()
	{
		perezaryadka.GetComponent<AudioSource>().Play();
	}
	
	public void animateGun()
	{
		TweenRotation.Begin(gun2, 0.1f, Quaternion.Euler(0, 0, 5));
		gun2.GetComponent<AudioSource>().Play();
		gun2.transform.FindChild("shot").gameObject.SetActive(true);
		Invoke("hideFire", 0.1f);
	}
	
	private void hideFire()
	{
		gun2.transform.FindChild("shot").gameObject.SetActive(false);
		TweenRotation.Begin(gun2, 0.1f, Quaternion.Euler(0, 0, 0));
	}
	
	private void OnTouchDown(Vector2 pos)
	{
		fire(pos, gameObject);
	}
	
	public void fire(Vector2 pos, GameObject gobject)
	{
		// Shots do nothing until showGun has activated gun2, and again after checkFinish
		// deactivates it.
		if (!gun2.activeSelf) {
			return;
		}
		animateGun();
		holes.Add(Instantiate(hole));
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0));
		(holes[holes.Count - 1] as GameObject).transform.position = new Vector3(worldPos.x, worldPos.y, 0);
		(holes[holes.Count - 1] as GameObject).transform.parent = gobject.transform;
		// Adding a 16th hole destroys the five oldest and leaves 11, so at most 15 holes remain
		// after any shot.
		if (holes.Count > 15) {
			for (int i = 0; i < 5; i++) {
				DestroyObject(holes[0] as GameObject);
				holes.RemoveAt(0);
			}
		}
	}
	
	public void checkFinish()
	{
		if (isShurup1Dead && isShurup2Dead && isShurup3Dead && isShurup4Dead) {
			// Turning off gun2 also makes later fire calls return early.
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
			gun2.SetActive(false);
			Invoke("openDoor", 1f);
		}
	}
	
	private void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	
	void Update () {
		
	}
}
