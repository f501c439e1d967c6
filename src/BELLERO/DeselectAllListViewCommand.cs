using System;
using System.Windows.Forms;
using System.Collections;
using BELLERO.Properties;

namespace BELLERO {
	/// <summary>
	/// すべて選択解除コマンド
	/// </summary>
	public class DeselectAllListViewCommand : ListViewCommand {
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="form">親フォーム</param>
		/// <param name="listView">対象の ListView</param>
		/// <param name="list">保持している Item のリスト</param>
		public DeselectAllListViewCommand(Form form, ListView listView, IList list) : base(form, listView, list) {}
		
		/// <summary>
		/// 選択解除処理
		/// </summary>
		/// <param name="exec">コマンドを実行するならtrue</param>
		public override void DoImpl(bool exec) {
			// Having nothing selected is reported as an error before exec is checked, so a dry run
			// with exec false can tell whether the command is available.
			if (listView.SelectedIndices.Count <= 0) {
				throw new Exception(Resources.StringErrDeselectedAll);
			}

			if (!exec) return;

			// BeginUpdate and EndUpdate bracket the clear so the list view redraws once, and
			// EndUpdate still runs if the clear throws.
			listView.BeginUpdate();
			try {
				listView.SelectedIndices.Clear();
			}
			finally {
				listView.EndUpdate();
			}
		}
	}
}
