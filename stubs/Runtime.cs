// A stand-in for the Boo and UnityScript runtimes, with the members this project's scripts call; not their code.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(object left, object right) => Text(left) + Text(right);

		static string Text(object value) => Convert.ToString(value, CultureInfo.InvariantCulture);

		// Numbers compare by value whatever their type.
		public static bool EqualityOperator(object left, object right)
		{
			if (left is IConvertible && right is IConvertible && !(left is string) && !(right is string))
			{
				return Convert.ToDouble(left, CultureInfo.InvariantCulture) == Convert.ToDouble(right, CultureInfo.InvariantCulture);
			}
			return Equals(left, right);
		}

		public static object Coerce(object value, Type toType) =>
			value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		// Throws on text that is not a number.
		public static int parseInt(string value) => int.Parse(value, CultureInfo.InvariantCulture);
	}
}
