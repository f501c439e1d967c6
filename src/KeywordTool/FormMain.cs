/*
 * Main window of the keyword tool. It loads a synonym list from a file or from typed text, passes
 * it to FormGen to build one- to three-word combinations, merges the results into a Searches list
 * shown in a virtual-mode ListView, and opens or saves that list. The form owns the synonyms and
 * searches instances, publishes itself through the static singleton, and reads and writes the
 * shared Settings.Get object throughout. Command objects built in the constructor raise
 * ListChanged into OnChangeSearches, which marks the list dirty and refreshes control states;
 * selection events go through OnChangeSelection instead. Load restores the window and starts
 * clean, and FormClosing may veto the close before it persists settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using KeywordTool.Properties;
using BELLERO;

namespace KeywordTool {
    /// <summary>
    /// フォームメイン。
    /// </summary>
    class FormMain : Form {
        /// <summary>
        /// シングルトン。
        /// </summary>
        protected static FormMain singleton;

        /// <summary>
        /// このフォームを取得する。
        /// </summary>
        public static FormMain Get { get { return singleton; } }

        /// <summary>
        /// 類義語リスト。
        /// </summary>
        private Synonyms synonyms = new Synonyms();

        /// <summary>
        /// 類義語リストを取得する。
        /// </summary>
        public Synonyms Synonyms { get { return synonyms; } }

        /// <summary>
        /// 検索キーワードリスト。
        /// </summary>
        private Searches searches = new Searches();

        /// <summary>
        /// 検索キーワードリストを取得する。
        /// </summary>
        public Searches Searches { get { return searches; } }

        /// <summary>
        /// リストビューを取得する。
        /// </summary>
        public ListView ListView { get { return listView; } }

        /// <summary>
        /// Editコマンド。
        /// </summary>
        private EditCommand editCommand;

        /// <summary>
        /// Insert Newコマンド。
        /// </summary>
        private InsertNewCommand insertNewCommand;

        /// <summary>
        /// Cutコマンド。
        /// </summary>
        private CutCommand cutCommand;

        /// <summary>
        /// Insert Cutコマンド。
        /// </summary>
        private InsertCutCommand insertCutCommand;

        /// <summary>
        /// Deleteコマンド。
        /// </summary>
        private DeleteListViewCommand deleteCommand;

        /// <summary>
        /// Select Allコマンド。
        /// </summary>
        private SelectAllListViewCommand selectAllCommand;

        /// <summary>
        /// Deselect Allコマンド。
        /// </summary>
        private DeselectAllListViewCommand deselectAllCommand;

        /// <summary>
        /// Delete Allコマンド。
        /// </summary>
        private DeleteAllListViewCommand deleteAllCommand;

        /// <summary>
        /// Open save folderコマンド。
        /// </summary>
        private OpenSaveFolderCommand openSaveFolderCommand;

        /// <summary>
        /// フルスクリーン管理者。
        /// </summary>
        private FullscreenManager fullscreenManager;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FormMain() {
            // フォーム初期化。
            this.InitializeComponent();
            // Set immediately after InitializeComponent and before any command is constructed, so
            // FormMain.Get already returns this form while the commands are being built;
            // FormClosing sets it back to null.
            FormMain.singleton = this;

            // リストビューカラム。
            this.listView.Columns.AddRange(Search.CreateColumns());
            // Columns are added first because ApplyColumnWidthes works on the columns already
            // present in listView. SettingToolStripMenuItem_Click repeats the same order.
            Settings.Get.ApplyColumnWidthes(this.listView);

            // 区切り文字。
            this.comboBoxWordSep.Items.AddRange(NamedSeps.Get.ToArray());
            // Items are filled before Text is set. Assigning Text can raise
            // comboBoxWordSep_TextChanged, which is wired in InitializeComponent, so the stored
            // separator makes a round trip through ToStringS and FromStringS at startup.
            this.comboBoxWordSep.Text = WordSep.ToStringS(Settings.Get.WordSep);

            // Editコマンド。
            this.editCommand = new EditCommand(this);
            // Edit runs from both a list double-click and the context menu item, and its list
            // changes are reported to OnChangeSearches.
            this.editCommand.ListChanged += new EventHandler(this.OnChangeSearches);
            this.listView.MouseDoubleClick += new MouseEventHandler(editCommand.Click);
            this.EditToolStripMenuItem.Click += new EventHandler(editCommand.Click);

            // Insert Newコマンド。
            this.insertNewCommand = new InsertNewCommand(this);
            this.insertNewCommand.ListChanged += new EventHandler(this.OnChangeSearches);
            this.InsertNewToolStripMenuItem.Click += new EventHandler(insertNewCommand.Click);

            // Cutコマンド。
            this.cutCommand = new CutCommand(this);
            // Cut has no ListChanged subscription, so a cut by itself does not set the dirty flag
            // here. Insert Cut, below, does.
            this.CutToolStripMenuItem.Click += new EventHandler(cutCommand.Click);

            // Insert Cutコマンド。
            this.insertCutCommand = new InsertCutCommand(this);
            this.insertCutCommand.ListChanged += new EventHandler(this.OnChangeSearches);
            this.InsertCutToolStripMenuItem.Click += new EventHandler(insertCutCommand.Click);

            // Deleteコマンド。
            this.deleteCommand = new DeleteListViewCommand(this, this.listView, this.searches);
            this.deleteCommand.ListChanged += new EventHandler(this.OnChangeSearches);
            this.DeleteToolStripMenuItem.Click += new EventHandler(deleteCommand.Click);

            // Select Allコマンド。
            this.selectAllCommand = new SelectAllListViewCommand(this, this.listView, this.searches);
            // Select All and Deselect All only change the selection. Their effect reaches the menu
            // states through the ListView selection events that call OnChangeSelection.
            this.SelectAllToolStripMenuItem.Click += new EventHandler(selectAllCommand.Click);

            // Deselect Allコマンド。
            this.deselectAllCommand = new DeselectAllListViewCommand(this, this.listView, this.searches);
            this.DeselectAllToolStripMenuItem.Click += new EventHandler(deselectAllCommand.Click);

            // Delete Allコマンド。
            this.deleteAllCommand = new DeleteAllListViewCommand(this, this.listView, this.searches);
            this.deleteAllCommand.ListChanged += new EventHandler(this.OnChangeSearches);
            // Delete All is bound to the Clear button, not to a menu item. Its Enabled state is
            // refreshed in OnChangeSearches only, not in OnChangeSelection.
            this.buttonClear.Click += new EventHandler(deleteAllCommand.Click);

            // Open save folderコマンド。
            this.openSaveFolderCommand = new OpenSaveFolderCommand(this);
            // The designer wires no Click handler for this button, so this command is its only
            // action. The form never toggles its Enabled state.
            this.buttonOpenSaveFolder.Click += new EventHandler(openSaveFolderCommand.Click);

            // フォント変更。
            FontUtil.ChangeFontUseAscent(this, FontPool.Get.GetFont(this.Font.SizeInPoints));
        }

        /// <summary>
        /// 生成ボタンクリック。
        /// </summary>
        /// <param name="wordCount"></param>
        protected void GenClick(int wordCount) {
            // 空リストならエラー表示。
            if(this.synonyms.Count <= 0) {
                // This second guard backs up the generate buttons, which OnChangeSynonyms disables
                // while the synonym list is empty. No dialog opens in this case.
                new FormError().ShowDialog(this, Resources.StringErrEmptySynonyms, null);
                return;
            }

            // フォーム生成。
            FormGen dlg = new FormGen();
            // The dialog receives the live synonyms object, the word count (1, 2 or 3 from the
            // buttons), and the last generation type chosen.
            dlg.Synonyms = this.synonyms;
            dlg.WordCount = wordCount;
            dlg.GenerateType = Settings.Get.GenerateType;

            // ダイアログ表示。
            if(dlg.ShowDialog(this) != DialogResult.OK) return;

            // 類義語生成の種類を更新する。
            Settings.Get.GenerateType = dlg.GenerateType;

            // キーワードを合流する。
            this.searches.CheckedAdd(dlg.Searches);
            // CheckedAdd merges the new results into searches. VirtualListSize is updated
            // afterwards because a virtual list only asks RetrieveVirtualItem for indices below
            // that size, so new rows stay hidden until it grows.
            this.listView.VirtualListSize = this.searches.Count;

            // リストが変化した。
            this.OnChangeSearches(this, EventArgs.Empty);
        }

        /// <summary>
        /// コントロールに類義語の個数と文字数を反映する。
        /// </summary>
        protected void UpdateCtrlSynonyms() {
            string fmt = Resources.StringFormatSynonyms;
            // The resource format receives the group count as {0} and WordCount as {1}.
            string text = string.Format(fmt, this.synonyms.Count, this.synonyms.WordCount);
            this.labelSynonyms.Text = text;
        }

        /// <summary>
        /// 類義語リストが変更されたときのハンドラ。
        /// </summary>
        public void OnChangeSynonyms() {
            this.UpdateCtrlSynonyms();

            // 生成ボタンの許可切替。
            bool isEnable = this.synonyms.Count > 0;
            // All three generate buttons switch together. The designer starts them disabled, so
            // they stay off until a synonym list with at least one entry is loaded.
            this.buttonGen1.Enabled = isEnable;
            this.buttonGen2.Enabled = isEnable;
            this.buttonGen3.Enabled = isEnable;
        }

        /// <summary>
        /// 数量を計算する。
        /// </summary>
        /// <returns></returns>
        protected string CalcCount() {
            // Builds "selected / total". For example, 2 selected rows out of 10 gives "2 / 10",
            // which matches the designer's initial "0 / 0".
            StringBuilder sb = new StringBuilder();
            sb.Append(this.listView.SelectedIndices.Count);
            sb.Append(" / ");
            sb.Append(this.searches.Count);
            return sb.ToString();
        }

        /// <summary>
        /// リストが変更されたときのハンドラ。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnChangeSearches(object sender, EventArgs e) {
            // The flag is set on every call. Callers that only want to refresh the controls, such
            // as FormMain_Load and buttonOpen_Click, clear it again afterwards.
            this.searches.IsDirty = true;

            // コマンド切替。
            this.EditToolStripMenuItem.Enabled = this.editCommand.Can();
            // Each menu item's Enabled state mirrors its command's Can(). The context menu is kept
            // current on every list or selection change rather than when it opens.
            this.InsertNewToolStripMenuItem.Enabled = this.insertNewCommand.Can();
            this.CutToolStripMenuItem.Enabled = this.cutCommand.Can();
            this.InsertCutToolStripMenuItem.Enabled = this.insertCutCommand.Can();
            this.DeleteToolStripMenuItem.Enabled = this.deleteCommand.Can();
            this.SelectAllToolStripMenuItem.Enabled = this.selectAllCommand.Can();
            this.DeselectAllToolStripMenuItem.Enabled = this.deselectAllCommand.Can();
            this.buttonClear.Enabled = this.deleteAllCommand.Can();

            // 保存ボタンの許可切替。
            this.buttonSave.Enabled = this.searches.Count > 0;

            // 数量反映。
            this.labelCount.Text = CalcCount();
        }

        /// <summary>
        /// 選択が変更されたときのハンドラ。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnChangeSelection(object sender, EventArgs e) {
            // コマンド切替。
            this.EditToolStripMenuItem.Enabled = this.editCommand.Can();
            // The same as OnChangeSearches but without touching the dirty flag, the Clear button
            // or the Save button, since a selection change alters neither the content nor the
            // count.
            this.InsertNewToolStripMenuItem.Enabled = this.insertNewCommand.Can();
            this.CutToolStripMenuItem.Enabled = this.cutCommand.Can();
            this.InsertCutToolStripMenuItem.Enabled = this.insertCutCommand.Can();
            this.DeleteToolStripMenuItem.Enabled = this.deleteCommand.Can();
            this.SelectAllToolStripMenuItem.Enabled = this.selectAllCommand.Can();
            this.DeselectAllToolStripMenuItem.Enabled = this.deselectAllCommand.Can();

            // 数量反映。
            this.labelCount.Text = CalcCount();
        }

        #region FormMainコントロールイベントハンドラ
        /// <summary>
        /// 起動時。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, EventArgs e) {
            // フルスクリーン管理者初期化。
            this.fullscreenManager = new FullscreenManager(this);

            // ウインドウ位置を復帰する。
            this.fullscreenManager.RestoreSettings(Settings.Get.WindowSetting);

            // ダーティフラグを更新する。
            this.OnChangeSearches(this, EventArgs.Empty);
            // The order matters: OnChangeSearches sets the flag to true, and clearing it
            // afterwards leaves the startup list clean while the controls still reflect the
            // initial empty list.
            this.searches.IsDirty = false;
        }

        /// <summary>
        /// フォームが閉じるとき。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e) {
            // ダーティフラグが立っていたら確認する。
            if(this.searches.Count > 0 && this.searches.IsDirty) {
                // The user is asked only when the list is non-empty and dirty. Any answer other
                // than Yes cancels the close and returns before column widths, window position and
                // settings are saved.
                FormQuery dlg = new FormQuery();
                if(dlg.QueryYesNo(this, string.Format(Resources.StringQueryDirtyExit, AppInfo.DisplayName)) != DialogResult.Yes) {
                    e.Cancel = true;
                    return;
                }
            }

            // リストビューカラム幅。
            Settings.Get.StoreColumnWidthes(this.listView);

            // ウインドウ位置。
            this.fullscreenManager.StoreSettings(Settings.Get.WindowSetting);

            // 試用期間管理モジュールに、設定オブジェクトを保存する。
            PeriodManager.Get.SetSettingEnd(Settings.Get);

            // 設定をファイルに保存する。
            Settings.Get.SaveSettings(this);
            // Cleared last, after the settings have been written, so FormMain.Get stays valid
            // during SaveSettings.
            FormMain.singleton = null;
        }
        #endregion

        #region メニュー
        /// <summary>
        /// コンボボックス区切り文字入力。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWordSep_TextChanged(object sender, EventArgs e) {
            // Runs on every text change, including each keystroke, so the separator setting always
            // follows whatever the combo box currently shows.
            Settings.Get.WordSep = WordSep.FromStringS(this.comboBoxWordSep.Text);
        }
        #endregion

        #region 類義語入力
        /// <summary>
        /// 開くボタンクリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOpenWord_Click(object sender, EventArgs e) {
            // 開くダイアログ生成。
            OpenFileDialog dlg = new OpenFileDialog();
            // The synonym dialog starts from KeywordsPath, while the result list uses SavePath, so
            // the two kinds of file remember separate locations.
            DlgUtil.SetFilepath(dlg, Settings.Get.KeywordsPath);
            // Each filter is a description|pattern pair. The first pair combines the three text
            // extensions.
            dlg.Filter = "全ての形式(*.csv;*.tsv;*.txt)|*.csv;*.tsv;*.txt|" +
                "カンマ区切りテキスト(*.csv)|*.csv|" +
                "タブ区切りテキスト(*.tsv)|*.tsv|" +
                "テキスト形式(*.txt)|*.txt|" +
                "すべてのファイル(*.*)|*.*";

            // ダイアログ表示。
            if(dlg.ShowDialog(this) != DialogResult.OK) return;

            // ファイルパスを保存。
            Settings.Get.KeywordsPath = dlg.FileName;

            // The path is stored before reading, so it is remembered even if FromFile throws. On
            // failure OnChangeSynonyms is skipped, leaving the label and generate buttons as they
            // were.
            try {
                // ファイルから。
                this.synonyms.FromFile(dlg.FileName, null, Settings.Get.WordSep);

                // 類義語リストが変更されたときのハンドラを実行。
                this.OnChangeSynonyms();

            } catch(Exception ex) {
                // エラー表示。
                new FormError().ShowDialog(this, "", ex);
            }
        }

        /// <summary>
        /// 直接入力ボタンクリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInputWord_Click(object sender, EventArgs e) {
            // The dialog is prefilled with the current synonyms rendered using the separator
            // character. The edited text is parsed back with the WordSep setting rather than this
            // char.
            char sep = Settings.Get.WordSepChar;

            // フォーム生成。
            FormInputSynonyms dlg = new FormInputSynonyms();
            dlg.RawText = this.synonyms.StringForEdit(sep);

            // ダイアログ表示。
            if(dlg.ShowDialog(this) != DialogResult.OK) return;

            // Reached only on OK. Cancel leaves the synonyms and the controls untouched.
            this.synonyms.FromString(dlg.RawText, Settings.Get.WordSep);

            // 類義語リストが変更されたときのハンドラを実行。
            this.OnChangeSynonyms();
        }
        #endregion

        #region 生成
        /// <summary>
        /// 1語クリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGen1_Click(object sender, EventArgs e) {
            // Each generate button differs from the others only in the word count it passes.
            this.GenClick(1);
        }

        /// <summary>
        /// 2語クリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGen2_Click(object sender, EventArgs e) {
            this.GenClick(2);
        }

        /// <summary>
        /// 3語クリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGen3_Click(object sender, EventArgs e) {
            this.GenClick(3);
        }
        #endregion

        #region リスト
        /// <summary>
        /// リストビュー項目選択が変更されたとき。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            // Single-item changes arrive here. Range selections in a virtual list, such as
            // shift-click, arrive through VirtualItemsSelectionRangeChanged, so both events are
            // forwarded.
            this.OnChangeSelection(this, e);
        }

        /// <summary>
        /// リストビュー項目の選択状態が変わったとき。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e) {
            this.OnChangeSelection(this, e);
        }

        /// <summary>
        /// リストビュー項目読み込みのとき。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
            // An index outside searches returns without assigning e.Item. Otherwise the row object
            // is built fresh from the Search entry on each request.
            int i = e.ItemIndex;
            if(i < 0 || i >= this.searches.Count) return;

            // リスト項目を表示する。
            e.Item = this.searches[i].CreateListViewItem();
        }
        #endregion

        #region メニュー
        /// <summary>
        /// メニュークリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonMenu_Click(object sender, EventArgs e) {
            // Bounds is relative to the form, the button's parent, so the menu opens just below
            // the button's bottom-left corner.
            Rectangle r = this.buttonMenu.Bounds;

            // 表示。
            this.contextMenuStrip.Show(this, r.Left, r.Bottom);
        }

        /// <summary>
        /// 設定クリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingToolStripMenuItem_Click(object sender, EventArgs e) {
            // The dialog edits Settings.Get, and its values are copied back with SetValues only on
            // OK.
            FormSetting dlg = new FormSetting();
            dlg.Settings = Settings.Get;

            // 開く。
            if(dlg.ShowDialog(this) != DialogResult.OK) return;

            // 設定を移行する。
            Settings.Get.SetValues(dlg.Settings);

            // リストビューカラム。
            listView.Columns.Clear();
            // Columns are rebuilt after the new settings are applied, and widths are applied after
            // the columns exist, in the same order as the constructor.
            listView.Columns.AddRange(Search.CreateColumns());
            Settings.Get.ApplyColumnWidthes(listView);
        }

        /// <summary>
        /// バージョン情報クリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppAboutToolStripMenuItem_Click(object sender, EventArgs e) {
            new FormAbout().ShowDialog(this);
        }

        /// <summary>
        /// 製品登録クリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegistToolStripMenuItem_Click(object sender, EventArgs e) {
            // Shown with a null owner, unlike the other dialogs, which pass this form.
            new FormRegist().ShowDialog(null);
        }

        /// <summary>
        /// ホームページを開くクリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenHomepageToolStripMenuItem_Click(object sender, EventArgs e) {
            // Process.Start with a non-executable string hands it to the shell, which opens it
            // with the associated handler.
            Process.Start(Resources.StringHomepageUrl);
        }

        /// <summary>
        /// 使い方ページを開くクリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenUsageToolStripMenuItem_Click(object sender, EventArgs e) {
            Process.Start(Resources.StringUsageUrl);
        }
        #endregion

        #region ファイル
        /// <summary>
        /// 開くボタンクリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOpen_Click(object sender, EventArgs e) {
            // 開くダイアログ生成。
            OpenFileDialog dlg = new OpenFileDialog();
            // The result list is opened from SavePath, the same path the Save button writes, so
            // opening updates where the next save goes.
            DlgUtil.SetFilepath(dlg, Settings.Get.SavePath);
            dlg.Filter = "全ての形式(*.csv;*.tsv;*.txt)|*.csv;*.tsv;*.txt|" +
                "カンマ区切りテキスト(*.csv)|*.csv|" +
                "タブ区切りテキスト(*.tsv)|*.tsv|" +
                "テキスト形式(*.txt)|*.txt|" +
                "すべてのファイル(*.*)|*.*";

            // ダイアログ表示。
            if(dlg.ShowDialog(this) != DialogResult.OK) return;

            // ファイルパスを保存。
            Settings.Get.SavePath = dlg.FileName;

            // Whether or not the load succeeds, the block below resets the list size and control
            // states.
            try {
                // ファイルから。
                this.searches.FromFile(dlg.FileName, null, Settings.Get.WordSep);

            } catch(Exception ex) {
                // The list may repaint behind the dialog, so it takes the new size first.
                this.listView.VirtualListSize = this.searches.Count;
                // エラー表示。
                new FormError().ShowDialog(this, "", ex);
            }

            // まっさらな状態に見せかける。
            this.listView.BeginUpdate();
            // BeginUpdate suspends redraw while the size changes. The finally block ensures
            // EndUpdate and the state refresh run even if setting the size throws.
            try {
                this.listView.VirtualListSize = this.searches.Count;

            } finally {
                this.listView.EndUpdate();

                // リストが変更された。
                this.OnChangeSearches(this, EventArgs.Empty);

                // ダーティフラグを更新する。
                this.searches.IsDirty = false;
            }
        }

        /// <summary>
        /// 保存ボタンクリック。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSave_Click(object sender, EventArgs e) {
            // 試用期間管理部による制限。
            if(!RegistManager.Get.Registered) {
                // Saving is refused before any dialog opens only when the product is unregistered
                // and the period has elapsed.
                if(PeriodManager.Get.IsElapsed) {
                    new FormError().ShowDialog(this, Resources.StringExpired, null);
                    return;
                }
            }

            // 保存ダイアログ生成。
            SaveFileDialog dlg = new SaveFileDialog();
            DlgUtil.SetFilepath(dlg, Settings.Get.SavePath);
            // The save filter offers only the three concrete formats, with no all-files entry.
            dlg.Filter = "カンマ区切りテキスト(*.csv)|*.csv|" +
                "タブ区切りテキスト(*.tsv)|*.tsv|" +
                "テキスト形式(*.txt)|*.txt";

            // ダイアログ表示。
            if(dlg.ShowDialog(this) != DialogResult.OK) return;

            // ファイルパスを保存。
            Settings.Get.SavePath = dlg.FileName;

            // Save reads the path back from Settings.Get.SavePath, which was assigned just above
            // from the dialog.
            try {
                char wordSep = Settings.Get.WordSepChar;

                // 保存する。
                this.searches.Save(Settings.Get.SavePath, null, wordSep);

            } catch(Exception ex) {
                // エラー表示。
                new FormError().ShowDialog(this, "", ex);
            }
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 必要なデザイナ変数。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Designer-managed controls. buttonClear and buttonOpenSaveFolder have no Click handler
        /// wired here, and their actions come from commands bound in the constructor.
        /// </summary>
        private GroupBox groupBoxWord;
        private Button buttonOpenWord;
        private Button buttonInputWord;
        private ComboBox comboBoxWordSep;
        private Label labelWordSep;
        /// <summary>
        /// Runs in virtual mode (see InitializeComponent), so it holds no items itself; rows come
        /// from searches through listView_RetrieveVirtualItem.
        /// </summary>
        private ListView listView;
        private Button buttonSave;
        private GroupBox groupBoxGen;
        private Button buttonGen1;
        private Button buttonGen2;
        private Button buttonGen3;
        private Button buttonClear;
        private ContextMenuStrip contextMenuStripListView;
        private Label labelSynonyms;
        private ToolStripMenuItem EditToolStripMenuItem;
        private ToolStripMenuItem DeleteToolStripMenuItem;
        private ToolStripMenuItem SelectAllToolStripMenuItem;
        private ToolStripMenuItem DeselectAllToolStripMenuItem;
        private Button buttonOpen;
        private Button buttonMenu;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem AppAboutToolStripMenuItem;
        private ToolStripMenuItem RegistToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem OpenHomepageToolStripMenuItem;
        private ToolStripMenuItem OpenUsageToolStripMenuItem;
        private ToolStripMenuItem SettingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem CutToolStripMenuItem;
        private ToolStripMenuItem InsertCutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem InsertNewToolStripMenuItem;
        private Label labelGen;
        private Button buttonOpenSaveFolder;
        private Label labelCount;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Only managed components are disposed here, and only when called from Dispose rather
            // than from a finalizer.
            if(disposing && (this.components != null)) {
                this.components.Dispose();
            }
            // The base class is disposed in every case, whether or not components exist.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド。
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
            this.groupBoxWord = new GroupBox();
            this.labelSynonyms = new Label();
            this.comboBoxWordSep = new ComboBox();
            this.labelWordSep = new Label();
            this.buttonOpenWord = new Button();
            this.buttonInputWord = new Button();
            this.listView = new ListView();
            this.contextMenuStripListView = new ContextMenuStrip(this.components);
            this.EditToolStripMenuItem = new ToolStripMenuItem();
            this.InsertNewToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.CutToolStripMenuItem = new ToolStripMenuItem();
            this.InsertCutToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.DeleteToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.SelectAllToolStripMenuItem = new ToolStripMenuItem();
            this.DeselectAllToolStripMenuItem = new ToolStripMenuItem();
            this.buttonSave = new Button();
            this.groupBoxGen = new GroupBox();
            this.labelGen = new Label();
            this.buttonGen3 = new Button();
            this.buttonGen2 = new Button();
            this.buttonGen1 = new Button();
            this.buttonClear = new Button();
            this.buttonOpen = new Button();
            this.buttonMenu = new Button();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.SettingToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.AppAboutToolStripMenuItem = new ToolStripMenuItem();
            this.RegistToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.OpenHomepageToolStripMenuItem = new ToolStripMenuItem();
            this.OpenUsageToolStripMenuItem = new ToolStripMenuItem();
            this.buttonOpenSaveFolder = new Button();
            this.labelCount = new Label();
            this.groupBoxWord.SuspendLayout();
            this.contextMenuStripListView.SuspendLayout();
            this.groupBoxGen.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxWord
            //
            this.groupBoxWord.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxWord.Controls.Add(this.labelSynonyms);
            this.groupBoxWord.Controls.Add(this.comboBoxWordSep);
            this.groupBoxWord.Controls.Add(this.labelWordSep);
            this.groupBoxWord.Controls.Add(this.buttonOpenWord);
            this.groupBoxWord.Controls.Add(this.buttonInputWord);
            this.groupBoxWord.Location = new Point(12, 12);
            this.groupBoxWord.Name = "groupBoxWord";
            this.groupBoxWord.Size = new Size(636, 58);
            this.groupBoxWord.TabIndex = 0;
            this.groupBoxWord.TabStop = false;
            this.groupBoxWord.Text = "1行に1単語もしくは、区切り文字で区切られた複数の類義語を入力します";
            //
            // labelSynonyms
            //
            this.labelSynonyms.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelSynonyms.Location = new Point(379, 23);
            this.labelSynonyms.Name = "labelSynonyms";
            this.labelSynonyms.Size = new Size(255, 26);
            this.labelSynonyms.TabIndex = 4;
            this.labelSynonyms.Text = "類義語を入力してください";
            this.labelSynonyms.TextAlign = ContentAlignment.MiddleLeft;
            //
            // comboBoxWordSep
            //
            this.comboBoxWordSep.FormattingEnabled = true;
            this.comboBoxWordSep.Location = new Point(85, 26);
            this.comboBoxWordSep.Name = "comboBoxWordSep";
            this.comboBoxWordSep.Size = new Size(40, 20);
            this.comboBoxWordSep.TabIndex = 1;
            this.comboBoxWordSep.TextChanged += new EventHandler(this.comboBoxWordSep_TextChanged);
            //
            // labelWordSep
            //
            this.labelWordSep.AutoSize = true;
            this.labelWordSep.Location = new Point(12, 30);
            this.labelWordSep.Name = "labelWordSep";
            this.labelWordSep.Size = new Size(63, 12);
            this.labelWordSep.TabIndex = 0;
            this.labelWordSep.Text = "区切り文字:";
            //
            // buttonOpenWord
            //
            this.buttonOpenWord.Location = new Point(137, 23);
            this.buttonOpenWord.Name = "buttonOpenWord";
            this.buttonOpenWord.Size = new Size(113, 26);
            this.buttonOpenWord.TabIndex = 2;
            this.buttonOpenWord.Text = "ファイルを開く";
            this.buttonOpenWord.UseVisualStyleBackColor = true;
            this.buttonOpenWord.Click += new EventHandler(this.buttonOpenWord_Click);
            //
            // buttonInputWord
            //
            this.buttonInputWord.Location = new Point(260, 23);
            this.buttonInputWord.Name = "buttonInputWord";
            this.buttonInputWord.Size = new Size(113, 26);
            this.buttonInputWord.TabIndex = 3;
            this.buttonInputWord.Text = "テキストを入力";
            this.buttonInputWord.UseVisualStyleBackColor = true;
            this.buttonInputWord.Click += new EventHandler(this.buttonInputWord_Click);
            //
            // listView
            //
            this.listView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView.ContextMenuStrip = this.contextMenuStripListView;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new Point(12, 146);
            this.listView.Name = "listView";
            this.listView.Size = new Size(636, 206);
            this.listView.TabIndex = 2;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = View.Details;
            this.listView.VirtualMode = true;
            this.listView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
            this.listView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
            this.listView.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(this.listView_VirtualItemsSelectionRangeChanged);
            //
            // contextMenuStripListView
            //
            this.contextMenuStripListView.Items.AddRange(new ToolStripItem[] {
                this.EditToolStripMenuItem,
                this.InsertNewToolStripMenuItem,
                this.toolStripSeparator3,
                this.CutToolStripMenuItem,
                this.InsertCutToolStripMenuItem,
                this.toolStripSeparator4,
                this.DeleteToolStripMenuItem,
                this.toolStripSeparator2,
                this.SelectAllToolStripMenuItem,
                this.DeselectAllToolStripMenuItem});
            this.contextMenuStripListView.Name = "contextMenuStripListView";
            this.contextMenuStripListView.Size = new Size(189, 176);
            //
            // EditToolStripMenuItem
            //
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            this.EditToolStripMenuItem.ShortcutKeyDisplayString = "ダブルクリック";
            this.EditToolStripMenuItem.Size = new Size(188, 22);
            this.EditToolStripMenuItem.Text = "編集(&E)";
            //
            // InsertNewToolStripMenuItem
            //
            this.InsertNewToolStripMenuItem.Name = "InsertNewToolStripMenuItem";
            this.InsertNewToolStripMenuItem.Size = new Size(188, 22);
            this.InsertNewToolStripMenuItem.Text = "新しい行の挿入(&N)";
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(185, 6);
            //
            // CutToolStripMenuItem
            //
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.Size = new Size(188, 22);
            this.CutToolStripMenuItem.Text = "切り取り(&C)";
            //
            // InsertCutToolStripMenuItem
            //
            this.InsertCutToolStripMenuItem.Name = "InsertCutToolStripMenuItem";
            this.InsertCutToolStripMenuItem.Size = new Size(188, 22);
            this.InsertCutToolStripMenuItem.Text = "切り取った行の挿入";
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(185, 6);
            //
            // DeleteToolStripMenuItem
            //
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.ShortcutKeys = Keys.Delete;
            this.DeleteToolStripMenuItem.Size = new Size(188, 22);
            this.DeleteToolStripMenuItem.Text = "削除(&D)";
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(185, 6);
            //
            // SelectAllToolStripMenuItem
            //
            this.SelectAllToolStripMenuItem.Name = "SelectAllToolStripMenuItem";
            this.SelectAllToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.A;
            this.SelectAllToolStripMenuItem.Size = new Size(188, 22);
            this.SelectAllToolStripMenuItem.Text = "全て選択(&A)";
            //
            // DeselectAllToolStripMenuItem
            //
            this.DeselectAllToolStripMenuItem.Name = "DeselectAllToolStripMenuItem";
            this.DeselectAllToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.D;
            this.DeselectAllToolStripMenuItem.Size = new Size(188, 22);
            this.DeselectAllToolStripMenuItem.Text = "選択解除(&D)";
            //
            // buttonSave
            //
            this.buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new Point(408, 360);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(117, 26);
            this.buttonSave.TabIndex = 7;
            this.buttonSave.Text = "保存(&S)";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            //
            // groupBoxGen
            //
            this.groupBoxGen.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxGen.Controls.Add(this.labelGen);
            this.groupBoxGen.Controls.Add(this.buttonGen3);
            this.groupBoxGen.Controls.Add(this.buttonGen2);
            this.groupBoxGen.Controls.Add(this.buttonGen1);
            this.groupBoxGen.Location = new Point(12, 78);
            this.groupBoxGen.Name = "groupBoxGen";
            this.groupBoxGen.Size = new Size(636, 58);
            this.groupBoxGen.TabIndex = 1;
            this.groupBoxGen.TabStop = false;
            this.groupBoxGen.Text = "組み合わせを作成";
            //
            // labelGen
            //
            this.labelGen.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelGen.Location = new Point(381, 22);
            this.labelGen.Name = "labelGen";
            this.labelGen.Size = new Size(253, 26);
            this.labelGen.TabIndex = 3;
            this.labelGen.Text = "類義語どうしは組み合わせから除外されます";
            this.labelGen.TextAlign = ContentAlignment.MiddleLeft;
            //
            // buttonGen3
            //
            this.buttonGen3.Enabled = false;
            this.buttonGen3.Location = new Point(256, 22);
            this.buttonGen3.Name = "buttonGen3";
            this.buttonGen3.Size = new Size(117, 26);
            this.buttonGen3.TabIndex = 2;
            this.buttonGen3.Text = "&3語";
            this.buttonGen3.UseVisualStyleBackColor = true;
            this.buttonGen3.Click += new EventHandler(this.buttonGen3_Click);
            //
            // buttonGen2
            //
            this.buttonGen2.Enabled = false;
            this.buttonGen2.Location = new Point(133, 22);
            this.buttonGen2.Name = "buttonGen2";
            this.buttonGen2.Size = new Size(117, 26);
            this.buttonGen2.TabIndex = 1;
            this.buttonGen2.Text = "&2語";
            this.buttonGen2.UseVisualStyleBackColor = true;
            this.buttonGen2.Click += new EventHandler(this.buttonGen2_Click);
            //
            // buttonGen1
            //
            this.buttonGen1.Enabled = false;
            this.buttonGen1.Location = new Point(10, 22);
            this.buttonGen1.Name = "buttonGen1";
            this.buttonGen1.Size = new Size(117, 26);
            this.buttonGen1.TabIndex = 0;
            this.buttonGen1.Text = "&1語";
            this.buttonGen1.UseVisualStyleBackColor = true;
            this.buttonGen1.Click += new EventHandler(this.buttonGen1_Click);
            //
            // buttonClear
            //
            this.buttonClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClear.Enabled = false;
            this.buttonClear.Location = new Point(162, 360);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new Size(117, 26);
            this.buttonClear.TabIndex = 5;
            this.buttonClear.Text = "クリア";
            this.buttonClear.UseVisualStyleBackColor = true;
            //
            // buttonOpen
            //
            this.buttonOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOpen.Location = new Point(285, 360);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new Size(117, 26);
            this.buttonOpen.TabIndex = 6;
            this.buttonOpen.Text = "開く(&O)";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new EventHandler(this.buttonOpen_Click);
            //
            // buttonMenu
            //
            this.buttonMenu.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonMenu.Location = new Point(12, 360);
            this.buttonMenu.Name = "buttonMenu";
            this.buttonMenu.Size = new Size(27, 26);
            this.buttonMenu.TabIndex = 3;
            this.buttonMenu.Text = "≡";
            this.buttonMenu.UseVisualStyleBackColor = true;
            this.buttonMenu.Click += new EventHandler(this.buttonMenu_Click);
            //
            // contextMenuStrip
            //
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.SettingToolStripMenuItem,
                this.toolStripSeparator1,
                this.AppAboutToolStripMenuItem,
                this.RegistToolStripMenuItem,
                this.toolStripSeparator10,
                this.OpenHomepageToolStripMenuItem,
                this.OpenUsageToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(185, 126);
            //
            // SettingToolStripMenuItem
            //
            this.SettingToolStripMenuItem.Name = "SettingToolStripMenuItem";
            this.SettingToolStripMenuItem.Size = new Size(184, 22);
            this.SettingToolStripMenuItem.Text = "設定(&S)...";
            this.SettingToolStripMenuItem.Click += new EventHandler(this.SettingToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(181, 6);
            //
            // AppAboutToolStripMenuItem
            //
            this.AppAboutToolStripMenuItem.Name = "AppAboutToolStripMenuItem";
            this.AppAboutToolStripMenuItem.Size = new Size(184, 22);
            this.AppAboutToolStripMenuItem.Text = "バージョン情報(&A)...";
            this.AppAboutToolStripMenuItem.Click += new EventHandler(this.AppAboutToolStripMenuItem_Click);
            //
            // RegistToolStripMenuItem
            //
            this.RegistToolStripMenuItem.Name = "RegistToolStripMenuItem";
            this.RegistToolStripMenuItem.Size = new Size(184, 22);
            this.RegistToolStripMenuItem.Text = "製品登録(&R)...";
            this.RegistToolStripMenuItem.Click += new EventHandler(this.RegistToolStripMenuItem_Click);
            //
            // toolStripSeparator10
            //
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(181, 6);
            //
            // OpenHomepageToolStripMenuItem
            //
            this.OpenHomepageToolStripMenuItem.Name = "OpenHomepageToolStripMenuItem";
            this.OpenHomepageToolStripMenuItem.Size = new Size(184, 22);
            this.OpenHomepageToolStripMenuItem.Text = "ホームページを開く(&H)";
            this.OpenHomepageToolStripMenuItem.Click += new EventHandler(this.OpenHomepageToolStripMenuItem_Click);
            //
            // OpenUsageToolStripMenuItem
            //
            this.OpenUsageToolStripMenuItem.Name = "OpenUsageToolStripMenuItem";
            this.OpenUsageToolStripMenuItem.Size = new Size(184, 22);
            this.OpenUsageToolStripMenuItem.Text = "使い方ページを開く(&U)";
            this.OpenUsageToolStripMenuItem.Click += new EventHandler(this.OpenUsageToolStripMenuItem_Click);
            //
            // buttonOpenSaveFolder
            //
            this.buttonOpenSaveFolder.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOpenSaveFolder.Location = new Point(531, 360);
            this.buttonOpenSaveFolder.Name = "buttonOpenSaveFolder";
            this.buttonOpenSaveFolder.Size = new Size(117, 26);
            this.buttonOpenSaveFolder.TabIndex = 8;
            this.buttonOpenSaveFolder.Text = "保存先を表示(&E)";
            this.buttonOpenSaveFolder.UseVisualStyleBackColor = true;
            //
            // labelCount
            //
            this.labelCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelCount.Location = new Point(45, 360);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new Size(111, 26);
            this.labelCount.TabIndex = 4;
            this.labelCount.Text = "0 / 0";
            this.labelCount.TextAlign = ContentAlignment.MiddleLeft;
            //
            // FormMain
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(660, 399);
            this.Controls.Add(this.groupBoxWord);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.buttonMenu);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonOpenSaveFolder);
            this.Controls.Add(this.groupBoxGen);
            this.Controls.Add(this.buttonOpen);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FormMain";
            this.Text = "キーワードツール";
            this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new EventHandler(this.FormMain_Load);
            this.groupBoxWord.ResumeLayout(false);
            this.groupBoxWord.PerformLayout();
            this.contextMenuStripListView.ResumeLayout(false);
            this.groupBoxGen.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
