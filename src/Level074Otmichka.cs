/*
 * A pick counts as open when released far enough from its start. otmichka1 must be raised at least
 * 0.18, and any other pick lowered at least 0.18. An open pick stays in place for 3 s with its
 * collider off. Otherwise it snaps back after 0.1 s.
 */
using UnityEngine;

public class Level074Otmichka : MonoBehaviour {

	private Vector3 startPos;
	public bool isOpen;
	void Start () {
		startPos=transform.localPosition;
	}
	
	void OnTouchUp()
	{
		if(this.gameObject.name=="otmichka1"){ 
		if(startPos.y+0.18f<=transform.localPosition.y){
			isOpen=true;
		}else{
			isOpen=false;
		}
		}else{
		 // Example: with a start y of 0.5, a release at 0.3 opens the pick because 0.32 >= 0.3; a
		 // release at 0.35 does not.
		 if(startPos.y-0.18f>=transform.localPosition.y){
			isOpen=true;
		}else{
			isOpen=false;
		}
		}
		if(isOpen){
			// Gives Level074Rotate a 3 s window in which both picks are open; turning the handle
			// cancels this return.
			Invoke("toStartPos",3);
			this.gameObject.GetComponent<BoxCollider2D>().enabled=false;
			this.gameObject.GetComponent<AudioSource>().Play();
		}else{
			Invoke("toStartPos",0.1f);
		}
	}
	
	public void toStartPos()
	{
		TweenPosition.Begin(this.gameObject,0.1f,startPos);
		// Re-enables the collider and clears isOpen, so the pick must be moved again.
		this.gameObject.GetComponent<BoxCollider2D>().enabled=true;
		this.gameObject.GetComponent<AudioSource>().Play();
		isOpen=false;
	}
	
	void Update () {
	
	}
}
