// Stand-in for the Unity engine (not the real one): a screen point.
namespace UnityEngine {

	public struct Vector2 {

		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}
}
