using System.Windows.Forms;

namespace BELLERO {
	/// <summary>
	/// The product key as the user entered it, kept in regist.xml.
	/// </summary>
	public class RegistSettings {
		private const string FileName = "regist.xml";
		public string password = "";

		/// <summary>
		/// False when no key is stored.
		/// </summary>
		public bool LoadSettings(IWin32Window owner) {
			RegistSettings stored = SettingsFile.Load<RegistSettings>(owner, FileName);
			if (stored == null) {
				return false;
			}
			password = stored.password;
			return true;
		}

		public void SaveSettings(IWin32Window owner) {
			SettingsFile.Save(owner, FileName, this);
		}
	}
}
