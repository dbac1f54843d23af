// Stand-in for UnityScript's Boo runtime (Boo.Lang.Runtime.RuntimeServices), which no registry
// serves: the three services the converted scripts call, doing their real work.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Equal numbers of any boxed type are equal; null equals only null.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null)
				return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return lhs.Equals(rhs);
		}

		/// <summary>String concatenation, as the scripts use it.</summary>
		public static string op_Addition(object lhs, object rhs) =>
			(string)Coerce(lhs, typeof(string)) + (string)Coerce(rhs, typeof(string));

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
				return value;
			if (toType == typeof(string))
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}

		static bool IsNumber(object value) =>
			value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
			|| value is long || value is ulong || value is float || value is double || value is decimal;
	}
}
