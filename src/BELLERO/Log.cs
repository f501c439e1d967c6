using System.IO;
using System.Text;

namespace BELLERO {
	/// <summary>
	/// One log file, appended to line by line. Puts does nothing while no file is open.
	/// </summary>
	public static class Log {
		private static StreamWriter writer;

		public static void OpenInApplicationData(string fileName) {
			Close();
			writer = new StreamWriter(Path.Combine(AppInfo.DataPath, fileName), true, Encoding.UTF8);
			writer.AutoFlush = true;
		}

		public static void Puts(string text) {
			if (writer != null) {
				writer.WriteLine(text);
			}
		}

		public static void Close() {
			if (writer != null) {
				writer.Close();
				writer = null;
			}
		}
	}
}
