/*
 * Activates yazik, and only while it is active lets cep appear as its child so that it follows
 * yazik, consuming the active inventory item.
 */
using UnityEngine;

public class Level043Controller : MonoBehaviour {
	
	public GameObject yazik;
	public GameObject cep;
	
	void Start () {
	
	}
	public void yazikToKupol () {
		yazik.SetActive(true);
	}
	public void cepToKolokol () {
		if (yazik.activeSelf) {
			cep.SetActive (true);
			cep.transform.parent = yazik.transform;
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		}
	}
	void Update () {
		
	}
}
