/*
 * Shows a window for editing one record of a Searches collection at a time, next to an embedded
 * WebBrowser that shows search results for that record's words. UpdateCtrl copies the record at
 * Index into three word boxes and five data boxes. UpdateData builds a new Search from those boxes
 * and replaces the stored record, marking the collection dirty, only when the two differ. Next,
 * Prev and closing all save through UpdateData first, and stay on the current record when it
 * fails. Mouse-ups inside the browser are caught by an application-wide message filter and handled
 * on a 200 ms timer, which also mirrors clipboard text in a label. OnLayout widens the five data
 * columns from their initial bounds as the window grows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using BELLERO;
using BELLERO.Net;
using KeywordTool.Properties;

namespace KeywordTool
{
    /// <summary>
    /// WordCount and DataCount set the lengths of the control arrays built in the constructor and
    /// the loop bounds of every Update method, so each must match the number of designer controls
    /// assigned to its array.
    /// </summary>
    class FormBrowser : Form
    {
        /// <summary>検索語数</summary>
        protected const int WordCount = 3;
        /// <summary>データ数</summary>
        protected const int DataCount = 5;

        /// <summary>編集中のデータベース</summary>
        private Searches searches;
        /// <summary>現在編集中のインデックス</summary>
        private int index = -1;

        /// <summary>マウスのUPイベントを保持する</summary>
        protected MouseEventArgs upEvent;
        /// <summary>タイマー</summary>
        protected Timer timer;
        /// <summary>フルスクリーン管理</summary>
        protected FullscreenManager fullscreenManager;
        /// <summary>スマートコピー</summary>
        protected SmartCopyBrowserCommand smartCopyCommand;

        /// <summary>検索語コントロール</summary>
        protected TextBox[] textBoxWords;
        /// <summary>データラベルコントロール</summary>
        protected Label[] labelData;
        /// <summary>データ入力コントロール</summary>
        protected TextBox[] textBoxData;
        /// <summary>ボタン貼付コントロール</summary>
        protected Button[] buttonPaste;
        /// <summary>ブラウザで発生したマウスアップイベントをこのフォームで
        /// 捉えるために使用するフィルター</summary>
        protected MessageFilter messageFilter;

        // サイズ変更のための初期情報
        /// <summary>データラベルコントロールの初期位置</summary>
        protected Rectangle[] initialLabelDataBounds;
        /// <summary>データ入力コントロールの初期位置</summary>
        protected Rectangle[] initialTextBoxDataBounds;
        /// <summary>貼付コントロールの初期位置</summary>
        protected Rectangle[] initialButtonPasteBounds;
        /// <summary>ウィンドウの初期サイズ</summary>
        protected Size initialSize = Size.Empty;

        /// <summary>
        /// Holds the ToolTip and the favorites ContextMenuStrip, which are created with this
        /// container, so Dispose releases them together.
        /// </summary>
        private IContainer components;
        private WebBrowser webBrowser;
        private Label labelWord1;
        private TextBox textBoxWord1;
        private TextBox textBoxWord2;
        private TextBox textBoxWord3;
        private TextBox textBoxData1;
        private TextBox textBoxData2;
        private TextBox textBoxData3;
        private TextBox textBoxData4;
        private TextBox textBoxData5;
        private Label labelData1;
        private Button buttonPrev;
        private Button buttonNext;
        private Button buttonClear;
        private Button buttonSearch;
        private Label labelData5;
        private Label labelData4;
        private Label labelData3;
        private Label labelWord3;
        private Label labelWord2;
        private Label labelData2;
        private Panel panelSearch;
        private Label labelIndex;
        private ComboBox comboBoxSearchEngine;
        private CheckBox checkBoxAutoSearch;
        private CheckBox checkBoxAutoCopy;
        private ToolTip toolTip;
        private Button buttonCopy;
        private Button buttonPaste1;
        private Button buttonPaste2;
        private Button buttonPaste3;
        private Button buttonPaste4;
        private Button buttonPaste5;
        private Label labelClipboard;
        private Button buttonFavorite;
        private ContextMenuStrip contextMenuStripFavorite;
        private ToolStripMenuItem AddFavoriteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem EditFavoriteToolStripMenuItem;

        /// <summary>コンストラクタ</summary>
        public FormBrowser()
        {
            // Must run first: every line below reads designer controls, and webBrowser is still
            // null before this call.
            InitializeComponent();
            smartCopyCommand = new SmartCopyBrowserCommand(this, webBrowser);
            timer = new Timer();
            // At 200 ms, a mouse-up in the browser is handled and the clipboard label refreshed
            // within about a fifth of a second.
            timer.Interval = 200;
            timer.Tick += new EventHandler(OnTimer);

            // コントロールを初期化
            textBoxWords = new TextBox[WordCount];
            // Array position i is the slot passed to Search.SetWord and GetWord, so textBoxWord1
            // is word 0.
            textBoxWords[0] = textBoxWord1;
            textBoxWords[1] = textBoxWord2;
            textBoxWords[2] = textBoxWord3;

            // textBoxData, buttonPaste and labelData share positions: element i of each belongs to
            // data slot i, and buttonPaste_Click maps a button to its text box by this position.
            textBoxData = new TextBox[DataCount];
            textBoxData[0] = textBoxData1;
            textBoxData[1] = textBoxData2;
            textBoxData[2] = textBoxData3;
            textBoxData[3] = textBoxData4;
            textBoxData[4] = textBoxData5;

            buttonPaste = new Button[DataCount];
            buttonPaste[0] = buttonPaste1;
            buttonPaste[1] = buttonPaste2;
            buttonPaste[2] = buttonPaste3;
            buttonPaste[3] = buttonPaste4;
            buttonPaste[4] = buttonPaste5;

            labelData = new Label[DataCount];
            labelData[0] = labelData1;
            labelData[1] = labelData2;
            labelData[2] = labelData3;
            labelData[3] = labelData4;
            labelData[4] = labelData5;

            // UpdateDataSearchEngine and UpdateCtrlSearchEngine treat an item's position as a
            // SearchEngineType value, so these items must be added in that enum's order.
            comboBoxSearchEngine.Items.Add(Resources.StringSearchEngineGoogle);
            comboBoxSearchEngine.Items.Add(Resources.StringSearchEngineYahoo);
            for (int i = 0; i < labelData.Length; ++i)
            {
                // Replaces the designer label texts with names from Search.GetDataName, each
                // followed by a colon.
                labelData[i].Text = Search.GetDataName(i) + ":";
            }

            // Runs before the initial bounds are captured, so OnLayout later resizes from the
            // positions ChangeFont produced.
            ChangeFont();

            // Assigned after ChangeFont; until then initialSize is Size.Empty, and OnLayout
            // returns early so no layout pass moves controls during construction.
            initialSize = ClientSize;
            initialLabelDataBounds = FormUtil.GetBounds(labelData);
            initialTextBoxDataBounds = FormUtil.GetBounds(textBoxData);
            initialButtonPasteBounds = FormUtil.GetBounds(buttonPaste);

            // Keeps the window from shrinking below its starting size; OnLayout also ignores
            // widths smaller than the initial one.
            this.MinimumSize = this.Size;
        }

        /// <summary>
        /// Applies the pooled font at the current point size, then pushes rows down by how much a
        /// single-line control grew. Example: a PreferredHeight of 20 before and 24 after gives a
        /// delta of 4, so the labels move 4, the data row moves 8 and the browser top moves 12.
        /// </summary>
        public void ChangeFont()
        {
            // The combo box's preferred height, measured before and after the font change, serves
            // as the growth of one row.
            int oldHeight = comboBoxSearchEngine.PreferredHeight;
            FontUtil.ChangeFontNoSize(this, FontPool.Get.GetFont(Font.SizeInPoints));
            int newHeight = comboBoxSearchEngine.PreferredHeight;
            int deltaHeight = newHeight - oldHeight;

            // These sit inside panelSearch, which grows along with them, so they are resized but
            // not moved.
            FormUtil.OffsetSize(buttonSearch, 0, deltaHeight);
            FormUtil.OffsetSize(buttonCopy, 0, deltaHeight);
            FormUtil.OffsetSize(panelSearch, 0, deltaHeight);

            // The data labels form the row just below the panel, so they move down by one delta.
            foreach (Label l in labelData)
            {
                FormUtil.Offset(l, 0, deltaHeight);
            }

            FormUtil.Offset(checkBoxAutoSearch, 0, deltaHeight);
            FormUtil.Offset(checkBoxAutoCopy, 0, deltaHeight);
            FormUtil.Offset(labelClipboard, 0, deltaHeight);

            // The data text boxes sit below the panel and the label row, so they move by two
            // deltas.
            foreach (TextBox t in textBoxData)
            {
                FormUtil.Offset(t, 0, deltaHeight * 2);
            }

            // Paste buttons move with their text boxes and also grow by one delta in height.
            foreach (Button b in buttonPaste)
            {
                FormUtil.Offset(b, 0, deltaHeight * 2);
                FormUtil.OffsetSize(b, 0, deltaHeight);
            }

            // The Next, Prev, Clear and Favorite buttons share the data row, so they get the same
            // move and growth as the paste buttons.
            FormUtil.Offset(buttonNext, 0, deltaHeight * 2);
            FormUtil.OffsetSize(buttonNext, 0, deltaHeight);
            FormUtil.Offset(buttonPrev, 0, deltaHeight * 2);
            FormUtil.OffsetSize(buttonPrev, 0, deltaHeight);
            FormUtil.Offset(buttonClear, 0, deltaHeight * 2);
            FormUtil.OffsetSize(buttonClear, 0, deltaHeight);
            FormUtil.Offset(buttonFavorite, 0, deltaHeight * 2);
            FormUtil.OffsetSize(buttonFavorite, 0, deltaHeight);

            // Shrinks the browser by three deltas and moves it down by the same amount, so its
            // bottom edge stays where it was.
            FormUtil.OffsetSize(webBrowser, 0, -deltaHeight * 3);
            FormUtil.Offset(webBrowser, 0, deltaHeight * 3);
        }

        /// <summary>編集中のデータベース</summary>
        public Searches Searches
        {
            // Must be set before the form loads, because FormBrowser_Load reads searches[index].
            set
            {
                searches = value;
            }
        }

        /// <summary>編集するインデックス</summary>
        public int Index
        {
            // Must be a valid position in searches before the form loads; Next and Prev change it
            // afterwards.
            set
            {
                index = value;
            }
            get
            {
                return index;
            }
        }

        /// <summary>
        /// マウスの左ボタンイベントを処理する
        /// </summary>
        protected void ProcessUpEvent()
        {
            // upEvent is set only by webBrowser_MouseUp, so a tick with no new mouse-up does
            // nothing.
            if (upEvent == null)
            {
                return;
            }

            try
            {
                // Failures are ignored so that one bad selection does not stop the timer's later
                // ticks.
                smartCopyCommand.DoImpl(true);
            }
            catch
            {
                // 無音
            }

            // Cleared even after a failure, so each stored mouse-up triggers at most one smart
            // copy.
            upEvent = null;
        }

        /// <summary>
        /// お気に入りのコンテキストメニューを更新する
        /// </summary>
        protected void UpdateFavoriteContextMenu()
        {
            // Favorite entries occupy the menu positions above the separator; when the separator
            // is missing, the menu is left as it is.
            int separator = contextMenuStripFavorite.Items.IndexOf(
                                                     toolStripSeparator);
            if (separator < 0)
            {
                return;
            }

            // Removes from the item just above the separator down to 0, so each removal leaves the
            // positions still to be removed unchanged. Example: separator at 3 removes 2, then 1,
            // then 0.
            separator--;
            for (; separator >= 0; --separator)
            {
                contextMenuStripFavorite.Items.RemoveAt(separator);
            }

            // Reinserts the current favorites from position 0 with Favorite_Click as their
            // handler, so menu position i is again favorite i.
            Favorites.Get.Items.Insert(
                contextMenuStripFavorite.Items, 0, Favorite_Click);
        }

        /// <summary>
        /// フォームのデータを編集データに反映する
        /// </summary>
        protected void UpdateDataWord(ref Search search)
        {
            // Only non-empty boxes are copied; an empty box leaves that slot of the passed Search
            // as it was.
            for (int i = 0; i < WordCount; ++i)
            {
                if (!String.IsNullOrEmpty(textBoxWords[i].Text))
                {
                    search.SetWord(i, textBoxWords[i].Text);
                }
            }
        }

        /// <summary>
        /// フォームのデータをアプリケーション設定に反映する
        /// </summary>
        protected void UpdateDataSearchEngine()
        {
            // SelectedIndex is -1 when nothing is selected, which falls back to Google; any other
            // position is cast to the enum directly.
            int index = comboBoxSearchEngine.SelectedIndex;
            if (index < 0)
            {
                Settings.Get.SearchEngineType = SearchEngineType.Google;
            }
            else
            {
                Settings.Get.SearchEngineType = (SearchEngineType)index;
            }
        }

        /// <summary>
        /// フォームのデータを編集データに反映する
        /// </summary>
        protected void UpdateDataData(ref Search search)
        {
            // As with the words, empty data boxes are skipped and leave the Search's slot
            // untouched.
            for (int i = 0; i < DataCount; ++i)
            {
                if (!String.IsNullOrEmpty(textBoxData[i].Text))
                {
                    search.SetData(i, textBoxData[i].Text);
                }
            }
        }

        /// <summary>
        /// フォームのデータをアプリケーション設定に反映する
        /// </summary>
        protected void UpdateDataAuto()
        {
            Settings.Get.AutoSearch = checkBoxAutoSearch.Checked;
            Settings.Get.AutoCopy = checkBoxAutoCopy.Checked;
        }

        /// <summary>
        /// フォームのデータを編集データに反映する
        /// </summary>
        protected void UpdateData(ref Search search)
        {
            // Words and data go into the passed Search, while the engine and the two auto flags go
            // into the application Settings.
            UpdateDataWord(ref search);
            UpdateDataSearchEngine();
            UpdateDataData(ref search);
            UpdateDataAuto();
        }

        /// <summary>
        /// フォームのデータを編集データに反映する
        /// 編集データに変更があれば設定する
        /// </summary>
        protected bool UpdateData()
        {
            // Builds a fresh Search from the boxes and writes it back only when it differs from
            // the stored record, so simply moving between records does not mark the collection
            // dirty. Any exception is shown in FormError and reported as false, which Next, Prev
            // and FormClosing use to stay on the current record.
            try
            {
                Search search = new Search();
                UpdateData(ref search);
                // Relies on Search.Equals to decide whether anything changed.
                if (!searches[index].Equals(search))
                {
                    searches.IsDirty = true;
                    searches[index] = search;
                }
            }
            catch (Exception e)
            {
                new FormError().ShowDialog(this, "", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 編集データをフォームに反映する
        /// </summary>
        protected void UpdateCtrlWord(Search search)
        {
            // Overwrites all three boxes, including with empty words, so nothing from the previous
            // record remains.
            for (int i = 0; i < WordCount; ++i)
            {
                textBoxWords[i].Text = search.GetWord(i);
            }
        }

        /// <summary>
        /// アプリケーション設定をフォームに反映する
        /// </summary>
        protected void UpdateCtrlSearchEngine()
        {
            // When the value differs from the current selection, SelectedIndexChanged fires and
            // runs a search from the word boxes; UpdateCtrl fills those boxes before calling this,
            // so such a search uses the newly loaded words.
            comboBoxSearchEngine.SelectedIndex = (int)Settings.Get.SearchEngineType;
        }

        /// <summary>
        /// フォームのインデックスを反映する
        /// </summary>
        protected void UpdateCtrlIndex()
        {
            // Shows a 1-based position over the total, e.g. index 0 of 12 records gives "1/12".
            StringBuilder index = new StringBuilder();
            index.Append(this.index + 1);
            index.Append('/');
            index.Append(searches.Count);
            labelIndex.Text = index.ToString();
        }

        /// <summary>
        /// 編集データをフォームに反映する
        /// </summary>
        protected void UpdateCtrlData(Search search)
        {
            for (int i = 0; i < DataCount; ++i)
            {
                textBoxData[i].Text = search.GetData(i);
            }
        }

        /// <summary>
        /// 再検索を実行する
        /// </summary>
        protected void UpdateCtrlBrowser(Search search)
        {
            // The engine is read from Settings, so the parameterless overload stores the combo box
            // choice there before calling this.
            string url = search.CalcUrl(Settings.Get.SearchEngineType);
            webBrowser.Navigate(url);
        }

        /// <summary>
        /// 再検索を実行する
        /// </summary>
        protected void UpdateCtrlBrowser()
        {
            // Builds a temporary Search holding only the typed words; the data boxes and the
            // stored record are not touched.
            Search search = new Search();
            UpdateDataWord(ref search);
            UpdateDataSearchEngine();
            UpdateCtrlBrowser(search);
        }

        /// <summary>
        /// アプリケーション設定をフォームに反映する
        /// </summary>
        protected void UpdateCtrlAuto()
        {
            // Setting Checked fires the CheckedChanged handlers, which write the same values back
            // to Settings.
            checkBoxAutoSearch.Checked = Settings.Get.AutoSearch;
            checkBoxAutoCopy.Checked = Settings.Get.AutoCopy;
        }

        /// <summary>
        /// データ挿入文字列をクリップボードにコピーする
        /// </summary>
        protected void UpdateClipboard(Search search)
        {
            Clipboard.SetText(search.CalcParam());
        }

        /// <summary>
        /// データ挿入文字列をクリップボードにコピーする
        /// </summary>
        protected void UpdateClipboard()
        {
            // Like UpdateCtrlBrowser, this copies text built from the typed words alone.
            Search search = new Search();
            UpdateDataWord(ref search);
            UpdateClipboard(search);
        }

        /// <summary>
        /// 編集データをフォームに反映する
        /// </summary>
        protected void UpdateCtrl(Search search, bool init)
        {
            // Words are filled before the engine is selected and before any auto search, so every
            // search started here uses the loaded record.
            UpdateCtrlWord(search);
            UpdateCtrlSearchEngine();
            UpdateCtrlIndex();
            UpdateCtrlData(search);
            // The auto flags come from Settings; the checkboxes write Settings whenever they
            // change, so the two normally agree.
            if (Settings.Get.AutoSearch)
            {
                UpdateCtrlBrowser(search);
            }
            if (Settings.Get.AutoCopy)
            {
                UpdateClipboard(search);
            }
            UpdateCtrlAuto();
        }

        // Override
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Runs on every layout pass but does nothing until the constructor has recorded
            // initialSize, and nothing when the window is narrower than it started.
            base.OnLayout(levent);
            if (initialSize == Size.Empty)
            {
                return;
            }
            Size cs = this.ClientSize;
            if (cs.Width < initialSize.Width)
            {
                return; // 元より小さい場合
            }

            // The extra width is split evenly among the data columns and the remainder goes one
            // pixel each to the first columns. Example: 23 extra pixels gives 4 each with a
            // remainder of 3, so the columns grow by 5, 5, 5, 4 and 4.
            int deltaWord = (cs.Width - initialSize.Width);
            int deltaData = deltaWord / DataCount; // 各項目の増分(ピクセル)
            int remainData = deltaWord % DataCount; // 余りのピクセル数
            int deltaWidth = 0; // 増分の和

            for (int i = 0; i < DataCount; ++i)
            {
                int delta = deltaData;
                if (i < remainData)
                {
                    delta++; // 余りを満遍なく分配する
                }
                // Each column is shifted right by the sum of the growth of the columns before it;
                // in the example the offsets are 0, 5, 10, 15 and 19.
                labelData[i].Bounds = new Rectangle(
                initialLabelDataBounds[i].X + deltaWidth,
                initialLabelDataBounds[i].Y, 
                initialLabelDataBounds[i].Width + delta,
                initialLabelDataBounds[i].Height);

                textBoxData[i].Bounds = new Rectangle(
                initialTextBoxDataBounds[i].X + deltaWidth,
                initialTextBoxDataBounds[i].Y, 
                initialTextBoxDataBounds[i].Width + delta,
                initialTextBoxDataBounds[i].Height);

                // The paste button keeps its width and is shifted by its own column's growth as
                // well, so it stays at the right end of its widened text box.
                buttonPaste[i].Bounds = new Rectangle(
                initialButtonPasteBounds[i].X + deltaWidth + delta,
                initialButtonPasteBounds[i].Y, 
                initialButtonPasteBounds[i].Width,
                initialButtonPasteBounds[i].Height);

                deltaWidth += delta; // 増分の和を求める
            }
        }

        private void FormBrowser_Load(object sender, EventArgs e)
        {
            // Restores the window placement saved by FormBrowser_FormClosing.
            fullscreenManager = new FullscreenManager(this);
            fullscreenManager.RestoreSettings(Settings.Get.BrowserWindowSetting);

            // Loads the current record into the controls, which can also start a search or a
            // clipboard copy when the auto settings are on.
            UpdateCtrl(searches[index], true);

            // Without auto search, the page shown when the form last closed is reopened; this
            // navigation is issued after any started during UpdateCtrl.
            if (!Settings.Get.AutoSearch)
            {
                string url = Settings.Get.LastUrl;
                webBrowser.Navigate(url);
            }

            upEvent = null;
            // The filter is registered with the whole application so mouse-ups inside the browser
            // reach this form; FormBrowser_FormClosing removes it again.
            messageFilter = new MessageFilter(this);
            messageFilter.MouseUp += webBrowser_MouseUp;
            Application.AddMessageFilter(messageFilter);

            // Started last, after the filter that feeds upEvent is in place.
            timer.Start();
        }

        private void FormBrowser_Shown(object sender, EventArgs e)
        {
            textBoxData1.Focus();

            try
            {
                // A failure to load favorites is reported but does not stop the form; the menu is
                // rebuilt from whatever Favorites now holds.
                Favorites.Get.LoadSettings(this);
            }
            catch (Exception ex)
            {
                new FormError().ShowDialog(this, "", ex);
            }
            UpdateFavoriteContextMenu();
        }

        private void FormBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If saving fails, the form stays open so the record can be corrected.
            if (!UpdateData())
            {
                e.Cancel = true;
                return;
            }

            // The timer is stopped and unhooked before the filter is removed, so no tick runs
            // against a removed filter.
            timer.Stop();
            timer.Tick -= OnTimer;
            // The current URL is stored so that the next Load can reopen it when auto search is
            // off. With no page shown there is no URL, and the last one stays.
            if (webBrowser.Url != null) Settings.Get.LastUrl = webBrowser.Url.ToString();
            // An application-wide filter stays registered until it is removed, so this must happen
            // on every close that is not cancelled.
            Application.RemoveMessageFilter(messageFilter);
            messageFilter = null;
            // Saves the window placement that FormBrowser_Load restores next time.
            fullscreenManager.StoreSettings(Settings.Get.BrowserWindowSetting);
        }

        protected void OnTimer(Object sender, EventArgs e)
        {
            // A pending mouse-up is handled before the clipboard is read, so the label can show
            // text that the smart copy just placed there.
            ProcessUpEvent(); // マウスのUPイベントを処理する

            // When the clipboard holds no text, the label is cleared.
            string text = "";
            try
            {
                if (Clipboard.ContainsText())
                {
                    text = Clipboard.GetText();
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                // Another program holds the clipboard open; the next tick reads it again.
                return;
            }
            labelClipboard.Text = text;
        }

        public void Back_Click(Object sender, EventArgs e)
        {
            webBrowser.GoBack();
        }

        public void Forward_Click(Object sender, EventArgs e)
        {
            webBrowser.GoForward();
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            // Finds the clicked button's position in buttonPaste; a sender that is not one of them
            // leaves every box unchanged. Example: buttonPaste3 gives position 2 and fills
            // textBoxData3.
            int indexButton = 0;

            for (; indexButton < buttonPaste.Length; ++indexButton)
            {
                if (buttonPaste[indexButton] == sender)
                {
                    break;
                }
            }
            if (indexButton == buttonPaste.Length)
            {
                return;
            }

            // Clearing first makes Paste replace the whole box instead of inserting at the caret.
            textBoxData[indexButton].Text = "";
            textBoxData[indexButton].Paste();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            UpdateCtrlBrowser();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            UpdateClipboard();
        }

        /// <summary>
        /// Also fires when UpdateCtrlSearchEngine changes the selection, not only when the user
        /// picks an engine.
        /// </summary>
        private void comboBoxSearchEngine_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCtrlBrowser();
        }

        /// <summary>
        /// Written to Settings at once, so UpdateCtrl on the next record already follows the new
        /// choice.
        /// </summary>
        private void checkBoxAutoSearch_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Get.AutoSearch = checkBoxAutoSearch.Checked;
        }

        private void checkBoxAutoCopy_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Get.AutoCopy = checkBoxAutoCopy.Checked;
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (!UpdateData())
            {
                return;
            }
            // At the last record an error is shown and index stays unchanged; the edits were still
            // saved by UpdateData above.
            if (index + 1 >= searches.Count)
            {
                new FormError().ShowDialog(this, Resources.StringErrNextSearchLast, null);
                return;
            }

            ++index;
            UpdateCtrl(searches[index], false);
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            if (!UpdateData())
            {
                return;
            }
            // At the first record an error is shown and index stays unchanged; the edits were
            // still saved by UpdateData above.
            if (index <= 0)
            {
                new FormError().ShowDialog(this, Resources.StringErrPrevSearchFirst, null);
                return;
            }

            --index;
            UpdateCtrl(searches[index], false);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Reloads the stored record, discarding unsaved edits in the boxes, and repeats any
            // auto search or copy.
            UpdateCtrl(searches[index], false);
        }

        private void buttonFavorite_Click(object sender, EventArgs e)
        {
            Rectangle r = buttonFavorite.Bounds;
            // Opens the favorites menu just below the button's left edge, in form coordinates.
            contextMenuStripFavorite.Show(this, r.Left, r.Bottom);
        }

        private void Favorite_Click(object sender, EventArgs e)
        {
            // Because favorites fill positions 0 to Count-1 of the menu, the clicked item's
            // position is its index in Favorites.Get.Items; anything at or past Count is ignored.
            int indexFavorite = contextMenuStripFavorite.Items.IndexOf(
                                                        sender as ToolStripItem);
            if (indexFavorite < 0)
            {
                return;
            }
            if (indexFavorite >= Favorites.Get.Items.Count)
            {
                return;
            }

            webBrowser.Navigate(Favorites.Get.Items[indexFavorite].Value);
        }

        private void AddFavorite_Click(object sender, EventArgs e)
        {
            try
            {
                // Converted to screen coordinates because the add dialog is placed with its
                // top-right corner at the button's bottom-right.
                Rectangle r = RectangleToScreen(buttonFavorite.Bounds);

                FormAddFavorite addFavorite = new FormAddFavorite();
                // Uses the page now shown; with no page loaded, Url is null and the exception is
                // reported by the catch below.
                addFavorite.Favorite = new Favorite(
                            webBrowser.DocumentTitle, webBrowser.Url.AbsoluteUri);
                addFavorite.RightTop = new Point(r.Right, r.Bottom);

                // A cancelled dialog leaves the favorites, the saved settings and the menu
                // unchanged.
                if (addFavorite.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The new entry is saved immediately and the menu rebuilt, so it can be chosen
                // right away.
                Favorites.Get.Push(this, addFavorite.Favorite);
                Favorites.Get.SaveSettings(this);

                UpdateFavoriteContextMenu();
            }
            catch (Exception ex)
            {
                new FormError().ShowDialog(this, "", ex);
            }
        }

        private void EditFavorite_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens with the saved window setting and column widths. After it
                // closes, the widths are stored and both settings and favorites are saved whatever
                // the dialog result, and the menu is rebuilt from the possibly edited list.
                FormFavorite f = new FormFavorite();
                f.WindowSetting = Settings.Get.FavoriteWindowSetting;
                Settings.Get.ApplyFavoriteColumnWidthes(f.ListView);
                f.ShowDialog();

                Settings.Get.StoreFavoriteColumnWidthes(f.ListView);
                Settings.Get.SaveSettings(this);
                Favorites.Get.SaveSettings(this);

                UpdateFavoriteContextMenu();
            }
            catch (Exception ex)
            {
                new FormError().ShowDialog(this, "", ex);
            }
        }

        private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            try
            {
                WebBrowser w = sender as WebBrowser;
                // The title changes only when the event's URL equals the browser's current Url;
                // any other Navigated event leaves it as it is.
                if (w.Url != e.Url)
                {
                    return;
                }

                this.Text = e.Url.ToString();
            }
            catch
            {
                // 無音
            }
        }

        /// <summary>
        /// Only the latest event is kept; OnTimer handles it on its next tick, so several mouse-ups
        /// between ticks lead to a single smart copy.
        /// </summary>
        private void webBrowser_MouseUp(object sender, MouseEventArgs e)
        {
            // タイマーでマウスUPを処理する
            this.upEvent = e;
        }

        /// <summary>
        /// Releases the container that owns the ToolTip and the favorites menu, then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The positions set here are the starting layout that ChangeFont shifts and that OnLayout
        /// records as initial bounds. Right-anchored controls follow the window edge on their own,
        /// while the data columns are resized by OnLayout. The favorites menu starts with only the
        /// separator and the Add and Edit items, and favorites are inserted above the separator.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormBrowser));
            this.webBrowser = new WebBrowser();
            this.labelWord1 = new Label();
            this.textBoxWord1 = new TextBox();
            this.textBoxWord2 = new TextBox();
            this.textBoxWord3 = new TextBox();
            this.textBoxData1 = new TextBox();
            this.textBoxData2 = new TextBox();
            this.textBoxData3 = new TextBox();
            this.textBoxData4 = new TextBox();
            this.textBoxData5 = new TextBox();
            this.labelData1 = new Label();
            this.buttonPrev = new Button();
            this.buttonNext = new Button();
            this.buttonClear = new Button();
            this.buttonSearch = new Button();
            this.labelData5 = new Label();
            this.labelData4 = new Label();
            this.labelData3 = new Label();
            this.labelWord3 = new Label();
            this.labelWord2 = new Label();
            this.labelData2 = new Label();
            this.panelSearch = new Panel();
            this.buttonCopy = new Button();
            this.comboBoxSearchEngine = new ComboBox();
            this.labelIndex = new Label();
            this.checkBoxAutoSearch = new CheckBox();
            this.checkBoxAutoCopy = new CheckBox();
            this.toolTip = new ToolTip(this.components);
            this.buttonPaste1 = new Button();
            this.buttonPaste2 = new Button();
            this.buttonPaste3 = new Button();
            this.buttonPaste4 = new Button();
            this.buttonPaste5 = new Button();
            this.labelClipboard = new Label();
            this.buttonFavorite = new Button();
            this.contextMenuStripFavorite = new ContextMenuStrip(this.components);
            this.toolStripSeparator = new ToolStripSeparator();
            this.AddFavoriteToolStripMenuItem = new ToolStripMenuItem();
            this.EditFavoriteToolStripMenuItem = new ToolStripMenuItem();
            this.panelSearch.SuspendLayout();
            this.contextMenuStripFavorite.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.webBrowser.Location = new Point(0, 92);
            this.webBrowser.MinimumSize = new Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new Size(799, 355);
            this.webBrowser.TabIndex = 23;
            this.webBrowser.Navigated += new WebBrowserNavigatedEventHandler(this.webBrowser_Navigated);
            // 
            // labelWord1
            // 
            this.labelWord1.AutoSize = true;
            this.labelWord1.Location = new Point(4, 12);
            this.labelWord1.Name = "labelWord1";
            this.labelWord1.Size = new Size(43, 12);
            this.labelWord1.TabIndex = 0;
            this.labelWord1.Text = "検索語:";
            this.labelWord1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxWord1
            // 
            this.textBoxWord1.Location = new Point(59, 8);
            this.textBoxWord1.Name = "textBoxWord1";
            this.textBoxWord1.Size = new Size(125, 19);
            this.textBoxWord1.TabIndex = 1;
            // 
            // textBoxWord2
            // 
            this.textBoxWord2.Location = new Point(207, 8);
            this.textBoxWord2.Name = "textBoxWord2";
            this.textBoxWord2.Size = new Size(125, 19);
            this.textBoxWord2.TabIndex = 3;
            // 
            // textBoxWord3
            // 
            this.textBoxWord3.Location = new Point(355, 8);
            this.textBoxWord3.Name = "textBoxWord3";
            this.textBoxWord3.Size = new Size(125, 19);
            this.textBoxWord3.TabIndex = 5;
            // 
            // textBoxData1
            // 
            this.textBoxData1.Location = new Point(6, 65);
            this.textBoxData1.Name = "textBoxData1";
            this.textBoxData1.Size = new Size(38, 19);
            this.textBoxData1.TabIndex = 2;
            // 
            // textBoxData2
            // 
            this.textBoxData2.Location = new Point(102, 65);
            this.textBoxData2.Name = "textBoxData2";
            this.textBoxData2.Size = new Size(38, 19);
            this.textBoxData2.TabIndex = 5;
            // 
            // textBoxData3
            // 
            this.textBoxData3.Location = new Point(198, 65);
            this.textBoxData3.Name = "textBoxData3";
            this.textBoxData3.Size = new Size(38, 19);
            this.textBoxData3.TabIndex = 8;
            // 
            // textBoxData4
            // 
            this.textBoxData4.Location = new Point(294, 65);
            this.textBoxData4.Name = "textBoxData4";
            this.textBoxData4.Size = new Size(38, 19);
            this.textBoxData4.TabIndex = 11;
            // 
            // textBoxData5
            // 
            this.textBoxData5.Location = new Point(390, 65);
            this.textBoxData5.Name = "textBoxData5";
            this.textBoxData5.Size = new Size(38, 19);
            this.textBoxData5.TabIndex = 14;
            // 
            // labelData1
            // 
            this.labelData1.Location = new Point(4, 43);
            this.labelData1.Name = "labelData1";
            this.labelData1.Size = new Size(49, 16);
            this.labelData1.TabIndex = 1;
            this.labelData1.Text = "入力覧1:";
            this.labelData1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonPrev.Location = new Point(580, 62);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new Size(88, 24);
            this.buttonPrev.TabIndex = 20;
            this.buttonPrev.Text = "↑のデータ";
            this.toolTip.SetToolTip(this.buttonPrev, "データを保存してから上のデータを読み込みます");
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonNext.Location = new Point(486, 62);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new Size(88, 24);
            this.buttonNext.TabIndex = 19;
            this.buttonNext.Text = "↓のデータ";
            this.toolTip.SetToolTip(this.buttonNext, "データを保存してから下のデータを読み込みます");
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClear.Location = new Point(674, 62);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new Size(88, 24);
            this.buttonClear.TabIndex = 21;
            this.buttonClear.Text = "クリア";
            this.toolTip.SetToolTip(this.buttonClear, "入力中のデータを前回保存されているデータに戻します");
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new Point(486, 6);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new Size(88, 24);
            this.buttonSearch.TabIndex = 6;
            this.buttonSearch.Text = "再検索";
            this.toolTip.SetToolTip(this.buttonSearch, "検索語を右の検索エンジンで検索します");
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            // 
            // labelData5
            // 
            this.labelData5.Location = new Point(388, 43);
            this.labelData5.Name = "labelData5";
            this.labelData5.Size = new Size(49, 16);
            this.labelData5.TabIndex = 13;
            this.labelData5.Text = "入力覧5:";
            this.labelData5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelData4
            // 
            this.labelData4.Location = new Point(292, 43);
            this.labelData4.Name = "labelData4";
            this.labelData4.Size = new Size(49, 16);
            this.labelData4.TabIndex = 10;
            this.labelData4.Text = "入力覧4:";
            this.labelData4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelData3
            // 
            this.labelData3.Location = new Point(196, 43);
            this.labelData3.Name = "labelData3";
            this.labelData3.Size = new Size(49, 16);
            this.labelData3.TabIndex = 7;
            this.labelData3.Text = "入力覧3:";
            this.labelData3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelWord3
            // 
            this.labelWord3.AutoSize = true;
            this.labelWord3.Location = new Point(338, 12);
            this.labelWord3.Name = "labelWord3";
            this.labelWord3.Size = new Size(11, 12);
            this.labelWord3.TabIndex = 4;
            this.labelWord3.Text = "/";
            this.labelWord3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelWord2
            // 
            this.labelWord2.AutoSize = true;
            this.labelWord2.Location = new Point(190, 12);
            this.labelWord2.Name = "labelWord2";
            this.labelWord2.Size = new Size(11, 12);
            this.labelWord2.TabIndex = 2;
            this.labelWord2.Text = "/";
            this.labelWord2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelData2
            // 
            this.labelData2.Location = new Point(100, 43);
            this.labelData2.Name = "labelData2";
            this.labelData2.Size = new Size(49, 16);
            this.labelData2.TabIndex = 4;
            this.labelData2.Text = "入力覧2:";
            this.labelData2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelSearch
            // 
            this.panelSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelSearch.BackColor = SystemColors.GradientInactiveCaption;
            this.panelSearch.Controls.Add(this.buttonCopy);
            this.panelSearch.Controls.Add(this.comboBoxSearchEngine);
            this.panelSearch.Controls.Add(this.labelIndex);
            this.panelSearch.Controls.Add(this.labelWord1);
            this.panelSearch.Controls.Add(this.buttonSearch);
            this.panelSearch.Controls.Add(this.textBoxWord1);
            this.panelSearch.Controls.Add(this.textBoxWord2);
            this.panelSearch.Controls.Add(this.textBoxWord3);
            this.panelSearch.Controls.Add(this.labelWord2);
            this.panelSearch.Controls.Add(this.labelWord3);
            this.panelSearch.Location = new Point(0, 0);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new Size(799, 36);
            this.panelSearch.TabIndex = 0;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new Point(580, 6);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new Size(88, 24);
            this.buttonCopy.TabIndex = 7;
            this.buttonCopy.Text = "コピー";
            this.toolTip.SetToolTip(this.buttonCopy, "検索語を右の検索エンジンで検索します");
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new EventHandler(this.buttonCopy_Click);
            // 
            // comboBoxSearchEngine
            // 
            this.comboBoxSearchEngine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSearchEngine.FormattingEnabled = true;
            this.comboBoxSearchEngine.Location = new Point(674, 8);
            this.comboBoxSearchEngine.Name = "comboBoxSearchEngine";
            this.comboBoxSearchEngine.Size = new Size(88, 20);
            this.comboBoxSearchEngine.TabIndex = 8;
            this.toolTip.SetToolTip(this.comboBoxSearchEngine, "検索に使用する検索エンジンを指定します");
            this.comboBoxSearchEngine.SelectedIndexChanged += new EventHandler(this.comboBoxSearchEngine_SelectedIndexChanged);
            // 
            // labelIndex
            // 
            this.labelIndex.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelIndex.Location = new Point(768, 12);
            this.labelIndex.Name = "labelIndex";
            this.labelIndex.Size = new Size(27, 20);
            this.labelIndex.TabIndex = 9;
            this.labelIndex.Text = "1/1";
            this.labelIndex.TextAlign = ContentAlignment.TopRight;
            // 
            // checkBoxAutoSearch
            // 
            this.checkBoxAutoSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBoxAutoSearch.AutoSize = true;
            this.checkBoxAutoSearch.Location = new Point(486, 43);
            this.checkBoxAutoSearch.Name = "checkBoxAutoSearch";
            this.checkBoxAutoSearch.Size = new Size(72, 16);
            this.checkBoxAutoSearch.TabIndex = 16;
            this.checkBoxAutoSearch.Text = "自動検索";
            this.toolTip.SetToolTip(this.checkBoxAutoSearch, "データ読み込み時に自動で再検索する場合にチェックします");
            this.checkBoxAutoSearch.UseVisualStyleBackColor = true;
            this.checkBoxAutoSearch.CheckedChanged += new EventHandler(this.checkBoxAutoSearch_CheckedChanged);
            // 
            // checkBoxAutoCopy
            // 
            this.checkBoxAutoCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBoxAutoCopy.AutoSize = true;
            this.checkBoxAutoCopy.Location = new Point(580, 43);
            this.checkBoxAutoCopy.Name = "checkBoxAutoCopy";
            this.checkBoxAutoCopy.Size = new Size(75, 16);
            this.checkBoxAutoCopy.TabIndex = 17;
            this.checkBoxAutoCopy.Text = "自動コピー";
            this.toolTip.SetToolTip(this.checkBoxAutoCopy, "データ読み込み時に自動で検索語をクリップボードにコピーする場合にチェックします");
            this.checkBoxAutoCopy.UseVisualStyleBackColor = true;
            this.checkBoxAutoCopy.CheckedChanged += new EventHandler(this.checkBoxAutoCopy_CheckedChanged);
            // 
            // buttonPaste1
            // 
            this.buttonPaste1.Location = new Point(50, 62);
            this.buttonPaste1.Name = "buttonPaste1";
            this.buttonPaste1.Size = new Size(46, 24);
            this.buttonPaste1.TabIndex = 3;
            this.buttonPaste1.Text = "貼付";
            this.buttonPaste1.UseVisualStyleBackColor = true;
            this.buttonPaste1.Click += new EventHandler(this.buttonPaste_Click);
            // 
            // buttonPaste2
            // 
            this.buttonPaste2.Location = new Point(146, 62);
            this.buttonPaste2.Name = "buttonPaste2";
            this.buttonPaste2.Size = new Size(46, 24);
            this.buttonPaste2.TabIndex = 6;
            this.buttonPaste2.Text = "貼付";
            this.buttonPaste2.UseVisualStyleBackColor = true;
            this.buttonPaste2.Click += new EventHandler(this.buttonPaste_Click);
            // 
            // buttonPaste3
            // 
            this.buttonPaste3.Location = new Point(242, 62);
            this.buttonPaste3.Name = "buttonPaste3";
            this.buttonPaste3.Size = new Size(46, 24);
            this.buttonPaste3.TabIndex = 9;
            this.buttonPaste3.Text = "貼付";
            this.buttonPaste3.UseVisualStyleBackColor = true;
            this.buttonPaste3.Click += new EventHandler(this.buttonPaste_Click);
            // 
            // buttonPaste4
            // 
            this.buttonPaste4.Location = new Point(338, 62);
            this.buttonPaste4.Name = "buttonPaste4";
            this.buttonPaste4.Size = new Size(46, 24);
            this.buttonPaste4.TabIndex = 12;
            this.buttonPaste4.Text = "貼付";
            this.buttonPaste4.UseVisualStyleBackColor = true;
            this.buttonPaste4.Click += new EventHandler(this.buttonPaste_Click);
            // 
            // buttonPaste5
            // 
            this.buttonPaste5.Location = new Point(434, 62);
            this.buttonPaste5.Name = "buttonPaste5";
            this.buttonPaste5.Size = new Size(46, 24);
            this.buttonPaste5.TabIndex = 15;
            this.buttonPaste5.Text = "貼付";
            this.buttonPaste5.UseVisualStyleBackColor = true;
            this.buttonPaste5.Click += new EventHandler(this.buttonPaste_Click);
            // 
            // labelClipboard
            // 
            this.labelClipboard.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelClipboard.Location = new Point(661, 43);
            this.labelClipboard.Name = "labelClipboard";
            this.labelClipboard.Size = new Size(132, 16);
            this.labelClipboard.TabIndex = 18;
            this.labelClipboard.Text = "コピー中のテキスト";
            this.labelClipboard.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonFavorite
            // 
            this.buttonFavorite.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonFavorite.Image = Resources.BtnStar;
            this.buttonFavorite.Location = new Point(766, 62);
            this.buttonFavorite.Name = "buttonFavorite";
            this.buttonFavorite.Size = new Size(29, 24);
            this.buttonFavorite.TabIndex = 22;
            this.buttonFavorite.UseVisualStyleBackColor = true;
            this.buttonFavorite.Click += new EventHandler(this.buttonFavorite_Click);
            // 
            // contextMenuStripFavorite
            // 
            this.contextMenuStripFavorite.Items.AddRange(new ToolStripItem[] {
                this.toolStripSeparator,
                this.AddFavoriteToolStripMenuItem,
                this.EditFavoriteToolStripMenuItem});
            this.contextMenuStripFavorite.Name = "contextMenuStripFavorite";
            this.contextMenuStripFavorite.Size = new Size(190, 54);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new Size(186, 6);
            // 
            // AddFavoriteToolStripMenuItem
            // 
            this.AddFavoriteToolStripMenuItem.Name = "AddFavoriteToolStripMenuItem";
            this.AddFavoriteToolStripMenuItem.Size = new Size(189, 22);
            this.AddFavoriteToolStripMenuItem.Text = "お気に入りに追加(&A)...";
            this.AddFavoriteToolStripMenuItem.Click += new EventHandler(this.AddFavorite_Click);
            // 
            // EditFavoriteToolStripMenuItem
            // 
            this.EditFavoriteToolStripMenuItem.Name = "EditFavoriteToolStripMenuItem";
            this.EditFavoriteToolStripMenuItem.Size = new Size(189, 22);
            this.EditFavoriteToolStripMenuItem.Text = "お気に入りを整理(&O)...";
            this.EditFavoriteToolStripMenuItem.Click += new EventHandler(this.EditFavorite_Click);
            // 
            // FormBrowser
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(799, 447);
            this.Controls.Add(this.buttonFavorite);
            this.Controls.Add(this.labelClipboard);
            this.Controls.Add(this.buttonPaste5);
            this.Controls.Add(this.buttonPaste4);
            this.Controls.Add(this.buttonPaste3);
            this.Controls.Add(this.buttonPaste2);
            this.Controls.Add(this.buttonPaste1);
            this.Controls.Add(this.checkBoxAutoSearch);
            this.Controls.Add(this.checkBoxAutoCopy);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.labelData5);
            this.Controls.Add(this.labelData4);
            this.Controls.Add(this.labelData3);
            this.Controls.Add(this.labelData2);
            this.Controls.Add(this.labelData1);
            this.Controls.Add(this.textBoxData5);
            this.Controls.Add(this.textBoxData4);
            this.Controls.Add(this.textBoxData3);
            this.Controls.Add(this.textBoxData2);
            this.Controls.Add(this.textBoxData1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBrowser";
            this.ShowInTaskbar = false;
            this.Text = "データ入力";
            this.FormClosing += new FormClosingEventHandler(this.FormBrowser_FormClosing);
            this.Load += new EventHandler(this.FormBrowser_Load);
            this.Shown += new EventHandler(this.FormBrowser_Shown);
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.contextMenuStripFavorite.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
