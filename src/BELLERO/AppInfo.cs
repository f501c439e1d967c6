using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace BELLERO {
	/// <summary>
	/// Facts about the running program. SetDefault fills the ones the program does not set itself.
	/// </summary>
	public static class AppInfo {
		public static string HomepageUrl;
		public static string UniqueText;
		public static string PublicKey;
		public static string Hash;
		public static string DisplayName;
		public static string RegistUrl;
		public static string ExpiredText;
		public static string RemainText;
		public static Image Image32;
		public static Image Image48;
		public static Icon FormIcon;
		public static string DisplayVersion;
		public static int TestDays;
		/// <summary>
		/// The program's own folder under the user's application data.
		/// </summary>
		public static string DataPath;

		public static void SetDefault() {
			AssemblyName name = Assembly.GetExecutingAssembly().GetName();
			DisplayVersion = name.Version.ToString();
			DataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), name.Name);
			Directory.CreateDirectory(DataPath);
			TestDays = 30;
		}
	}
}
