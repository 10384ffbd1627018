// Replaces NGUI's TweenRotation: a small working replacement written from the level scripts' calls.
using UnityEngine;

/// <summary>
/// Turns the object's local rotation, through the angles from the current ones to the target's.
/// </summary>
public class TweenRotation : Tween {
	Vector3 from;
	Quaternion to;

	public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
	{
		TweenRotation tween = Prepare<TweenRotation>(go);
		tween.from = go.transform.localRotation.eulerAngles;
		tween.to = rot;
		tween.Run(duration);
		return tween;
	}

	protected override void Apply(float factor)
	{
		transform.localRotation = factor >= 1 ? to : Quaternion.Euler(Vector3.Lerp(from, to.eulerAngles, factor));
	}
}
