/*
 * Static helpers for WinForms ToolStrip menus. They walk owner chains up to the top-level
 * drop-down or strip, close open menus, report whether any drop-down of a MenuStrip is showing,
 * build radio-button items whose Tag holds the choice index, insert and wire items, and toggle
 * MenuStrip keyboard activation through reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BELLERO {
	public class MenuUtil {
		/// <summary>
		/// Climbs OwnerItem links while the owner is a ToolStripMenuItem with a drop-down, and
		/// returns the highest such drop-down. An item without such an owner yields its own
		/// DropDown.
		/// </summary>
		public static ToolStripDropDown TopLevelDropDown(ToolStripMenuItem item) {
			var o = item.OwnerItem as ToolStripMenuItem;
			if (o == null || o.DropDown == null) { return item.DropDown; }
			return TopLevelDropDown(o);
		}
		public static void Close(ToolStripMenuItem item) {
			var d = TopLevelDropDown(item);
			if (d != null) {
				d.Close();
			}
		}
		/// <summary>
		/// A drop-down is followed through its owner item to that item's strip; the first strip not
		/// owned by an item is returned.
		/// </summary>
		public static ToolStrip TopLevelMenu(ToolStrip item) {
			var o = item as ToolStripDropDown;
			if (o != null && o.OwnerItem != null) {
				return TopLevelMenu(o.OwnerItem);
			}
			return item;
		}
		public static ToolStrip TopLevelMenu(ToolStripItem item) {
			if (item.Owner != null) {
				return TopLevelMenu(item.Owner);
			}
			if (item.OwnerItem != null) {
				return TopLevelMenu(item.OwnerItem);
			}
			// Null when the item sits on no strip and has no owner item.
			return null;
		}
		/// <summary>
		/// True if the drop-down of any top-level menu item is currently visible.
		/// </summary>
		public static bool AvoidAutoHide(MenuStrip menu) {
			if (menu == null) { return false; }
			for (int i = 0; i < menu.Items.Count; i++) {
				var o = menu.Items[i] as ToolStripMenuItem;
				if (o != null && AvoidAutoHide(o)) { return true; }
			}
			return false;
		}
		public static bool AvoidAutoHide(ToolStripDropDownItem menu) {
			if (menu == null) { return false; }
			return AvoidAutoHide(menu.DropDown);
		}
		public static bool AvoidAutoHide(ToolStripDropDown menu) {
			if (menu == null) { return false; }
			return menu.Visible;
		}
		public static ToolStripRadioButtonMenuItem[] CreateToolStripRadioButtonMenuItems(int w, int h, string[] texts) {
			int n = texts.Length;
			var items = new ToolStripRadioButtonMenuItem[n];
			for (int i = 0; i < n; i++) {
				items[i] = new ToolStripRadioButtonMenuItem();
				items[i].CheckOnClick = false;
				items[i].Size = new System.Drawing.Size(w, h);
				items[i].Text = texts[i];
				// Tag holds the item's position in texts.
				items[i].Tag = i;
			}
			return items;
		}
		public static ToolStripItem[] CreateRadioButtonMenuItemsEx(int w, int h, string[] texts) {
			int n = texts.Length;
			var items = new ToolStripItem[n];
			int value = 0;
			for (int i = 0; i < n; i++) {
				// Null or empty entries become separators and use up no value, so the Tags of
				// radio items stay consecutive: texts {"A","","B"} gives Tags 0 and 1.
				if (string.IsNullOrEmpty(texts[i])) {
					items[i] = new ToolStripSeparator();
				}
				else {
					var mi = new ToolStripRadioButtonMenuItem();
					mi.CheckOnClick = false;
					mi.Size = new System.Drawing.Size(w, h);
					mi.Text = texts[i];
					mi.Tag = value++;
					items[i] = mi;
				}
			}
			return items;
		}
		public static void InsertMenuItems(ToolStripDropDown menu, ToolStripItem itemAfter, IEnumerable<ToolStripItem> items) {
			int index;
			// With no anchor the items are appended; otherwise they are inserted at the anchor's
			// index, ahead of it, in the given order.
			if (itemAfter == null) {
				index = menu.Items.Count;
			}
			else {
				index = menu.Items.IndexOf(itemAfter);
			}
			foreach (var item in items) {
				menu.Items.Insert(index++, item);
			}
		}
		public static void MenuItems_Click(IEnumerable<ToolStripItem> items, EventHandler handler) {
			foreach (var item in items) {
				item.Click += handler;
			}
		}
		public static void MenuItems_Check(IList<ToolStripRadioButtonMenuItem> items, int index) {
			// Out-of-range indexes, including -1, are ignored, and other items are not unchecked
			// here.
			if (index >= 0 && index < items.Count) {
				items[index].Checked = true;
			}
		}
		public static void SetKeyboardActive(MenuStrip menu, bool active) {
			Type t = typeof(MenuStrip);
			// KeyboardActive is non-public, so it is reached through reflection on MenuStrip.
			PropertyInfo pi = t.GetProperty("KeyboardActive",
				BindingFlags.Instance | BindingFlags.NonPublic);
			pi.SetValue(menu, active, null);  // set KeyboardActive
		}
	}
}
