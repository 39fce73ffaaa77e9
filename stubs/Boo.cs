// Stand-in for Boo's runtime (Boo.Lang), which no package registry serves here: only the one call
// the scripts make.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
