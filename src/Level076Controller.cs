/*
 * When the door opens, it reparents the arrow to the drum, plays a sound, and half a second later
 * slides the drum to world x -4.
 */
using UnityEngine;

public class Level076Controller : MonoBehaviour
{
    public GameObject baraban;
    public GameObject strelka;
    public GameObject magicAudio;

    void Start()
    {
    
    }

    public void onOpenDoor()
    {
        // Reparenting first makes strelka move along with the drum's tween.
        strelka.transform.parent = baraban.transform;
        magicAudio.GetComponent<AudioSource>().Play();
        Invoke("hideBaraban", 0.5f);
    }

    void hideBaraban()
    {
        TweenPosition.Begin(baraban, 0.6f, new Vector3(-4, baraban.transform.position.y, baraban.transform.position.z));
    }

    void Update()
    {
    
    }
}
