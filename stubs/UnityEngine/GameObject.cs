// Stand-in for the Unity engine (UnityEngine.GameObject): a plain replacement that lets the level scripts run outside Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Scene.objects.Add(this);
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) {
				Scene.AwakeTree(this);
			}
		}

		public T GetComponent<T>() where T : Object
		{
			return FindComponent<T>();
		}

		internal T FindComponent<T>() where T : Object
		{
			foreach (Component c in components) {
				if (c is T) {
					return (T)(Object)c;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy) {
				Scene.Awake(c);
			}
			return c;
		}

		internal void RemoveComponent(Component c)
		{
			components.Remove(c);
			Scene.invokes.RemoveAll(i => i.target == c);
		}

		/// <summary>
		/// Unity's Find also takes a path with '/' through the hierarchy; this stub matches the
		/// whole name only, so such a path finds nothing unless an object bears that exact name.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Scene.objects) {
				if (go.name == name && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		/// <summary>
		/// Calls the method of that name on every component of an active object. A one-parameter
		/// method gets the value; a parameterless one is called without it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			if (!activeInHierarchy) {
				return;
			}
			foreach (Component c in components.ToArray()) {
				Scene.Call(c, methodName, value);
			}
		}

		internal void DestroyTree()
		{
			foreach (Transform child in transform.children.ToArray()) {
				child.gameObject.DestroyTree();
			}
			transform.parent = null;
			foreach (Component c in components.ToArray()) {
				RemoveComponent(c);
				c.destroyed = true;
			}
			components.Clear();
			components.Add(new Transform { gameObject = this });
			Scene.objects.Remove(this);
			destroyed = true;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.active = active;
			Transform t = copy.transform;
			if (parent == null) {
				t.localPosition = transform.position;
				t.localRotation = transform.rotation;
				t.localScale = transform.lossyScale;
			}
			else {
				t.SetParentRaw(parent);
				t.localPosition = transform.localPosition;
				t.localRotation = transform.localRotation;
				t.localScale = transform.localScale;
			}
			foreach (Component c in components) {
				if (!(c is Transform)) {
					copy.components.Add(c.CloneFor(copy));
				}
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Clone(t);
			}
			if (copy.activeInHierarchy) {
				Scene.AwakeTree(copy);
			}
			return copy;
		}
	}
}
