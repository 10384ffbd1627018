/*
 * Window-breaking scene. Each stone hit hides the window, clones the glass at its spot with a
 * scale set by the window's name, and drops the clone to y = -0.2. Hitting window2 also enables
 * windowCollider and switches the hints to help3. openDoor hides the collider and help3, opens the
 * exit and shows help3 again after 3 s.
 */
using UnityEngine;

public class Level073Controller : MonoBehaviour {

	public GameObject glassAudio;
	public GameObject windowCollider;
	public GameObject glass;
	
	public GameObject help1;
	public GameObject help2;
	public GameObject help3;
	
	void Start () {
	
	}
	
	public void stoneToWindow(GameObject go)
	{
		go.SetActive(false);
		glassAudio.GetComponent<AudioSource>().Play();
		// glass acts as a template, so every broken window gets its own copy.
		GameObject newGlass=(GameObject)Instantiate(glass);
		newGlass.transform.position=go.transform.position;
		if(go.name=="window"){
		// Negative scale components mirror the clone; window3 and window4 also shrink it to 0.7.
		newGlass.transform.localScale=new Vector3(-1f,1f,1f);
		}
		if(go.name=="window2"){
		newGlass.transform.localScale=new Vector3(1f,-1f,1f);
		}
		if(go.name=="window3"){
		newGlass.transform.localScale=new Vector3(-0.7f,-0.7f,1f);
		}
		if(go.name=="window4"){
		newGlass.transform.localScale=new Vector3(0.7f,0.7f,1f);
		}
		newGlass.SetActive(true);
		// Falls to y = -0.2 over 1 s, keeping the window's x.
		TweenPosition.Begin(newGlass,1f,new Vector3(go.transform.position.x,-0.2f,newGlass.transform.position.z));
		if(go.name=="window2"){
			windowCollider.SetActive(true);
			help2.SetActive(false);
			help1.SetActive(false);
			help3.SetActive(true);
		}
	}
	
	public void openDoor()
	{
		windowCollider.SetActive(false);
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
		help3.SetActive(false);
		Invoke("showHelp3",3f);
	}
	
	void showHelp3()
	{
		help3.SetActive(true);
	}
	
	void Update () {
	
	}
}
