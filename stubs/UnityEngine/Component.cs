// Stand-in for the Unity engine (Component, Behaviour, MonoBehaviour): a plain replacement that lets the level scripts run outside Unity.
using System;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Object
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CloneFor(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Scene.invokes.Add(new Scene.Invocation { target = this, method = methodName, due = Time.time + time, order = Scene.invokeOrder++ });
		}

		public void CancelInvoke()
		{
			Scene.invokes.RemoveAll(i => i.target == this);
		}

		public void CancelInvoke(string methodName)
		{
			Scene.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}

		public static void print(object message)
		{
			// Unity's print goes through Debug.Log to the console log; this stub writes straight
			// to standard output.
			Console.WriteLine(message);
		}

		internal override Component CloneFor(GameObject owner)
		{
			MonoBehaviour c = (MonoBehaviour)base.CloneFor(owner);
			c.awoken = false;
			c.started = false;
			return c;
		}
	}
}
