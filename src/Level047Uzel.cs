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
			// Where the desk stands once a rise still under way ends.
			Vector3 deskPos = desk.GetComponent<TweenPosition> () != null ? desk.GetComponent<TweenPosition> ().to : desk.transform.position;
			TweenPosition.Begin (gameObject, 0.5f, dragAreaTo);
			TweenPosition.Begin (desk, 0.5f, new Vector3 (deskPos.x, deskPos.y + 0.75f, deskPos.z));
			if (deskPos.y > 1.2f) {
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
