/*
 * Marks the selected favorites as cut. With exec false it only checks that something is selected.
 * With exec true it clears every cut flag before setting it on the selection, so only one cut set
 * exists at a time.
 */
using System;
using System.Windows.Forms;
using BELLERO.Properties;

namespace BELLERO.Net {
	class CutFavoriteCommand : FavoriteCommand {
		public CutFavoriteCommand(FormFavorite form, Favorites favorites) : base(form, favorites) {
		}
		public override void DoImpl(bool exec) {
			int selCount = listView.SelectedIndices.Count;
			if(selCount <= 0) {
				throw new Exception(
					Resources.StringErrCutNone);
			}
			if(!exec) {
				return;
			}
			int[] indices = new int[selCount];
			listView.SelectedIndices.CopyTo(indices, 0);
			foreach(Favorite favorite in favorites.Items) {
				favorite.IsCut = false;
			}
			foreach(int index in indices) {
				// Relies on list view row indices matching positions in favorites.Items.
				favorites.Items[index].IsCut = true;
			}
			// invalidate
			listView.BeginUpdate();
			listView.EndUpdate();
		}
	}
}
