// Stand-in for Boo's runtime (not Boo's code): the one piece that the UnityScript-converted
// scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The + of UnityScript: concatenation, as the converted scripts use it.</summary>
		public static string op_Addition(object lhs, object rhs) { return lhs + "" + rhs; }
	}
}
