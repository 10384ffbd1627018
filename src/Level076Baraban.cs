using UnityEngine;

public class Level076Baraban : MonoBehaviour
{
    Vector2 itemPos;
    Vector2 dragStart;
    Vector2 drag;
    Quaternion startRotation;

    void Start()
    {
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

        Quaternion rotation = Quaternion.FromToRotation(dragStart, drag);
        rotation *= startRotation;
        Quaternion relRot = Quaternion.Inverse(transform.localRotation) * rotation;
        transform.localRotation = rotation;

        Vector3 dragRot = relRot.eulerAngles;
        if (dragRot.z > 300)
            dragRot.z = -360 + dragRot.z;
        dragRot.z /= 12;
    }

    void OnTouchUp()
    {
    }

    void Update()
    {
    }
}
