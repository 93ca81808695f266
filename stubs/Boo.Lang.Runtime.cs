// Stand-in for Boo's runtime library: only what src/ calls.
namespace Boo.Lang.Runtime;

public static class RuntimeServices
{
	public static string op_Addition(string lhs, string rhs) => lhs + rhs;
}
