/*
 * Rotary handle for the lock minigame. It turns only while both picks report isOpen and it is not
 * yet opened. Turning cancels the picks' pending returns and disables their colliders. The
 * rotation follows the angle between the grab vector and the current vector around the handle's
 * screen point. Reaching about 90 degrees marks it opened. Release then either resets the picks
 * and hides the minigame after 1 s, or springs the handle back to zero and resets the picks.
 */
using UnityEngine;

public class Level074Rotate : MonoBehaviour {

    public GameObject otmichka1;
	public GameObject otmichka2;
	public GameObject toolboxAudio;
    private Vector2 itemPos;
    private Vector2 dragStart;
    private Vector2 drag;
	
    private Quaternion startRotation;
	
    public bool isOpened;
    void Start()
    {
		// The screen-space pivot is computed once, so later camera or object moves are not
		// reflected.
		itemPos =Camera.main.WorldToScreenPoint(transform.position);
    }
	
    void OnTouchDown(Vector2 pos)
    { 
        // The grab vector and start rotation make each drag relative to the pose at touch down.
        dragStart = pos - itemPos;
        startRotation = transform.localRotation;
    }
	
    void OnTouchDrag (Vector2 pos) 
    {
        if(!otmichka1.GetComponent<Level074Otmichka>().isOpen||
			!otmichka2.GetComponent<Level074Otmichka>().isOpen||isOpened){   //если маленькие колики открылись, 
            return;                       //то ящик можно открыть
		}
		// CancelInvoke with no arguments drops every pending call on the pick, including its 3 s
		// toStartPos.
		otmichka1.GetComponent<Level074Otmichka>().CancelInvoke();
		otmichka2.GetComponent<Level074Otmichka>().CancelInvoke();
		otmichka1.GetComponent<BoxCollider2D>().enabled=false;
		otmichka2.GetComponent<BoxCollider2D>().enabled=false;
		if(!GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play();
		}
        drag = pos - itemPos;
		
        // Turns the grab vector onto the current one. Example: grabbing at (1,0) from the pivot
        // and dragging to (0,1) adds 90 degrees about z to startRotation.
        Quaternion rotDrag = Quaternion.FromToRotation(dragStart, drag);
        rotDrag *= startRotation; 

        transform.localRotation = rotDrag;
		
        // Accepts 88 to 92 degrees. Once isOpened is set, later drags return early, so the handle
        // freezes there and toolboxAudio plays once.
        if(transform.eulerAngles.z>=88&&transform.eulerAngles.z<=92){
            isOpened=true;
			toolboxAudio.GetComponent<AudioSource>().Play();
        }
    
    }
    
	void OnTouchUp()
	{
		if(isOpened){
			otmichka1.GetComponent<Level074Otmichka>().toStartPos();
			otmichka2.GetComponent<Level074Otmichka>().toStartPos();
			Invoke("hideminiGame",1f);
		}else{
		  // Springs back to zero rotation over 0.3 s and lets the picks be used again.
		  TweenRotation.Begin(this.gameObject,0.3f,Quaternion.Euler(Vector3.zero));
		  otmichka1.GetComponent<BoxCollider2D>().enabled=true;
		  otmichka2.GetComponent<BoxCollider2D>().enabled=true;
			otmichka1.GetComponent<Level074Otmichka>().toStartPos();
			otmichka2.GetComponent<Level074Otmichka>().toStartPos();
		}
	}
	
	private void hideminiGame()
	{
	    GameObject.Find("Items").GetComponent<Level074Controller>().hideMinigame();
	}
	
	void Update () {
	}
}
