using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BELLERO.Net {
	/// <summary>
	/// A favourite page: Name is its title, Value its URL.
	/// </summary>
	public class Favorite : NamedValue<string> {
		[XmlIgnore]
		public bool IsCut;

		public Favorite() {
		}

		public Favorite(string name, string url) : base(name, url) {
		}

		/// <summary>
		/// The clone is not cut.
		/// </summary>
		public Favorite Clone() {
			return new Favorite(Name, Value);
		}

		/// <summary>
		/// Name, then URL. Cut rows are drawn in grey.
		/// </summary>
		public ListViewItem CreateListViewItem() {
			ListViewItem item = new ListViewItem(Name);
			item.SubItems.Add(Value);
			item.ForeColor = IsCut ? ColorUtil.Gray(140) : Color.Black;
			item.BackColor = IsCut ? ColorUtil.Gray(240) : Color.White;
			return item;
		}
	}
}
