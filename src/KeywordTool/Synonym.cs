/*
 * A selectable group of synonym words. It renders as a delimiter-separated line for editing, with
 * CSV quoting where needed, or as a '/'-joined string for display.
 */
using System;
using System.Collections.Generic;
using BELLERO;
using System.Text;

namespace KeywordTool {
	class Synonym: ISelectable {
		public List<string> Words = new List<string>();
		#region ISelectable members
		protected bool selected = false;
		public bool IsSelected {
			get { return selected; }
			set {
				selected = value;
			}
		}
		#endregion
		public string StringForEdit(string str, char delimiter) {
			// Words that contain the delimiter, a double quote or a line break go through
			// CsvUtil.QuoteValue; all others are returned unchanged.
			if (str.IndexOfAny(new char[] { delimiter, '"', '\r', '\n' }) < 0) {
				return str;
			}
			return CsvUtil.QuoteValue(str);
		}
		public string StringForEdit(char delimiter) {
			StringBuilder sb = new StringBuilder();
			int n = Words.Count;
			if (n <= 0) { return ""; }
			sb.Append(StringForEdit(Words[0], delimiter));
			for (int i = 1; i < n; i++) {
				sb.Append(delimiter);
				sb.Append(StringForEdit(Words[i], delimiter));
			}
			return sb.ToString();
		}
		/// <summary>
		/// Words {"car","auto"} gives "car/auto", with no quoting, so a word containing '/' cannot
		/// be told apart here.
		/// </summary>
		public override string ToString() {
			int n = Words.Count;
			if (n == 0) {
				return "";
			}
			else {
				StringBuilder sb = new StringBuilder();
				sb.Append(Words[0]);
				for (int i = 1; i < n; i++) {
					sb.Append('/');
					sb.Append(Words[i]);
				}
				return sb.ToString();
			}
		}
	}
}
