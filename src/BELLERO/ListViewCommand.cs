/*
 * Gives commands a ListView and the IList behind it, so a check can compare the selection count
 * with the item count. Subclasses call OnListChanged after changing the list so that subscribers
 * can recompute their state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using BELLERO.Properties;

namespace BELLERO
{
	/// <summary>
	/// ListView に対するコマンド基底クラス
	/// </summary>
	public
		abstract class ListViewCommand : Command
	{
		protected ListView		listView;
		protected IList			list;

		/// <summary>
		/// リストの選択や内容が変更されたときに発生する
		/// </summary>
		public 
			event EventHandler		ListChanged;

		public ListViewCommand(Control parent, ListView listView, IList list)
			: base(parent)
		{
			this.listView = listView;
			this.list = list;
		}

		protected void OnListChanged(EventArgs e)
		{
			if (ListChanged != null) 
			{
				ListChanged(this, e);
			}
		}
	}

	/// <summary>
	/// リストビューのすべての項目を選択する
	/// </summary>
	public
		class SelectAllListViewCommand : ListViewCommand
	{
		public SelectAllListViewCommand(Control parent, ListView listView, IList list)
			: base(parent, listView, list) 
			{}

		/// <summary>
		/// Throws when the selection already covers the list. On an empty list 0 &gt;= 0 holds, so
		/// Can is false there too.
		/// </summary>
		public override void DoImpl(bool exec)
		{
			// すべて選択されている?
			if (listView.SelectedIndices.Count >= list.Count)
				throw new Exception(Resources.StringErrSelectedAll);

			if (!exec)	return;

			int		i;

			using (WaitCursor cursor = new WaitCursor(parent))
			{
				// Suspends redraw while each index is added one by one; EndUpdate sits in finally
				// so the view redraws even if an Add throws.
				listView.BeginUpdate();
				try
				{
					listView.SelectedIndices.Clear();
					for (i = 0 ; i < list.Count ; i++)
					{
						listView.SelectedIndices.Add(i);
					}
				}
				finally
				{
					listView.EndUpdate();
				}
			}

		}
	}
}
