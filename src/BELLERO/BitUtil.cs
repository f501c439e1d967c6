/*
 * Bit helpers: mask tests and updates on a uint, hex byte parsing, and BitArray printing,
 * comparison and conversion to and from runs. BitArrayToRanges encodes each run of one bit value
 * as a CharacterRange (First, Length). RangesToBitArray rebuilds the array from such runs for a
 * given size, so the two round-trip.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace BELLERO {
	// 数ビットを取り出すあれ。
	public static class BitUtil {
		public static uint Set(uint x, uint mask, bool value) {
			if (value) {
				return x | mask;
			} else {
				return x & ~mask;
			}
		}
		/// <summary>
		/// Test needs all mask bits set, while Contains needs any one of them. For x=0b0101 and
		/// mask=0b0011, Test gives false and Contains gives true. A zero mask gives true and false.
		/// </summary>
		public static bool Test(uint x, uint mask) {
			return ((x & mask) == mask);
		}
		public static bool Contains(uint x, uint mask) {
			return (x & mask) != 0;
		}


		/// <summary>
		/// Parts are hex bytes split on '-', so "0A-FF" gives {0x0A, 0xFF}; a part that is not hex
		/// makes Convert.ToByte throw.
		/// </summary>
		public static byte[] FromString(string text) {
			var r = text.Split('-');
			var ary = new byte[r.Length];

			for (int i = 0; i < r.Length; ++i) {
				ary[i] = Convert.ToByte(r[i], 0x10);
			}
			return ary;
		}

		public static string ToStr(BitArray ba) {
			if (ba == null) {
				return "(null)";
			}
			StringBuilder sb = new StringBuilder();
			foreach (bool iter in ba) {
				sb.Append(iter ? "1" : "0");
			}
			return sb.ToString();
		}

		/// <summary>
		/// BitArray中のtrueの位置を表す配列を返します。
		/// </summary>
		/// <param name="ba">変換元</param>
		/// <returns>位置を表す配列</returns>
		public static CharacterRange[] TrueRanges(BitArray ba) {
			return BitArrayToRanges(ba, true);
		}

		/// <summary>
		/// BitArray中のfalseの位置を表す配列を返します。
		/// </summary>
		/// <param name="ba">変換元</param>
		/// <returns>位置を表す配列</returns>
		public static CharacterRange[] FalseRanges(BitArray ba) {
			return BitArrayToRanges(ba, false);
		}

		/// <summary>
		/// BitArray中のflag==trueの位置を表す配列を返します。
		/// </summary>
		/// <param name="ba">true/falseはこのBitArrayに従います。</param>
		/// <param name="flag">どちらを調べるか。</param>
		/// <returns>位置を表す配列</returns>
		public static CharacterRange[] BitArrayToRanges(BitArray ba, bool flag) {
			if (ba == null || ba.Length == 0) {
				return new CharacterRange[0];
			}
			List<CharacterRange> list = new List<CharacterRange>();
			int n = ba.Length;
			int prev = 0;
			// prev is the length of the current run of flag bits, so when a run ends at i its
			// start is i - prev. For 0110111 with flag true this yields (1,2) and then (4,3), the
			// last run being added after the loop.
			for (int i = 0; i < n; ++i) {
				if (ba[i] == flag) {
					++prev;
				} else if (prev > 0) {
					list.Add(new CharacterRange(i - prev, prev));
					prev = 0;
				}
			}
			if (prev > 0) {
				list.Add(new CharacterRange(n - prev, prev));
			}
			return list.ToArray();
		}

		public static BitArray RangesToBitArray(int size, CharacterRange[] ranges, bool flag) {
			// Starts with every bit set to !flag, then writes flag over each range; a range
			// reaching past size makes the BitArray indexer throw.
			BitArray ba = new BitArray(size, !flag);
			if (ranges == null) {
				return ba;
			}
			foreach (CharacterRange range in ranges) {
				for (int i = 0; i < range.Length; ++i) {
					ba[range.First + i] = flag;
				}
			}
			return ba;
		}

		/// <summary>
		/// BitArray同士を比較します。
		/// どちらかがnullの場合は参照の比較になります。
		/// </summary>
		/// <param name="a">比較元</param>
		/// <param name="b">比較先</param>
		/// <returns>長さと全ビットが等しければtrue。</returns>
		public static bool Equals(BitArray a, BitArray b) {
			if (a == null || b == null) {
				return a == b;
			}
			if (a.Length != b.Length) {
				return false;
			}
			int n = a.Length;
			for (int i = 0; i < n; ++i) {
				if (a[i] != b[i]) {
					return false;
				}
			}
			return true;
		}
	}
}
