/*
 * Lets the stone be struck against the rock to light a fire. Each trigger entry with the rock
 * flashes sparks for 0.2 seconds and plays a sound, but a hit is counted only once the leaves are
 * in place. When the sparks hide after the third counted hit, the fire appears. Touching lists
 * while the leaves are placed and the fire is active parks the stone there, removes this script
 * and starts the smoke through Level041Controller.
 */
using UnityEngine;

public class Level041Stone : MonoBehaviour {
	
	public GameObject sparks;
	public GameObject fire;
	public GameObject leaves;
	Vector3 startPos;
	int collisionCount;
	
	void Start () {
		startPos = gameObject.transform.position;
	}
	
	void OnTouchDown (Vector2 pos) {
		TweenPosition.Begin(gameObject,0,gameObject.transform.position);
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
	}
	
	void OnTouchUp () {
		TweenPosition.Begin(gameObject,0.5f,startPos);
		gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
	}
	void OnTriggerEnter2D (Collider2D col) {
		if (col.gameObject.name == "rock") {
			sparks.SetActive(true);
			Invoke ("hideSparks",0.2f);
			gameObject.GetComponent<AudioSource>().Play();
			if (leaves.GetComponent<Level041Leaves>().isCollisionWithStone) {
				collisionCount++;
			}
		}
		if (col.gameObject.name == "lists" && leaves.GetComponent<Level041Leaves>().isCollisionWithStone && fire.activeSelf) {
			gameObject.transform.position = new Vector3(col.gameObject.transform.position.x,col.gameObject.transform.position.y + 0.2f,-1);
			// Removing the script ends all further trigger and touch handling by this component.
			Destroy (gameObject.GetComponent<Level041Stone>());
			sparks.SetActive(false);
			gameObject.GetComponent<DragListener>().isTouch = false;
			GameObject.Find("Items").GetComponent<Level041Controller>().showSmoke();
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;	
		}
	}
	void hideSparks () {
		sparks.SetActive(false);
		if (collisionCount == 3) {
			fire.SetActive (true);
		}
	}
	
	void Update () {
	
	}
}
