/*
 * Wraps a value in double quotes for CSV output and doubles each embedded quote, so a"b becomes
 * "a""b"; value must not be null.
 */
using System.Text;

namespace KeywordTool {
	/// <summary>
	/// CSV に関するユーティリティクラス
	/// </summary>
	static class CsvUtil {
		/// <summary>
		/// 値を引用する
		/// </summary>
		public static string QuoteValue(string value) {
			StringBuilder sb = new StringBuilder();
			sb.Append('"');
			for (int i = 0; i < value.Length; ++i) {
				if (value[i] == '"') {
					sb.Append('"');
				}
				sb.Append(value[i]);
			}
			sb.Append('"');
			return sb.ToString();
		}
	}
}
