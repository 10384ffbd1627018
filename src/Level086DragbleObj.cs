/*
 * Lets an item be dragged toward the fire. A press enlarges the item and raises its sorting order,
 * and a release returns it to its start. Entering the collider named fire merges the item into
 * objectCopy, fades that copy out and calls icicleScale2 on the controller.
 */
using UnityEngine;

public class Level086DragbleObj : MonoBehaviour {

    public GameObject objectCopy;

    Vector3 startPosition;
    Level086Controllers controller;

    void Start() {
        startPosition = gameObject.transform.localPosition;
        controller = FindObjectOfType<Level086Controllers>().GetComponent<Level086Controllers>();
    }

    void Update () {
	}

    void OnTouchDown(Vector2 pos) {
        TweenScale.Begin(gameObject, 0.2f, new Vector3(1.1f, 1.1f, 1f));
        GetComponent<SpriteRenderer>().sortingOrder = 2;
        gameObject.GetComponent<AudioSource>().Play(); 
    }
    
    void OnTouchUp() {
        // Once the fire contact has disabled the collider, a release no longer sends the item
        // back.
        if (GetComponent<BoxCollider2D>().enabled == false)
            return;
        TweenScale.Begin(gameObject, 0.2f, new Vector3(1f, 1f, 1f));
        TweenPosition.Begin(gameObject, 0.5f, startPosition);
        GetComponent<SpriteRenderer>().sortingOrder = 1;
        gameObject.GetComponent<AudioSource>().Play(); 
    }

    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.name == "fire") {
            // Disabling the collider first stops repeat trigger contacts and the OnTouchUp return.
            GetComponent<Collider2D>().enabled = false;
            TweenPosition.Begin(gameObject, 0.3f, objectCopy.transform.localPosition);
            TweenScale.Begin(gameObject, 0.3f, objectCopy.transform.localScale);
            Invoke("deactivateObj", 0.3f);
        }
    }

    void deactivateObj() {
        objectCopy.SetActive(true);
        TweenColor.Begin(objectCopy, 1, new Color(1, 1, 1, 0));
        // This runs 0.3 seconds after contact, when the tween into objectCopy's place has
        // finished.
        controller.icicleScale2();
        gameObject.SetActive(false);
    }
}
