// Stand-in for the Unity engine (not the real one): the host's side. It holds the loaded scene, runs the
// frame loop and the level loads, and takes the keys and touches that the host (the example) gives it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		internal class Invocation {
			public MonoBehaviour target;
			public MethodInfo method;
			public double due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static string[] buildList = new string[0];
		internal static int pendingLoad = -1;
		private static Action<string> sceneBuilder;

		/// <summary>Set by Application.Quit: the host stops.</summary>
		public static bool quitRequested { get; internal set; }

		/// <summary>
		/// A new run: nothing in the scene, no saved keys, the clock at 0; then `firstScene` is loaded
		/// through the host's scene builder. Its scripts get Awake and Start in the first Step.
		/// </summary>
		public static void Boot(string[] scenes, Action<string> builder, string firstScene) {
			foreach(GameObject obj in objects)
				obj.destroyed = true;
			objects.Clear();
			destroyed.Clear();
			invokes.Clear();
			PlayerPrefs.DeleteAll();
			Input.held.Clear();
			Input.heldLastFrame.Clear();
			Input.frameTouches = new Touch[0];
			Time.clock = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			quitRequested = false;
			buildList = scenes;
			sceneBuilder = builder;
			Load(Array.IndexOf(scenes, firstScene));
		}

		/// <summary>Takes an object out of the scene: a prefab, which nothing finds, messages or unloads.</summary>
		public static GameObject Prefab(GameObject obj) {
			objects.Remove(obj);
			return obj;
		}

		public static void Press(string key) {
			Input.held.Add(key);
		}

		public static void Release(string key) {
			Input.held.Remove(key);
		}

		/// <summary>Touches for the next frame only.</summary>
		public static void Touch(params Touch[] touches) {
			Input.frameTouches = touches;
		}

		/// <summary>
		/// One frame of `seconds`: Awake and Start where due, FixedUpdate, Update, the Invokes that are
		/// due, the Destroys, then a pending level load.
		/// </summary>
		public static void Step(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.clock += Time.deltaTime;
			foreach(MonoBehaviour script in Scripts())
				if(!script.awoken) {
					script.awoken = true;
					Send(script, "Awake");
				}
			foreach(MonoBehaviour script in Scripts())
				if(!script.started && script.enabled) {
					script.started = true;
					Send(script, "Start");
				}
			foreach(MonoBehaviour script in Scripts())
				if(script.enabled)
					Send(script, "FixedUpdate");
			foreach(MonoBehaviour script in Scripts())
				if(script.enabled)
					Send(script, "Update");
			List<Invocation> due = invokes.FindAll(call => call.due <= Time.clock);
			due.Sort((a, b) => a.due.CompareTo(b.due));
			foreach(Invocation call in due) {
				invokes.Remove(call);
				Call(call.target, call.method);
			}
			Input.heldLastFrame.Clear();
			Input.heldLastFrame.UnionWith(Input.held);
			Input.frameTouches = new Touch[0];
			foreach(GameObject obj in destroyed.ToArray())
				Remove(obj);
			destroyed.Clear();
			if(pendingLoad >= 0)
				Load(pendingLoad);
		}

		private static void Load(int index) {
			pendingLoad = -1;
			foreach(GameObject obj in objects.ToArray())
				if(!Root(obj).kept)
					Remove(obj);
			Application.loadedLevel = index;
			Application.loadedLevelName = buildList[index];
			sceneBuilder(buildList[index]);
		}

		private static GameObject Root(GameObject obj) {
			Transform top = obj.transform;
			while(top.parent != null)
				top = top.parent;
			return top.gameObject;
		}

		private static void Remove(GameObject obj) {
			foreach(Transform child in new List<Transform>(obj.transform.Children))
				Remove(child.gameObject);
			obj.destroyed = true;
			objects.Remove(obj);
			invokes.RemoveAll(call => call.target.gameObject == obj);
		}

		/// <summary>The scripts of the active scene objects, as the frame begins.</summary>
		private static List<MonoBehaviour> Scripts() {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach(GameObject obj in objects.ToArray())
				if(obj.activeInHierarchy)
					foreach(Component part in obj.components)
						if(part is MonoBehaviour script)
							scripts.Add(script);
			return scripts;
		}

		/// <summary>A message is found by name, as Unity does; a class without it is skipped.</summary>
		private static void Send(MonoBehaviour script, string message) {
			MethodInfo method = Method(script, message);
			if(method != null)
				Call(script, method);
		}

		/// <summary>The script's method of that name with no parameters, public or not; null when none.</summary>
		internal static MethodInfo Method(MonoBehaviour script, string name) {
			return script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
		}

		/// <summary>A script that throws is logged, and the frame goes on with the next one.</summary>
		private static void Call(MonoBehaviour script, MethodInfo method) {
			try {
				method.Invoke(script, null);
			}
			catch(TargetInvocationException error) {
				Exception cause = error.InnerException;
				Console.WriteLine(cause.GetType().Name + ": " + cause.Message + " (" + script.GetType().Name + "." + method.Name + ")");
			}
		}
	}
}
