/*
 * Runs a cannon puzzle as a chain of boolean flags, which touch events, trigger contacts and
 * public calls set in turn. The first drag slides the object to x = 1 and marks it at its start
 * position half a second later. A touch-up then swaps the sprite, rebuilds the collider and makes
 * the cores into triggers. After stickToPuskaStep, a core entering the trigger loads the cannon,
 * and the next touch-up turns it toward the wall. fakelToPushka then starts timed invokes: fire
 * after 1 s, smoke 0.3 s later, and the controller's openDoor 1 s after that.
 */
using UnityEngine;

public class Level026Pushka_state1 : MonoBehaviour 
{
	private bool isDraged;
	private bool isStartPos;
	private bool isPushkaForMe;
	private bool isPorohToPushka;
	private bool isStickToPuskaStep1;
	private bool isPushkaToWall;
	private bool isCoreToPushka;
	public GameObject[] arrCores;
	public Sprite sprPushka;
	public Sprite sprPushkaToWall;
	public GameObject bariel;
	public GameObject zalpAudio;
	public GameObject movingAudio;
	public GameObject wall;

	public bool isPushkaFire;

	Level026Controller controller;

	// Use this for initialization
	void Start () 
	{
		// The controller is looked up once here and is used later by fakelToPushka and openDoor.
		controller = FindObjectOfType<Level026Controller>().GetComponent<Level026Controller>();
	}

	public void porohToPushka()
	{
		isPorohToPushka = true;
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
	}
	public void stickToPuskaStep()
	{
		isStickToPuskaStep1 = true;
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
	} 
	void OnTriggerEnter2D(Collider2D col)
	{
		// A core is accepted only once, and only after stickToPuskaStep has run.
		if(col.gameObject.name.Contains("core") && !isCoreToPushka && isStickToPuskaStep1)
		{
			col.gameObject.SetActive(false);
			isCoreToPushka = true;
			movingAudio.GetComponent<AudioSource>().Play();
		}
	}
	void OnTouchDrag(Vector2 pos)
	{
		// Only the first drag starts the slide, because isDraged is never cleared.
		if(isDraged == false)
		{
			TweenPosition.Begin(this.gameObject,.5f,new Vector3(1,
			                           this.gameObject.transform.position.y,
			                           this.gameObject.transform.position.z));
			// The delay matches the 0.5 s tween, so isStartPos becomes true when the slide ends.
			Invoke("isPushkaToStartPos",.5f);
			isDraged = true;
		}
	}
	void isPushkaToStartPos()
	{
		isStartPos = true;
	}
	void OnTouchUp()
	{
		if(isStartPos && !isCoreToPushka)
		{
			this.gameObject.GetComponent<SpriteRenderer>().sprite = sprPushka;
			// The old box collider is destroyed and a new one is added, so the collider is rebuilt
			// after the sprite change.
			Destroy(this.gameObject.GetComponent<BoxCollider2D>());
			this.gameObject.AddComponent<BoxCollider2D>();
			isPushkaForMe = true;
			for(int i=0;i<arrCores.Length;i++)
			{
				// The cores become triggers so that OnTriggerEnter2D on this object can detect a
				// core being dropped in.
				arrCores[i].GetComponent<BoxCollider2D>().isTrigger = true;
			}
		}
		else if(isCoreToPushka)
		{
			// Once a core is loaded, every touch-up sets the wall-facing sprite and makes the
			// cannon ready for the torch.
			this.gameObject.GetComponent<SpriteRenderer>().sprite = sprPushkaToWall;
			isPushkaToWall = true;
		}
	}
	public void showBariel()
	{
		if(isStartPos)
		{
			TweenPosition.Begin(bariel,.5f,new Vector3(-2,
			                                bariel.transform.position.y,
			                                bariel.transform.position.z));
			// The barrel only slides to x = -2 once the cannon has reached its start position.
			this.gameObject.GetComponent<ShakeListener>().removeAfterShake = true;
		}
	}
	public void fakelToPushka()
	{
		if(isPushkaToWall)
		{
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			this.gameObject.GetComponent<AudioSource>().Play();
			isPushkaFire = true;
			controller.hideSmoke();
			// This stops every pending Invoke on the controller, so nothing it has scheduled runs
			// while the shot plays out.
			controller.CancelInvoke();
			Invoke("fire",1);
		}
	}
	void fire()
	{
		zalpAudio.GetComponent<AudioSource>().Play();
		this.gameObject.transform.FindChild("fire").gameObject.SetActive(true);
		Invoke("showSmoke",.3f);
		this.gameObject.GetComponent<AudioSource>().Stop();
	}
	void showSmoke()
	{
		// The wall is hidden at the moment the smoke appears, and the smoke fades to clear over 4
		// s while the door opens after 1 s.
		wall.SetActive(false);
		this.gameObject.transform.FindChild("fire").gameObject.SetActive(false);
		this.gameObject.transform.FindChild("smoke").gameObject.SetActive(true);
		TweenColor.Begin(this.gameObject.transform.FindChild("smoke").gameObject,4,Color.clear);
		Invoke("openDoor",1);
	}
	void openDoor()
	{
		controller.openDoor();
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
