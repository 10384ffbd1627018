/*
 * Water rises to y -0.7 over 7 s starting 1 s in. Only from 7 s on does woodToWater play the
 * wood's show trigger. waterToBottom and openDoor are called from the nail puller once it
 * succeeds.
 */
using UnityEngine;

public class Level081Controller : MonoBehaviour
{
    public GameObject wood;
    public GameObject nailPuller;
    public GameObject water;
    bool isWaterTop;

    void Start()
    {
        Invoke("waterTotop", 1);
        // This is counted from Start, so the flag is set about 1 s before the rise finishes.
        Invoke("setIsWaterToTop", 7);
    }

    void waterTotop()
    {
        TweenPosition.Begin(water, 7, new Vector3(0, -0.7f, water.transform.position.z));
    }

    public void waterToBottom()
    {
        TweenPosition.Begin(water, 5, new Vector3(0, -3.3f, water.transform.position.z));
    }

    void setIsWaterToTop()
    {
        isWaterTop = true;
    }

    public void woodToWater()
    {
        if (isWaterTop)
        {
            wood.GetComponent<Animator>().SetTrigger("show");
            gameObject.GetComponent<ShakeListener>().clearAfterExecuting = true;
            // The show trigger is set a second time 2 s later.
            Invoke("woodPlavaet", 2);
        }
    }

    void woodPlavaet()
    {
        wood.GetComponent<Animator>().SetTrigger("show");
    }

    public void clickToNailPuller()
    {
        nailPuller.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
       wood.GetComponent<Animator>().SetTrigger("hide");
    }

    public void openDoor()
    {
        gameObject.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }

    void Update()
    {
    }
}
