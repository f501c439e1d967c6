using System.Windows.Forms;
using BELLERO.Properties;

namespace BELLERO {
	/// <summary>
	/// Tells the user that the product key was accepted.
	/// </summary>
	public class FormRegistered : Form {
		public new DialogResult ShowDialog(IWin32Window owner) {
			return MessageBox.Show(owner, Resources.StringRegistered, AppInfo.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
