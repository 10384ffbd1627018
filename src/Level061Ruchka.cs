/*
 * Lets the player pull the handle up and to the left, stretching the rope, and counts pulls that
 * start the engine. Each drag event that goes up-left while the handle is below y 1.5 moves it by
 * -0.065, +0.1 and lengthens the rope by 0.035. On release, a pull of more than 0.4 local units
 * left snaps handle and rope to a fixed pose, then returns them after 0.2 s. With the engine
 * ready, the third such pull plays the rope sound, shows smoke and enables the object's Animator.
 * Shorter pulls just return.
 */
using UnityEngine;

public class Level061Ruchka : MonoBehaviour {
	
	Vector2 touchDownPos;
	Vector3 startPos;
	Vector3 ropeStartScale;

	private int engineStartCount = 0;
	public GameObject rope;
	public GameObject smoke;

	public GameObject kosilka;
	// Use this for initialization
	void Start () {
		startPos = transform.localPosition;
		ropeStartScale = rope.transform.lossyScale;
	}

	void OnTouchDown(Vector2 pos)
	{
		touchDownPos = pos;
	}

	void OnTouchDrag(Vector2 pos)
	{
		if(touchDownPos.x > pos.x && touchDownPos.y < pos.y)
		{
			if(gameObject.transform.position.y < 1.5f)
			{
				gameObject.transform.position = new 
					Vector3(gameObject.transform.position.x - 0.065f, 
				        gameObject.transform.position.y + 0.1f, 
				        gameObject.transform.position.z);
				
				rope.transform.localScale = new Vector3(rope.transform.lossyScale.x, rope.transform.lossyScale.y + 0.035f, rope.transform.lossyScale.z);
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}

	void OnTouchUp()
	{
		if(startPos.x - transform.localPosition.x > 0.4f)
		{
			TweenPosition.Begin (gameObject, 0.2f, new Vector3(-0.672f, 2.07f, gameObject.transform.position.z));
			TweenScale.Begin (rope, 0.2f, new Vector3(0.87f, 0.7f, rope.transform.lossyScale.z));
			Invoke("toStartPos", 0.2f);
			if(GameObject.Find("Items").GetComponent<Level061Controller>().isEngineReady)
			{
				engineStartCount += 1;
				if(engineStartCount == 3)
				{
					rope.GetComponent<AudioSource>().Play();
					smoke.SetActive(true);
					kosilka.GetComponent<Animator>().enabled = true;
				}
			}
		}
		else
		{
			toStartPos();
			if(!gameObject.GetComponent<AudioSource>().isPlaying)
			{
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}

	void toStartPos()
	{
		TweenPosition.Begin (gameObject, 0.2f, startPos);
		TweenScale.Begin (rope, 0.2f, ropeStartScale);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
