using System;
using System.Windows.Forms;

namespace BELLERO {
	static class AppUtil {
		public static void SetSafeCurrentDirectory() {
			// Relative paths then resolve against the system directory, not the launch folder. A host
			// with no system directory keeps the current one.
			if (!string.IsNullOrEmpty(Environment.SystemDirectory)) Environment.CurrentDirectory = Environment.SystemDirectory;
		}
	}
}
