/*
 * Inserts a new entry from the FormNew dialog into searches, before the first selected row or at
 * the end when nothing is selected. The virtual list size follows the collection, and
 * OnListChanged fires only when CheckedInsert reports an insertion.
 */
using System;

namespace KeywordTool {
	internal class InsertNewCommand : SearchCommand {
		public InsertNewCommand(FormMain form) : base(form) {
		}

		public override void DoImpl(bool exec) {
			// Checked before exec, so a multi-row selection throws even on a call that does not
			// execute.
			if (listView.SelectedIndices.Count > 1) {
				throw new Exception(BELLERO.Properties.Resources.StringErrInsertMultiPos);
			}

			if (!exec) {
				return;
			}
			// 挿入。

			FormNew dlg = new FormNew();
			System.Windows.Forms.DialogResult result = dlg.ShowDialog();
			dlg.Dispose();
			if (result != System.Windows.Forms.DialogResult.OK) {
				return;
			}

			int selectedIndex = searches.Count;
			if (listView.SelectedIndices.Count >= 1) {
				selectedIndex = listView.SelectedIndices[0];
			}
            bool inserted = false;
			
			listView.BeginUpdate();
			try {
				inserted = searches.CheckedInsert(selectedIndex, dlg.Search);
                if (inserted) {
				    listView.VirtualListSize = searches.Count;
                }
			} finally {
				listView.EndUpdate();
				if (inserted) {
					OnListChanged(EventArgs.Empty);
				}
			}
		}
	}
}
