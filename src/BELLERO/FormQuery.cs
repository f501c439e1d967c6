using System.Windows.Forms;

namespace BELLERO {
	/// <summary>
	/// Asks a question with Yes and No buttons.
	/// </summary>
	public class FormQuery : Form {
		public DialogResult QueryYesNo(IWin32Window owner, string message) {
			return MessageBox.Show(owner, message, AppInfo.DisplayName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}
	}
}
