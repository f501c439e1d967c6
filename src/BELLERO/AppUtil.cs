using System;
using System.Windows.Forms;

namespace BELLERO {
	static class AppUtil {
		public static void SetSafeCurrentDirectory() {
			// Relative paths then resolve against the system directory, not the launch folder.
			Environment.CurrentDirectory = Environment.SystemDirectory;
		}
	}
}
