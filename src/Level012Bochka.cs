/*
 * Records in isCollisedWithTrum whether this object overlaps the object named "trum". On entering
 * it, it calls bochkaToTrum if the controller's isLukOpen is already set.
 */
using UnityEngine;

public class Level012Bochka : MonoBehaviour {
	public bool isCollisedWithTrum; 
	private Level012Controller controller;

	void Start () {
		controller = FindObjectOfType<Level012Controller>().GetComponent<Level012Controller>();
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.name == "trum") {
			if (controller.isLukOpen) {
				controller.bochkaToTrum();
			}
			isCollisedWithTrum = true;
		}
	}
	
	void OnTriggerExit2D(Collider2D other)
	{
		if (other.gameObject.name == "trum") {
			isCollisedWithTrum = false;
		}
	}
	
	void Update () {
	
	}
}
