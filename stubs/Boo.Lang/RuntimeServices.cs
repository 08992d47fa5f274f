// Stand-in for the Boo language runtime's RuntimeServices (Boo.Lang), which scripts converted
// from UnityScript call: only op_Addition, joining a string and a value's text.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
