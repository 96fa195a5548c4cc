// Stand-in for the Unity engine (not the real one): rotations hand on to System.Numerics.
namespace UnityEngine {

	public struct Quaternion {

		/// <summary>
		/// This struct exposes no x, y, z or w fields, unlike Unity's Quaternion.
		/// </summary>
		private System.Numerics.Quaternion value;

		private Quaternion(System.Numerics.Quaternion value) {
			this.value = value;
		}

		public static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);

		/// <summary>Degrees, applied about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler(float x, float y, float z) {
			const float radians = System.MathF.PI / 180f;
			return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
		}

		/// <summary>The rotation that turns (0, 0, 1) to `forward`, keeping (0, 1, 0) up.</summary>
		public static Quaternion LookRotation(Vector3 forward) {
			System.Numerics.Vector3 front = forward;
			// A zero forward gives identity silently here, while Unity also logs that the viewing
			// vector is zero.
			if(front.LengthSquared() < 1e-12f)
				return identity;
			front = System.Numerics.Vector3.Normalize(front);
			System.Numerics.Vector3 right = System.Numerics.Vector3.Cross(System.Numerics.Vector3.UnitY, front);
			right = right.LengthSquared() < 1e-12f ? System.Numerics.Vector3.UnitX : System.Numerics.Vector3.Normalize(right);
			System.Numerics.Vector3 top = System.Numerics.Vector3.Cross(front, right);
			System.Numerics.Matrix4x4 basis = new System.Numerics.Matrix4x4(
				right.X, right.Y, right.Z, 0, top.X, top.Y, top.Z, 0, front.X, front.Y, front.Z, 0, 0, 0, 0, 1);
			return new Quaternion(System.Numerics.Quaternion.CreateFromRotationMatrix(basis));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			return new Quaternion(System.Numerics.Quaternion.Slerp(a.value, b.value, System.Math.Clamp(t, 0f, 1f)));
		}

		public static Quaternion Inverse(Quaternion rotation) {
			return new Quaternion(System.Numerics.Quaternion.Inverse(rotation.value));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.value * b.value);

		public static Vector3 operator *(Quaternion rotation, Vector3 point) => System.Numerics.Vector3.Transform(point, rotation.value);
	}
}
