// Stand-in for the Boo language runtime (Boo.Lang.dll) that the converted scripts call:
// only the members they use.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Joins a string and a value's text, as the old script language's "+" did.
		public static string op_Addition(string a, object b)
		{
			return System.Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture) + System.Convert.ToString(b, System.Globalization.CultureInfo.InvariantCulture);
		}

		// Compares two values, numbers by value whatever their boxed type.
		public static bool EqualityOperator(object a, object b)
		{
			if (a == null || b == null) return a == b;
			if (IsNumber(a) && IsNumber(b)) return System.Convert.ToDouble(a) == System.Convert.ToDouble(b);
			return a.Equals(b);
		}

		public static int UnboxInt32(object value)
		{
			return System.Convert.ToInt32(value);
		}

		static bool IsNumber(object o)
		{
			return o is int || o is float || o is double || o is long || o is short || o is byte || o is decimal;
		}
	}
}
