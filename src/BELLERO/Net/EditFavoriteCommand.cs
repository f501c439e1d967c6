/*
 * Edits the single selected favorite. The checks run on every call and throw resource messages for
 * no selection, multiple selection, or an index outside favorites.Items. Only with exec true is
 * the edit dialog opened, and only an OK result replaces the item and raises OnListChanged.
 */
using System;
using System.Windows.Forms;
using BELLERO.Properties;

namespace BELLERO.Net {
	class EditFavoriteCommand : FavoriteCommand {
		public EditFavoriteCommand(FormFavorite form, Favorites favorites) : base(form, favorites) {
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
			int index = listView.SelectedIndices[0];
			if(index < 0 || index >= favorites.Items.Count) {
				throw new Exception(
					Resources.StringErrIndexOutOfRange
				);
			}
			if(!exec) {
				return;
			}
			FormAddFavorite dlg = new FormAddFavorite();
			dlg.EditMode = true;
			// The dialog works on a clone, so cancelling leaves the stored favorite untouched.
			dlg.Favorite = favorites.Items[index].Clone();
			DialogResult result = dlg.ShowDialog(parent);
			dlg.Dispose();
			if(result != DialogResult.OK) {
				return;
			}
			listView.BeginUpdate();
			try {
				favorites.Items[index] = dlg.Favorite;
			}finally{
				listView.EndUpdate();
			}
			OnListChanged(EventArgs.Empty);
		}
	}
}
