// Plain stand-ins for the runtime helpers of Boo and UnityScript that the converted scripts call.
namespace Boo.Lang
{
	public interface ICallable
	{
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The scripts' "+" on strings and numbers: both joined as text.</summary>
		public static string op_Addition(object lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value)
		{
			return value;
		}
	}
}
