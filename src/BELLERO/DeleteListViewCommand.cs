/*
 * Two commands that remove rows from the list backing a virtual ListView. DoImpl(false) only
 * checks that there is something to delete, and throws with a resource message if there is not.
 * DoImpl(true) also asks for a Yes/No confirmation through FormQuery before changing anything.
 * After a removal, VirtualListSize is reset from the list so the view matches it, and
 * OnListChanged is raised. Any answer other than Yes leaves both list and view untouched.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using BELLERO.Properties;

namespace BELLERO {
	/// <summary>
	/// 削除コマンド
	/// </summary>
	public class DeleteListViewCommand : ListViewCommand {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="parent">親コントロール</param>
		/// <param name="listView">対象の ListView</param>
		/// <param name="list">保持している Item のリスト</param>
		public DeleteListViewCommand(Control parent, ListView listView, IList list) : base(parent, listView, list) {}
		
		/// <summary>
		/// 削除処理
		/// </summary>
		/// <param name="exec">コマンドを実行するならtrue</param>
		public override void DoImpl(bool exec) {
			int n = listView.SelectedIndices.Count;
			if (n <= 0) {
				throw new Exception(Resources.StringErrDeleteNone);
			}

			// With exec false the call ends after the check, so a caller can test whether the
			// command applies without a prompt appearing.
			if (!exec) return;

			string message = string.Format(Resources.StringQueryDeleteSelected, n);
			FormQuery dlg = new FormQuery();
			DialogResult ret = dlg.QueryYesNo(parent, message);
			if (ret != DialogResult.Yes) return;

			// The selected indices are copied before any removal, so the loop works on a fixed
			// snapshot rather than on the live selection.
			int[] indices = new int[n];
			listView.SelectedIndices.CopyTo(indices, 0);
			
			listView.BeginUpdate();
			try {
				// Removing from the last copied index backwards keeps the lower indices valid when
				// they are ascending: with 2 and 5 selected, item 5 goes first and item 2 is still
				// at position 2.
				for (int i = n-1; i >= 0; --i) {
					list.RemoveAt(indices[i]);
				}
				listView.VirtualListSize = list.Count;
				listView.SelectedIndices.Clear();
			}
			finally {
				listView.EndUpdate();
			}
			OnListChanged(EventArgs.Empty);
		}
	}
	
	/// <summary>
	/// すべて削除コマンド
	/// </summary>
	public class DeleteAllListViewCommand : ListViewCommand {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="parent">親コントロール</param>
		/// <param name="listView">対象の ListView</param>
		/// <param name="list">保持している Item のリスト</param>
		public DeleteAllListViewCommand(Control parent, ListView listView, IList list) : base(parent, listView, list) {}
		
		/// <summary>
		/// 削除処理
		/// </summary>
		/// <param name="exec">コマンドを実行するならtrue</param>
		public override void DoImpl(bool exec) {
			if (list.Count == 0) {
				throw new Exception(Resources.StringErrDeleteNone);
			}

			if (!exec) return;

			string message = Resources.StringQueryDeleteAll;
			FormQuery dlg = new FormQuery();
			DialogResult ret = dlg.QueryYesNo(parent, message);
			if (ret != DialogResult.Yes) return;

			// The view is shrunk to zero before the list is emptied, so it is not asked for rows
			// the list no longer has.
			listView.VirtualListSize = 0;
			list.Clear();
			OnListChanged(EventArgs.Empty);
		}
	}
}
