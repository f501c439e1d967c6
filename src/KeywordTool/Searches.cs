/*
 * Holds keyword rows as a list of Search objects and moves them to and from delimited text files.
 * FromFile picks an encoding and a delimiter, then FromParser rebuilds the list record by record,
 * fitting each record to Search.ColCount columns and reporting bad lines afterwards. Save writes
 * each row followed by CRLF. IsDirty is cleared by a complete load or a save, and set by the
 * checked insert and add methods, which skip any Search that EqualsWord matches against an
 * existing row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using BELLERO;

namespace KeywordTool {
	/// <summary>
	/// Search のリストを保持するクラス。
	/// List{Search} のラッパーです。
	/// </summary>
	class Searches : List<Search> {
		/// <summary>
		/// キーワードリストが変更されたかどうか
		/// </summary>
		public bool IsDirty = false;
		
		/// <summary>
		/// CSV ファイルからキーワードリストを作成する
		/// </summary>
		/// <param name="path">キーワードリスト CSV ファイルのパス</param>
		/// <param name="encoding">エンコード方式(UTF8、ASCII、UNICODE、BigEndianUnicode、UTF32)</param>
		/// <param name="delimiters">区切り文字</param>
		public void FromFile(string path, string encoding, string delimiters) {
			// A null or empty encoding name falls back to Shift_JIS.
			if (string.IsNullOrEmpty(encoding)) encoding = "Shift_JIS";

			Filename fname;
			PathUtil.FolderPath(path, out fname);

			// A .csv or .tsv extension, compared case-insensitively, overrides the delimiters
			// argument; any other extension keeps the argument as given.
			if (string.Compare(fname.Ext, ".csv", true) == 0) {
				delimiters = ",";
			}
			else if (string.Compare(fname.Ext, ".tsv", true) == 0) {
				delimiters = "\t";
			}
			
			Encoding enc = Encoding.GetEncoding(encoding);
			using (TextFieldParser parser = new TextFieldParser(path, enc)) {
				FromParser(parser, delimiters);
			}
		}
		
		/// <summary>
		/// CSV パーサからキーワードリストを作成する
		/// </summary>
		/// <param name="parser">キーワードリスト CSV ファイル</param>
		/// <param name="delimiters">区切り文字</param>
		public void FromParser(TextFieldParser parser, string delimiters) {
			// Existing rows are discarded first, so a load replaces the list rather than appending
			// to it.
			Clear();
			
			parser.TextFieldType = FieldType.Delimited;
			parser.SetDelimiters(delimiters);

			List<int> linesEmpty = new List<int>();
			List<int> linesShort = new List<int>();
			List<int> linesLong = new List<int>();

			while (!parser.EndOfData) {
				int max = Search.ColCount;
				// LineNumber is read before ReadFields advances the parser, so the recorded number
				// is the line where the record starts.
				int lineBegin = (int)parser.LineNumber;
				string[] values = parser.ReadFields();
				
				if (values.Length == 0) {
					linesEmpty.Add(lineBegin);
					continue;
				}
				
				// A short record fills only its first values.Length columns, and a long record is
				// cut at ColCount. Both still become rows, but their lines are noted for the
				// error.
				if (values.Length < Search.ColCount) {
					linesShort.Add(lineBegin);
					max = values.Length;
				}

				if (values.Length > Search.ColCount) {
					linesLong.Add(lineBegin);
					max = Search.ColCount;
				}

				Search search = new Search();
				for (int i = 0; i < max; ++i) {
					search.SetCol(i, values[i]);
				}
				Add(search);
			}

			// The error is thrown only after every record has been added, so the list keeps all
			// rows that were read while IsDirty is left unchanged.
			if (linesEmpty.Count > 0 || linesShort.Count > 0 || linesLong.Count > 0) {
				throw new Exception(string.Format(Properties.Resources.StringErrOpenSearches,
					ToStringLines(linesEmpty), ToStringLines(linesShort), ToStringLines(linesLong)));
			}
			
			IsDirty = false;
		}

		/// <summary>
		/// 行番号のリストから短縮した文字列を作成する
		/// </summary>
		/// <param name="lines"></param>
		/// <returns></returns>
		public string ToStringLines(List<int> lines) {
			// At most ten numbers are listed. With 12 lines, the result is the first ten joined by
			// commas plus ", ...".
			int min = Math.Min(lines.Count, 10);
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < min; ++i) {
				if (i > 0) sb.Append(", ");
				sb.Append(lines[i]);
			}

			if (min == 0) {
				return Properties.Resources.StringNoLineNos;
			}
			else if (lines.Count > 10) {
				sb.Append(", ...");
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// CSV ファイルに保存する
		/// </summary>
		/// <param name="path">保存先のパス</param>
		/// <param name="encoding">エンコード方式(UTF8、ASCII、UNICODE、BigEndianUnicode、UTF32)</param>
		/// <param name="delimiter">区切り文字</param>
		public void Save(string path, string encoding, char delimiter) {
			if (string.IsNullOrEmpty(encoding)) encoding = "Shift_JIS";

			Filename fname;
			PathUtil.FolderPath(path, out fname);
			
			if (string.Compare(fname.Ext, ".csv", true) == 0) {
				delimiter = ',';
			}
			else if (string.Compare(fname.Ext, ".tsv", true) == 0) {
				delimiter = '\t';
			}

			Encoding enc = Encoding.GetEncoding(encoding);
			byte[] eol = enc.GetBytes("\r\n");
			// FileMode.Create overwrites any existing file. Each row is followed by CRLF, encoded
			// with the same encoding as the row's fields.
			using (FileStream fs = new FileStream(path, FileMode.Create)) {
				foreach (Search i in this) {
					i.Write(fs, enc, delimiter);
					fs.Write(eol, 0, eol.Length);
				}
			}
			IsDirty = false;
		}

		/// <summary>
		/// 変数の値を Log に出力する
		/// </summary>
		public void WriteLog() {
			Log.Puts("* Searches *");
			for (int i = 0; i < Count; ++i) {
				Log.Puts(this[i].ToString());
			}
		}

		/// <summary>
		/// キーワードリストから全く同じ物がなければ Insert する
		/// </summary>
		/// <param name="pos">挿入する場所を添字で指定する</param>
		/// <param name="search">挿入したい要素</param>
		/// <returns>挿入した場合 true、追加されなかった場合 false</returns>
		public bool CheckedInsert(int pos, Search search) {
			// The duplicate check is a linear scan using EqualsWord, so each checked insert or add
			// costs one comparison per existing row.
			foreach (Search i in this) {
				if (search.EqualsWord(i)) {
					return false;
				}
			}

			IsDirty = true;
			Insert(pos, search);
			return true;
		}
		
		/// <summary>
		/// キーワードリストから全く同じ物がなければ Add する
		/// </summary>
		/// <param name="search">挿入したい要素</param>
		/// <returns>追加した場合 true、追加されなかった場合 false</returns>
		public bool CheckedAdd(Search search) {
			foreach (Search i in this) {
				if (search.EqualsWord(i)) {
					return false;
				}
			}

			IsDirty = true;
			Add(search);
			return true;
		}
		
		/// <summary>
		/// キーワードリストから全く同じ物がなければ Add する
		/// </summary>
		/// <param name="searches">挿入したい要素の Searches</param>
		/// <returns>追加した物が１つでもあった場合 true、</returns>
		/// <returns>全てが同じで追加されなかった場合 false</returns>
		public bool CheckedAdd(Searches searches) {
			// Returns true if at least one row was added. Rows repeated within searches are also
			// skipped, because each added row is checked against the rows that come after it.
			bool exist = false;
			foreach (Search search in searches) {
				if (CheckedAdd(search)) {
					exist = true;
				}
			}
			return exist;
		}
		
		/// <summary>
		/// 切り取り範囲に含まれる Search の添字
		/// </summary>
		public List<int> CutIndices {
			get {
				// A new list is built on each read, holding the positions of rows whose IsCut is
				// set, in ascending order.
				List<int> rs = new List<int>();
				for (int i = 0; i < Count; ++i) {
					Search search = this[i];
					if (search.IsCut) {
						rs.Add(i);
					}
				}
				return rs;
			}
		}
	}
}
