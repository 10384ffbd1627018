// Replaces NGUI's TweenScale: a small working replacement written from the level scripts' calls.
using UnityEngine;

/// <summary>
/// Scales the object's local scale.
/// </summary>
public class TweenScale : Tween {
	Vector3 from;
	Vector3 to;

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = Prepare<TweenScale>(go);
		tween.from = go.transform.localScale;
		tween.to = scale;
		tween.Run(duration);
		return tween;
	}

	protected override void Apply(float factor)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}
