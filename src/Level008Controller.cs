/*
 * Lets the horse be dressed only after Level008Comb reports isHorseCleaned. pokrivalo, sedlo
 * (which also needs pokrivalo active) and uzda each become active and remove the inventory's
 * active entity. Once all three are active, hideHorse plays knutAudio. After 0.4 s hideHorse2
 * slides the horse to x = 4.2, and 1 s later openDoor opens the exit.
 */
using UnityEngine;

public class Level008Controller : MonoBehaviour {
	public GameObject pokrivalo;
	public GameObject uzda;
	public GameObject sedlo;
	public GameObject horse;
	public GameObject knutAudio;
	private bool isPokrivaloToPos;
	private bool isSedloToPos;
	private bool isUzdaToPos;
	private Level008Comb combController;

	void Start () 
	{
		// The comb's isHorseCleaned is read on each call, so a cleaning that finishes later still
		// unlocks these steps.
		combController = FindObjectOfType<Level008Comb>().GetComponent<Level008Comb>();
	}
	
	public void showPokrivalo()
	{
		if (!combController.isHorseCleaned) {
			return;
		}
		pokrivalo.SetActive(true);
		isPokrivaloToPos = true;
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
	}
	
	public void showSedlo()
	{
		if (pokrivalo.activeSelf && combController.isHorseCleaned) {
			sedlo.SetActive(true);
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		}
	}

	public void showUzda()
	{
		if (!combController.isHorseCleaned) {
			return;
		}
		uzda.SetActive(true);
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
	}

	public void hideHorse()
	{
		if (pokrivalo.activeSelf && sedlo.activeSelf && uzda.activeSelf) {
			knutAudio.GetComponent<AudioSource>().Play();
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			// The delays chain: the horse moves 0.4 s after the whip sound, and the door opens 1 s
			// after that.
			Invoke("hideHorse2", 0.4f);
		}
	}
	
	private void hideHorse2()
	{
		TweenPosition.Begin(horse, 1, new Vector3(4.2f, horse.transform.position.y, -1));
		horse.GetComponent<AudioSource>().Play();
		Invoke("openDoor", 1f);
	}
	
	private void openDoor()
	{
		gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	
	void Update () {
	
	}
}
