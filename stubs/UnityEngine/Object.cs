// Stand-in for the Unity engine (not the real one): the base of every engine object.

namespace UnityEngine {

	public class Object {

		public virtual string name { get; set; }

		internal virtual bool IsDestroyed => false;

		/// <summary>False when null or destroyed, as Unity's `if (obj)`.</summary>
		public static implicit operator bool(Object obj) {
			return (object)obj != null && !obj.IsDestroyed;
		}

		/// <summary>Copies the original's object into the scene and returns the copy of the same kind.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = ObjectOf(original);
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			foreach(Component part in source.components) {
				if(part is Transform)
					continue;
				Component clone = part.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if(original is GameObject)
				return copy;
			foreach(Component part in copy.components)
				if(part.GetType() == original.GetType())
					return part;
			return null;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) {
			if(obj)
				Engine.destroyed.Add(ObjectOf(obj));
		}

		public static void DontDestroyOnLoad(Object target) {
			ObjectOf(target).kept = true;
		}

		/// <summary>The GameObject itself, or a component's object.</summary>
		private static GameObject ObjectOf(Object obj) {
			return obj as GameObject ?? ((Component)obj).gameObject;
		}
	}
}
