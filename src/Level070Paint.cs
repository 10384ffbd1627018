/*
 * Moves a paint off to a spot chosen by its name when hidden, and back to its Start position when
 * shown; Level070Controller calls both methods.
 */
using UnityEngine;

public class Level070Paint : MonoBehaviour {

	private Vector3 startPos;
	
	void Start () {
		// Captured at Start, so showPaint always returns the paint to its initial scene position.
		startPos=transform.position;
	}

	public void hidePaint()
	{
		// Targets: red goes to (-3,-1), blue to (3,-1), and yellow and green to (0,-4), with z
		// kept; any other name does not move.
		if(this.gameObject.name=="red"){
		 TweenPosition.Begin(this.gameObject,0.4f,new Vector3(-3,-1f,this.gameObject.transform.position.z));
		}
		if(this.gameObject.name=="blue"){
		 TweenPosition.Begin(this.gameObject,0.4f,new Vector3(3,-1f,this.gameObject.transform.position.z));
		}
		if(this.gameObject.name=="yellow"){
		 TweenPosition.Begin(this.gameObject,0.4f,new Vector3(0f,-4f,this.gameObject.transform.position.z));
		}
		if(this.gameObject.name=="green"){
		 TweenPosition.Begin(this.gameObject,0.4f,new Vector3(0f,-4f,this.gameObject.transform.position.z));
		}
	}
	
	public void showPaint()
	{
		TweenPosition.Begin(this.gameObject,0.2f,startPos);
	}
	
	void Update () {
	
	}
}
