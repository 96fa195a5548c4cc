// Stand-in for the Unity engine (not the real one): saved keys, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine {

	public static class PlayerPrefs {

		private static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		/// <summary>0 for a key never saved.</summary>
		public static int GetInt(string key) {
			return saved.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			saved[key] = value;
		}

		public static void DeleteAll() {
			saved.Clear();
		}
	}
}
