/*
 * Runs a camera-flash puzzle. Each click flashes for 0.2 s, and the photo appears only when trash
 * sits inside a position and tilt window. Once it exists, later clicks just show it again.
 */
using UnityEngine;

public class Level078Controller : MonoBehaviour
{
    public GameObject flash;
    public GameObject trash;
    public GameObject photo;
    public GameObject digitalLock;
    public GameObject man;
    bool isPhotoExist;

    void Start()
    {
    
    }

    public void clickToPaparazzi()
    {
        if (isPhotoExist)
        {
            photo.SetActive(true);
            return;
        }

        flash.SetActive(true);
        Invoke("disableFlash", 0.2f);
        // The window is world x strictly between 0.3 and 0.8 and z angle from 45 to 75 inclusive.
        // For example, x 0.5 at 60° passes, and x 0.9 fails.
        if (trash.transform.position.x > 0.3f && trash.transform.position.x < 0.8f && trash.transform.eulerAngles.z >= 45 && trash.transform.eulerAngles.z <= 75)
        {
            photo.SetActive(true);
            isPhotoExist = true;
        }
    }

    public void onLockTouchDown()
    {
        // A lossy x scale under 0.1 brings the lock forward to z -2; otherwise it goes back to z
        // 0.
        if (digitalLock.transform.lossyScale.x < 0.1f)
        {
            digitalLock.transform.position = new Vector3(digitalLock.transform.position.x, digitalLock.transform.position.y, - 2);
        } else
        {
            digitalLock.transform.position = new Vector3(digitalLock.transform.position.x, digitalLock.transform.position.y, 0);
        }
    }

    public void onPhotoTouchDown()
    {
        photo.SetActive(false);
    }

    void disableFlash()
    {
        flash.SetActive(false);
    }

    public void onOpenDoor()
    {
        man.GetComponent<BoxCollider2D>().enabled = false;
    }

    void Update()
    {
    
    }
}
