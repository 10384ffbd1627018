/*
 * A touch on a shurup while gun2 is active fires the controller's gun at the shurup's own screen
 * position. Sparks flash there for 0.15 s, the shurup hides itself, and its controller flag is set
 * by name. Once shurup1 and shurup3 are gone wood2 drops, and once shurup2 and shurup4 are gone
 * wood1 drops, each only once. checkFinish is then asked whether all four are gone.
 */
using UnityEngine;

public class Level009Shurup : MonoBehaviour {
	private Level009Controller controller;
	public GameObject sparks;
	public GameObject wood1;
	public GameObject wood2;
	
	void Start () {
		controller = FindObjectOfType<Level009Controller>().GetComponent<Level009Controller>();
	}
	
	private void OnTouchDown(Vector2 pos)
	{
		if (!controller.gun2.activeSelf) {
			return;
		}
		// The position goes to screen space because fire converts screen to world. The hole is
		// parented to "Items".
		controller.fire(Camera.main.WorldToScreenPoint(gameObject.transform.position), GameObject.Find("Items").gameObject);
		sparks.SetActive(true);
		sparks.GetComponent<AudioSource>().Play();
		sparks.transform.position = gameObject.transform.position;
		Invoke("hideSparks", 0.15f);
		gameObject.SetActive(false);
		// The flag is chosen by the object's name, so a shurup with any other name sets no flag.
		if (name == "shurup1") { controller.isShurup1Dead = true; }
		if (name == "shurup2") { controller.isShurup2Dead = true; }
		if (name == "shurup3") { controller.isShurup3Dead = true; }
		if (name == "shurup4") { controller.isShurup4Dead = true; }
		if (controller.isShurup1Dead && controller.isShurup3Dead && !controller.isWood2Dead) {
			TweenPosition.Begin(wood2, 0.8f, new Vector3(wood2.transform.position.x, -0.3f, -1));
			TweenRotation.Begin(wood2, 0.8f, Quaternion.Euler(Vector3.zero));
			Invoke("playWoodAudio", 0.8f);
			// If the other plank has already fallen, this one gets sortingOrder 1 and draws above
			// it.
			if (controller.isWood1Dead) {
				wood2.GetComponent<SpriteRenderer>().sortingOrder = 1;
			}
			// The isWood flags stop a plank from falling again when later hits re-check the same
			// shurup pair.
			controller.isWood2Dead = true;
		}
		if (controller.isShurup2Dead && controller.isShurup4Dead && !controller.isWood1Dead) {
			TweenPosition.Begin(wood1, 0.8f, new Vector3(wood1.transform.position.x, -0.8f, -1));
			TweenRotation.Begin(wood1, 0.8f, Quaternion.Euler(new Vector3(0, 0, 15)));
			Invoke("playWoodAudio", 0.8f);
			if (controller.isWood2Dead) {
				wood1.GetComponent<SpriteRenderer>().sortingOrder = 1;
			}
			controller.isWood1Dead = true;
		}
		controller.checkFinish();
	}
	
	private void setOrderInLayerWood1()
	{
		wood1.GetComponent<SpriteRenderer>().sortingOrder = 0;
		wood2.GetComponent<SpriteRenderer>().sortingOrder = 0;
	}
	
	private void setOrderInLayerWood2()
	{
		wood2.GetComponent<SpriteRenderer>().sortingOrder = 0;
	}
	
	/// <summary>
	/// Both planks' falls play wood1's AudioSource, each 0.8 s after its tween starts.
	/// </summary>
	private void playWoodAudio()
	{
		wood1.GetComponent<AudioSource>().Play();
	}
	
	private void hideSparks()
	{
		sparks.SetActive(false);
	}
	
	void Update () {
	
	}
}
