// Stand-in for the Boo runtime (not the real one): only the member that src/ calls.
namespace Boo.Lang.Runtime {

	public static class RuntimeServices {

		/// <summary>Boo's truth test: null is false, a bool is itself, any other object is true.</summary>
		public static bool ToBool(object value) {
			if(value is bool flag)
				return flag;
			return value != null;
		}
	}
}
