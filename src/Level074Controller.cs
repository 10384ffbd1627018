/*
 * Runs inventory-driven steps. clickToOtmichki shows a pick, sets its DragListener isTouch flag
 * and consumes the active inventory item. showMinigame consumes an item and shows the lock
 * minigame. hideMinigame shrinks the minigame to zero while moving it to (-0.45, 0.8, 0), then
 * opens the exit after 1 s.
 */
using UnityEngine;

public class Level074Controller : MonoBehaviour {
	
	public GameObject minigame;
	bool isOtmichkaInInventory;
	
	void Start () {
	}
	
	public void clickToOtmichki(GameObject go)
	{
		go.GetComponent<SpriteRenderer>().enabled=true;
		go.GetComponent<DragListener>().isTouch=true;
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
	}
	
	public void showMinigame()
	{
		GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
		minigame.SetActive(true);
	}
	
	public void hideMinigame()
	{
		TweenScale.Begin(minigame,0.5f,Vector3.zero);
		TweenPosition.Begin(minigame,0.5f,new Vector3(-0.45f,0.8f,0f));
		Invoke("openDoor",1f);
	}
	
	public void openDoor()
	{
		GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
	}
	
	void Update () {
	
	}
}
