// Stand-in for the Unity engine (not the real one): a screen button, hit inside its pixelInset.
namespace UnityEngine {

	public class GUITexture : Behaviour {

		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition) {
			return screenPosition.x >= pixelInset.x && screenPosition.x < pixelInset.x + pixelInset.width &&
				screenPosition.y >= pixelInset.y && screenPosition.y < pixelInset.y + pixelInset.height;
		}
	}
}
