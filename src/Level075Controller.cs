/*
 * Board puzzle for ferz pieces. Each drop passes the piece to checkCollisionWithAnouterFers, which
 * works from the objects in arrCollisionObjects. If that list is empty, the piece's position is
 * kept and the finish check runs. Once every ferz reports a set ferzCollider.isCollised, fireworks
 * show, the pieces lock onto the desk and the desk slides away before the door opens.
 */
using UnityEngine;
using System.Collections;

public class Level075Controller : MonoBehaviour {

	public GameObject[] arrCells;
	public GameObject[] arrFerz;
	public System.Collections.ArrayList arrCollisionObjects=new System.Collections.ArrayList();
	public GameObject desk;
	public GameObject stol;
	public GameObject tablichka;
	public GameObject magicAudio;
	public GameObject errorAudio;
	public GameObject breakAudio;
	public GameObject fireworks;
	
	GameObject lastFerz;
	void Start () {
	}

	public void checkCollisionWithAnouterFers(GameObject go)
	{
		for(int i=0;i<arrCollisionObjects.Count;i++){
			(arrCollisionObjects[i] as GameObject).GetComponent<Level075Ferz>().GetComponent<Animator>().SetTrigger("hide");
			// Matching is by name. A match disables the dropped piece and sends it back after 1 s.
			if(go.name==(arrCollisionObjects[i] as GameObject).name){
			  	go.GetComponent<BoxCollider2D>().enabled=false;
			  	Invoke("lastFerzToPreviousPos",1f);
			  	errorAudio.GetComponent<AudioSource>().Play();
			}
		}
		if(arrCollisionObjects.Count==0){
			go.GetComponent<Level075Ferz>().setStartPos();
		}
		// Used by the delayed return; a new drop within that second replaces it, so the newer
		// piece is the one sent back.
		lastFerz=go;
		checkFinish();
	}
	
	void checkFinish()
	{
		// Any listed collision blocks finishing.
		if(arrCollisionObjects.Count>0){
			return;
		}
		int count=0;
		for(int i=0;i<arrFerz.Length;i++){
			if(arrFerz[i].GetComponent<Level075Ferz>().ferzCollider.isCollised){
				count++;
			}
		}
		if(count==arrFerz.Length){
		 magicAudio.GetComponent<AudioSource>().Play();
		 fireworks.SetActive(true);
		 for(int i=0;i<arrFerz.Length;i++){
			 arrFerz[i].GetComponent<BoxCollider2D>().enabled=false;
			 // Parenting to desk makes the pieces travel with the desk's slide.
			 arrFerz[i].transform.parent=desk.transform;
		 }
		 Invoke("hideDesk",1.5f);
		}
	}
	
	void lastFerzToPreviousPos()
	{
		lastFerz.GetComponent<Level075Ferz>().toPreviousPosition();
		lastFerz.GetComponent<BoxCollider2D>().enabled=true;
	}
	
	void hideDesk()
	{
		stol.SetActive(false);
		tablichka.SetActive(false);
		fireworks.SetActive(false);
		// The desk slides to x = 5 in 0.5 s, and the door opens 1.5 s after that starts.
		TweenPosition.Begin(desk,0.5f,new Vector3(5,desk.transform.position.y,desk.transform.position.z));
	    Invoke("openDoor",1.5f);
	}
	
	public void showMiniGame()
	{
	  desk.SetActive(true);
	  for(int i=0;i<arrFerz.Length;i++){
		 arrFerz[i].SetActive(true);
	  }
	}
	
	public void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	
	void Update () {
	
	}
}
