/*
 * Puts the stone through the window, which shows the broken glass and tweens the paper over 1.5 s
 * into a resting pose that is stored in three fields. scalePaper toggles the paper between an
 * enlarged centred view and that stored pose. hideStone acts only after the paper has been opened
 * at least once: it shows the door lock and slides the stone off to x = -3. openDoor hides the
 * lock and opens the exit.
 */
using UnityEngine;

public class Level030Controller : MonoBehaviour 
{
	public GameObject window;
	public GameObject paper;
	public GameObject stone;
	public GameObject doorlock;
	bool isPaperScaled;
	bool isPaperOpen;

	Vector3 paperStartPos;
	Vector3 paperStartRot;
	Vector3 paperStartScale;

	// Use this for initialization
	void Start () 
	{
		
	}
	public void stoneToWindow()
	{
		window.GetComponent<AudioSource>().Play();
		window.GetComponent<SpriteRenderer>().enabled = true;
		paper.SetActive(true);
		// The resting pose is stored so that scalePaper can return to it. The scale adds 0.1 to
		// each axis, so 0.5 becomes 0.6, and the z scale is set to 0.
		paperStartPos = new Vector3(paper.transform.position.x,-1,-.2f);
		paperStartRot = new Vector3(0,0,300);
		paperStartScale = new Vector3(paper.transform.lossyScale.x + .1f,
		                             paper.transform.lossyScale.y + .1f,0);
		
		TweenPosition.Begin(paper,1.5f,paperStartPos);
		TweenScale.Begin(paper,1.5f,paperStartScale);
		TweenRotation.Begin(paper,1.5f,Quaternion.Euler(paperStartRot));
	}
	public void scalePaper()
	{
		// This is set on every call, closing as well as opening, and hideStone checks only this
		// flag.
		isPaperOpen = true;
		if(!isPaperScaled)
		{
			TweenPosition.Begin(paper,.5f,new Vector3(0,1,-.2f));
			TweenScale.Begin(paper,.5f,new Vector3(1.4f,1.4f,1));
			TweenRotation.Begin(paper,.5f,Quaternion.Euler(new Vector3(0,0,0)));
		
		}
		else
		{
			TweenPosition.Begin(paper,.5f,paperStartPos);
			TweenScale.Begin(paper,.5f,paperStartScale);
			TweenRotation.Begin(paper,.5f,Quaternion.Euler(paperStartRot));
		}
		// The flip happens after the branch, so calls alternate between the enlarged view and the
		// resting pose, starting with enlarged.
		isPaperScaled = !isPaperScaled;
	}
	public void hideStone()
	{
		if(isPaperOpen)
		{
			doorlock.SetActive(true);
			TweenPosition.Begin(stone,1,new Vector3(-3,
			                                        stone.transform.position.y,
			                                        stone.transform.position.z));
			stone.GetComponent<AudioSource>().Play();
		}
	}
	public void openDoor()
	{	
		doorlock.SetActive(false);
		this.gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	// Update is called once per frame
	void Update () 
	{
				
	}
}
