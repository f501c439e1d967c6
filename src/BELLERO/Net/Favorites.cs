using System.Collections.Generic;
using System.Windows.Forms;

namespace BELLERO.Net {
	/// <summary>
	/// The user's favourite pages, kept in favorites.xml.
	/// </summary>
	public class Favorites {
		private const string FileName = "favorites.xml";
		private static Favorites singleton = new Favorites();
		public NamedValues<Favorite, string> Items = new NamedValues<Favorite, string>();

		public static Favorites Get {
			get { return singleton; }
		}

		/// <summary>
		/// Indices of the cut favourites, ascending.
		/// </summary>
		public List<int> CutIndices {
			get {
				List<int> rs = new List<int>();
				for (int i = 0; i < Items.Count; ++i) {
					if (Items[i].IsCut) {
						rs.Add(i);
					}
				}
				return rs;
			}
		}

		public void ClearCut() {
			foreach (Favorite favorite in Items) {
				favorite.IsCut = false;
			}
		}

		public static ColumnHeader[] CreateColumns() {
			ColumnHeader name = new ColumnHeader();
			name.Text = Properties.Resources.StringColFavoriteName;
			ColumnHeader url = new ColumnHeader();
			url.Text = "URL";
			return new ColumnHeader[] { name, url };
		}

		/// <summary>
		/// The stored favourites replace the list in place, so commands bound to Items see them.
		/// </summary>
		public void LoadSettings(IWin32Window owner) {
			NamedValues<Favorite, string> stored = SettingsFile.Load<NamedValues<Favorite, string>>(owner, FileName);
			if (stored != null) {
				Items.Clear();
				Items.AddRange(stored);
			}
		}

		public void SaveSettings(IWin32Window owner) {
			SettingsFile.Save(owner, FileName, Items);
		}

		public void Push(IWin32Window owner, Favorite favorite) {
			Items.Add(favorite);
		}
	}
}
