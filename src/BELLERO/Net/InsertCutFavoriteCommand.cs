/*
 * Moves the favorites marked as cut to the single selected row, or to the end when nothing is
 * selected, and clears their cut flag; with exec false, only the checks run.
 */
using System;
namespace BELLERO.Net {
	class InsertCutFavoriteCommand: FavoriteCommand {
		public InsertCutFavoriteCommand(FormFavorite form, Favorites favorites) : base(form, favorites) {
		}
		public override void DoImpl(bool exec) {
			var cutIndices = favorites.CutIndices;
			if (listView.SelectedIndices.Count > 1) throw new Exception(Properties.Resources.StringErrInsertMultiPos);
			if (cutIndices.Count <= 0) throw new Exception(Properties.Resources.StringErrInsertCutNone);
			if (!exec) return;
			var selIndex = favorites.Items.Count;
			if (listView.SelectedIndices.Count >= 1) selIndex = listView.SelectedIndices[0];

			listView.BeginUpdate();
			try {
				var cutItems = new System.Collections.Generic.List<Favorite>();
				// Going backward and inserting at the front keeps the cut items in their cut-list
				// order.
				for (var i = cutIndices.Count - 1; i >= 0; i--) {
					if (cutIndices[i] < selIndex) {
						// Each removed item above the target shifts it up one; target 5 with cuts
						// at 1 and 3 becomes 3.
						--selIndex;
					}
					favorites.Items[cutIndices[i]].IsCut = false;
					cutItems.Insert(0, favorites.Items[cutIndices[i]]);
					favorites.Items.RemoveAt(cutIndices[i]);
				}
				favorites.Items.InsertRange(selIndex, cutItems);
			} finally {
				listView.EndUpdate();
			}
			OnListChanged(EventArgs.Empty);
		}
	}
}
