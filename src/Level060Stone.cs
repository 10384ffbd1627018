/*
 * Acts as a toggle button that feeds the password. The first press appends the object's name to
 * the controller's currentPass and shows the pressed sprite. The next press removes that name and
 * restores the plain sprite. Every tap then asks the controller to check the entry.
 */
using UnityEngine;

public class Level060Stone : MonoBehaviour {

	Level060Controller controller;
	public Sprite sprPressedButton;
	public Sprite sprButton;
	// Use this for initialization

	bool isPressed = false;
	void Start () {
		controller = FindObjectOfType<Level060Controller>().GetComponent<Level060Controller>();
	}

	void OnTouchDown(Vector2 pos)
	{
		this.gameObject.GetComponent<AudioSource>().Play();
		if(isPressed)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = sprButton;
			controller.currentPass = controller.currentPass.Replace(gameObject.name, string.Empty);
		}
		else
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = sprPressedButton;
			controller.currentPass += gameObject.name;
		}


		isPressed = !isPressed;



		controller.checkFinish();
	}

	public void toStartState()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = sprButton;
		isPressed = false;
	}

	void OnTouchUp()
	{

	}

	// Update is called once per frame
	void Update () {
	
	}
}
