using UnityEngine;

public class Level062Smoker : MonoBehaviour {

	Vector3 startPos;
	// Use this for initialization
	void Start () {
		startPos = transform.position;
	}

	void OnTouchDown(Vector2 pos)
	{
		// A zero-length tween to the current spot replaces any return tween still running.
		TweenPosition.Begin (gameObject, 0.0f, transform.position);
	}

	void OnTouchUp()
	{
		// Released, the smoker returns to its start over 0.5 s.
		TweenPosition.Begin (gameObject, 0.5f, startPos);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
