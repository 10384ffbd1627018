/*
 * Holds the shared state for the stone-lifting level. It lets one stone be launched at a time by
 * toggling colliders, and reports the finish when all three stones rest at the same height on the
 * scaffold.
 */
using UnityEngine;

public class Level050Controller : MonoBehaviour
{
	public GameObject stone1;
	public GameObject stone2;
	public GameObject stone3;
	public GameObject boomAudio;
	public GameObject smoke;
	public GameObject scaffold;
	public GameObject snake;
	public GameObject yasik;
	public GameObject[] arrStones;

	// Use this for initialization
	void Start ()
	{
	
	}

	public void clickToSnake ()
	{
		snake.GetComponent<AudioSource> ().Play ();
		yasik.GetComponent<Animator> ().SetTrigger ("shake");
	}

	public bool checkFinish ()
	{
		// Stones are placed at the scaffold's y plus 0.2 when they land, so equal heights mean all
		// three are there; they are then parented to the scaffold to move with it.
		if (stone1.transform.position.y == stone2.transform.position.y) {
			if (stone2.transform.position.y == stone3.transform.position.y) {
				stone1.transform.parent = scaffold.transform;
				stone2.transform.parent = scaffold.transform;
				stone3.transform.parent = scaffold.transform;
				return true;
			}
		}
		return false;
	}

	public void enableStoneCollider (bool isEnable, string objName)
	{
		for (int i = 0; i < arrStones.Length; i++) {
			if (!isEnable) {
				if (objName != arrStones [i].name) {
					arrStones [i].GetComponent<BoxCollider2D> ().enabled = isEnable;
				}
			} else {
				arrStones [i].GetComponent<BoxCollider2D> ().enabled = isEnable;
			}
		}
	}

	public void openDoor ()
	{
		gameObject.GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Exit").GetComponent<Exit> ().openDelayed_1 ();
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
