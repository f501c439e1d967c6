/*
 * Inserts a favourite entered in FormAddFavorite before the selected row, or at the end when
 * nothing is selected, then resizes the virtual list view and raises the list-changed event.
 */
using System;
using System.Windows.Forms;

namespace BELLERO.Net {
	class InsertNewFavoriteCommand : FavoriteCommand {
		public InsertNewFavoriteCommand(FormFavorite form, Favorites favorites) : base(form, favorites) {
		}

		public override void DoImpl(bool exec) {
			if (listView.SelectedIndices.Count > 1) {
				throw new Exception(Properties.Resources.StringErrInsertMultiPos);
			}
			// With exec false only the selection check runs: more than one selected row throws,
			// and anything else returns without opening the dialog.
			if (!exec) {
				return;
			}
			FormAddFavorite dlg = new FormAddFavorite();
			dlg.Favorite = new Favorite("", "");
			DialogResult result = dlg.ShowDialog(parent);
			dlg.Dispose();
			if (result != DialogResult.OK) {
				return;
			}
			// With no selection the new favourite goes at the end, otherwise before the selected row.
			int index = favorites.Items.Count;
			if (listView.SelectedIndices.Count >= 1) {
				index = listView.SelectedIndices[0];
			}
			listView.BeginUpdate();
			try {
				favorites.Items.Insert(index, dlg.Favorite);
				listView.VirtualListSize = favorites.Items.Count;
			} finally {
				listView.EndUpdate();
			}
			OnListChanged(EventArgs.Empty);
		}
	}
}
