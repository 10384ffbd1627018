/*
 * Owl-placement puzzle. At Start the owls are shuffled among their own starting positions. During
 * drags handled by Level071Owl, this class shrinks, restores, disables and enables the owl
 * colliders. checkFinish sums the own values in four overlapping triples of slot colliders, and
 * each triple must total 12. Success plays the magic sound, disables the owls, slides the desk
 * away and opens the exit.
 */
using UnityEngine;
using System.Collections;

public class Level071Controller : MonoBehaviour {

	public GameObject col1;
	public GameObject col2;
	public GameObject col3;
	public GameObject col4;
	public GameObject col5;
	public GameObject col6;
	public GameObject col7;
	
	public GameObject magicAudio;
	public GameObject desk;
	
	public GameObject[] arrOwns;
	public GameObject[] arrColliders;
	/// <summary>
	/// Original positions, indexed by getRandom; randoms records the indices already used, so each
	/// position is given to exactly one owl.
	/// </summary>
	public ArrayList arrOwnPos=new ArrayList();
	public ArrayList randoms=new ArrayList();
	
	string password=string.Empty;
	
	void Start () {
	
		for(int i=0;i<arrOwns.Length;i++){
			arrOwnPos.Add(arrOwns[i].transform.position);
		}
		int index=0;
		for(int i=0;i<arrOwns.Length;i++){
			index=getRandom(i);
			arrOwns[i].transform.position=(Vector3)arrOwnPos[index];
			randoms.Add(index);
		}
	}
	
	int getRandom(int i)
	{int index=0;
		// Redraws until it hits an unused index. Because fewer than all indices are taken while i
		// < arrOwns.Length, a free one exists and the loop ends.
		do{
			index=Random.Range(0,arrOwns.Length);
		}while(randoms.Contains(index));
		return index;
	}
	
	public void setOwnSmallColliderSize()
	{
		for(int i=0;i<arrOwns.Length;i++){
			// Every owl except the one held down shrinks to 0.15 x 0.15, so the dragged owl
			// registers an overlap only near another owl's centre.
			if(!arrOwns[i].GetComponent<Level071Owl>().isTouchDown)
		  	arrOwns[i].GetComponent<BoxCollider2D>().size=new Vector2(0.15f,0.15f);
		}
	}
	
	public void setOwnNormalColliderSize()
	{
		for(int i=0;i<arrOwns.Length;i++){
			// Restores the normal 0.45 x 0.56 size after a drop.
			arrOwns[i].GetComponent<BoxCollider2D>().size=new Vector2(0.45f,0.56f);
		}
	}
	
	public void disableColliders()	
	{
		for(int i=0;i<arrOwns.Length;i++){
			arrOwns[i].GetComponent<BoxCollider2D>().enabled=false;
		}
	}
	
	public void enableColliders()	
	{
		for(int i=0;i<arrOwns.Length;i++){
			arrOwns[i].GetComponent<BoxCollider2D>().enabled=true;
		}
	}
	
	public void checkFinish()
	{
		// The triples are slots 7-2-3, 7-4-1, 3-4-5 and 5-6-1; slots 1, 3, 4, 5 and 7 each appear
		// in two. Example: own values 5, 3 and 4 in slots 7, 2 and 3 pass the first triple.
		if(col7.GetComponent<Level071Collider>().own+
		   col2.GetComponent<Level071Collider>().own+
		   col3.GetComponent<Level071Collider>().own==12
		 	&&
			col7.GetComponent<Level071Collider>().own+
		   col4.GetComponent<Level071Collider>().own+
		   col1.GetComponent<Level071Collider>().own==12
		 	&&
  		    col3.GetComponent<Level071Collider>().own+
		   col4.GetComponent<Level071Collider>().own+
		   col5.GetComponent<Level071Collider>().own==12
		 	&&
		 	col5.GetComponent<Level071Collider>().own+
		   col6.GetComponent<Level071Collider>().own+
		   col1.GetComponent<Level071Collider>().own==12){
		 magicAudio.GetComponent<AudioSource>().Play();
		 // Runs at 0.6 s after a drop, after the owl's 0.4 s re-enable, so the owls stay locked.
		 disableColliders();
		 Invoke("hideDesk",1f);
		}
	}
	
	void hideDesk()
	{
			TweenPosition.Begin(desk,1.5f,new Vector3(-5f,desk.transform.position.y,desk.transform.position.z));
			// The door opens 2 s after the 1.5 s desk slide begins.
			Invoke("openDoor",2f);
	}
	
	public void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	
	void Update () {
	
	}
}
