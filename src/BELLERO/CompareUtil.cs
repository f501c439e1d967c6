/*
 * Three-way comparisons returning 1, -1 or 0 for long and double values; int and byte arguments
 * bind to the long overload.
 */
namespace BELLERO
{
    /// <summary>
    /// 比較
    /// </summary>
    public static class CompareUtil
    {
        /// <summary>
        /// ２つの値を比較して正負を返す
        /// </summary>
        public static int Compare(long a, long b)
        {
            if (a > b)
            {
                return 1;
            }
            else if (a < b)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// ２つの値を比較して正負を返す
        /// </summary>
        public static int Compare(double a, double b)
        {
            // With a NaN argument both tests are false, so 0 is returned.
            if (a > b)
            {
                return 1;
            }
            else if (a < b)
            {
                return -1;
            }
            return 0;
        }
    }
}
