using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BELLERO {
	public static class ShellUtil {
		/// <summary>
		/// Opens the link's text in the default browser; a failure is shown on owner.
		/// </summary>
		public static void OpenUrl(IWin32Window owner, LinkLabel link) {
			try {
				Process.Start(link.Text);
				link.LinkVisited = true;
			}
			catch (Exception ex) {
				new FormError().ShowDialog(owner, link.Text, ex);
			}
		}

		/// <summary>
		/// Explorer opens the file's folder with the file selected.
		/// </summary>
		public static void SelectByExplorer(string filePath) {
			Process.Start("explorer.exe", "/select,\"" + filePath + "\"");
		}

		public static void OpenByExplorer(string folderPath) {
			Process.Start("explorer.exe", "\"" + folderPath + "\"");
		}
	}
}
