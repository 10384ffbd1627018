using UnityEngine;

/// <summary>
/// The object "Exit": the door out of the level. Once open, a tap on it loads the next level.
/// </summary>
public class Exit : MonoBehaviour {
	public bool isOpen;

	void Start () {
	
	}

	public void openDelayed_1()
	{
		Invoke("open", 1);
	}

	public void openDelayed_2()
	{
		Invoke("open", 2);
	}

	/// <summary>
	/// Plays the door's sound and animation, marks it open and tells "Items", whose controller may
	/// handle onOpenDoor.
	/// </summary>
	private void open()
	{
		if (GetComponent<AudioSource>() != null) {
			GetComponent<AudioSource>().Play();
		}
		if (GetComponent<Animator>() != null) {
			GetComponent<Animator>().SetTrigger("open");
		}
		isOpen = true;
		GameObject.Find("Items").SendMessage("onOpenDoor");
	}

	void OnTouchDown(Vector2 pos)
	{
		if (isOpen) {
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}
}
