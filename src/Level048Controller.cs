/*
 * Loops a fight between two figures using sprite and rope swaps spaced five seconds apart. An
 * attack while the shield is held goes straight back to the start pose, so the next attack comes
 * five seconds later. Otherwise the attack and defence poses run first, making the loop fifteen
 * seconds.
 */
using UnityEngine;

public class Level048Controller : MonoBehaviour
{
	public GameObject enemyIndia;
	public GameObject india;
	public GameObject shield;
	public GameObject[] ropes;
	public Sprite[] sprIndians;
	public bool isShieldTaped;
	public bool isAttackTaped;

	// Use this for initialization
	void Start ()
	{
		Invoke ("enemyAtack", 2f);
	}

	public void shieldTouchDown ()
	{
		isShieldTaped = true;
	}

	public void shieldTouchUp ()
	{
		isShieldTaped = false;
	}

	public void enemyToStartPos ()
	{
		// Needs at least three sprites and three ropes; each pose shows exactly one rope.
		enemyIndia.GetComponent<SpriteRenderer> ().sprite = sprIndians [0];
		india.GetComponent<SpriteRenderer> ().sprite = sprIndians [0];
		ropes [2].SetActive (false);
		ropes [0].SetActive (true);
		Invoke ("enemyAtack", 5f);
	}

	public void enemyAtack ()
	{
		if (isShieldTaped) {
			enemyToStartPos ();
		} else {
			enemyIndia.GetComponent<SpriteRenderer> ().sprite = sprIndians [1];
			india.GetComponent<SpriteRenderer> ().sprite = sprIndians [2];
			ropes [0].SetActive (false);
			ropes [1].SetActive (true);
			Invoke ("enemyOboronyaetsya", 5f);
		}
	}

	public void enemyOboronyaetsya ()
	{
		enemyIndia.GetComponent<SpriteRenderer> ().sprite = sprIndians [2];
		india.GetComponent<SpriteRenderer> ().sprite = sprIndians [1];
		Invoke ("enemyToStartPos", 5f);
		ropes [1].SetActive (false);
		ropes [2].SetActive (true);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
