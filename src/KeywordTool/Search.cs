/*
 * Holds one keyword row: three search words, five data values and two search URLs derived from the
 * words. GetCol and SetCol address these as columns 0 to 9. The same column layout drives
 * CreateColumns and CreateListViewItem for a list view, and Write for delimited output. URLs
 * percent-encode every UTF-8 byte of the words. Equality compares words and data, reading missing
 * or null entries as empty. IsCut only changes display colors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using BELLERO;
using KeywordTool.Properties;

namespace KeywordTool {
	class Search {
		public const int WordCount = 3;
		public const int DataCount = 5;
		public const int UrlCount = 2;
		/// <summary>
		/// That gives 10 columns: words 0 to 2, data 3 to 7, then the Google URL at 8 and the Yahoo
		/// URL at 9.
		/// </summary>
		public const int ColCount = WordCount + DataCount + UrlCount;
		public const int GoogleUrlIndex = WordCount + DataCount + 0;
		public const int YahooUrlIndex = WordCount + DataCount + 1;

		public List<string> Words = new List<string>();
		public List<string> Data = new List<string>();

		protected bool isCut;

		/// <summary>
		/// Only Words is copied; the clone's Data stays empty and IsCut stays false.
		/// </summary>
		public Search Clone() {
			Search search = new Search();
			search.Words.AddRange(Words.ToArray());
			return search;
		}

		#region プロパティ
		public bool IsCut {
			get { return isCut; }
			set { isCut = value; }
		}
		#endregion

		// 語句(0～WordCount-1)
		public string GetWord(int index) {
			// Reading past the end yields "", so unset words behave as empty.
			if(index < Words.Count) {
				return Words[index];
			}
			return "";
		}

		public void SetWord(int index, string value) {
			// Pads with "" up to the index, so SetWord(2, "x") on an empty list gives ["", "",
			// "x"]. A negative index makes the List indexer throw.
			while(Words.Count <= index) {
				Words.Add("");
			}
			Words[index] = value;
		}

		// 集計データ(0～DataCount-1)
		public string GetData(int index) {
			if(index < Data.Count) {
				return Data[index];
			}
			return "";
		}

		public void SetData(int index, string value) {
			while(Data.Count <= index) {
				Data.Add("");
			}
			Data[index] = value;
		}

		// １文字エンコードするための変換
		protected static char[] NumberToAlpha36 = new char[36] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j', 'k', 'l', 'm', 'n', 'o', 'p', 'q', 'r', 's', 't', 'u', 'v', 'w', 'x', 'y', 'z' };
		protected static int[] Alpha36ToNumber = new int[] { -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, -2, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, -2, -2, -2, -2, -2, -2, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, -2, -2, -2, -2, -2, -2 };

		// 列の値の設定
		public void SetCol(int index, string value) {
			if(index < 0) {
				return;
			}
			if(index < WordCount) {
				SetWord(index, value);
				return;
			}
			index -= WordCount;
			// Indexes 3 to 7 reach here as 0 to 4. URL columns and anything larger are silently
			// ignored, since URLs are derived from the words.
			if(index < DataCount) {
				SetData(index, value);
				return;
			}
		}

		// 列の値の取得
		public string GetCol(int index) {
			if(index < 0) {
				return null;
			}
			if(index < WordCount) {
				return GetWord(index);
			}
			index -= WordCount;
			if(index < DataCount) {
				return GetData(index);
			}
			// For example, GetCol(9) gives 9-3=6, then 6-5=1, then 1-1=0, so it returns the Yahoo
			// URL.
			index -= DataCount;
			if(index == 0) {
				return CalcGoogleUrl();
			}
			index--;
			if(index == 0) {
				return CalcYahooUrl();
			}
			return null;
		}

		public string GetColForUrl(int col) {
			if(col == GoogleUrlIndex) {
				return "Go";
			}
			if(col == YahooUrlIndex) {
				return "Y!";
			}
			return null;
		}

		// 保存時の列の値の取得
		public string GetColForSave(int index, bool hyperLink) {
			StringBuilder text = new StringBuilder();
			string value = GetCol(index);
			string viewValue = GetColForUrl(index);
			// Only the URL columns have a view value. With hyperLink set, column 8 becomes a
			// =HYPERLINK("url","Go") formula before quoting.
			if(hyperLink && viewValue != null) {
				text.Append("=HYPERLINK(\"");
				text.Append(value);
				text.Append("\",\"");
				text.Append(viewValue);
				text.Append("\")");
				value = text.ToString();
			}
			return CsvUtil.QuoteValue(value);
		}

		// 列の値の書き込み
		public void Write(Stream stream, Encoding enc, char delimiter) {
			// The delimiter is encoded once with the same encoding as the values. Fields are
			// written back to back with no line ending.
			byte[] delimiterBytes = enc.GetBytes(new char[1] { delimiter });
			for(int i = 0; i < ColCount; ++i) {
				//区切り
				if(i > 0) {
					stream.Write(delimiterBytes, 0, delimiterBytes.Length);
				}
				// hyperLink is false here, so URL columns are saved as plain URLs.
				string value = GetColForSave(i, false);
				byte[] bytes = enc.GetBytes(value);
				stream.Write(bytes, 0, bytes.Length);
			}
		}

		public string CalcParam() {
			StringBuilder data = new StringBuilder();
			// Empty words are skipped and the rest are joined with single spaces, so ["a", "",
			// "b"] gives "a b".
			for(int i = 0; i < Words.Count; ++i) {
				if(!String.IsNullOrEmpty(Words[i])) {
					if(data.Length > 0) {
						data.Append(' ');
					}
					data.Append(Words[i]);
				}
			}
			return data.ToString();
		}

		public string CalcUtf8Param() {
			StringBuilder data = new StringBuilder();
			// No byte order mark is emitted. Text that cannot be encoded, such as an unpaired
			// surrogate, throws instead of being replaced.
			Encoding enc = new UTF8Encoding(false, true);
			for(int i = 0; i < Words.Count; ++i) {
				// Words are joined with '+' even when empty, so ["a", "", "b"] gives "%61++%62".
				// Every byte becomes %XX, ASCII included.
				if(i > 0) {
					data.Append('+');
				}
				byte[] bytes = enc.GetBytes(Words[i]);
				foreach(byte b in bytes) {
					data.Append('%');
					data.Append(b.ToString("X2"));
				}
			}
			return data.ToString();
		}

		public string CalcYahooUrl() {
			StringBuilder url = new StringBuilder();
			url.Append("http://search.yahoo.co.jp/search?ei=UTF-8&p=");
			url.Append(CalcUtf8Param());
			return url.ToString();
		}

		public string CalcUrl(SearchEngineType type) {
			switch(type) {
			case SearchEngineType.Google: { return CalcGoogleUrl(); }
			case SearchEngineType.Yahoo: { return CalcYahooUrl(); }
			}
			// Any other enum value falls back to the Google URL.
			return CalcGoogleUrl();
		}

		public string CalcGoogleUrl() {
			StringBuilder url = new StringBuilder();
			url.Append("http://www.google.co.jp/search?q=");
			url.Append(CalcUtf8Param());
			return url.ToString();
		}

		#region static メソッド
		public static string GetDataName(int index) {
			// The index must be valid for Settings.Get.DataNames. A blank name falls back to the
			// resource text plus a 1-based number, so index 0 gets suffix "1".
			string name = Settings.Get.DataNames[index];
			if(String.IsNullOrEmpty(name)) {
				name = Resources.StringColData + (index + 1).ToString();
			}
			return name;
		}

		public static ColumnHeader[] CreateColumns() {
			ColumnHeader[] ret = new ColumnHeader[ColCount];
			for(int i = 0; i < WordCount; ++i) {
				ret[i] = new ColumnHeader();
				ret[i].Text = Resources.StringColWord + (i + 1).ToString();
			}
			for(int i = 0; i < DataCount; ++i) {
				ret[WordCount + i] = new ColumnHeader();
				ret[WordCount + i].Text = GetDataName(i);
			}
			ret[WordCount + DataCount + 0] = new ColumnHeader();
			ret[WordCount + DataCount + 0].Text = Resources.StringColGoogle;
			ret[WordCount + DataCount + 1] = new ColumnHeader();
			ret[WordCount + DataCount + 1].Text = Resources.StringColYahoo;
			return ret;
		}

		public ListViewItem CreateListViewItem() {
			// The placeholder text is replaced on the next line by column 0.
			ListViewItem item = new ListViewItem("(空)!!");
			item.Text = GetCol(0);
			item.ForeColor = isCut ? ColorUtil.Gray(140) : Color.Black;
			item.BackColor = isCut ? ColorUtil.Gray(240) : Color.White;
			// Sub-items start at column 1 because column 0 is the item's own text, keeping the
			// order that CreateColumns uses.
			for(int i = 1; i < ColCount; ++i) {
				ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem();
				subItem.Text = GetCol(i);
				item.SubItems.Add(subItem);
			}
			return item;
		}
		#endregion

		/// <summary>
		/// Words are joined with '/', giving "a/b/c" for three words or "" for none.
		/// </summary>
		public override string ToString() {
			int num = Words.Count;
			if(num == 0) {
				return "";
			}
			StringBuilder ret = new StringBuilder();
			ret.Append(Words[0]);
			for(int i = 1; i < num; ++i) {
				ret.Append('/');
				ret.Append(Words[i]);
			}
			return ret.ToString();
		}

		protected static bool EqualsFixedList(List<String> a, List<String> b, int count) {
			int ac = 0;
			if(a != null) {
				ac = a.Count;
			}
			int bc = 0;
			if(b != null) {
				bc = b.Count;
			}
			// If either list is empty, both must be empty to match, so an empty list does not
			// equal ["", "", ""].
			if(ac == 0 || bc == 0) {
				return ac == bc;
			}

			// Only the first count entries are compared, and missing or null entries read as "",
			// so ["a"] equals ["a", null].
			for(int i = 0; i < count; ++i) {
				String av = "";
				String bv = "";
				if(i < ac) {
					av = a[i];
					if(av == null) {
						av = "";
					}
				}
				if(i < bc) {
					bv = b[i];
					if(bv == null) {
						bv = "";
					}
				}
				if(av != bv) {
					return false;
				}
			}
			return true;
		}

		public bool EqualsWord(Search s) {
			return EqualsFixedList(Words, s.Words, WordCount);
		}

		public bool EqualsData(Search s) {
			return EqualsFixedList(Data, s.Data, DataCount);
		}

		public bool Equals(Search s) {
			return EqualsWord(s) && EqualsData(s);
		}

		public override bool Equals(object o) {
			if(!(o is Search)) {
				return false;
			}
			return Equals((Search)o);
		}

		/// <summary>
		/// Only the words feed the hash, concatenated without a separator, so ["ab"] and ["a", "b"]
		/// hash alike. Data does not affect the hash.
		/// </summary>
		public override int GetHashCode() {
			StringBuilder text = new StringBuilder();
			foreach(String str in Words) {
				text.Append(str);
			}
			return text.ToString().GetHashCode();
		}
	}
}
