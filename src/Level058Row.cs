/*
 * Moves the row's pieces left one per tap. Each tap sends the first Level058Shaiba still marked
 * isRight leftwards and clears its flag. When no piece is left on the right, the tap instead
 * disables the row's collider and returns every piece to its start 0.3 s later. The collider is
 * re-enabled 0.7 s after that. Every tap then asks the Level058Controller on "Items" to check for
 * a finish.
 */
using UnityEngine;

public class Level058Row : MonoBehaviour {

	public GameObject[] arrShaiba;
	// Use this for initialization
	void Start () {
	
	}

	void OnTouchDown(Vector2 pos)
	{
		shaibaToLeft();
	}

	public int getLeftShaibaCount()
	{
		int leftCount = 0;
		for(int i = 0; i < arrShaiba.Length; i++)
		{
			if(!arrShaiba[i].GetComponent<Level058Shaiba>().isRight)
			{
				leftCount += 1;
			}
		}
		return leftCount;
	}

	void shaibaToLeft()
	{
		bool isMoved = false; 
		for(int i = 0; i < arrShaiba.Length; i++)
		{
			if(arrShaiba[i].GetComponent<Level058Shaiba>().isRight)
			{
				// Rows of exactly four pieces step 1.9 units; rows of any other length step 1.0.
				if(arrShaiba.Length == 4)
				{
					arrShaiba[i].GetComponent<Level058Shaiba>().toLeft(1.9f);
				}
				else
				{
					arrShaiba[i].GetComponent<Level058Shaiba>().toLeft(1.0f);
				}
				arrShaiba[i].GetComponent<Level058Shaiba>().isRight = false;
				isMoved = true;
				break;
			}
		}
		if(!isMoved)
		{
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
			Invoke("toStartPosition", 0.3f);
		}

		GameObject.Find("Items").GetComponent<Level058Controller>().checkFinish ();
	}


	void toStartPosition()
	{
		for(int i = 0; i < arrShaiba.Length; i++)
		{
			arrShaiba[i].GetComponent<Level058Shaiba>().toStartPos();
		}
		Invoke("enableCollider", 0.7f);
	}

	void enableCollider()
	{
		gameObject.GetComponent<BoxCollider2D>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
