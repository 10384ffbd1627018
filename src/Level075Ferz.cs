/*
 * Drives one draggable piece on a board. Touch-down raises its sort order and turns on its child
 * colliders. Touch-up clears the controller's shared contact list and re-enables every piece's box
 * trigger so the list can refill. A short delay later, the piece either snaps to the cell its
 * child trigger reported or tweens back home. After a snap, it asks the controller to check for
 * overlaps with other pieces.
 */
using UnityEngine;

public class Level075Ferz : MonoBehaviour
{
    public Level075FerzCollider ferzCollider;
    public Vector3 startPos;
    public bool isCollision;
    public bool isCollisionWithCell;
    public Level075Controller controller;
    public bool isCollisedWithAnoutherFerz;

    /// <summary>
    /// Caches the spawn point as the return target for a failed drop. It also finds the child named
    /// ferz_col and the first Level075Controller. Both are used on every touch, so the child must
    /// exist.
    /// </summary>
    void Start()
    {
        startPos = transform.position;
        ferzCollider = gameObject.transform.FindChild("ferz_col").gameObject.GetComponent<Level075FerzCollider>();
        controller = FindObjectOfType<Level075Controller>().GetComponent<Level075Controller>();
    }

    void OnTouchDown(Vector2 pos)
    {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
        gameObject.transform.FindChild("colliders").gameObject.SetActive(true);
        ferzCollider.gameObject.SetActive(true);
        ferzCollider.isTouchUp = false;
    }

    void OnTouchDrag(Vector2 pos)
    {
       
    }

    /// <summary>
    /// The shared list is cleared before the triggers are turned back on, so it only gets contacts
    /// found after release. check waits 0.1 s so trigger events can arrive first.
    /// </summary>
    void OnTouchUp()
    {
        controller.breakAudio.GetComponent<AudioSource>().Play();
        ferzCollider.isTouchUp = true;
        for (int i = 0; i < controller.arrFerz.Length; i++)
        {
            controller.arrFerz[i].GetComponent<Level075Ferz>().ferzCollider.gameObject.GetComponent<BoxCollider2D>().enabled = false;
         }
        controller.arrCollisionObjects.Clear();
        for (int i = 0; i < controller.arrFerz.Length; i++)
        {
            controller.arrFerz[i].GetComponent<Level075Ferz>().ferzCollider.gameObject.GetComponent<BoxCollider2D>().enabled = true;
        }
        Invoke("check", 0.1f);
    }

    /// <summary>
    /// The snap target adds 0.05 to the cell's local x and keeps this piece's world z. For example,
    /// a cell at (1.2, -0.5) gives (1.25, -0.5, z).
    /// </summary>
    void check()
    {
        if (ferzCollider.isCollised)
        {
            TweenPosition.Begin(this.gameObject, 0.1f, new Vector3(ferzCollider.collisedObj.transform.localPosition.x + 0.05f, ferzCollider.collisedObj.transform.localPosition.y, this.gameObject.transform.position.z));
            isCollisionWithCell = true;
            Invoke("checkCollisionWithAnouterFers", 0.3f);
        } else
        {
            TweenPosition.Begin(this.gameObject, 0.3f, startPos);
            gameObject.transform.FindChild("colliders").gameObject.SetActive(false);
            Invoke("disableColl", 0.1f);
        }
    }

    /// <summary>
    /// Makes the current local x and y the new home, so later failed drops and toPreviousPosition
    /// return here instead of the spawn point.
    /// </summary>
    public void setStartPos()
    {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
        startPos = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, gameObject.transform.position.z);
    }

    public void toPreviousPosition()
    {
        TweenPosition.Begin(gameObject, 0.3f, startPos);
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
    }

    /// <summary>
    /// Runs 0.1 s after the return tween starts. It hides the child trigger so it stops reporting
    /// cells.
    /// </summary>
    void disableColl()
    {
        isCollision = false;
        ferzCollider.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the colliders child first, then passes this piece to the controller on the object
    /// named Items.
    /// </summary>
    void checkCollisionWithAnouterFers()
    {
        gameObject.transform.FindChild("colliders").gameObject.SetActive(false);
        GameObject.Find("Items").GetComponent<Level075Controller>().checkCollisionWithAnouterFers(this.gameObject);
    }

    /// <summary>
    /// Only another piece's ferz_col child counts. The name test is a substring match, and the
    /// comparison with this piece's own child excludes it.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Contains("ferz_col") && col.gameObject != ferzCollider.gameObject)
        {
            print(col.gameObject.name);
            isCollisedWithAnoutherFerz = true;
        }
    }

    /// <summary>
    /// Any exit from another piece clears the flag, even if a third piece still overlaps.
    /// </summary>
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.name.Contains("ferz_col") && col.gameObject != ferzCollider.gameObject)
        {
            isCollisedWithAnoutherFerz = false;
        }
    }

    void Update()
    {
    }
}
