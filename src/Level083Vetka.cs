/*
 * Handles a touch-dragged object that pushes two wire objects aside. Touching it adds a kinematic
 * Rigidbody2D so trigger contacts register. Releasing it removes the body and tweens the object
 * back to its start. Hitting left_col from the left or right_col from the right slides that
 * collider's parent sideways and sets one flag. With both flags set, iskri is hidden, the electric
 * sound loop ends and clickToPass allows pickups. cardToZamok chains card2, a lock sound and the
 * exit, one second apart.
 */
using UnityEngine;

public class Level083Vetka : MonoBehaviour {

    public GameObject iskri;
    public GameObject card2;
    public GameObject zamok;
    public GameObject toolboxAudio;
    public GameObject electrocity;
    Vector3 startPos;
    bool isLeftProvodHide;
    bool isRightProvodHide;

    void Start() {
        // The start position is the return target for OnTouchUp.
        startPos = transform.transform.position;
        Invoke("playElectrocityAudio", 0.3f);
    }

    void OnTouchDown(Vector2 pos) {
        GetComponent<SpriteRenderer>().sortingOrder = 1;
        TweenPosition.Begin(gameObject, 0 ,gameObject.transform.position);
        // Unity sends 2D trigger messages only when one of the colliders has a Rigidbody2D; making
        // it kinematic keeps physics from moving the object.
        gameObject.AddComponent<Rigidbody2D>();
        gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
    }

    void playElectrocityAudio() {
        if (isRightProvodHide && isLeftProvodHide) 
            return;
        electrocity.GetComponent<AudioSource>().Play();
        // Random.Range with int arguments excludes the upper bound, so the next play comes 4 to 14
        // seconds later. The loop stops rescheduling once both flags are set.
        Invoke("playElectrocityAudio", Random.Range(4, 15));
    }

    void OnTouchDrag(Vector2 pos) {
    }

    void OnTouchUp() {
        GetComponent<SpriteRenderer>().sortingOrder = 0;
        TweenPosition.Begin(gameObject, 0.5f, startPos);
        Destroy(gameObject.GetComponent<Rigidbody2D>());
    }
    
    void OnTriggerEnter2D(Collider2D col) {
        if (col.gameObject.name == "left_col") {
            // Only an approach from the left of the wire's parent counts. The parent then slides
            // to x = 3, keeping its y, with z set to 0.
            if (gameObject.transform.position.x < col.gameObject.transform.parent.gameObject.transform.position.x) { 
                TweenPosition.Begin(col.gameObject.transform.parent.gameObject, 1f, new Vector3(3,col.gameObject.transform.parent.gameObject.transform.position.y, 0));
                isRightProvodHide = true;
            }
        }
        if (col.gameObject.name == "right_col") {
            if (gameObject.transform.position.x > col.gameObject.transform.parent.gameObject.transform.position.x) {
                isLeftProvodHide = true;
                TweenPosition.Begin(col.gameObject.transform.parent.gameObject, 1f, new Vector3( -3, col.gameObject.transform.parent.gameObject.transform.position.y, 0));
            }
        }
        // This is checked after each contact, so the two wires can be cleared in either order.
        if (isRightProvodHide && isLeftProvodHide) {
            iskri.SetActive(false);
        }

    }
    void OnTriggerExit2D(Collider2D other) {
        if (other.gameObject.name == "name_obj") { }
    }
    public void clickToPass(GameObject go) {
        // Before both wires have moved, the click does nothing.
        if (isRightProvodHide && isLeftProvodHide) {
            go.GetComponent<SpriteRenderer>().enabled = true;
            go.GetComponent<Entity>().PickUp();
        }
    }
    public void cardToZamok() {
            // card2 appears now, the lock sound plays 1 second later and the door opens 1 second
            // after that.
            card2.SetActive(true);
            Invoke("playZamokAudio", 1);
    }
    void playZamokAudio() {
        zamok.GetComponent<AudioSource>().Play();
        Invoke("openDoor", 1);
    }
    public void openDoor() {
        toolboxAudio.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }

    void Update () {
	}
}
