// Stand-in for the Unity engine (UnityEngine.Object): a plain replacement that lets the level scripts run outside Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b) {
				return !a && !b;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static void Destroy(Object obj)
		{
			if (!obj) {
				return;
			}
			if (obj is GameObject) {
				((GameObject)obj).DestroyTree();
			}
			else if (obj is Component) {
				((Component)obj).gameObject.RemoveComponent((Component)obj);
			}
			// Destroy takes effect at once in this stub, so the object tests false straight away,
			// unlike Unity, which waits until after the current Update loop.
			obj.destroyed = true;
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}

		public static Object Instantiate(Object original)
		{
			return original is GameObject ? ((GameObject)original).Clone(null) : original;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Scene.objects) {
				if (go.activeInHierarchy) {
					T found = go.FindComponent<T>();
					if (found) {
						return found;
					}
				}
			}
			return null;
		}
	}
}
