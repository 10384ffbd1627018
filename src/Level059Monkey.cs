using UnityEngine;

/// <summary>
/// Stone pile for one monkey. isHasStone turns false once its last stone is spent.
/// </summary>
public class Level059Monkey : MonoBehaviour {

	public GameObject[] arrStones;
	public bool isHasStone = true;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
