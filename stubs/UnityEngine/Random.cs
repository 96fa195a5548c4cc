// Stand-in for the Unity engine (not the real one).
namespace UnityEngine {

	public static class Random {

		private static readonly System.Random source = new System.Random();

		/// <summary>Uniform between a and b, whichever is larger.</summary>
		public static float Range(float a, float b) {
			return a + (b - a) * (float)source.NextDouble();
		}
	}
}
