// Replaces NGUI's TweenColor: a small working replacement written from the level scripts' calls.
using UnityEngine;

/// <summary>
/// Fades the colour of the object's SpriteRenderer.
/// </summary>
public class TweenColor : Tween {
	Color from;
	Color to;

	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		TweenColor tween = Prepare<TweenColor>(go);
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		tween.from = sprite != null ? sprite.color : color;
		tween.to = color;
		tween.Run(duration);
		return tween;
	}

	protected override void Apply(float factor)
	{
		SpriteRenderer sprite = GetComponent<SpriteRenderer>();
		if (sprite != null) {
			sprite.color = Color.Lerp(from, to, factor);
		}
	}
}
