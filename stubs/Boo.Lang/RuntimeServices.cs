// Stand-in for Boo's runtime (Boo.Lang), which no registry serves: only the one call that the
// scripts make, written from those calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Boo's string + object: joins the two into one string.</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
