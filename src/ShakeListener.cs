using UnityEngine;

/// <summary>
/// Watches the accelerometer; a shake (more than shakeForce g) sends shakeMessage to the receiver
/// ("Items" unless the scene sets one). After the handler, removeAfterShake removes the listener
/// and clearAfterExecuting clears the message.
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
		if (removeAfterShake) {
			Destroy(this);
		}
		else if (clearAfterExecuting) {
			shakeMessage = null;
		}
	}
}
