/*
 * Coordinates a level whose progress is held in step. Opening individualSeriDoor drops the
 * newspaper, enables the key, and then swaps the animated newspaper for a pickable entity.
 * BarrelGoTooPosition1, reached when the barrel touches barrelCollider, parks the barrel and thins
 * the icicles (step 1). Each later icicleScale2 call from an item reaching the fire advances step.
 * The first call thins the icicles again and the second removes them, after which the door lock
 * becomes clickable.
 */
using UnityEngine;

public class Level086Controllers : MonoBehaviour {

    public GameObject individualSeriDoor;
    public GameObject newspaperInIndividualSeri;
    public GameObject newspaperEntity;
    public GameObject barrel;
    public GameObject barrelCollider;
    public GameObject nailPuller;
    public GameObject key;
    public GameObject fire;
    public GameObject doorLock;
    public AudioSource swipeAudio;
    public GameObject[] arrIcicle;
    int step;

    void Start() {
        step = 0;
    }

    void Update () {
        
	}

    public void openIndividualSeri() {
        // An x scale of -1 mirrors the door horizontally over 0.5 seconds.
        TweenScale.Begin(individualSeriDoor, 0.5f, new Vector3(-1, 1, 1));
        Invoke("newspaperGoTooBottom", 0.2f);
        individualSeriDoor.GetComponent<AudioSource>().Play();
    }

    void newspaperGoTooBottom() {
        newspaperInIndividualSeri.GetComponent<Animator>().SetTrigger("goTooBottom");
        Invoke("showNewspaper", 1);
        key.GetComponent<BoxCollider2D>().enabled = true;
    }

    void showNewspaper() {
        newspaperEntity.SetActive(true);
        newspaperInIndividualSeri.SetActive(false);
    }

    public void BarrelGoTooPosition1() {
        swipeAudio.Play();
        // Dragging is turned off while the barrel is tweened to local x = 0.
        barrel.GetComponent<DragListener>().isTouch = false;
        nailPuller.GetComponent<BoxCollider2D>().enabled = true;
        TweenPosition.Begin(barrel, 0.5f, new Vector3(0, barrel.transform.localPosition.y, barrel.transform.localPosition.z));
        // Deactivating barrelCollider keeps this method from running a second time.
        barrelCollider.SetActive(false);
        Invoke("icicleScale1", 1f);
    }

    void icicleScale1() {
        step = 1;
        for (int i = 0; i < arrIcicle.Length; i++) {
            // Each pass subtracts 0.2 from the current x scale, so an icicle at 1.0 goes to 0.8
            // here and to 0.6 at step 2.
            TweenScale.Begin(arrIcicle[i], 1, new Vector3(arrIcicle[i].transform.localScale.x - 0.2f, arrIcicle[i].transform.localScale.y, 1));
        }
    }

    public void icicleScale2() {
        // The fire sound plays on every call, but at step 0 or 3 nothing else changes.
        fire.GetComponent<AudioSource>().Play();
        if (step == 1) {
            step = 2;
            TweenScale.Begin(fire, 0.1f, new Vector3(1, 1, 1));
            for (int i = 0; i < arrIcicle.Length; i++) {
                TweenScale.Begin(arrIcicle[i], 1, new Vector3(arrIcicle[i].transform.localScale.x - 0.2f, arrIcicle[i].transform.localScale.y, 1));
            }
        }
        else if(step == 2) {
            // Turning off BarrelLevel086 stops its trigger handling, and barrel dragging is
            // restored.
            barrel.GetComponent<BarrelLevel086>().enabled = false;
            barrel.GetComponent<DragListener>().isTouch = true;
            step = 3;
            TweenScale.Begin(fire, 0.1f, new Vector3(1, 1.5f, 1));
            Invoke("fireScale", 3);
            for (int i = 0; i < arrIcicle.Length; i++) {
                // Zero x scale and zero alpha make the icicles vanish. fireScale resets the fire 3
                // seconds later and moves clicks to the door lock.
                TweenScale.Begin(arrIcicle[i], 1, new Vector3(0, arrIcicle[i].transform.localScale.y, 1));
                TweenColor.Begin(arrIcicle[i], 1, new Color(1, 1, 1, 0));
            }
        }
    }

    void fireScale() {       
        gameObject.GetComponent<AudioSource>().Play();
        TweenScale.Begin(fire, 1, new Vector3(1, 1, 1));
        fire.GetComponent<BoxCollider2D>().enabled = false;
        doorLock.GetComponent<BoxCollider2D>().enabled = true;
    }

    public void openDoor() {
        doorLock.GetComponent<BoxCollider2D>().enabled = false;
        doorLock.GetComponent<AudioSource>().Play();
        FindObjectOfType<Exit>().GetComponent<Exit>().openDelayed_1();
    }

    public void barrelAudioPlay() {
        barrel.GetComponent<AudioSource>().Play();
    }
}
