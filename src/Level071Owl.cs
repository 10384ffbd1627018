/*
 * Handles dragging and swapping one owl. A drop either swaps this owl with the overlapping owl or
 * tweens it back. Then all owl colliders are disabled for 0.4 s before their normal size returns,
 * and the controller's finish check runs at 0.6 s. Entering a slot collider writes this owl's
 * number into that slot.
 */
using UnityEngine;

public class Level071Owl : MonoBehaviour {
	
	bool isCollised;
	bool isCorrectPos;
	public bool isTouchDown;
	public Vector3 startPos;
	public Vector3 correctPos;
	GameObject collisedObj;
	
	Level071Controller controller;
	
	void Start () {
		controller=FindObjectOfType<Level071Controller>().GetComponent<Level071Controller>();
	}
	
	void Awake () {
		// The 1 s delay means the position is read after Level071Controller's Start has shuffled
		// the owls.
		Invoke("startPosition",1);
	}
	
	void startPosition()
	{
		startPos=transform.localPosition;
		correctPos=transform.localPosition;
		isCorrectPos=true;
	}
	
	void checkFinish()
	{
		controller.checkFinish();
	}
	
	void OnTouchDown(Vector2 pos)
	{
		isTouchDown=true;
		// Refreshed at each pickup; this is the return target if no swap happens.
		startPos=transform.localPosition;
		controller.setOwnSmallColliderSize();
	}
	
	void OnTouchUp()
	{
		// Ignores a release that did not follow a touch down on this owl.
		if(!isTouchDown)
			return;
		if(isCollised){
			// This owl moves to the other owl's spot in 0.2 s, and the other owl moves to this
			// owl's pickup spot in 0.5 s.
			TweenPosition.Begin(this.gameObject,0.2f,collisedObj.transform.localPosition);
			TweenPosition.Begin(collisedObj,0.5f,startPos);
			startPos=collisedObj.transform.localPosition;
			isCollised=false;
		}else{
			TweenPosition.Begin(this.gameObject,0.2f,startPos);
		}
		isTouchDown=false;
		controller.disableColliders();
		Invoke("enableCollider",0.4f);
		Invoke("checkFinish",0.6f);
	}
	
	void enableCollider()
	{
		controller.enableColliders();
		controller.setOwnNormalColliderSize();
	}
	
	void OnTriggerEnter2D (Collider2D col)
	{
		if(col.gameObject.name.Contains("owl")&&isTouchDown){
			isCollised=true;
			collisedObj=col.gameObject;
		}
		if(col.gameObject.name.Contains("col")){
			// The digit is the fifth character of the owl's name, so a name such as owl_3 gives 3;
			// int.Parse throws if it is not a digit. The slot keeps whichever owl entered it last.
			col.gameObject.GetComponent<Level071Collider>().own=int.Parse(this.gameObject.name.Substring(4,1));
		}
	}
	
	void OnTriggerExit2D(Collider2D col)
	{
		if(col.gameObject.name.Contains("owl")){
			isCollised=false;
			isCorrectPos=false;
		}
	}
	
	void Update () {
	
	}
}
