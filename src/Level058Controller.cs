using UnityEngine;

public class Level058Controller : MonoBehaviour {

	public GameObject desk;
	public GameObject magicAudio;
	public GameObject[] arrRows;
	/// <summary>
	/// The answer: each row's count of pucks on the left, in row order.
	/// </summary>
	public string strPassword;
	public bool isDeskScaled = false;

	void Start () {
	
	}

	public void scaleDesk()
	{
		// Toggles the desk between scale 1.4 and 0.4.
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

	public void playDeskAudio()
	{
		desk.GetComponent<AudioSource>().Play();
	}

	public void checkFinish()
	{
		string currentPass = string.Empty;
		for(int i = 0; i < arrRows.Length; i++)
		{
			currentPass += arrRows[i].GetComponent<Level058Row>().getLeftShaibaCount();
		}
		// On a match, rows lock, the desk shrinks after 1 s and the door opens 1 s after that.
		if(strPassword == currentPass)
		{
			magicAudio.GetComponent<AudioSource>().Play();
			for(int i = 0; i < arrRows.Length; i++)
			{
				arrRows[i].GetComponent<BoxCollider2D>().enabled = false;
			}
			Invoke("hideDesk", 1.0f);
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

	void Update () {
	
	}
}
