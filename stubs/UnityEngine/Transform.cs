// Stand-in for the Unity engine (Transform): a plain replacement that lets the level scripts run outside Unity.
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Setting the parent keeps the world position, rotation and scale.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				Vector3 s = lossyScale;
				SetParentRaw(value);
				position = p;
				rotation = r;
				Vector3 ps = parentTransform == null ? Vector3.one : parentTransform.lossyScale;
				localScale = new Vector3(Divide(s.x, ps.x), Divide(s.y, ps.y), Divide(s.z, ps.z));
			}
		}

		internal void SetParentRaw(Transform value)
		{
			if (parentTransform != null) {
				parentTransform.children.Remove(this);
			}
			parentTransform = value;
			if (value != null) {
				value.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 lossyScale {
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
			return parentTransform == null ? p : parentTransform.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = (parentTransform == null ? point : parentTransform.InverseTransformPoint(point)) - localPosition;
			p = Quaternion.Inverse(localRotation) * p;
			return new Vector3(Divide(p.x, localScale.x), Divide(p.y, localScale.y), Divide(p.z, localScale.z));
		}

		static float Divide(float a, float b)
		{
			return b == 0 ? 0 : a / b;
		}

		/// <summary>
		/// Searches the direct children, active or not; null when there is none of that name.
		/// </summary>
		public Transform FindChild(string childName)
		{
			foreach (Transform child in children) {
				// Only the exact name of a direct child matches in this stub; Unity's FindChild
				// also takes a path with slashes and follows it down the hierarchy.
				if (child.gameObject.name == childName) {
					return child;
				}
			}
			return null;
		}
	}
}
