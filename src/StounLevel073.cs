/*
 * On touch, if help1 is showing, switches the hint from help1 to help2 through the
 * Level073Controller found at Start; otherwise nothing happens.
 */
using UnityEngine;

public class StounLevel073 : MonoBehaviour {

	private Level073Controller controller;
	
	void Start () {
	  controller=FindObjectOfType<Level073Controller>().GetComponent<Level073Controller>();
	}
	
	void OnTouchDown(Vector2 pos)
	{
	  if(controller.help1.activeSelf){
			controller.help1.SetActive(false);
			controller.help2.SetActive(true);
		}
	}
	
	void Update () {
	
	}
}
