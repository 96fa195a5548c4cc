// Stand-in for the Unity engine's UI (not the real one): an image whose fill is kept within 0..1.
namespace UnityEngine.UI {

	public class Image : Behaviour {

		private float fill = 1;

		public float fillAmount {
			get => fill;
			set => fill = System.Math.Clamp(value, 0f, 1f);
		}
	}
}
