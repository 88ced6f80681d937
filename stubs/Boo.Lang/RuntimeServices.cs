// Stand-in for Boo.Lang's RuntimeServices, which no registry serves: the one member houndAI calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		//two nulls are equal, one null is not, else the values' own Equals
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return lhs == null ? rhs == null : lhs.Equals(rhs);
		}
	}
}
