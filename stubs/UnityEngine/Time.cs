// Stand-in for the Unity engine (not the real one): the clock that Engine.Step moves.
namespace UnityEngine {

	public static class Time {

		internal static double clock;

		/// <summary>The frame's length times timeScale.</summary>
		public static float deltaTime { get; internal set; }

		/// <summary>Scaled seconds since the run began; it stands still at timeScale 0.</summary>
		public static float time => (float)clock;

		public static float timeScale { get; set; } = 1;
	}
}
