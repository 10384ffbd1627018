/*
 * Only holds a ferz object reference; the class itself has no behaviour.
 */
using UnityEngine;

public class Level075Colliders : MonoBehaviour {
    public GameObject ferz;
	void Start () {
	
	}

	void Update () {
	
	}
}
