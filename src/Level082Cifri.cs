/*
 * One digit hole of a rotary dial. Touching it spins the shared dial 4° per frame, stores its name
 * as the active digit and appends it to currentPass. When the active digit meets the stoper,
 * spinning stops. After 0.5 s the dial returns at 6° per frame, and 1 s after that, colliders are
 * restored and the code is checked.
 */
using UnityEngine;

public class Level082Cifri : MonoBehaviour
{
    public GameObject nomera;
    bool isRotate;
    bool isToStartRot;
    Level082Controller controller;

    void Start()
    {
        controller = FindObjectOfType<Level082Controller>().GetComponent<Level082Controller>();
    }

    void OnTouchDown(Vector2 pos)
    {
        // Touches are ignored while this digit is turning or returning.
        if (isRotate || isToStartRot)
            return;
        gameObject.GetComponent<SpriteRenderer>().enabled = true;
        controller.clickGameObjName = gameObject.name;
        isRotate = true;
        controller.enableCollider(false, gameObject.name);
        controller.currentPass += gameObject.name;
    }

    void OnTouchUp()
    {
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // Only the digit whose name the controller holds reacts. Clearing the name stops a repeat
        // stop event.
        if (gameObject.name == controller.clickGameObjName)
        {
            if (col.gameObject.name == "stoper")
            {
                controller.phoneSource.Play();
                controller.clickGameObjName = string.Empty;
                isRotate = false;
                Invoke("toStarRot", 0.5f);
            }
        }
    }

    void toStarRot()
    {
        isToStartRot = true;
        controller.phoneNumberSource.Play();
        Invoke("enableCollider", 1);
    }

    void enableCollider()
    {
        controller.enableCollider(true, gameObject.name);
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        controller.checkFinish();
    }

    void Update()
    {
        if (isRotate)
        {
            nomera.transform.rotation = Quaternion.Euler(new Vector3(0, 0, nomera.transform.rotation.eulerAngles.z - 4f));
        }

        if (isToStartRot)
        {
            nomera.transform.rotation = Quaternion.Euler(new Vector3(0, 0, nomera.transform.rotation.eulerAngles.z + 6f));
            // The return ends on the first frame whose angle lands in 0 to 6, then snaps to 0. For
            // example, 358 + 6 wraps to 4 and stops.
            if (nomera.transform.rotation.eulerAngles.z <= 6 && nomera.transform.rotation.eulerAngles.z >= 0)
            {
                isToStartRot = false;
                nomera.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            }
        }
    }
}
