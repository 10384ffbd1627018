/*
 * While krukTop, ropes and wheel2 are all active, each drag event turns this wheel a further 5°
 * clockwise. It starts the wheel's sound only if it is not already playing, and raises cherep one
 * step through cherepToTop.
 */
using UnityEngine;

public class Level010Wheel : MonoBehaviour {
	private Level010Controller controller;
	private float rotZ = 3f;

	void Start () 
	{
		controller = FindObjectOfType<Level010Controller>().GetComponent<Level010Controller>();
	}

	void OnTouchDrag(Vector2 pos)
	{
		if (controller.krukTop.activeSelf && controller.ropes.activeSelf && 
		    controller.wheel2.activeSelf) {
			// rotZ starts at 3, so the first qualifying drag sets -2°, the next -7°, and so on.
			rotZ -= 5f;
			gameObject.transform.rotation = Quaternion.Euler( new Vector3(0f, 0f, rotZ) );
			if (!gameObject.GetComponent<AudioSource>().isPlaying) {
				gameObject.GetComponent<AudioSource>().Play();
			}
			controller.cherepToTop();
		}
	}
	
	void Update () {
		
	}
}
