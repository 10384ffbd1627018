/*
 * Lets the player drag a human piece and swap it with another one. On touch down the piece
 * remembers where it started and the finger offset, and it asks the Level067Controller on "Items"
 * to disable colliders. While isActive is set, a drag moves the piece with that offset kept. On
 * release, if it overlaps another human, the two trade places. Otherwise it tweens back to where
 * it started. After a swap, both pieces test their x position against a goal picked by name, and
 * the result is kept in isSuccessPos.
 */
using UnityEngine;

public class Level067Human : MonoBehaviour {
	
	private Vector3 previousPos;
	private Vector3 collisedObjPos;
	private bool isCollised;
	private GameObject collisedObj;
	public bool isSuccessPos;
	
	private Vector3 dragStartPos;
	private Vector3 touchDragStartPos;
	public bool isActive;
	
	private Level067Controller controller;
	
	void Start () {
		isActive=true;
		controller=GameObject.Find("Items").GetComponent<Level067Controller>();
	}
	
	void OnTouchDown(Vector2 pos)
	{
		dragStartPos = gameObject.transform.position;
		// World-space offset from the finger to the piece, so the grab point stays under the
		// finger. Example: piece at x=2 and finger at x=1.5 give an offset of 0.5; when the finger
		// moves to 3, the piece goes to 3.5.
		touchDragStartPos = dragStartPos - Camera.main.ScreenToWorldPoint(new Vector3(pos.x,pos.y,0f));
		// This is the return target when no swap happens, and the spot the other piece is sent to
		// when one does.
		previousPos=gameObject.transform.position;
		gameObject.GetComponent<AudioSource>().Play();
		controller.disableColliders(gameObject.name);
		
	}
	
	void OnTouchDrag(Vector2 pos)
	{
		if(isActive){
		 Vector3 vectToTarget = Camera.main.ScreenToWorldPoint(new Vector3(pos.x,pos.y,0f)) + touchDragStartPos;
    	 transform.position=vectToTarget;
		}	
	}
	
	void OnTouchUp()
	{ controller.enableColliders(false);
		// Colliders come back at 0.6 s, after the 0.5 s tweens below have finished.
		Invoke("enableCollider",0.6f);
		if(isCollised){
			// The other human goes to this piece's pickup spot, and this piece goes to the other
			// human's current spot.
			TweenPosition.Begin(collisedObj,0.5f,previousPos);
			TweenPosition.Begin(this.gameObject,0.5f,collisedObj.transform.position);
			isCollised=false;
			// Both checks run at 0.6 s, after the tweens have landed, because checkStatus reads
			// transform.position.
			Invoke("checkStatus",0.6f);
			Invoke ("checkStatusColObj",0.6f);
		}
		else{
			TweenPosition.Begin(this.gameObject,0.5f,previousPos);
		}
		
	}
	
	void enableCollider()
	{
		GameObject.Find("Items").GetComponent<Level067Controller>().enableColliders(true);
	}
	
	void checkStatusColObj()
	{
		if(collisedObj!=null){
		 collisedObj.GetComponent<Level067Human>().checkStatus();
		}
	}
	
	void checkStatus()
	{
		// Reset first, so a piece that has moved off its goal loses its success flag.
		isSuccessPos=false;
		// Goals by name: human1 needs x > 1, human2 needs x < -1, and human3 needs x exactly 0.
		if(gameObject.name=="human1"){
			if(gameObject.transform.position.x>1){
			 isSuccessPos=true;
		 }
		}
		if(gameObject.name=="human2"){
		 if(gameObject.transform.position.x<-1){
			 isSuccessPos=true;
		 }
		}
		if(gameObject.name=="human3"){
			if(gameObject.transform.position.x==0){
			 isSuccessPos=true;
		 }
		}
		
	}
	
	void OnTriggerEnter2D (Collider2D col)
	{
		// Only records a human while isActive is set; the last one entered wins.
		if(col.gameObject.name.Contains("human")&&isActive){
			isCollised=true;
			collisedObj=col.gameObject;
		}
	}
	
	void OnTriggerExit2D (Collider2D col)
	{
		// Moved off the swap target again: no swap on release.
		if(col.gameObject==collisedObj){
			isCollised=false;
		}
	}
	
	void Update () {
	
	}
}
