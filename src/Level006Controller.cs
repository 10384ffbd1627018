using UnityEngine;

public class Level006Controller : MonoBehaviour {
	public GameObject india;
	public GameObject horseAudio;
	public GameObject rope;

	void Start () {
		// india sets off after 1 s; Level006Rope cancels this step when he reaches the rope.
		Invoke("rideIndia", 1);
	}

	private void rideIndia()
	{
		horseAudio.GetComponent<AudioSource>().Play();
		TweenPosition.Begin(india, 3, new Vector3(rope.transform.position.x, india.transform.position.y, india.transform.position.z));
	}

	public void stopIndia()
	{
		TweenPosition.Begin(india, 0, india.transform.localPosition);
	}

	public void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	void Update () {
	
	}
}
