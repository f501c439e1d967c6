/*
 * Binds favorites commands to a FormFavorite, using its list view and the Favorites item list as
 * the ListViewCommand targets, and keeps the Favorites object for subclasses.
 */
using System.Windows.Forms;
using BELLERO;

namespace BELLERO.Net
{
    /// <summary>
    /// お気に入りCommand
    /// </summary>
    abstract class FavoriteCommand : ListViewCommand
    {
        protected Favorites favorites;

        public FavoriteCommand(FormFavorite form, Favorites favorites)
            : base(form, form.ListView, favorites.Items)
        {
            this.favorites = favorites;
        }
    }
}
