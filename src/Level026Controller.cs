using UnityEngine;

public class Level026Controller : MonoBehaviour {
	public GameObject smoke;

	void Start () {
		Invoke("showSmoke", 1);
	}

	/// <summary>
	/// The smoke comes and goes every 2 s until the shot cancels these Invokes.
	/// </summary>
	private void showSmoke()
	{
		smoke.SetActive(true);
		TweenColor.Begin(smoke, 1, Color.white);
		Invoke("hideSmoke", 2);
	}

	public void hideSmoke()
	{
		TweenColor.Begin(smoke, 1, new Color(1, 1, 1, 0));
		Invoke("showSmoke", 2);
	}

	public void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	void Update () {
	
	}
}
