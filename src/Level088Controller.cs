/*
 * Runs a lock-matching minigame in rounds. Each round, showScvajina picks an unused sprite index,
 * records it in arrRandoms, shows that sprite and slides the lock in. clickToKey accepts one key
 * per round. A key whose name contains the sprite's name turns a progress point green. A wrong key
 * resets all points to white and clears arrRandoms. Either way, hideZamok slides the lock out and
 * back and the next round starts, until every sprite has been matched and the exit opens.
 */
using UnityEngine;
using System.Collections;

public class Level088Controller : MonoBehaviour {

    public GameObject scvajina;
    public GameObject zamok;
    public GameObject zamokTop;
    public GameObject minigame;
    public GameObject[] arrPoints;
    public AudioSource magicAudioSource;
    public AudioSource errorAudioSource;
    public AudioSource clickAudioSource;
    public Sprite[] arrSprScvajina;

    Vector3 zamokStartPos;
    Vector3 zamokTopPos;
    bool isFinish;
    bool isTouchDown;
    int rand;
    ArrayList arrRandoms = new ArrayList();

    void Start() {
        zamokStartPos = zamok.transform.position;
        zamokTopPos = zamokTop.transform.localPosition;
        Invoke("showScvajina", 1);
        Input.multiTouchEnabled = false;
    }

    public void showMiniGame() {
        if (!isFinish)
            minigame.SetActive(true);
    }

    void showScvajina() {
        // Every recorded index is distinct, so a count equal to the sprite count means all sprites
        // were matched without a miss.
        if (arrRandoms.Count == arrSprScvajina.Length) {
            minigame.SetActive(false);
            Invoke("openDoor", 1);
            isFinish = true;
            return;
        }
        isTouchDown = false;
        // A used index is replaced by rand + 1, then by that value minus 2, before a fresh draw.
        // With 4 sprites, {1, 2} used and rand 1: 2 is used, so 0 is tried and taken.
        rand = Random.Range(0, arrSprScvajina.Length);
        if (arrRandoms.Contains(rand)) {
            if (rand < arrSprScvajina.Length - 1)
                rand = rand + 1;
            if (arrRandoms.Contains(rand)) {
                if (rand >= 2)
                    rand = rand - 2;
                if (arrRandoms.Contains(rand)) {
                    // Fewer indices are used than exist, so a free one remains and a later draw
                    // reaches it.
                    showScvajina();
                    return;
                }
            }
        }
        arrRandoms.Add(rand);
        scvajina.GetComponent<SpriteRenderer>().sprite = arrSprScvajina[(int)arrRandoms[arrRandoms.Count - 1]];
        showZamok();
    }

    public void openDoor() {
        gameObject.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
    }

    public void showZamok() {
        TweenPosition.Begin(zamok, 0.5f, new Vector3(0, 0.6f, zamok.transform.localPosition.z));
    }

    public void keyTouchDown(GameObject key) {
        // isTouchDown blocks key input after an answer until the next round resets it.
        if (isTouchDown)
            return;
        clickAudioSource.Play();
        TweenScale.Begin(key, 0.1f, new Vector3(1.1f, 1.1f, 1f));
    }

    public void clickToKey(GameObject go) {
        if (isTouchDown) {
            return;
        }
        TweenScale.Begin(go, 0.1f, new Vector3(1f, 1f, 1));
        isTouchDown = true;
        // Matching is by substring: the key's name must contain the current sprite's name.
        if (go.name.Contains(arrSprScvajina[(int)arrRandoms[arrRandoms.Count-1]].name)) {
            magicAudioSource.Play();
            Invoke("openZamok", 0.5f);
        }
        else {
            errorAudioSource.Play();
            for (int i = 0; i < arrPoints.Length; i++) {
                TweenColor.Begin(arrPoints[i], 0, Color.white);
            }
            // Clearing arrRandoms restarts progress from the first point.
            arrRandoms.Clear();
            Invoke("hideZamok", 0.2f);
        }
        
    }

    void openZamok() {
        zamokTop.GetComponent<Animator>().SetTrigger("open");
        gameObject.GetComponent<AudioSource>().Play();
        Invoke("hideZamok", 1.5f);
        // The point index is the number of matched sprites minus one, so arrPoints needs at least
        // as many entries as arrSprScvajina.
        TweenColor.Begin(arrPoints[arrRandoms.Count-1], 0.2f,Color.green);
    }

    void hideZamok() {
        // The lock leaves to the mirrored x (start x 3 goes to -3). zamokToStartPos then snaps it
        // back and starts the next round.
        TweenPosition.Begin(zamok, 0.5f, new Vector3(-1 * zamokStartPos.x, zamokStartPos.y, zamokStartPos.z));
        Invoke("zamokToStartPos", 0.5f);
        zamokTop.GetComponent<Animator>().SetTrigger("close");
    }

    void zamokToStartPos() {
        TweenPosition.Begin(zamok, 0, zamokStartPos);
        TweenPosition.Begin(zamokTop, 0, zamokTopPos);
        showScvajina();
    }

    void Update () {
        
	}
}
