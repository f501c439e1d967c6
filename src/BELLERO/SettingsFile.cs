using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace BELLERO {
	/// <summary>
	/// Settings kept as XML files in AppInfo.DataPath. A failure is shown on owner.
	/// </summary>
	public static class SettingsFile {
		/// <summary>
		/// Null when the file is missing or cannot be read. White space in values is kept, so a tab
		/// reads back as a tab.
		/// </summary>
		public static T Load<T>(IWin32Window owner, string fileName) where T : class {
			string path = Path.Combine(AppInfo.DataPath, fileName);
			if (!File.Exists(path)) {
				return null;
			}
			try {
				using (XmlTextReader reader = new XmlTextReader(path)) {
					reader.WhitespaceHandling = WhitespaceHandling.All;
					return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
				}
			}
			catch (Exception ex) {
				new FormError().ShowDialog(owner, path, ex);
				return null;
			}
		}

		public static void Save(IWin32Window owner, string fileName, object value) {
			string path = Path.Combine(AppInfo.DataPath, fileName);
			try {
				using (FileStream stream = File.Create(path)) {
					new XmlSerializer(value.GetType()).Serialize(stream, value);
				}
			}
			catch (Exception ex) {
				new FormError().ShowDialog(owner, path, ex);
			}
		}
	}
}
