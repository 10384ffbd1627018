/*
 * Runs a loop in which the monkey above the man's pedestal throws a stone at him. prepareMonkey
 * picks that monkey, shows it holding a rock, uses up one of its stones and schedules stoneToMan
 * one second later. stoneToMan tweens the rock toward the man and checks for a finish. It then
 * schedules the monkey's reset at 1.2 s and the next prepareMonkey at 2 s. The level ends once
 * every object in arrStones is inactive: the pedestals are disabled and the door opens one second
 * later.
 */
using UnityEngine;

public class Level059Controller : MonoBehaviour {

	public GameObject[] arrMonkeys;
	public GameObject[] arrPedestals;
	public GameObject[] arrStones;

	public Sprite sprLeftMonkeyWithStone;
	public Sprite sprCenterMonkeyWithStone;

	public Sprite sprLeftMonkey;
	public Sprite sprCenterMonkey;

	public int hp_man = 2;
	int monkeyIndex;

	public bool isMonkeyPrepare = false;
	// Use this for initialization
	void Start () {
		Invoke("prepareMonkey", 2.0f);
	}

	public void disablePedestal()
	{
		for(int i = 0; i < arrPedestals.Length; i++)
		{
			arrPedestals[i].GetComponent<BoxCollider2D>().enabled = false;
		}
	}

	public void prepareMonkey()
	{
		// Drops all pending Invoke calls on this controller, so a restart from a pedestal tap does
		// not run alongside an already scheduled stoneToMan or prepareMonkey.
		CancelInvoke();
		// Uses the previous value of monkeyIndex, so this must run before monkeyIndex is reassigned.
		monkeyToStartPosition();

		bool isStoneLeft = true;
		// The throwing monkey is the one above the pedestal the man stands on. If he is on none,
		// monkeyIndex keeps its last value (0 at first).
		for(int i = 0; i < arrPedestals.Length; i++)
		{
			if(arrPedestals[i].GetComponent<Level059Pedestal>().isCollisionMan)
			{
				monkeyIndex = i;
				break;
			}
		}

		// A monkey with no stones ends the cycle with isMonkeyPrepare false, which lets the next
		// pedestal tap restart it.
		if(!arrMonkeys[monkeyIndex].GetComponent<Level059Monkey>().isHasStone)
		{
			isMonkeyPrepare = false;
			return;
		}

		if(monkeyIndex == 1)
		{
			arrMonkeys[monkeyIndex].GetComponent<SpriteRenderer>().sprite = sprCenterMonkeyWithStone;
		}
		else
		{
			arrMonkeys[monkeyIndex].GetComponent<SpriteRenderer>().sprite = sprLeftMonkeyWithStone;
		}

		arrMonkeys[monkeyIndex].transform.FindChild("rock").gameObject.SetActive(true);

		// Hides the monkey's first still-active stone. If that stone sat in the last slot, the
		// monkey is marked as having none: with three stones, the third call hides index 2 and
		// clears isHasStone.
		for(int i = 0; i < arrMonkeys[monkeyIndex].GetComponent<Level059Monkey>().arrStones.Length; i++)
		{
			if(arrMonkeys[monkeyIndex].GetComponent<Level059Monkey>().arrStones[i].activeSelf)
			{
				arrMonkeys[monkeyIndex].GetComponent<Level059Monkey>().arrStones[i].SetActive(false);
				if(i == arrMonkeys[monkeyIndex].GetComponent<Level059Monkey>().arrStones.Length - 1)
				{
					isStoneLeft = false;
				}
				break;
			}
		}

		if(!isStoneLeft)
		{
			arrMonkeys[monkeyIndex].GetComponent<Level059Monkey>().isHasStone = false;
		}

		isMonkeyPrepare = true;

		Invoke("stoneToMan", 1.0f);
	}

	public void checkFinish()
	{
		bool isStoneActive = false;
		for(int i = 0; i < arrStones.Length; i++)
		{
			if(arrStones[i].activeSelf)
			{
				isStoneActive = true;
				break;
			}
		}

		if(!isStoneActive)
		{			
			disablePedestal();
			Invoke("openDoor", 1.0f);
		}
	}

	public void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();

		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	void monkeyToStartPosition()
	{
		if(monkeyIndex == 1)
		{
			arrMonkeys[monkeyIndex].GetComponent<SpriteRenderer>().sprite = sprCenterMonkey;
		}
		else
		{
			arrMonkeys[monkeyIndex].GetComponent<SpriteRenderer>().sprite = sprLeftMonkey;
		}

		arrMonkeys[monkeyIndex].transform.FindChild("rock").gameObject.GetComponent<Level059Rock>().toStartPos();
		arrMonkeys[monkeyIndex].transform.FindChild("rock").gameObject.SetActive(false);
	}

	void stoneToMan()
	{
		// Each monkey index has its own fixed target for the rock; an index outside 0 to 2 leaves
		// the rock where it is.
		if(monkeyIndex == 0)
		{
			TweenPosition.Begin(arrMonkeys[monkeyIndex].transform.FindChild("rock").gameObject, 1.0f, new Vector3(-4.6f, -3.2f, arrMonkeys[monkeyIndex].transform.FindChild("rock").gameObject.transform.position.z));
		}
		if(monkeyIndex == 1)
		{
			TweenPosition.Begin(arrMonkeys[monkeyIndex].transform.FindChild("rock").gameObject, 1.0f, new Vector3(0, -3.9f, arrMonkeys[monkeyIndex].transform.FindChild("rock").gameObject.transform.position.z));
		}
		if(monkeyIndex == 2)
		{
			TweenPosition.Begin(arrMonkeys[monkeyIndex].transform.FindChild("rock").gameObject, 1.0f, new Vector3(-4.4f, -3.2f, arrMonkeys[monkeyIndex].transform.FindChild("rock").gameObject.transform.position.z));
		}

		checkFinish();

		Invoke("prepareMonkey", 2.0f);
		Invoke("monkeyToStartPosition", 1.2f);
	}

	// Update is called once per frame
	void Update () {

	}
	

}
