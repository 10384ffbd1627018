/*
 * Counts axe hits on the wood. Each hit plays a sound and tilts the wood 3 degrees for 0.1 s
 * before wallToStartRot turns it back. On the third hit, the wood sinks to y = -0.3 and its
 * collider is disabled. The shovel's drag area is also zeroed with X locked, the active inventory
 * item is removed, and a break sound plays 1 s later.
 */
using UnityEngine;

public class Level027Controller : MonoBehaviour 
{
	int axToWoodCount;
	public GameObject wood;
	public GameObject lopata;

	// Use this for initialization
	void Start () 
	{
		
	}
	/// <summary>
	/// Sets a fixed scale and a -60 degree turn about the Y axis on whatever object is passed in.
	/// </summary>
	public void rotateTopor(GameObject go)
	{
		go.transform.localScale = new Vector3(.27f,.46f,1);
		go.transform.rotation = Quaternion.Euler(new Vector3(0,-60,0));
	}
	public void axToWood()
	{
		wood.GetComponent<AudioSource>().Play();
		axToWoodCount++;
		TweenRotation.Begin(wood, .1f, Quaternion.Euler(new Vector3(0,0,3)));
		Invoke("wallToStartRot",.1f);
		// The test is equality, so only the third hit does this; the wood's collider is disabled
		// here, which blocks later hits from the wood.
		if(axToWoodCount == 3)
		{
			TweenPosition.Begin(wood,1,new Vector3(wood.transform.position.x,
			                                  -.3f,
			                                  wood.transform.position.z));
			wood.GetComponent<BoxCollider2D>().enabled = false;
			lopata.GetComponent<DragListener>().dragAreaFrom = Vector2.zero;
			lopata.GetComponent<DragListener>().dragAreaTo = Vector2.zero;
			lopata.GetComponent<DragListener>().lockX = true;
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			Invoke("playBreakAudio",1);
		}
	}
	void wallToStartRot()
	{
		TweenRotation.Begin(wood, .1f, Quaternion.Euler(new Vector3(0,0,0)));
	}
	void playBreakAudio()
	{
		lopata.GetComponent<AudioSource>().Play();
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
