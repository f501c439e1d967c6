using System.IO;
using System.Windows.Forms;

namespace BELLERO {
	public static class DlgUtil {
		/// <summary>
		/// The dialog starts in the path's folder with its file name filled in. An empty path
		/// leaves the dialog as it is.
		/// </summary>
		public static void SetFilepath(FileDialog dialog, string path) {
			if (string.IsNullOrEmpty(path)) {
				return;
			}
			dialog.InitialDirectory = Path.GetDirectoryName(path);
			dialog.FileName = Path.GetFileName(path);
		}
	}
}
