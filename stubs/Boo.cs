// Stands in for Boo.Lang, the UnityScript runtime, which no registry serves: only the member the scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>True when the two arguments hold equal values, as for a boxed bool and a bool.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            return object.Equals(lhs, rhs);
        }
    }
}
