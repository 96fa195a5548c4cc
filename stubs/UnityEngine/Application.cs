// Stand-in for the Unity engine (not the real one): level loads that Engine carries out at the end of the frame.
namespace UnityEngine {

	public static class Application {

		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) {
			int index = System.Array.IndexOf(Engine.buildList, name);
			if(index < 0)
				Debug.Log("Error: Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				Engine.pendingLoad = index;
		}

		public static void LoadLevel(int index) {
			if(index < 0 || index >= Engine.buildList.Length)
				Debug.Log("Error: Scene with build index: " + index + " couldn't be loaded because it has not been added to the build settings.");
			else
				Engine.pendingLoad = index;
		}

		/// <summary>Tells the host to stop.</summary>
		public static void Quit() {
			Engine.quitRequested = true;
		}
	}
}
