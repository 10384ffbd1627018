/*
 * Colour-order puzzle. Each click appends the paint's name to the entry. A correct prefix hides
 * that paint. A wrong one plays the error sound and, after 0.7 s, shows every paint again and
 * clears the entry. A complete match plays the magic sound, slides the desk to x = -4.8 and then
 * opens the exit.
 */
using UnityEngine;

public class Level070Controller : MonoBehaviour {
	
	public GameObject[] arrPaints;
	public GameObject errorAudio;
	public GameObject clickAudio;
	public GameObject magicAudio;
	public GameObject desk;
	private string password="blueredyellowgreen";
	private string currentPass=string.Empty;
	
	void Start () {
	}
	
	public void clickToPaint(GameObject go)
	{
		clickAudio.GetComponent<AudioSource>().Play();
		// Names are joined with no separator; blue, red, yellow, then green gives exactly the
		// password.
		currentPass +=go.name;
		// Prefix check. After blue then red, currentPass is "bluered", which equals the first 7
		// characters of the password. An entry longer than the password is wrong.
		if(password.StartsWith(currentPass)){
			go.GetComponent<Level070Paint>().hidePaint();
		}else{
			errorAudio.GetComponent<AudioSource>().Play();
			Invoke("restart",0.7f);
		}
		
		// This check runs on the same click that passed the prefix test.
		if(password==currentPass){
			magicAudio.GetComponent<AudioSource>().Play();
			Invoke("hideDesk",1f);
		}
	}
	
	void restart()
	{
		for(int i=0;i<arrPaints.Length;i++){
			arrPaints[i].GetComponent<Level070Paint>().showPaint();
		}
		// The entry is cleared only here. Clicks during the 0.7 s delay keep appending, still fail
		// the prefix test and schedule another restart.
		currentPass=string.Empty;
	}
	
	void hideDesk()
	{
		TweenPosition.Begin(desk,1.3f,new Vector3(-4.8f,desk.transform.position.y,desk.transform.position.z));
	    // The door opens 2 s after the 1.3 s desk slide begins.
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
