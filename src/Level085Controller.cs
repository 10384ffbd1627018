/*
 * Runs timed scene steps chained by Invoke. Using the nail puller opens the doors, then reveals an
 * object and moves plash and opener under Items. It then swaps valera's sprite to sprValeraOdet
 * and closes the doors, with each step one second after the last. Separately, the newspaper can be
 * taken once from the opened cap, and the lighter appears only after newspaperInBochka is shown.
 * showFire then swaps valera for valeInBochka and opens the doors and the exit.
 */
using UnityEngine;

public class Level085Controller : MonoBehaviour {

    public GameObject door;
    public GameObject nailPuller;
    public GameObject nigga;
    public GameObject plash;
    public GameObject opener;
    public GameObject valera;
    public GameObject news_cap_open;
    public GameObject newspaper;
    public GameObject newspaperInBochka;
    public GameObject lighter;
    public GameObject fire;
    public GameObject misli;
    public GameObject valeInBochka;
    public GameObject doorlock;
    public Sprite sprValeraOdet;
    public Sprite cap_open;
    Vector3 leftDoorPos;
    Vector3 rightDoorPos;
    public AudioSource clickSource;
    bool isNewsPaperToInventrory;
    void Start() {
        // These are cached so closeDoor can return both door children after the animator is turned
        // off.
        leftDoorPos = door.transform.FindChild("door1").gameObject.transform.localPosition;
        rightDoorPos = door.transform.FindChild("Door2").gameObject.transform.localPosition;
    }

    public void openCap(GameObject cap) {
        cap.GetComponent<Animator>().enabled = true;
    }

    public void nailPullerToDoor() {
        nailPuller.SetActive(true);
        // Only y changes, to -1. The click sound follows at 0.5 seconds and the door opening at 1
        // second.
        TweenPosition.Begin(nailPuller, 0.5f, new Vector3(nailPuller.transform.position.x, -1, nailPuller.transform.position.z));
        Invoke("openDoor", 1);
        Invoke("playClickAudio", 0.5f);
    }
    void playClickAudio() {
        clickSource.Play();
    }
    void openDoor() {
        door.GetComponent<Animator>().SetTrigger("open");
        Invoke("showNigga", 1);
    }

    void showNigga() {
        nigga.SetActive(true);
        nailPuller.SetActive(false);
        Invoke("plashToBottom", 1);
    }

    void plashToBottom() {
        opener.SetActive(true);
        // Reparenting under Items detaches both objects from their previous parent, so that
        // parent's transform no longer moves them.
        plash.transform.parent = GameObject.Find("Items").transform;
        opener.transform.parent = GameObject.Find("Items").transform;
        // Each object shifts right from where it is and drops to y = -0.3; a plash at x = 2 ends
        // at x = 2.7.
        TweenPosition.Begin(plash, 0.5f, new Vector3(plash.transform.position.x + 0.7f, -0.3f, plash.transform.position.z));
        TweenPosition.Begin(opener, 0.5f, new Vector3(opener.transform.position.x + 0.5f, -0.3f, opener.transform.position.z));
        TweenRotation.Begin(opener, 0.5f, Quaternion.Euler(new Vector3(0f, 0f, 180)));
        Invoke("valeraOdet", 1);
    }
    void hideNigga() {
        nigga.SetActive(false);
        closeDoor();
        nailPuller.SetActive(false);
        Invoke("showMisli", 1);
    }
    void showMisli() {
        misli.SetActive(true);
    }
    void closeDoor() {
        // The animator is turned off first so the tweens, not the animation, decide where the door
        // children end up.
        door.GetComponent<Animator>().enabled = false;
        TweenPosition.Begin(door.transform.FindChild("door1").gameObject, 1f, leftDoorPos);
        TweenPosition.Begin(door.transform.FindChild("Door2").gameObject, 1f, rightDoorPos);
    }
    void valeraOdet() {
        valera.GetComponent<SpriteRenderer>().sprite = sprValeraOdet;
        plash.SetActive(false);
        // The opener becomes collectable only at this point.
        opener.GetComponent<Entity>().clickToPickUpTurnOn();
        hideNigga();
    }
    public void openNewsCap(GameObject go) {
        go.SetActive(false);
        news_cap_open.SetActive(true);
    }
    public void getNewsPaper() {
        // The flag stops a second call from picking up the newspaper again.
        if (isNewsPaperToInventrory)
            return;

        // Nothing happens until openNewsCap has activated news_cap_open.
        if (news_cap_open.activeSelf) {
            newspaper.GetComponent<Entity>().PickUp();
            newspaper.GetComponent<SpriteRenderer>().enabled = true;
            isNewsPaperToInventrory = true;
        }
    }
    public void getLighter() {
        // The lighter appears only once showNewsPaperInBochka has enabled that renderer.
        if(!newspaperInBochka.GetComponent<SpriteRenderer>().enabled){
            return;
        }
        lighter.SetActive(true);
        valera.GetComponent<ShakeListener>().removeAfterShake = true;
        // The lighter moves by -0.4 on x and -0.5 on y from its current place.
        TweenPosition.Begin(lighter, 0.5f, new Vector3(lighter.transform.position.x - 0.4f, lighter.transform.position.y - 0.5f, lighter.transform.position.z));
        TweenRotation.Begin(lighter, 0.5f, Quaternion.Euler(new Vector3(0f, 0f, 180)));
        Invoke("playClickAudio", 0.5f);
    }
    public void showNewsPaperInBochka() {
        newspaperInBochka.GetComponent<SpriteRenderer>().enabled = true;
    }
    public void showFire() {
        fire.SetActive(true);
        // The newspaper and misli are removed while the fire shows. valera moves 0.5 seconds later
        // and the doors open 1 second after that.
        newspaperInBochka.SetActive(false);
        misli.SetActive(false);
        Invoke("valeraToBochka", 0.5f);
    }

    void valeraToBochka() {
        valeInBochka.SetActive(true);
        valera.SetActive(false);
        Invoke("openDoors", 1);
    }

    public void openDoors() {
        // This re-enables the animator that closeDoor turns off, so the doors animate again.
        door.GetComponent<Animator>().enabled = true;
        gameObject.GetComponent<AudioSource>().Play();
        doorlock.SetActive(false);
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }
    void Update () {
	}
}
