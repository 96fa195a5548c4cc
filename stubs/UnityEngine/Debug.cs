// Stand-in for the Unity engine (not the real one): the console is standard output.
namespace UnityEngine {

	public static class Debug {

		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}
}
