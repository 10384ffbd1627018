using UnityEngine;

public class Level029Collider : MonoBehaviour 
{
	public bool isCollision;

	// Use this for initialization
	void Start () 
	{
		
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "CowBoy")
		{
			isCollision = true;
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.gameObject.name == "CowBoy")
		{
			isCollision = false;
		}
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
