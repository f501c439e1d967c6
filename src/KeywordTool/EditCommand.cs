/*
 * Opens the browser dialog on the single selected list row. It throws resource messages for no
 * selection or multiple selection, and with exec false only these checks run. The list view stays
 * in BeginUpdate while the modal dialog is open, and the dialog gets the shared searches and the
 * selected row index.
 */
using System;
using System.Windows.Forms;
using BELLERO.Properties;

namespace KeywordTool {
	/**
	 * 編集
	 */
	class EditCommand : SearchCommand {
		public EditCommand(FormMain form) : base(form) {
		}
		public override void DoImpl(bool exec) {
			int selCount = listView.SelectedIndices.Count;
			if(selCount <= 0) {
				throw new Exception(
					Resources.StringErrEditNoSelection);
			}
			if(selCount != 1) {
				throw new Exception(
					Resources.StringErrEditMultiple
				);
			}
			if(!exec) {
				return;
			}
			listView.BeginUpdate();
			try {
				FormBrowser dlg = new FormBrowser();
				dlg.Searches = searches;
				dlg.Index = listView.SelectedIndices[0];
				dlg.ShowDialog(parent);
				dlg.Dispose();
			}finally{
				listView.EndUpdate();
			}
		}
	}
}
