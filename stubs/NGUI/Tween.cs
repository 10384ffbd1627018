// Replaces NGUI's tweens (the shared timing): a small working replacement written from the level scripts' calls.
using UnityEngine;

/// <summary>
/// Moves a value from where it was to the target over the duration as time steps; duration 0
/// sets it at once. A new Begin of the same kind on the same object replaces the running one.
/// </summary>
public abstract class Tween : MonoBehaviour {
	float duration;
	float elapsed;

	protected abstract void Apply(float factor);

	protected static T Prepare<T>(GameObject go) where T : Tween, new()
	{
		T tween = go.GetComponent<T>();
		return tween != null ? tween : go.AddComponent<T>();
	}

	protected void Run(float time)
	{
		duration = time;
		elapsed = 0;
		enabled = time > 0;
		if (time <= 0) {
			Apply(1);
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		Apply(System.Math.Min(1, elapsed / duration));
		if (elapsed >= duration) {
			enabled = false;
		}
	}
}
