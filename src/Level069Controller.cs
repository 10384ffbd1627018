/*
 * Six-arrow code lock. Each click toggles an arrow in currentPass, which is stored as "n"+name
 * segments, and toggles its "podsvet" child. Once six arrows are selected, they are compared with
 * the password tokens. A full match plays the magic sound and then opens the door. Anything else
 * plays the error sound and restarts the level. count set to 6 locks out further clicks.
 */
using UnityEngine;

public class Level069Controller : MonoBehaviour {
	
	public string password=string.Empty;
	public string currentPass=string.Empty;
	public GameObject magicAudio;
	public GameObject errorAudio;
	public int count;
	
	void Start () {
		password="narrowAnarrowBnarrowCnarrowDnarrowXnarrowY";
	}
	
	public void clickToArrow(GameObject arrow)
	{
		// count reaches 6 either on success or on failure; either way, later clicks are ignored.
		if(count==6)
			return;
		count=0;
		// An empty currentPass splits to a single empty element, so the array length is the number
		// of selected arrows plus one. The password splits to an empty element followed by six
		// tokens.
		string[] arrCurr=currentPass.Split('n');
		string[] arrPassword=password.Split('n');
		bool exist=false;
		for(int i=0;i<arrCurr.Length;i++){
			if(arrCurr[i]==arrow.name){
				currentPass=currentPass.Replace("n"+arrow.name,string.Empty);
				arrow.transform.FindChild("podsvet").gameObject.SetActive(false);
				exist=true;
				break;
			}
		}
		if(!exist){
		 currentPass=currentPass+"n"+arrow.name;
		 arrow.transform.FindChild("podsvet").gameObject.SetActive(true);
		}
		exist=false;
		
		// A length of 6 before this click means five arrows were selected. The array is split
		// again after the toggle, and each selected name found among the password tokens adds one;
		// index 0 is the empty element and is skipped.
		if(arrCurr.Length==6){
			arrCurr=currentPass.Split('n');
		for(int i=1;i<arrCurr.Length;i++){
			for(int n=0;n<arrPassword.Length;n++){
				if(arrCurr[i]==arrPassword[n]){
					count++;
				}
			}
		}
		}
		
		if(count==6){
			Invoke("finish",0.3f);
		}
		// Six arrows are now selected but not all of them match. Example: five correct arrows plus
		// one wrong arrow gives count 5.
		if(arrCurr.Length==7&&count!=6){
			errorAudio.GetComponent<AudioSource>().Play();
			Invoke("restartLevel",0.5f);
			count=6;
		}
	}
	
	void finish()
	{
		magicAudio.GetComponent<AudioSource>().Play();
		Invoke("openDoor",0.8f);
	}
	
	public void restartLevel()
	{
		FindObjectOfType<RestartLevel>().GetComponent<RestartLevel>().restartLevel();
	}
	
	public void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	
	void Update () {
	
	}
}
