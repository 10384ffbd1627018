/*
 * Handles swipes on a figure. A rightward drag plays its up animation, and a downward drag swaps
 * the sprite and hides both hammer colliders; each reverts after 1.2 s. A hammer trigger knocks
 * the figure away and opens the menu a second later. The key trigger sends the key to a fixed spot
 * and slides the figure to x 4. isKeyToBottom stops the revert from restoring colliders.
 */
using UnityEngine;

public class Level077Aztec : MonoBehaviour
{
    public Sprite[] arrSprAztec;
    public GameObject leftMolotCollider;
    public GameObject rightMolotCollider;
    public GameObject toolboxAudio;
    public GameObject doorlock;
    Vector2 touchDragPos;
    Vector2 touchDownPos;
    bool isDragged;
    bool isKeyToBottom;

    void Start()
    {

    }

    void OnTouchDown(Vector2 pos)
    {
        touchDownPos = pos;
    }

    void OnTouchDrag(Vector2 pos)
    {
        // A value below -40 means the finger moved more than 40 units right. For example, down at
        // 100 and now at 150 gives -50. This branch has no flag, so every drag frame past it
        // re-fires the trigger and schedules another revert.
        if (touchDownPos.x - pos.x < -40)
        {
            gameObject.GetComponent<Animator>().enabled = true;
            gameObject.GetComponent<Animator>().SetTrigger("up");
            gameObject.GetComponent<SpriteRenderer>().sprite = arrSprAztec[2];
            // Re-adding the box collider sizes it to the sprite now shown.
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            gameObject.AddComponent<BoxCollider2D>();
            Invoke("showNormalState", 1.2f);
        } else if ( touchDownPos.y - pos.y > 10 && ! isDragged)
        {
            isDragged = true;
            gameObject.GetComponent<SpriteRenderer>().sprite = arrSprAztec[1];
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            gameObject.AddComponent<BoxCollider2D>();
            Invoke("showNormalState", 1.2f);
            leftMolotCollider.SetActive(false);
            rightMolotCollider.SetActive(false);
        }
    }

    void hideActec()
    {
        gameObject.GetComponent<Animator>().enabled = false;
        TweenPosition.Begin(gameObject, 0.5f, new Vector3(4, gameObject.transform.position.y, gameObject.transform.position.z));
    }

    /// <summary>
    /// Once the key has arrived, the collider stays removed and the hammer colliders stay hidden.
    /// </summary>
    void showNormalState()
    {
        isDragged = false;
        gameObject.GetComponent<SpriteRenderer>().sprite = arrSprAztec[0];
        Destroy(gameObject.GetComponent<BoxCollider2D>());
        if (isKeyToBottom)
            return;
        gameObject.AddComponent<BoxCollider2D>();
        leftMolotCollider.SetActive(true);
        rightMolotCollider.SetActive(true);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "molotLeftCollider")
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            gameObject.GetComponent<AudioSource>().Play();
            gameObject.GetComponent<Animator>().enabled = false;
            TweenPosition.Begin(gameObject, 0.5f, new Vector3(-4, gameObject.transform.position.y, gameObject.transform.position.z));
            // CancelInvoke drops any pending showNormalState, so the sprite and colliders don't
            // come back after a hit.
            CancelInvoke();
            Invoke("showMenu", 1);
        }

        if (col.gameObject.name == "molotRightCollider")
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            gameObject.GetComponent<Animator>().enabled = true;
            gameObject.GetComponent<Animator>().SetTrigger("down");
            gameObject.GetComponent<AudioSource>().Play();
            CancelInvoke();
            TweenPosition.Begin(gameObject, 0.5f, new Vector3(0, gameObject.transform.position.y - 2, gameObject.transform.position.z));
            Invoke("showMenu", 1);
        }

        // The key is made pickable and flown to (1.8, -1). hideActec runs just after that 1 s
        // tween ends.
        if (col.gameObject.name == "key")
        {
            col.gameObject.GetComponent<Entity>().clickToPickUpTurnOn();
            isKeyToBottom = true;
            TweenPosition.Begin(col.gameObject, 1, new Vector3(1.8f, -1, col.gameObject.transform.position.z));
            TweenRotation.Begin(col.gameObject, 1, Quaternion.Euler(Vector3.one));
            Invoke("hideActec", 1.2f);
        }
    }

    /// <summary>
    /// The Settings flag keeps a second hit from replaying the menu animation.
    /// </summary>
    void showMenu()
    {
        if (!FindObjectOfType<Settings>().isMenuShowing)
        {
            FindObjectOfType<Settings>().isMenuShowing = true;
            GameObject.Find("main_menu").GetComponent<Animator>().SetTrigger("show_menu");

        }
    }

    public void openDoor()
    {
        doorlock.SetActive(false);
        toolboxAudio.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }

    void Update()
    {
    }
}
