// Stand-in for the Unity engine (the scene and its player loop): a plain replacement that lets the level scripts run outside Unity.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	internal static class Scene {
		internal class Invocation {
			public MonoBehaviour target;
			public string method;
			public float due;
			public long order;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static long invokeOrder;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo found;
			if (!methods.TryGetValue(key, out found)) {
				for (Type t = type; t != null && found == null; t = t.BaseType) {
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (m.Name == name && m.GetParameters().Length <= 1) {
							found = m;
							break;
						}
					}
				}
				methods[key] = found;
			}
			return found;
		}

		/// <summary>
		/// Calls the named method with the value when it takes one parameter, without it when it
		/// takes none; a component without the method is passed over.
		/// </summary>
		internal static void Call(Component c, string name, object value)
		{
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) {
				return;
			}
			try {
				m.Invoke(c, m.GetParameters().Length == 1 ? new object[] { value } : null);
			}
			catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void Awake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && !b.awoken) {
				b.awoken = true;
				Call(b, "Awake", null);
			}
		}

		internal static void AwakeTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) {
				Awake(c);
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				if (child.gameObject.activeSelf) {
					AwakeTree(child.gameObject);
				}
			}
		}

		static bool Runs(MonoBehaviour b)
		{
			return b && b.enabled && b.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// One frame: Start for components not yet started, then FixedUpdate, Update and the
		/// Invokes that are due.
		/// </summary>
		internal static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				foreach (Component c in go.components) {
					if (c is MonoBehaviour) {
						live.Add((MonoBehaviour)c);
					}
				}
			}
			foreach (MonoBehaviour b in live) {
				if (Runs(b) && !b.started) {
					Awake(b);
					b.started = true;
					Call(b, "Start", null);
				}
			}
			foreach (string step in new[] { "FixedUpdate", "Update" }) {
				foreach (MonoBehaviour b in live) {
					if (Runs(b) && b.started) {
						Call(b, step, null);
					}
				}
			}
			while (true) {
				Invocation next = null;
				foreach (Invocation i in invokes) {
					if (i.due <= Time.time + 1e-4f && (next == null || i.due < next.due || i.due == next.due && i.order < next.order)) {
						next = i;
					}
				}
				if (next == null) {
					break;
				}
				invokes.Remove(next);
				if (next.target) {
					Call(next.target, next.method, null);
				}
			}
		}
	}

	/// <summary>
	/// The host's side, for tests and the example only: a fresh scene, time steps, the pointer and
	/// the accelerometer.
	/// </summary>
	public static class Host {
		public const float frame = 0.02f;

		public static void NewScene(int level)
		{
			Scene.objects.Clear();
			Scene.invokes.Clear();
			Time.time = 0;
			Time.deltaTime = 0;
			Input.pressed = false;
			Input.mousePosition = Vector3.zero;
			Input.acceleration = new Vector3(0, 0, -1);
			Input.multiTouchEnabled = true;
			Application.loadedLevel = level;
			Application.requestedLevel = -1;
		}

		/// <summary>
		/// Runs frames of 0.02 s until the given time has passed; at least one frame.
		/// </summary>
		public static void Step(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / frame - 1e-3));
			for (int i = 0; i < frames; i++) {
				Scene.Frame(frame);
			}
		}

		public static void SetPointer(Vector2 screenPosition, bool pressed)
		{
			Input.mousePosition = screenPosition;
			Input.pressed = pressed;
		}

		public static void SetAcceleration(Vector3 acceleration)
		{
			Input.acceleration = acceleration;
		}
	}
}
