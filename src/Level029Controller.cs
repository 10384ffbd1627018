/*
 * Runs a shootout loop. Start schedules fireCowboy. Each shot shows the "shot" child for 0.2 s and
 * the red flash for 0.5 s, and hideShot schedules the next shot 2 s later, so shots repeat every
 * 2.2 s. checkAvtomat collects rifle parts; on the third it schedules the rifle and clears the
 * inventory. The first showAim call shows the sight, and later calls fire. If the Level029Collider
 * reports the cowboy inside it, the loop is cancelled and blood, cowboy shrink, hiding the aim and
 * the door follow on timers.
 */
using UnityEngine;
using System.Collections;

public class Level029Controller : MonoBehaviour 
{
	public GameObject cowboy;
	public GameObject attack;
	public GameObject aim;
	public GameObject vintovka;
	public GameObject blood;
	public GameObject collider;
	AudioSource cowboyFire;

	ArrayList parts = new ArrayList();

	// Use this for initialization
	void Start () 
	{
		Invoke("fireCowboy",1);
		attack.SetActive(true);
		// A zero-length tween to alpha 0 leaves the flash active but invisible, so fireCowboy only
		// needs to fade it in.
		TweenColor.Begin(attack,0,new Color(1,1,1,0));
		cowboyFire = cowboy.GetComponent<AudioSource>();
	}
	public void fireCowboy()
	{
		cowboy.transform.FindChild("shot").gameObject.SetActive(true);
		Invoke("hideShot",.2f);
		Invoke("hideAttack",.5f);
		TweenColor.Begin(attack,.1f,new Color(1,1,1,1));
		cowboyFire.Play();
	}
	void hideAttack()
	{
		TweenColor.Begin(attack,0,new Color(1,1,1,0));
	}
	void hideShot()
	{
		cowboy.transform.FindChild("shot").gameObject.SetActive(false);
		Invoke("fireCowboy",2);
	}
	public void showAim()
	{
		if(!aim.activeSelf)
		{
			aim.SetActive(true);
		}
		else
		{
			vintovka.GetComponent<AudioSource>().Play();
			if(collider.GetComponent<Level029Collider>().isCollision)
			{
				blood.SetActive(true);
				blood.transform.position = collider.transform.position;
				// CancelInvoke removes every pending call on this behaviour, including the shot
				// cycle; hideBlood is scheduled after it so that it survives.
				CancelInvoke();
				Invoke("hideBlood",.3f);
			}
		}
	}
	void hideBlood()
	{
		blood.SetActive(false);
		Invoke("hideCowboy",.1f);
	}
	void hideAim()
	{
		aim.SetActive(false);
		vintovka.SetActive(false);
		Invoke("openDoor",1);
	}
	void hideCowboy()
	{
		// The cowboy's Y scale is squashed to 0 over 0.2 s while the X scale is kept.
		TweenScale.Begin(cowboy,.2f,new Vector3(cowboy.transform.lossyScale.x,
		                                     0,
		                                     1));
		Invoke("hideAim",1);
		attack.SetActive(false);
	}
	public void checkAvtomat(GameObject go)
	{	
		parts.Add(go);
		// The count goes up on every call, duplicates included; only the call that makes it
		// exactly 3 schedules the rifle.
		if(parts.Count ==3)
		{
			Invoke ("showVintovka",1);
		}
	}
	void showVintovka()
	{
		vintovka.SetActive(true);
		// Calls remove on every entity in the inventory's getEntity array, looking the inventory
		// up again on each pass.
		for(int i=0;i<GameObject.Find("Inventory").GetComponent<Inventory>().getEntity.Length;i++)
		{
			GameObject.Find("Inventory").GetComponent<Inventory>().getEntity[i].remove();
		}
	}
	public void openDoor()
	{	
		this.gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
