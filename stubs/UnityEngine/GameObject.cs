// Stand-in for the Unity engine (not the real one): a scene object and its components.
using System.Collections.Generic;

namespace UnityEngine {

	public class GameObject : Object {

		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		internal bool destroyed;

		/// <summary>
		/// Any string is accepted here, while Unity throws when a tag not defined in its tag
		/// manager is assigned.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal override bool IsDestroyed => destroyed;

		public Transform transform => (Transform)components[0];

		internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T AddComponent<T>() where T : Component, new() {
			T part = new T();
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public T GetComponent<T>() where T : class {
			foreach(Component part in components)
				if(part is T found)
					return found;
			return null;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		/// <summary>Active scene objects only, and those kept across loads; never a prefab.</summary>
		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.activeInHierarchy && o.name == name);
		}

		/// <summary>
		/// An undefined tag gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.Find(o => o.activeInHierarchy && o.tag == tag);
		}

		public static GameObject FindWithTag(string tag) {
			return FindGameObjectWithTag(tag);
		}
	}
}
