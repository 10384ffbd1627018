/*
 * Drives one stone: holding it pumps a power bar, and releasing launches the stone upward by a
 * height set by the bar. The stone falls back unless it touches the scaffold first. The stone that
 * completes the set lowers the scaffold and runs the smoke, boom and exit sequence with chained
 * delays.
 */
using UnityEngine;

public class Level050Stone : MonoBehaviour
{
	public GameObject hp;
	public GameObject scripAudio;
	public GameObject power;
	Vector3 startPos;
	Level050Controller controller;
	bool isFinishPos;

	// Use this for initialization
	void Start ()
	{
		startPos = this.gameObject.transform.position;
		controller = FindObjectOfType<Level050Controller> ().GetComponent<Level050Controller> ();
	}

	void OnTouchDown (Vector2 pos)
	{
		if (isFinishPos) {
			return;
		}
		gameObject.GetComponent<AudioSource> ().Play ();
		power.SetActive (true);
		TweenScale.Begin (hp, 0f, new Vector3 (hp.transform.lossyScale.x, 1.1f, hp.transform.lossyScale.z));
		// Starts an endless 0.5-second swing of the bar between y scales 1.1 and 0.1, via
		// movehpTop and movehpBottom calling each other, and locks the other stones.
		movehpTop ();
		controller.enableStoneCollider (false, this.gameObject.name);
	}

	void OnTouchUp ()
	{
		if (isFinishPos) {
			return;
		}
		gameObject.GetComponent<AudioSource> ().Play ();
		// Stops the swing; the zero-length tween freezes the bar at its current scale.
		CancelInvoke ();
		TweenScale.Begin (hp, 0f, hp.transform.lossyScale);
		// Lift is 4.2 times the bar's y scale, e.g. 0.5 gives 2.1 units.
		TweenPosition.Begin (gameObject, 0.4f, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 4.2f * hp.transform.localScale.y, gameObject.transform.position.z));
		Invoke ("stoneToBottom", 0.6f);
	}

	void stoneToBottom ()
	{
		power.SetActive (false);
		TweenPosition.Begin (gameObject, 0.5f, startPos);
		Invoke ("enableCollider", 0.5f);
	}

	void enableCollider ()
	{
		controller.enableStoneCollider (true, gameObject.name);
	}

	void movehpTop ()
	{
		TweenScale.Begin (hp, 0.5f, new Vector3 (hp.transform.lossyScale.x, 0.1f, hp.transform.lossyScale.z));
		Invoke ("movehpBottom", 0.5f);
	}

	void movehpBottom ()
	{
		TweenScale.Begin (hp, 0.5f, new Vector3 (hp.transform.lossyScale.x, 1.1f, hp.transform.lossyScale.z));
		Invoke ("movehpTop", 0.5f);
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.name == "scaffold" && !isFinishPos) {
			// Cancels the pending stoneToBottom so the stone stays at the scaffold, and re-enables
			// the other stones.
			CancelInvoke ();
			power.SetActive (false);
			scripAudio.GetComponent<AudioSource> ().Play ();
			TweenPosition.Begin (gameObject, 0.1f, new Vector3 (gameObject.transform.position.x, col.gameObject.transform.position.y + 0.2f, gameObject.transform.position.z));
			Invoke ("checkFinish", 0.5f);
			isFinishPos = true;
			enableCollider ();
		}
	}

	/// <summary>
	/// Runs 0.5 seconds after landing; a stone that lands before the others sees false, and nothing
	/// more happens for it.
	/// </summary>
	void checkFinish ()
	{
		if (controller.checkFinish ()) {
			TweenPosition.Begin (controller.scaffold, 0.6f, new Vector3 (controller.scaffold.transform.position.x, -1.5f, controller.scaffold.transform.position.z));
			Invoke ("showSmoke", 0.2f);
			scripAudio.GetComponent<AudioSource> ().Stop ();
		}
	}

	void showSmoke ()
	{
		controller.smoke.SetActive (true);
		controller.boomAudio.GetComponent<AudioSource> ().Play ();
		controller.snake.SetActive (false);
		Invoke ("hideSmoke", 1f);
	}

	void hideSmoke ()
	{
		TweenColor.Begin (controller.smoke, 1.5f, new Color (1f, 1f, 1f, 0f));
		TweenColor.Begin (controller.smoke.transform.FindChild ("smoke2").gameObject, 1.5f, new Color (1f, 1f, 1f, 0f));
		Invoke ("openDoor", 1.5f);
	}

	void openDoor ()
	{
		controller.openDoor ();
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
