using UnityEngine;

/// <summary>
/// Watches the accelerometer; a shake (more than shakeForce g) sends shakeMessage to the receiver
/// ("Items" unless the scene sets one). removeAfterShake, set in the handler or later, removes the
/// listener at its next Update, so no later shake reaches the handler; clearAfterExecuting clears the
/// message after the handler.
/// </summary>
public class ShakeListener : MonoBehaviour {
	public GameObject receiver;
	public string shakeMessage;
	public bool removeAfterShake;
	public bool clearAfterExecuting;
	public float shakeForce = 2;
	private bool isShaking;

	void Start () {
	
	}

	void Update () {
		if (removeAfterShake) {
			Destroy(this);
			return;
		}
		bool shaking = Input.acceleration.magnitude > shakeForce;
		if (shaking && !isShaking) {
			onShake();
		}
		isShaking = shaking;
	}

	private void onShake()
	{
		if (string.IsNullOrEmpty(shakeMessage)) {
			return;
		}
		(receiver != null ? receiver : GameObject.Find("Items")).SendMessage(shakeMessage);
		if (clearAfterExecuting) {
			shakeMessage = null;
		}
	}
}
