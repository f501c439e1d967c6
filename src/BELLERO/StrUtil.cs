/*
 * Small string helpers that accept null where noted: length, display text, scanning for characters
 * outside a set, joining, culture-aware case-insensitive comparisons, counting one character and
 * appending text cut to a maximum length.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;

namespace BELLERO {
	/// <summary>
	/// String utility class
	/// </summary>
	public class StrUtil {
		public static int Length(string text) {
			if (text == null) {
				return 0;
			}
			return text.Length;
		}
		public static string ToStr(object o) {
			if (o == null) {
				return "(null)";
			}
			return o.ToString();
		}
		public static int IndexOfNotAny(string text, char[] anyOf) {
			if (text == null) {
				return -1;
			}
			return IndexOfNotAny(text, anyOf, 0, text.Length);
		}
		/// <summary>
		/// Scans count characters from startIndex and returns the absolute index of the first one
		/// not in anyOf, or -1.
		/// </summary>
		public static int IndexOfNotAny(string text, char[] anyOf, int startIndex, int count) {
			if (text == null) {
				return -1;
			}
			for (int i = 0; i < count; i++) {
				if (Array.IndexOf(anyOf, text[startIndex + i]) < 0) {
					return startIndex + i;
				}
			}
			return -1;
		}
		/// <summary>
		/// When last is true the separator also follows the final element, so an empty collection
		/// gives just the separator.
		/// </summary>
		public static string Cat(IEnumerable<string> coll, string separator, bool last) {
			bool first = true;
			StringBuilder sb = new StringBuilder();
			foreach (string s in coll) {
				if (!first) {
					sb.Append(separator);
				}
				first = false;
				sb.Append(s);
			}
			if (last) {
				sb.Append(separator);
			}
			return sb.ToString();
		}
		public static bool EqualsNoCase(string a, string b) {
			return string.Equals(a, b, StringComparison.CurrentCultureIgnoreCase);
		}
		public static bool StartsWithNoCase(string text, string prefix) {
			return text.StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase);
		}
		public static bool EndsWithNoCase(string text, string postfix) {
			return text.EndsWith(postfix, StringComparison.CurrentCultureIgnoreCase);
		}
		public static void CopyIf(ref string dst, string src) {
			if (!string.IsNullOrEmpty(src)) {
				dst = src;
			}
		}
		public static int CountOf(string text, char value) {
			if (text == null) { return 0; }
			int c = 0;
			// Each search restarts just past the previous match: "a,b,c" with ',' gives 2.
			for (int i = 0; (i = text.IndexOf(value, i)) >= 0; i++) {
				c++;
			}
			return c;
		}
		/// <summary>
		/// A longer value keeps max - 3 characters plus "...", so the appended text is exactly max
		/// characters long.
		/// </summary>
		public static void Append(StringBuilder sb, string value, int max) {
			if (value.Length <= max) {
				sb.Append(value); return;
			}
			sb.Append(value, 0, max - 3);
			sb.Append("...");
		}
		public static void Append(StringBuilder sb, string value, string terms, int max) {
			if (value.Length <= max) {
				sb.Append(value); return;
			}
			// Checks positions 0 through max for a character from terms and cuts just before the
			// first one found, with no ellipsis; if none is found, it falls back to the ellipsis
			// cut.
			for (int i = 0; i <= max; i++) {
				if (terms.IndexOf(value[i]) >= 0) {
					sb.Append(value, 0, i);
					return;
				}
			}
			sb.Append(value, 0, max - 3);
			sb.Append("...");
		}
	}
}
