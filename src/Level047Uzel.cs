using UnityEngine;

public class Level047Uzel : MonoBehaviour
{
	public GameObject desk;
	public Vector3 dragAreaTo;
	Vector2 touchDownPos;
	bool isSwiped;

	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTouchDown (Vector2 pos)
	{
		touchDownPos = pos;
	}

	void OnTouchDrag (Vector2 pos)
	{
		if (!isSwiped && touchDownPos.y - pos.y > 0) {
			TweenPosition.Begin (gameObject, 0.5f, dragAreaTo);
			TweenPosition.Begin (desk, 0.5f, new Vector3 (desk.transform.position.x, desk.transform.position.y + 0.75f, desk.transform.position.z));
			if (desk.transform.position.y > 1.2f) {
				GameObject.Find ("Items").GetComponent<Level047Controller> ().open ();
			}
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
			isSwiped = true;
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
