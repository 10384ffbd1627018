/*
 * Enforces the order of steps that ready the engine. The cap must be clicked before the leika can
 * go in, and the leika must be in before the kanistra. Only after the kanistra can the cap go
 * back, which sets isEngineReady. Each accepted step removes the active inventory item. The
 * kanistra shows for 2.3 s, then it and the leika hide.
 */
using UnityEngine;

public class Level061Controller : MonoBehaviour {

	public GameObject cap;
	public GameObject capOnKosilka;
	public GameObject leikaInKosilka;
	public GameObject konistra;
	public GameObject doorlock;

	bool isCapOpen = false;
	bool isKanistraToKasilka = false;
	public bool isEngineReady = false;
	// Use this for initialization
	void Start () {
	
	}

	public void clickToCap()
	{
		isCapOpen = true;
	}

	public void leikaToKosilka()
	{
		if(isCapOpen)
		{
			leikaInKosilka.SetActive(true);
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		}
	}

	public void capToKosilka()
	{
		if(isKanistraToKasilka)
		{
			capOnKosilka.SetActive(true);

			isEngineReady = true;
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		}
	}

	public void kanistraToKosilka()
	{
		if(leikaInKosilka.activeSelf)
		{
			isKanistraToKasilka = true;
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			konistra.SetActive(true);

			Invoke("hideKanistra", 2.3f);
		}
	}

	void hideKanistra()
	{
		konistra.SetActive(false);
		leikaInKosilka.SetActive(false);
	}

	public void openDoor()
	{
		doorlock.SetActive(false);
		gameObject.GetComponent<AudioSource>().Play();

		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
