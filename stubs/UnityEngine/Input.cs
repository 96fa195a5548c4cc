// Stand-in for the Unity engine (not the real one): keys and touches that the host sets through Engine.
using System.Collections.Generic;

namespace UnityEngine {

	public enum KeyCode {
		F = 102
	}

	public enum TouchPhase {
		Began
	}

	public struct Touch {

		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
	}

	public static class Input {

		internal static readonly HashSet<string> held = new HashSet<string>();
		internal static readonly HashSet<string> heldLastFrame = new HashSet<string>();
		internal static Touch[] frameTouches = new Touch[0];

		public static bool GetKey(string name) {
			return held.Contains(name);
		}

		public static bool GetKey(KeyCode key) {
			return GetKey(key.ToString().ToLowerInvariant());
		}

		/// <summary>Only in the frame where the key went down.</summary>
		public static bool GetKeyDown(string name) {
			return held.Contains(name) && !heldLastFrame.Contains(name);
		}

		/// <summary>Only in the frame where the key came up.</summary>
		public static bool GetKeyUp(string name) {
			return !held.Contains(name) && heldLastFrame.Contains(name);
		}

		public static Touch[] touches => (Touch[])frameTouches.Clone();

		public static int touchCount => frameTouches.Length;

		public static Touch GetTouch(int index) {
			return frameTouches[index];
		}
	}
}
