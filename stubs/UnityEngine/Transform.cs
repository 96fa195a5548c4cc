// Stand-in for the Unity engine (not the real one): position, rotation and the parent chain.
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component {

		private readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		private Vector3 localPosition;
		private Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation {
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Keeps the world position and rotation; null detaches.</summary>
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		internal IEnumerable<Transform> Children => children;

		/// <summary>A direct child by name.</summary>
		public Transform Find(string name) {
			return children.Find(child => child.name == name);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) {
			position += rotation * translation;
		}

		/// <summary>Turns by Euler degrees about the object's own axes.</summary>
		public void Rotate(Vector3 eulers) {
			localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
	}
}
