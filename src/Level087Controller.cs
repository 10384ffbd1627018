/*
 * Steps through a fire-and-water sequence, with two flags as gates. showFire shows fire, then
 * fireTerminator 2 seconds later, then swaps terminator's sprite 3 seconds after that and sets
 * isTermiFired. Only then can openGidrant start the water. Two seconds later the water tints
 * terminator and sets isTermiKilled, which lets the nail puller clear terminator and open the
 * exit.
 */
using UnityEngine;

public class Level087Controller : MonoBehaviour {
    public GameObject[] arrGlasses;
    public GameObject hand;
    public GameObject fire;
    public GameObject fireTerminator;
    public GameObject terminator;
    public GameObject gidrant;
    public GameObject water;
    public GameObject par;
    public GameObject glass_parts;
    public Sprite terminator2;

    
    bool isTermiFired;
    bool isTermiKilled;

    void Start() {
    }

    public void clickToGun() {
        hand.SetActive(false);
    }

    public void showFire() {
        fire.SetActive(true);
        Invoke("showFireTerminator", 2);
    }

    public void showFireTerminator() {
        fireTerminator.SetActive(true);
        fire.SetActive(false);
        Invoke("showTerminator2", 3);
    }

    void showTerminator2() {
        terminator.GetComponent<SpriteRenderer>().sprite = terminator2;
        fireTerminator.SetActive(false);
        isTermiFired = true;
    }

    public void openGidrant() {
        if (!isTermiFired)
            return;
        gidrant.GetComponent<SpriteRenderer>().enabled = true;
        // Turning off the hydrant's collider makes opening it a one-time action.
        gidrant.GetComponent<BoxCollider2D>().enabled = false;
        Invoke("showWater", 0.5f);
    }

    void showWater() {
        water.SetActive(true);
        par.SetActive(true);
        // par rises to y = 6 over 1.5 seconds, the same delay before killTerminator runs.
        TweenPosition.Begin(par, 1.5f, new Vector3(par.transform.position.x, 6, par.transform.position.z));
        Invoke("killTerminator", 1.5f);
    }

    void killTerminator() {
        TweenColor.Begin(terminator, 1, new Color32(131,77,77,255));
        water.SetActive(false);
        isTermiKilled = true;
    }

    public void nailPullerToTermi() {
        if (isTermiKilled) {
            terminator.SetActive(false);
            glass_parts.SetActive(true);
            // The active entity is removed from the Inventory object found by name.
            GameObject.Find("Inventory").GetComponent<Inventory>().removeActiveEntity();
            Invoke("openDoor", 1);
        }
        else if (!terminator.GetComponent<AudioSource>().isPlaying) {
                terminator.GetComponent<AudioSource>().Play();
        }
    }

    public void openDoor() {
        gameObject.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }

    void Update () {
        
	}
}
