/*
 * Builds the telescope from inventory items and shows the sky view. A Teleskop_3 item shows part 3
 * and is taken from the inventory. Parts 1 and 4 are accepted only after part 3 is active, and in
 * either order. A touch shows nebo only once all three parts are active, and the first drag slides
 * the object to x = -1.4 a single time.
 */
using UnityEngine;


public class Level064Teleskop : MonoBehaviour {
	
	bool isDragged;
	
	public GameObject teleskop_part3, teleskop_part1, teleskop_part4;
	public GameObject nebo;

	// Use this for initialization
	void Start () {
	
	}

	void OnTouchDown(Vector2 pos) {
		if(teleskop_part3.activeSelf && teleskop_part1.activeSelf && teleskop_part4.activeSelf) {
			nebo.SetActive(true);
		}
	}

	void OnTouchDrag(Vector2 pos) {
		if(!isDragged) {
			TweenPosition.Begin (gameObject, 0.3f, new Vector3(-1.4f, transform.position.y, transform.position.z));
			isDragged = true;
		}
	}

	public void partsToTeleskop(GameObject go) {
		if(go.name == "Teleskop_3") {
			teleskop_part3.SetActive(true);
			
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		}
		// Until part 3 is active, Teleskop_1 and Teleskop_4 are ignored, and the active item stays
		// in the inventory.
		if(go.name == "Teleskop_1" && teleskop_part3.activeSelf) {
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			
			teleskop_part1.SetActive(true);
		}
		if(go.name == "Teleskop_4" && teleskop_part3.activeSelf) {
			GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
			
			teleskop_part4.SetActive(true);
		}
	}

	public void hideNebo() {
		nebo.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
