using System;
using System.Windows.Forms;

namespace BELLERO {
	/// <summary>
	/// Shows the wait cursor over parent until Dispose puts its cursor back.
	/// </summary>
	public class WaitCursor : IDisposable {
		private Control parent;
		private Cursor cursor;

		public WaitCursor(Control parent) {
			this.parent = parent;
			this.cursor = parent.Cursor;
			parent.Cursor = Cursors.WaitCursor;
		}

		public void Dispose() {
			parent.Cursor = cursor;
		}
	}
}
