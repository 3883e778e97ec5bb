// Stand-in for Boo's runtime (Boo.Lang.Runtime), which no registry serves: the one member the
// converted scripts call.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		/// <summary>Boo's ==: null equals only null, numbers compare by value, anything else by Equals.</summary>
		public static bool EqualityOperator(object lhs, object rhs) {
			if (lhs == null || rhs == null) return lhs == null && rhs == null;
			if (IsNumber(lhs) && IsNumber(rhs)) return System.Convert.ToDouble(lhs) == System.Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}
		static bool IsNumber(object o) { return o is System.IConvertible && o.GetType().IsPrimitive && !(o is bool) && !(o is char); }
	}
}
