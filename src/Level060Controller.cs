/*
 * Checks the password that Level060Stone taps build in currentPass, and toggles the desk between
 * two scales. A match plays a sound and disables every stone's collider. The desk then shrinks
 * away after one second, and the door opens a second after that. A non-matching entry is judged
 * only once its length equals the password's; then an error sound plays, the entry clears and all
 * stones reset.
 */
using UnityEngine;

public class Level060Controller : MonoBehaviour {

	public GameObject desk;
	public GameObject errorAudio;
	public GameObject magicAudio;
	public GameObject[] arrStones;

	bool isDeskScaled = false;
	string strPassword = "but_4but_3but_2but_1";
	public string currentPass = string.Empty;
	// Use this for initialization
	void Start () {
	
	}

	public void scaleDesk()
	{
		if(!isDeskScaled)
		{
			TweenScale.Begin (desk, 0.5f, new Vector3 (1.4f, 1.4f, 1.0f));
		}
		else
		{
			TweenScale.Begin (desk, 0.5f, new Vector3 (0.4f, 0.4f, 1));
		}
		isDeskScaled = !isDeskScaled;
	}

	public void checkFinish()
	{
		if(strPassword == currentPass)
		{
			magicAudio.GetComponent<AudioSource>().Play();

			for(int i = 0;i < arrStones.Length; i++)
			{
				arrStones[i].GetComponent<BoxCollider2D>().enabled = false;
			}

			Invoke("hideDesk", 1.0f);

		}
		else if(strPassword.Length == currentPass.Length)
		{
			errorAudio.GetComponent<AudioSource>().Play();

			currentPass = string.Empty;
			for(int i = 0; i < arrStones.Length; i++)
			{
				arrStones[i].GetComponent<Level060Stone>().toStartState();
			}
		}
	}

	void hideDesk()
	{
		TweenScale.Begin (desk, 0.5f, Vector3.zero);

		Invoke("openDoor", 1.0f);
	}

	public void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();

		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
