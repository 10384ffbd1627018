/*
 * Scripts a car scene with chained Invoke calls. twix audio repeats every 7 to 11 s until the car
 * stops. The car stops once it is between world x 0.5 and 1 while the point reports twix. What
 * follows is a siren, fading points, the police man shown briefly, twix and the car sliding away,
 * two gun sounds, and the exit opening.
 */
using UnityEngine;

public class Level080Car : MonoBehaviour
{
    public GameObject carStoppedAudio;
    public GameObject policeMan;
    public GameObject twix;
    public GameObject gunAudio;
    public GameObject toolbox;
    public GameObject mainPoint;
    public GameObject[] arrPoints;
    bool isCarStopped;
    Level080Point point;
    int gunShotCount;

    void Start()
    {
        point = FindObjectOfType<Level080Point>().GetComponent<Level080Point>();
        playTwixAudio();
        // twix audio is started twice here: once inside playTwixAudio and once again right after.
        twix.GetComponent<AudioSource>().Play();
    }

    void playTwixAudio()
    {
        if (!isCarStopped)
        {
            twix.GetComponent<AudioSource>().Play();
            // The integer Random.Range excludes 12, so the delay is 7 to 11 s.
            Invoke("playTwixAudio", Random.Range(7,12));
        }
    }

    void playSirenaAudio()
    {
        gameObject.GetComponent<AudioSource>().Play();
        for (int i = 0; i < arrPoints.Length; i++)
        {
            TweenColor.Begin(arrPoints[i], 1, new Color(1, 1, 1, 0.3f));
        }
        Invoke("showPoliceMan", 0.5f);
    }

    void showPoliceMan()
    {
        policeMan.SetActive(true);
        Invoke("hideTwix", 1);
    }

    void hideTwix()
    {
        TweenPosition.Begin(twix, 1, new Vector3(-4, twix.transform.position.y, - 0.1f));
        policeMan.SetActive(false);
        Invoke("hideCar", 1);
    }

    void hideCar()
    {
        gameObject.GetComponent<AudioSource>().Play();
        carStoppedAudio.GetComponent<AudioSource>().Play();
        TweenPosition.Begin(gameObject, 1.5f, new Vector3(-10, transform.position.y, transform.position.z));
        Invoke("playGunShot", 1);
    }

    /// <summary>
    /// The first call plays a shot, schedules a second one at 0.2 s and openDoor at 1 s, and sets
    /// the count to 1. The second call plays and returns, so openDoor runs once.
    /// </summary>
    void playGunShot()
    {
        gunAudio.GetComponent<AudioSource>().Play();
        if (gunShotCount == 1)
            return;
        Invoke("playGunShot", 0.2f);
        Invoke("openDoor", 1);
        gunShotCount++;
    }

    public void openDoor()
    {
        toolbox.GetComponent<AudioSource>().Play();
        GameObject.Find("Exit").GetComponent<Exit>().openDelayed_1();
        mainPoint.GetComponent<Collider2D>().enabled = false;
    }

    void FixedUpdate()
    {
        // isCarStopped makes the stop happen only once.
        if (!isCarStopped && point.isCollised)
        {
            if (gameObject.transform.position.x > 0.5f && gameObject.transform.position.x < 1)
            {
                gameObject.GetComponent<Animator>().enabled = false;
                carStoppedAudio.GetComponent<AudioSource>().Play();
                Invoke("playSirenaAudio", 0.5f);
                isCarStopped = true;
            }
        }
    }
}
