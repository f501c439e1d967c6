/*
 * Declares the favorites window's controls and builds them with the designer. The list view runs
 * in virtual mode with full-row selection and a context menu holding the edit, insert, cut, delete
 * and select commands, whose handlers are wired in the form's constructor. The close button is
 * both accept and cancel button and returns DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using KeywordTool;
using BELLERO;
using BELLERO.Properties;

namespace BELLERO.Net
{
    // フィールド
    partial class FormFavorite
    {
        /// <summary>
        /// Owns the context menu, so the Dispose override frees it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// VirtualMode is on, so rows come only from listView_RetrieveVirtualItem.
        /// </summary>
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Label labelCount;
        /// <summary>
        /// Attached to listView, so its shortcut keys such as Delete and Ctrl+A act while the list
        /// has focus.
        /// </summary>
        private ContextMenuStrip contextMenuStripListView;
        private ToolStripMenuItem EditToolStripMenuItem;
        private ToolStripMenuItem InsertNewToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem CutToolStripMenuItem;
        private ToolStripMenuItem InsertCutToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem DeleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem SelectAllToolStripMenuItem;
        private ToolStripMenuItem DeselectAllToolStripMenuItem;
        private System.Windows.Forms.Button buttonClose;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listView = new System.Windows.Forms.ListView();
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
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelCount = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.contextMenuStripListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.listView.ContextMenuStrip = this.contextMenuStripListView;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(12, 12);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(636, 342);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.VirtualMode = true;
            this.listView.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(this.listView_VirtualItemsSelectionRangeChanged);
            this.listView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
            this.listView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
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
            this.contextMenuStripListView.Size = new System.Drawing.Size(173, 176);
            // 
            // EditToolStripMenuItem
            // 
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            this.EditToolStripMenuItem.ShortcutKeyDisplayString = "ダブルクリック";
            this.EditToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.EditToolStripMenuItem.Text = "編集(&E)";
            // 
            // InsertNewToolStripMenuItem
            // 
            this.InsertNewToolStripMenuItem.Name = "InsertNewToolStripMenuItem";
            this.InsertNewToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.InsertNewToolStripMenuItem.Text = "新しい行の挿入(&N)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // CutToolStripMenuItem
            // 
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.CutToolStripMenuItem.Text = "切り取り(&C)";
            // 
            // InsertCutToolStripMenuItem
            // 
            this.InsertCutToolStripMenuItem.Name = "InsertCutToolStripMenuItem";
            this.InsertCutToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.InsertCutToolStripMenuItem.Text = "切り取った行の挿入";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(169, 6);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.ShortcutKeys = ((Keys)(Keys.Delete));
            this.DeleteToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.DeleteToolStripMenuItem.Text = "削除(&D)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
            // 
            // SelectAllToolStripMenuItem
            // 
            this.SelectAllToolStripMenuItem.Name = "SelectAllToolStripMenuItem";
            this.SelectAllToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.A | Keys.Control)));
            this.SelectAllToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.SelectAllToolStripMenuItem.Text = "全て選択(&A)";
            // 
            // DeselectAllToolStripMenuItem
            // 
            this.DeselectAllToolStripMenuItem.Name = "DeselectAllToolStripMenuItem";
            this.DeselectAllToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.D | Keys.Control)));
            this.DeselectAllToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.DeselectAllToolStripMenuItem.Text = "選択解除(&D)";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(408, 360);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(117, 27);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "削除(&D)";
            this.buttonDelete.UseVisualStyleBackColor = true;
            // 
            // labelCount
            // 
            this.labelCount.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.labelCount.Location = new System.Drawing.Point(10, 367);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(392, 23);
            this.labelCount.TabIndex = 1;
            this.labelCount.Text = "0 / 0";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(531, 360);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(117, 27);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // FormFavorite
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(660, 399);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.buttonDelete);
            this.Name = "FormFavorite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "お気に入りの整理";
            this.Load += new System.EventHandler(this.FormFavorite_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFavorite_FormClosing);
            this.contextMenuStripListView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
