// Replaces NGUI's TweenPosition: a small working replacement written from the level scripts' calls.
using UnityEngine;

/// <summary>
/// Moves the object's local position.
/// </summary>
public class TweenPosition : Tween {
	Vector3 from;
	public Vector3 to;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Prepare<TweenPosition>(go);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.Run(duration);
		return tween;
	}

	protected override void Apply(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}
