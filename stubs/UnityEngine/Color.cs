// Stand-in for the Unity engine (not the real one).
namespace UnityEngine {

	public struct Color {

		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1f);
	}
}
