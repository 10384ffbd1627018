/*
 * Forwards every drag on this object to Level007Controller.hideTelega, which acts only once
 * isWheelToPos is set.
 */
using UnityEngine;

public class Level007Telega : MonoBehaviour {
	private Level007Controller controller;
	
	void Start () {
		controller = FindObjectOfType<Level007Controller>().GetComponent<Level007Controller>();
	}

	void OnTouchDrag(Vector2 pos)
	{
		controller.hideTelega();
	}
	
	void Update () {
		
	}
}
