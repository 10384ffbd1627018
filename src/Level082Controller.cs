/*
 * Runs a phone-code puzzle. checkFinish compares currentPass with password once their lengths
 * match, and clears the entry on a mismatch. A correct code plays a tone, locks the digits and the
 * phone, and 8 seconds later hides the phone and opens the doors. Each door opening shows an
 * object behind the doors for 4 seconds and then closes them. If openLuk ran first, the object is
 * knocked down instead, pending Invokes are cancelled and the exit opens.
 */
using UnityEngine;

public class Level082Controller : MonoBehaviour {

	public AudioSource phoneSource;
    public AudioSource phoneNumberSource;
    public AudioSource phoneBusySource;
    public AudioSource phoneGudokSource;
    public GameObject[] arrCifri;
    public GameObject phone;
    public GameObject doors;
    public GameObject nigga;
    public GameObject luk;
    [HideInInspector]
    public string clickGameObjName;
    public string password = "773698";
    public string currentPass;

    bool isPhoneScaled;
    bool isLukOpen;
    Vector3 leftDoorStartPos;
    Vector3 rightDoorStartPos;

    /// <summary>
    /// Закрывает коллайдер всех цифр кроме нажатой
    /// </summary>
    public void enableCollider(bool isEnable, string name) {
        // The digit whose name equals name is skipped, so its collider keeps its current state.
        for (int i = 0; i < arrCifri.Length; i++){
            if (name != arrCifri[i].name){
                arrCifri[i].GetComponent<CircleCollider2D>().enabled = isEnable;
            }
        }
    }
    void Start() {
        // Both door children's local positions are cached so closeDoor can tween them back after
        // the animator has moved them.
        leftDoorStartPos = doors.transform.FindChild("door1").gameObject.transform.localPosition;
        rightDoorStartPos = doors.transform.FindChild("Door2").gameObject.transform.localPosition;
        // With multitouch off, only one touch is reported at a time.
        Input.multiTouchEnabled = false;
    }

    public void checkFinish() {
        // A full-length wrong code plays the busy tone and empties currentPass. A shorter entry
        // falls through both checks unchanged; with a 6-character password, 5 typed digits do
        // nothing yet.
        if(password.Length == currentPass.Length && password != currentPass){
            phoneBusySource.Play();
            currentPass = string.Empty;
        }
        if (password.Length == currentPass.Length && password == currentPass) {
            phoneGudokSource.Play();
            clickGameObjName = string.Empty;
            enableCollider(false, string.Empty);
            Invoke("disablePhone", 8);
            // With the phone collider off, scalePhone later treats the code as solved.
            phone.GetComponent<BoxCollider2D>().enabled = false;
            
        }
    }

    void disablePhone() {
        phone.SetActive(false);
        openDoor();     
        Invoke("hideNigga", 4);
    }

    public void scalePhone() {
        // Once the code is solved and the revealed object is inactive, clicking the phone reopens
        // the doors and plays the tone for 1.5 seconds instead of toggling the phone.
        if (!phone.GetComponent<BoxCollider2D>().enabled && !nigga.activeSelf) {
            openDoor();
            phoneGudokSource.Play();
            Invoke("stopGudokAudio", 1.5f);
            return;
        }
        if (phone.activeSelf)
            phone.SetActive(false);
        else
            phone.SetActive(true);
    }

    void openDoor() {
        // The animator is re-enabled here because closeDoor turns it off.
        doors.GetComponent<Animator>().enabled = true;
        doors.GetComponent<Animator>().SetTrigger("open");
        Invoke("showNigga", 1.5f);
    }

    void stopGudokAudio() {
        phoneGudokSource.Stop();
    }

    public void openLuk(){
        TweenPosition.Begin(luk, 0.5f, new Vector3(-1.55f, luk.transform.position.y, luk.transform.position.z));
        TweenRotation.Begin(luk, 0.5f, Quaternion.Euler(new Vector3(0f, 0f, 180)));
        luk.GetComponent<AudioSource>().Play();
        isLukOpen = true;
    }

    void showNigga() {
        nigga.SetActive(true);
        // If openLuk has already run, the object is knocked down after 0.5 seconds; otherwise it
        // stays 4 seconds and then the doors close.
        if (isLukOpen) {
            Invoke("killNigga", 0.5f);
        } 
        else{
            Invoke("hideNigga", 4f);
        }
    }

    void closeDoor() {
        // The animator is disabled first so it no longer drives the doors, which lets the tweens
        // return door1 and Door2 to the positions cached in Start.
        doors.GetComponent<Animator>().enabled = false;
        TweenPosition.Begin(doors.transform.FindChild("door1").gameObject, 1f, leftDoorStartPos);
        TweenPosition.Begin(doors.transform.FindChild("Door2").gameObject, 1f, rightDoorStartPos);
    }
    void killNigga() {
        // CancelInvoke with no argument cancels every pending Invoke on this component, including
        // a scheduled hideNigga, so the doors stay open.
        CancelInvoke();
        TweenRotation.Begin(nigga, 0.3f, Quaternion.Euler(new Vector3(0f, 0f, 90)));
        TweenPosition.Begin(nigga, 0.3f, new Vector3(-1.07f, -0.3f, nigga.transform.position.z));
        TweenScale.Begin(nigga, 0.3f, new Vector3(0.7f, 1f, 1f));
        nigga.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }
    void hideNigga() {
        nigga.SetActive(false);
        closeDoor();
    }

    void Update () {
	}
}
