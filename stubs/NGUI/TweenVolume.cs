// Replaces NGUI's TweenVolume: a small working replacement written from the level scripts' calls.
using UnityEngine;

/// <summary>
/// Fades the volume of the object's AudioSource.
/// </summary>
public class TweenVolume : Tween {
	float from;
	float to;

	public static TweenVolume Begin(GameObject go, float duration, float targetVolume)
	{
		TweenVolume tween = Prepare<TweenVolume>(go);
		AudioSource audio = go.GetComponent<AudioSource>();
		tween.from = audio != null ? audio.volume : targetVolume;
		tween.to = targetVolume;
		tween.Run(duration);
		return tween;
	}

	protected override void Apply(float factor)
	{
		AudioSource audio = GetComponent<AudioSource>();
		if (audio != null) {
			audio.volume = from + (to - from) * factor;
		}
	}
}
