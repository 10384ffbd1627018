using UnityEngine;


public class Level063Kovrik : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// The key matches by object name only. It can be picked up once it leaves the mat.
	/// </summary>
	void OnTriggerExit2D(Collider2D col) {
		if(col.gameObject.name == "key") {
			col.gameObject.GetComponent<Entity>().clickToPickUpTurnOn();
		}
	}

	/// <summary>
	/// While the key overlaps the mat, clicking it does not pick it up.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col) {
		if(col.gameObject.name == "key") {
			col.gameObject.GetComponent<Entity>().clickToPickUpTurnOff();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
