/*
 * Plays the stone's drag sound when it is idle and isEnabled has been set.
 */
using UnityEngine;

public class Level039Stone : MonoBehaviour {
	
	public bool isEnabled;
	AudioSource moving;
	
	void Start () {
		moving = gameObject.GetComponent<AudioSource>();
	}
	
	void OnTouchDrag (Vector2 pos) {
		if (!moving.isPlaying && isEnabled) {
			moving.Play();
		}
	}
	void Update () {
		
	}
}
