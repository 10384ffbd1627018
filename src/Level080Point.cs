/*
 * Tracks whether an object named exactly twix overlaps this trigger. Level080Car reads the flag in
 * FixedUpdate.
 */
using UnityEngine;

public class Level080Point : MonoBehaviour
{
    public bool isCollised;

    void Start()
    {
    
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.name == "twix")
        {
            isCollised = true;
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "twix")
        {
            isCollised = false;
        }
    }
}
