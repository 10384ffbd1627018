/*
 * Each wire starts at a random multiple of 90° and counts as correct only when it is back at the z
 * angle it had in the scene (startRot). rotate blocks clicks and starts FixedUpdate turning the
 * wire. When the angle reaches a window around 90°, 180°, 270° or 0°, it snaps to that exact
 * angle. enableGameObject then refreshes isTrueAngle, allows clicks again and asks the controller
 * to check the finish.
 */
using System;
using UnityEngine;


public class Level066Provod : MonoBehaviour {

	bool isRotate;
	Vector3 startRot;
	public bool isTrueAngle;
	Level066Controller controller;
	
	float angle = -5f;

	// Use this for initialization
	void Start () {
		controller = FindObjectOfType<Level066Controller>().GetComponent<Level066Controller>();

		startRot = transform.eulerAngles;
		// Random.Range with integers excludes the maximum, so the multiplier is 0 to 3 and the
		// start angle is 0°, 90°, 180° or 270°.
		transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, UnityEngine.Random.Range(0, 4) * 90));
		// angle is the commanded z. It drops 5° per physics step, so a quarter turn takes 18
		// steps. At 0 it starts at -5, as after a turn that ends at 0.
		angle = transform.eulerAngles.z;
		// Without this, the first step from 0 would give 355, which falls in the zero window
		// below, and the wire would snap back without turning.
		if(angle == 0f) {
			angle = -5f;
		}

		if(transform.eulerAngles.z == startRot.z) {
			isTrueAngle = true;
		}
		else {
			isTrueAngle = false;
		}
	}

	public void rotate() {
		isRotate = true;
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate () {
		if(isRotate) {
			angle -= 5f;
			transform.eulerAngles = new Vector3(0f, 0f, angle);
			// eulerAngles reads back in the range 0 to 360 and may carry float error. CeilToInt
			// with a small window absorbs it; for example, a readback of 89.9996 gives 90. angle
			// itself is not wrapped, so a turn from 0 runs from -5 to -90 and stops at 270.
			if(Mathf.CeilToInt(transform.eulerAngles.z) >= 88 && Mathf.CeilToInt(transform.eulerAngles.z) <= 91) {
			
				transform.eulerAngles = new Vector3(0f, 0f, 90f);
				enableGameObject();
				isRotate = false;
			}
			else {
			
				if(Mathf.CeilToInt(transform.eulerAngles.z) >= 178 && Mathf.CeilToInt(transform.eulerAngles.z) <= 181) {
				
					transform.eulerAngles = new Vector3(0f, 0f, 180f);
					enableGameObject();
					isRotate = false;
				}
				else {
				
					if(Mathf.CeilToInt(transform.eulerAngles.z) >= 268 && Mathf.CeilToInt(transform.eulerAngles.z) <= 271) {
					
						transform.eulerAngles = new Vector3(0f, 0f, 270f);
						enableGameObject();
						isRotate = false;
					}
					else {
						if((Mathf.CeilToInt(transform.eulerAngles.z) >= 0 && Mathf.CeilToInt(transform.eulerAngles.z) <= 2) || (Mathf.CeilToInt(transform.eulerAngles.z) >= 355 && Mathf.CeilToInt(transform.eulerAngles.z) <= 359)) {
						
							transform.eulerAngles = new Vector3(0f, 0f, 0f);
							// Only the zero snap resets angle. The other snaps leave angle at its
							// last value, such as 90 or -90, for the next turn.
							angle = -5f;
							enableGameObject();
							isRotate = false;
						}
					}
				}
			}
		}
	}

	public void enableGameObject() {
		// The snap above has just set an exact multiple of 90, so this equality is taken against a
		// whole angle.
		if(transform.eulerAngles.z == startRot.z) {
			isTrueAngle = true;
		}
		else {
			isTrueAngle = false;
		}
		gameObject.GetComponent<BoxCollider2D>().enabled = true;
		controller.checkFinish();
	}
}
