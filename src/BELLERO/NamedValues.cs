/*
 * Keeps an ordered list of name/value pairs and turns it into menu or combo box entries. Lookups
 * scan the list from the start and return the first match or -1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BELLERO
{
	public class NamedValues<S,T> : List<S> where S : NamedValue<T>, new()
	{
		public void Push(string name, T value)
		{
			S item = new S();
			item.Name = name;
			item.Value = value;
			this.Add(item);
		}

		public int FindIndex(T value)
		{
			for(int i = 0; i < this.Count; ++i) {
				S item = this[i];
				if(item.Value.Equals(value)) {
					return i;
				}
			}
			return -1;
		}
		public int FindIndexByName(string name)
		{
			for(int i = 0; i < this.Count; ++i) {
				S item = this[i];
				if(item.Name.Equals(name)) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Each item shows the name and carries the value in Tag, so a click handler can read the
		/// value back. Items start unchecked and do not toggle themselves.
		/// </summary>
		public ToolStripRadioButtonMenuItem[] CreateRadioMenuItems()
		{
			ToolStripRadioButtonMenuItem[] ret = new ToolStripRadioButtonMenuItem[this.Count];
			for(int i = 0; i < this.Count; ++i) {
				ret[i] = new ToolStripRadioButtonMenuItem();
				ret[i].CheckOnClick = false;
				ret[i].Text = this[i].Name;
				ret[i].Tag = this[i].Value;
			}
			return ret;
		}

		/// <summary>
		/// Index moves forward after each insert, so the new items keep the list's order from the
		/// starting position.
		/// </summary>
		public void Insert(ToolStripItemCollection items, int index, EventHandler onClick)
		{
			foreach(S v in this) {
				items.Insert(index, new ToolStripMenuItem(v.Name, null, onClick));
				++index;
			}
		}

		/// <summary>
		/// The combo box receives the pair objects themselves, so it shows whatever their ToString
		/// returns.
		/// </summary>
		public void AddRange(ComboBox cb)
		{
			cb.Items.AddRange(this.ToArray());
		}
	}
}
