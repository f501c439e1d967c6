/*
 * Window for organizing favorites, shown as a virtual ListView over the shared Favorites item
 * list. The constructor builds one command per action and wires menu items, the delete button and
 * double-click to each command's Click. Any list change or selection change goes to
 * OnChangeFavorites, which asks every command's Can to set the Enabled states and refreshes the
 * count label. Load sizes the virtual list and restores the window layout. Closing clears the cut
 * state and stores the layout back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using BELLERO;
using BELLERO.Properties;

namespace BELLERO.Net
{
    /// <summary>
    /// お気に入り整理ウィンドウ
    /// </summary>
    partial class FormFavorite : Form
    {
        protected Favorites favorites;

        /// <summary>
        /// Commands share this form as error-dialog parent and all act on favorites.Items through
        /// listView.
        /// </summary>
        protected EditFavoriteCommand editCommand;
        protected InsertNewFavoriteCommand insertNewCommand;
        protected CutFavoriteCommand cutCommand;
        protected InsertCutFavoriteCommand insertCutCommand;
        protected DeleteListViewCommand deleteCommand;
        protected SelectAllListViewCommand selectAllCommand;
        protected DeselectAllListViewCommand deselectAllCommand;
        FullscreenManager fullscreenManager;
        /// <summary>
        /// Optional; when null, the window layout is neither restored on Load nor stored on close.
        /// </summary>
        public WindowSetting WindowSetting;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ListView ListView
        {
            get { return listView; }
        }

        /// <summary>
        /// フォームを初期化します。
        /// </summary>
        public FormFavorite()
        {
            InitializeComponent();

            this.favorites = Favorites.Get;

            editCommand = new EditFavoriteCommand(this, favorites);
            // Only the commands that change the items subscribe, so cut, select-all and
            // deselect-all rely on the selection events to refresh the menu.
            editCommand.ListChanged += new EventHandler(OnChangeFavorites);
            cutCommand = new CutFavoriteCommand(this, favorites);
            insertNewCommand = new InsertNewFavoriteCommand(this, favorites);
            insertNewCommand.ListChanged += new EventHandler(OnChangeFavorites);
            insertCutCommand = new InsertCutFavoriteCommand(this, favorites);
            insertCutCommand.ListChanged += new EventHandler(OnChangeFavorites);
            deleteCommand = new DeleteListViewCommand(this, listView, favorites.Items);
            deleteCommand.ListChanged += new EventHandler(OnChangeFavorites);
            selectAllCommand = new SelectAllListViewCommand(this, listView, favorites.Items);
            deselectAllCommand = new DeselectAllListViewCommand(this, listView, favorites.Items);

            // Must run before the list is shown, since listView_RetrieveVirtualItem builds rows
            // that fill these columns.
            listView.Columns.AddRange(Favorites.CreateColumns());
            // Double-clicking a row runs the same command as the Edit menu item.
            listView.MouseDoubleClick += editCommand.Click;
            EditToolStripMenuItem.Click += editCommand.Click;
            InsertNewToolStripMenuItem.Click += insertNewCommand.Click;
            CutToolStripMenuItem.Click += cutCommand.Click;
            InsertCutToolStripMenuItem.Click += insertCutCommand.Click;
            DeleteToolStripMenuItem.Click += deleteCommand.Click;
            buttonDelete.Click += deleteCommand.Click;
            SelectAllToolStripMenuItem.Click += selectAllCommand.Click;
            DeselectAllToolStripMenuItem.Click += deselectAllCommand.Click;

            // Replaces the designer font with one from FontPool at the same point size.
            this.Font = FontPool.Get.GetFont(Font.SizeInPoints);
        }

        /// <summary>
        /// Builds "selected / total", for example 3 selected of 10 favorites gives "3 / 10".
        /// </summary>
        protected string CalcCount()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append(listView.SelectedIndices.Count);
            buf.Append(" / ");
            buf.Append(favorites.Items.Count);
            return buf.ToString();
        }

        /// <summary>
        /// Calls Can once per control, so each call runs that command's DoImpl(false) check against
        /// the current list and selection.
        /// </summary>
        protected void OnChangeFavorites(object sender, EventArgs e)
        {
            EditToolStripMenuItem.Enabled = editCommand.Can();
            InsertNewToolStripMenuItem.Enabled = insertNewCommand.Can();
            CutToolStripMenuItem.Enabled = cutCommand.Can();
            InsertCutToolStripMenuItem.Enabled = insertCutCommand.Can();
            DeleteToolStripMenuItem.Enabled = deleteCommand.Can();
            buttonDelete.Enabled = deleteCommand.Can();
            SelectAllToolStripMenuItem.Enabled = selectAllCommand.Can();
            DeselectAllToolStripMenuItem.Enabled = deselectAllCommand.Can();

            labelCount.Text = CalcCount();
        }

        // 選択項目が変更されたイベント
        protected void OnChangeSelection(object sender, EventArgs e)
        {
            // 項目削除できるかどうかは、選択状態にもよるので更新する。
            OnChangeFavorites(sender, e);
        }

        /// <summary>
        /// フォームがロードするときに発生するイベントです。
        /// </summary>
        private void FormFavorite_Load(object sender, EventArgs e)
        {
            if (AppInfo.FormIcon != null)
            {
                Icon = AppInfo.FormIcon;
            }
            // Created here, so FormClosing relies on Load having run before it stores settings.
            fullscreenManager = new FullscreenManager(this);
            if (this.WindowSetting != null)
            {
                fullscreenManager.RestoreSettings(this.WindowSetting);
            }

            listView.BeginUpdate();
            try
            {
                // In virtual mode the view holds no items itself; this count bounds the indices
                // passed to listView_RetrieveVirtualItem.
                listView.VirtualListSize = favorites.Items.Count;
            }
            finally
            {
                listView.EndUpdate();
                // Placed in finally so menus and the count label are refreshed after EndUpdate
                // even if setting the size throws.
                OnChangeFavorites(this, EventArgs.Empty);
            }
        }

        private void FormFavorite_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the cut state so a cut does not outlive this window.
            favorites.ClearCut();
            if (this.WindowSetting != null)
            {
                fullscreenManager.StoreSettings(this.WindowSetting);
            }
        }

        private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            OnChangeSelection(sender, e);
        }

        private void listView_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            OnChangeSelection(sender, e);
        }

        private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            int i = e.ItemIndex;

            // Guards against indices outside the list, for example during the gap after a delete
            // and before VirtualListSize is updated; e.Item is then left unset.
            if (i < 0 || i >= favorites.Items.Count) return;

            // Builds a new ListViewItem for each request; nothing is cached between calls.
            e.Item = favorites.Items[i].CreateListViewItem();
        }
    }
}
