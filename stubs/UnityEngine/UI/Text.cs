// Stand-in for the Unity engine's UI (not the real one): a label.
namespace UnityEngine.UI {

	public class Text : Behaviour {

		public string text = "";
	}
}
