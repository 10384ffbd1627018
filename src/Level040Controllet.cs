/*
 * Chains the steps: a shown wood sprite allows the chain, and an active chain allows the tree;
 * each step consumes the active inventory item.
 */
using UnityEngine;

public class Level040Controllet : MonoBehaviour {
	
	public GameObject chain;
	public GameObject wood;

	void Start () {
	}
	
	public void woodToHouse (GameObject go) {
		go.GetComponent<SpriteRenderer>().enabled = true;
	}
	
	public void chainToWood () {
		if (wood.GetComponent<SpriteRenderer>().enabled) {
			chain.SetActive (true);
			chain.GetComponent<AudioSource>().Play();
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		}
	}
	
	public void treeToChain (GameObject go) {
		if (chain.activeSelf) {
			go.GetComponent<SpriteRenderer>().enabled = true;
			// With isEnabled set, Level040Tree's drag handler can start the swing sequence.
			go.GetComponent<Level040Tree>().isEnabled = true;
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		}
	}
	void Update ()  {

	}
}
