// Stand-in for the Boo runtime (not the real Boo.Lang), which NuGet does not serve:
// only the three calls that the scripts make.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>A string joined with a value, as Boo's + does.</summary>
        public static string op_Addition(string left, object right) => left + right;

        public static bool EqualityOperator(object left, object right) => Equals(left, right);

        /// <summary>Sets a public property by name.</summary>
        public static void SetProperty(object target, string name, object value) =>
            target.GetType().GetProperty(name).SetValue(target, value);
    }
}
