/*
 * Child trigger of a piece. It records the board cell it overlaps and, once the piece is released,
 * keeps the controller's shared list of touching pieces. Enter events add both this piece's owner
 * and the other piece's owner without duplicates, and exit events remove both. Leaving the object
 * named doska clears the cell state, removes the owner from the list, hides this child and marks
 * the parent as off-cell.
 */
using UnityEngine;

public class Level075FerzCollider : MonoBehaviour
{
    public bool isCollised;
    public bool isTouchUp;
    public GameObject collisedObj;
    public GameObject ferz;
    public Level075Controller controller;

    void Start()
    {
        controller = FindObjectOfType<Level075Controller>().GetComponent<Level075Controller>();
    }

    /// <summary>
    /// Cell tracking ignores isTouchUp, so during a drag collisedObj ends up as the last cell
    /// entered.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name.Contains("cell"))
        {
            isCollised = true;
            collisedObj = col.gameObject;
        }

        // While the piece is held, contacts with other pieces are not recorded.
        if (! isTouchUp)
            return;

        // This is an exact name match, whereas the parent's own trigger uses Contains.
        if (col.gameObject.name == "ferz_col")
        {
            if (controller.arrCollisionObjects.Count == 0 || ! controller.arrCollisionObjects.Contains(col.gameObject.GetComponent<Level075FerzCollider>().ferz))
            {
                controller.arrCollisionObjects.Add(col.gameObject.GetComponent<Level075FerzCollider>().ferz);
            }
            if (controller.arrCollisionObjects.Count == 0 || !controller.arrCollisionObjects.Contains(ferz))
            {
                controller.arrCollisionObjects.Add(ferz);
            }
        }

        // Objects whose name contains collider must carry Level075Colliders, whose ferz field
        // names the piece that owns them. Touching another piece's placement colliders therefore
        // lists both pieces.
        if (col.gameObject.name.Contains("collider"))
        {
            if (controller.arrCollisionObjects.Count == 0 || !controller.arrCollisionObjects.Contains(col.gameObject.GetComponent<Level075Colliders>().ferz))
            {
                controller.arrCollisionObjects.Add(col.gameObject.GetComponent<Level075Colliders>().ferz);
            }
            if (controller.arrCollisionObjects.Count == 0 || !controller.arrCollisionObjects.Contains(ferz))
            {
                controller.arrCollisionObjects.Add(ferz);
            }
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        // This runs even while the piece is held. Leaving the board clears the cell, removes the
        // owner from the list, hides this trigger and sets the parent's isCollisionWithCell to
        // false.
        if (col.gameObject.name == "doska")
        {
            isCollised = false;
            if (controller.arrCollisionObjects.Contains(this.gameObject.transform.parent.GetComponent<Level075Ferz>().gameObject))
                controller.arrCollisionObjects.Remove(this.gameObject.transform.parent.GetComponent<Level075Ferz>().gameObject);
            collisedObj = null;
            gameObject.SetActive(false);
            this.gameObject.transform.parent.GetComponent<Level075Ferz>().isCollisionWithCell = false;
        }

        if (!isTouchUp)
            return;


        // Each exit removes both owners outright, because the list keeps no count of how many
        // contacts a piece has.
        if (col.gameObject.name == "ferz_col")
        {
            if (controller.arrCollisionObjects.Contains(col.gameObject.GetComponent<Level075FerzCollider>().ferz))
            {
                controller.arrCollisionObjects.Remove(col.gameObject.GetComponent<Level075FerzCollider>().ferz);
            }
            if (controller.arrCollisionObjects.Contains(ferz))
            {
                controller.arrCollisionObjects.Remove(ferz);
            }
        }

        if (col.gameObject.name.Contains("collider") && col.gameObject.activeSelf)
        {
            if (controller.arrCollisionObjects.Contains(col.gameObject.GetComponent<Level075Colliders>().ferz))
            {
                controller.arrCollisionObjects.Remove(col.gameObject.GetComponent<Level075Colliders>().ferz);
            }
            if (controller.arrCollisionObjects.Contains(ferz))
            {
                controller.arrCollisionObjects.Remove(ferz);
            }
        }

    }

    void Update()
    {
    }
}
