using UnityEngine;

public class Level058Shaiba : MonoBehaviour {

	Level058Controller controller;
	Vector3 startPos;
	public bool isRight = true;
	// Use this for initialization
	void Start () {
		startPos = transform.localPosition;
		controller = FindObjectOfType<Level058Controller>().GetComponent<Level058Controller>();
	}

	public void toLeft(float distance)
	{
		// The distance is subtracted from local x, covered over 0.5 s.
		TweenPosition.Begin (gameObject, 0.5f, new Vector3 (transform.localPosition.x - distance, transform.localPosition.y, transform.position.z));
	}

	public void toStartPos()
	{
		TweenPosition.Begin (gameObject, 0.5f, startPos);
		isRight = true;
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		// Collision sounds only play while the controller reports the desk as scaled.
		if(!controller.isDeskScaled)
		{
			return;
		}

		if(col.gameObject.name.Contains("shaiba"))
		{
			controller.playDeskAudio();
		}

		if(col.gameObject.name.Contains("left_collider"))
		{
			controller.playDeskAudio();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
