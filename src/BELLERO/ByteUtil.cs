/*
 * Small static helpers over bytes and byte arrays: integer power, word assembly, bit extraction
 * and testing, zero checks, in-place copy, hex text, ordering and UTF-8-to-Base64 encoding.
 * CalcMachineHash uses Compare to break ties between interfaces, and the activation payload is
 * built with Utf8_64.
 */
using System;
using System.Text;

namespace BELLERO
{
    /// <summary>
    /// バイト操作
    /// </summary>
    public class ByteUtil
    {
        /// <summary>
        /// x の y 乗を返す
        /// </summary>
        public static int Pow(int x, int y)
        {
            // A y of zero or below returns 1; for example, Pow(2, 10) multiplies ten times and
            // gives 1024.
            int ret = 1;
            for (int i = 0; i < y; ++i)
            {
                ret *= x;
            }
            return ret;
        }

        /// <summary>
        /// 上位 high、下位 low を組み合わせて word を作る
        /// </summary>
        public static int MakeWord(byte low, byte high)
        {
            // For example, MakeWord(0x34, 0x12) gives 0x1234.
            return (high << 8) + low;
        }

        /// <summary>
        /// value の bitShift bit目から bitCount bit分を抽出する
        /// </summary>
        public static int ExtractBits(byte value, int bitShift, int bitCount)
        {
            int mask = 0;

            // Builds a mask of bitCount ones. For example, ExtractBits(0b10110100, 2, 3) shifts to
            // 0b101101, masks with 0b111 and gives 5.
            for (int i = 0; i < bitCount; ++i)
            {
                mask <<= 1;
                mask |= 1;
            }

            return (value >> bitShift) & mask;
        }

        /// <summary>
        /// value に bit がすべて立っているか
        /// </summary>
        public static bool Test(byte value, byte bit)
        {
            // True only if every bit set in bit is also set in value; a bit of 0 is always true.
            return (value & bit) == bit;
        }

        /// <summary>
        /// ゼロかどうか
        /// </summary>
        public static bool IsZero(byte[] buffer, int offset, int size)
        {
            // A size of 0 returns true.
            for (int i = 0; i < size; ++i)
            {
                if (buffer[offset + i] != 0) return false;
            }

            return true;
        }

        /// <summary>
        /// コピー
        /// </summary>
        public static void Copy(byte[] buffer, int src, int dst, int size)
        {
            // Copies from the lowest index upward within one buffer; with overlapping ranges and
            // dst greater than src, later reads see bytes already written.
            for (int i = 0; i < size; ++i)
            {
                buffer[dst + i] = buffer[src + i];
            }
        }

        /// <summary>
        /// 16進数で表示する
        /// </summary>
        public static string ToString(byte[] data, string sep)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0, end = data.Length; i < end; ++i)
            {
                if (i > 0) sb.Append(sep);
                // Two uppercase hex digits per byte; for example, {0x0A, 0xFF} with sep ":" gives
                // "0A:FF".
                sb.Append(data[i].ToString("X2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// 2値を比較して、同値なら0。xが小さいなら-1。xが大きいなら1を返す
        /// </summary>
        public static int Compare(byte[] x, byte[] y)
        {
            // Length decides first, so a shorter array orders before a longer one whatever its
            // contents; after that, the first differing byte decides.
            int result = CompareUtil.Compare(x.Length, y.Length);
            if (result != 0) return result;

            for (int i = 0, end = x.Length; i < end; ++i)
            {
                result = CompareUtil.Compare(x[i], y[i]);
                if (result != 0) return result;
            }

            return 0;
        }

        /// <summary>
        /// UTF8の文字列をBASE64文字列に変換する
        /// </summary>
        public static string Utf8_64(string str)
        {
            // For example, "ab" becomes "YWI=".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
        }
    }
}
