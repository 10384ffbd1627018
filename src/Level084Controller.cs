/*
 * Starts the clicked object's animation by enabling its Animator component.
 */
using UnityEngine;

public class Level084Controller : MonoBehaviour {
    void Start() {
    }

    public void clickToBottomDoor(GameObject go) {
        go.GetComponent<Animator>().enabled = true;
    }

    void Update () {
	}
}
