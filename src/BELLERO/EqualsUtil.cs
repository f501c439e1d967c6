/*
 * Equality helpers for the Equals overrides: Eq calls a.Equals(b) directly, while ClsEq first
 * handles the same reference and a null on either side.
 */
namespace BELLERO
{
    public static class EqualsUtil
    {
        public static bool Eq<T>(T a, T b)
        {
            return a.Equals(b);
        }

        // nullを許す比較
        public static bool ClsEq<T>(T a, T b)
        {
            if (System.Object.ReferenceEquals(a, b)) return true;
            if ((object)a == null || (object)b == null) return false;
            return a.Equals(b);
        }
    }
}
