/*
 * Each click advances the clicked item's color and then counts the items on their target color. At
 * three it plays a sound, locks the clothes, and runs a timed chain that fades one object, rotates
 * lenta, and opens the exit.
 */
using UnityEngine;

public class Level079Controller : MonoBehaviour
{
    public GameObject[] arrClothes;
    public GameObject magicAudio;
    public GameObject lenta;
    public GameObject nigga;

    void Start()
    {
    
    }

    public void clickToMen(GameObject go)
    {
        go.GetComponent<Level079Clothes>().nextColor();
        checkFinish();
    }

    void checkFinish()
    {
        int goodColorCount = 0;
        for (int i = 0; i < arrClothes.Length; i++)
        {
            if (arrClothes[i].GetComponent<Level079Clothes>().isGoodColor)
                goodColorCount++;
        }

        // The goal is a fixed count of three, not arrClothes.Length.
        if (goodColorCount == 3)
        {
            magicAudio.GetComponent<AudioSource>().Play();
            for (int i = 0; i < arrClothes.Length; i++)
            {
                arrClothes[i].GetComponent<BoxCollider2D>().enabled = false;
            }
            Invoke("hideNigga", 1);
        }
    }

    /// <summary>
    /// Timing: the fade starts 1 s after the match, lenta turns to 35° at 1.5 s, and the door opens
    /// at 2.5 s.
    /// </summary>
    void hideNigga()
    {
        TweenColor.Begin(nigga, 0.5f, new Color(1, 1, 1, 0));
        Invoke("hideLenta", 0.5f);    
    }

    void hideLenta()
    {
        TweenRotation.Begin(lenta, 0.5f, Quaternion.Euler(new Vector3(0, 0, 35)));
        Invoke("openDoor", 1);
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
