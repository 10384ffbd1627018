/*
 * Holds the number in own, which Level071Owl writes on trigger entry and Level071Controller sums.
 */
using UnityEngine;

public class Level071Collider : MonoBehaviour {

	public int own;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
