// Stand-in for the Unity engine (sprites, sound, animation, colliders, bodies, lines): data-only components that let the level scripts run outside Unity.
using System.Collections.Generic;

namespace UnityEngine {
	public class Sprite : Object {
	}

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
		public Color color = Color.white;
		public int sortingOrder;
	}

	/// <summary>
	/// Plays nothing: isPlaying is true from Play until Stop.
	/// </summary>
	public class AudioSource : Behaviour {
		public float volume = 1;
		public bool isPlaying;
		public int playCount;

		public void Play()
		{
			isPlaying = true;
			playCount++;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>
	/// Runs no animation: SetTrigger records the trigger.
	/// </summary>
	public class Animator : Behaviour {
		public readonly List<string> triggers = new List<string>();

		public void SetTrigger(string triggerName)
		{
			triggers.Add(triggerName);
		}
	}

	public class Rigidbody2D : Component {
		public bool isKinematic;
	}

	public class Collision2D {
	}

	public class LineRenderer : Behaviour {
		public Vector3[] positions = new Vector3[2];

		public void SetVertexCount(int count)
		{
			positions = new Vector3[count];
		}

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;

		internal virtual bool OverlapPoint(Vector2 point)
		{
			return false;
		}
	}

	/// <summary>
	/// A box of size times scale around the position plus offset; rotation is left out.
	/// </summary>
	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal override bool OverlapPoint(Vector2 point)
		{
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.position;
			float cx = c.x + offset.x * s.x;
			float cy = c.y + offset.y * s.y;
			return Mathf.Abs(point.x - cx) <= Mathf.Abs(size.x * s.x) / 2 && Mathf.Abs(point.y - cy) <= Mathf.Abs(size.y * s.y) / 2;
		}
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;

		internal override bool OverlapPoint(Vector2 point)
		{
			Vector3 c = transform.position;
			float r = radius * Mathf.Abs(transform.lossyScale.x);
			return (new Vector3(point.x, point.y, 0) - new Vector3(c.x, c.y, 0)).magnitude <= r;
		}
	}

	/// <summary>
	/// Holds no points: it is tested as a unit box around its position.
	/// </summary>
	public class PolygonCollider2D : Collider2D {
		internal override bool OverlapPoint(Vector2 point)
		{
			Vector3 s = transform.lossyScale;
			Vector3 c = transform.position;
			return Mathf.Abs(point.x - c.x) <= Mathf.Abs(s.x) / 2 && Mathf.Abs(point.y - c.y) <= Mathf.Abs(s.y) / 2;
		}
	}

	public static class Physics2D {
		/// <summary>
		/// The enabled colliders of active objects that hold the point.
		/// </summary>
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			List<Collider2D> hits = new List<Collider2D>();
			foreach (GameObject go in Scene.objects.ToArray()) {
				if (!go.activeInHierarchy) {
					continue;
				}
				foreach (Component c in go.components) {
					Collider2D col = c as Collider2D;
					if (col != null && col.enabled && col.OverlapPoint(point)) {
						hits.Add(col);
					}
				}
			}
			return hits.ToArray();
		}
	}
}

namespace UnityEngine {
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class HideInInspector : System.Attribute {
	}
}
