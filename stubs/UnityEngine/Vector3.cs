// Stand-in for the Unity engine (not the real one): the maths hands on to System.Numerics.
namespace UnityEngine {

	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);

		public float magnitude => ((System.Numerics.Vector3)this).Length();

		/// <summary>
		/// Unity's Vector3 has no conversion to System.Numerics.Vector3 in either direction; this
		/// stub adds both.
		/// </summary>
		public static implicit operator System.Numerics.Vector3(Vector3 v) => new System.Numerics.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(System.Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => System.Numerics.Vector3.Add(a, b);
		public static Vector3 operator -(Vector3 a, Vector3 b) => System.Numerics.Vector3.Subtract(a, b);
		public static Vector3 operator *(Vector3 a, float d) => System.Numerics.Vector3.Multiply(a, d);
	}
}
