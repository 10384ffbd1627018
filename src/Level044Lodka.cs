/*
 * When the dragged boat leaves the trigger named lodkaCollider, it is taken out of the drag, slid
 * to a fixed resting point, animated with sound, and 0.7 seconds later the first figure is swapped
 * for the second.
 */
using UnityEngine;

public class Level044Lodka : MonoBehaviour
{
	public GameObject kazak1;
	public GameObject kazak2;

	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTriggerExit2D (Collider2D other)
	{
		if (other.gameObject.name == "lodkaCollider") {
			gameObject.GetComponent<DragListener> ().isTouch = false;
			TweenPosition.Begin (this.gameObject, 0.5f, new Vector3 (2.46f, -1.89f, this.gameObject.transform.position.z));
			gameObject.GetComponent<AudioSource> ().Play ();
			gameObject.GetComponent<Animator> ().enabled = true;
			Invoke ("kazakToLodka", 0.7f);
		}
	}

	void kazakToLodka ()
	{
		kazak1.SetActive (false);
		kazak2.SetActive (true);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
