/*
 * Handles a draggable nail puller. On touch-down it is straightened and moved under Items. On
 * release it goes back under wood at local (0, 0, -0.2) with its start rotation. If released over
 * Luke, it tweens Luke open, hides the wood, drains the water and finally opens the exit.
 */
using UnityEngine;

public class Level081NailPuller : MonoBehaviour
{
    public GameObject luke;
    public GameObject waterAudio;
    public GameObject wood;

    bool isCollised;
    Quaternion startRot;

    void Start()
    {
        startRot = transform.rotation;
    }

    void OnTouchDown(Vector2 pos)
    {
        transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
        transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        // Moving it under Items detaches it from the wood while it is dragged.
        transform.parent = GameObject.Find("Items").gameObject.transform;
    }

    void OnTouchUp()
    {
        if (isCollised)
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            TweenPosition.Begin(luke, 0.5f, new Vector3(luke.transform.position.x - 0.7f, luke.transform.position.y, luke.transform.position.z));
            TweenRotation.Begin(luke, 0.5f, Quaternion.Euler(new Vector3(0, 0, 180)));
            Invoke("hideWood", 0.5f);
            luke.GetComponent<AudioSource>().Play();
        }
        // The puller returns to the wood whether or not it hit. Its collider is disabled only on a
        // hit, so it can't be used after that.
        transform.parent = GameObject.Find("wood").gameObject.transform;
        transform.rotation = startRot;
        transform.localPosition = new Vector3(0, 0, -0.2f);
    }

    void hideWater()
    {
        GameObject.Find("Items").GetComponent<Level081Controller>().waterToBottom();
        waterAudio.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Timing after a hit: the wood hides at 0.5 s, the water drains from 1.5 s over 5 s, and at
    /// 6.5 s the water audio object is turned off and the door opens.
    /// </summary>
    void hideWood()
    {
        wood.GetComponent<Animator>().SetTrigger("hide");
        Invoke("hideWater", 1);
        Invoke("disableWaterAudio", 6);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "Luke")
        {
            isCollised = true;
            gameObject.GetComponent<AudioSource>().Play();

        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "Luke")
        {
            isCollised = false;
        }
    }

    void disableWaterAudio()
    {
        waterAudio.SetActive(false);
        GameObject.Find("Items").GetComponent<Level081Controller>().openDoor();
    }

    void Update()
    {
    }
}
