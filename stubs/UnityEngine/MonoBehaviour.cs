// Stand-in for the Unity engine (not the real one): the base of the scripts; the frame loop is in Engine.
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour : Behaviour {

		internal bool awoken;
		internal bool started;

		/// <summary>Calls the named method after `time` seconds of Time.time.</summary>
		public void Invoke(string methodName, float time) {
			MethodInfo method = Engine.Method(this, methodName);
			if(method == null) {
				Debug.Log("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
				return;
			}
			Engine.invokes.Add(new Engine.Invocation { target = this, method = method, due = Time.time + time });
		}

		internal override Component Copy() {
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}
	}
}
