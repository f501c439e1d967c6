using System;
using System.Windows.Forms;

namespace BELLERO {
	/// <summary>
	/// Error dialog: the message, then the exception's message, with an OK button.
	/// </summary>
	public class FormError : Form {
		public DialogResult ShowDialog(IWin32Window owner, string message, Exception exception) {
			string text = message;
			if (exception != null) {
				text = string.IsNullOrEmpty(message) ? exception.Message : message + "\n\n" + exception.Message;
			}
			return MessageBox.Show(owner, text, AppInfo.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public DialogResult ShowDialog(IWin32Window owner, string message) {
			return ShowDialog(owner, message, null);
		}
	}
}
