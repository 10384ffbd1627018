/*
 * Rotates the object about its own screen position by the angle the finger sweeps from the
 * touch-down point. Its audio plays while it is dragged.
 */
using UnityEngine;

public class Level076Baraban : MonoBehaviour
{
    Vector2 itemPos;
    Vector2 dragStart;
    Vector2 drag;
    Quaternion startRotation;

    void Start()
    {
        // The screen centre is taken once here, so later moves of the object or camera are not
        // reflected.
        itemPos = Camera.main.WorldToScreenPoint(transform.position);
    }

    void OnTouchDown(Vector2 pos)
    {
        dragStart = pos - itemPos;
        startRotation = transform.localRotation;
    }

    void OnTouchDrag(Vector2 pos)
    {
        if (! GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }

        drag = pos - itemPos;

        // FromToRotation between the two offsets gives the swept turn. For example, (100,0) to
        // (0,100) is 90° about z, applied on top of the touch-down rotation.
        Quaternion rotation = Quaternion.FromToRotation(dragStart, drag);
        rotation *= startRotation;
        transform.localRotation = rotation;
    }

    void OnTouchUp()
    {
    }

    void Update()
    {
    }
}
