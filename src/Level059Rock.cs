/*
 * Handles a thrown rock hitting the man. The rock hides and resets, a sound plays and the
 * controller's hp_man drops by one. While hp_man stays above zero, blood shows for 0.4 s. At zero,
 * the controller's pending calls are cancelled and its pedestals disabled, then the man is tipped
 * over. One second later the menu is shown unless it is already showing.
 */
using UnityEngine;

public class Level059Rock : MonoBehaviour {

	Vector3 startPos;
	public GameObject blood;
	public GameObject man;
	// Use this for initialization
	void Start () {
		// Records the start position and stays hidden until the controller shows the rock for a
		// throw.
		startPos = gameObject.transform.localPosition;
		gameObject.SetActive(false);
	}

	public void toStartPos()
	{
		TweenPosition.Begin(gameObject, 0.0f, startPos);
	}

	void OnTriggerEnter2D(Collider2D col)
	{

		if(col.gameObject.name == "man")
		{
			gameObject.SetActive(false);
			man.GetComponent<AudioSource>().Play();
			toStartPos();

			GameObject.Find("Items").GetComponent<Level059Controller>().hp_man--;
			if(GameObject.Find("Items").GetComponent<Level059Controller>().hp_man == 0)
			{
				GameObject.Find("Items").GetComponent<Level059Controller>().CancelInvoke();
				GameObject.Find("Items").GetComponent<Level059Controller>().disablePedestal();

				Invoke("killMan", 0.4f);
			}
			else
			{
				blood.SetActive(true);
				Invoke("hideBlood", 0.4f);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	void hideBlood()
	{
		blood.SetActive(false);
	}

	void killMan()
	{
		TweenRotation.Begin (man, 0.5f,  Quaternion.Euler(new Vector3(0, 0, 90.0f)));
		TweenPosition.Begin (man, 0.5f, new Vector3(man.transform.position.x, -1.3f, man.transform.position.z));
		Invoke("showMenu", 1.0f);
	}

	void showMenu()
	{
		if(!FindObjectOfType<Settings>().isMenuShowing)
		{
			GameObject.Find("main_menu").GetComponent<Animator>().SetTrigger("show_menu");
		}
	}
}
