/*
 * Forwards every drag on this object to Level007Controller.onRopeDrag, which swaps telega's sprite
 * and sets isRopeToPos.
 */
using UnityEngine;

public class Level007Rope : MonoBehaviour {
	private Level007Controller controller;

	void Start () {
		controller = FindObjectOfType<Level007Controller>().GetComponent<Level007Controller>();
	}

	void OnTouchDrag(Vector2 pos)
	{
		controller.onRopeDrag();
	}
	
	void Update () {
		
	}
}
