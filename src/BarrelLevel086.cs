/*
 * Passes the barrel's trigger contact with the object named barrelCollider to the scene's
 * Level086Controllers, which Start finds once.
 */
using UnityEngine;

public class BarrelLevel086 : MonoBehaviour {

    Level086Controllers controller;
    void Start() {
        controller = FindObjectOfType<Level086Controllers>().GetComponent<Level086Controllers>();
    }

    void OnTriggerEnter2D(Collider2D col) {
        if(col.gameObject.name == "barrelCollider")
            controller.BarrelGoTooPosition1();
    }

    void Update () {
	}
}
