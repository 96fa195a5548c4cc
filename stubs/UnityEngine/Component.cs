// Stand-in for the Unity engine (not the real one): a part of a GameObject, with the legacy shortcuts.
namespace UnityEngine {

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name {
			get => gameObject.name;
			set => gameObject.name = value;
		}

		internal override bool IsDestroyed => gameObject.destroyed;

		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Animation animation => gameObject.GetComponent<Animation>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();

		/// <summary>The copy that Instantiate puts on a new object: the same field values.</summary>
		internal virtual Component Copy() {
			return (Component)MemberwiseClone();
		}
	}
}
