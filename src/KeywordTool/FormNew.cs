/*
 * Dialog that collects up to three search words into its own Search object. The first text box
 * enables OK as it is typed in. OK copies every box into the Search through UpdateData, which
 * shows any error in FormError and keeps the dialog open. Callers should read Search only after
 * DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KeywordTool
{
	class FormNew : Form
	{
		public FormNew()
		{
			InitializeComponent();
			// The array is sized by Search.WordCount but filled by three fixed assignments. If
			// that constant changes, the extra slots stay null or the assignments go out of range.
			textBoxWords = new TextBox[Search.WordCount];
			textBoxWords[0] = textBoxWord1;
			textBoxWords[1] = textBoxWord2;
			textBoxWords[2] = textBoxWord3;
			BELLERO.FontUtil.ChangeFontUseAscent(this, BELLERO.FontPool.Get.GetFont(Font.SizeInPoints));
		}
		#region プロパティ
		public Search Search
		{
			get { return search; }
		}
		#endregion
		protected Search search = new Search();

#region データ更新
		protected TextBox[] textBoxWords;

		/// <summary>
		/// All boxes are copied before the check, so a blank first word raises a ControlException
		/// tied to that box.
		/// </summary>
		protected void UpdateDataImpl()
		{
			for(int i = 0; i < textBoxWords.Length; ++i) {
				search.SetWord(i, textBoxWords[i].Text);
			}
			if(String.IsNullOrEmpty(search.GetWord(0))) {
				throw new BELLERO.ControlException(textBoxWords[0], KeywordTool.Properties.Resources.StringErrInputWord1);
			}
		}
		protected bool UpdateData()
		{
			try {
				UpdateDataImpl();
				return true;
			} catch(Exception ex) {
				new BELLERO.FormError().ShowDialog(this, "", ex);
				return false;
			}
		}
#endregion

#region イベント
		/// <summary>
		/// OK stays disabled while word 1 is empty; the designer also starts it disabled.
		/// </summary>
		private void textBoxWord1_TextChanged(object sender, EventArgs e)
		{
			search.SetWord(0, textBoxWord1.Text);
			buttonOK.Enabled = !String.IsNullOrEmpty(search.GetWord(0));
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if(!UpdateData()) {
				return;
			}
			// Reached only after a successful UpdateData, so a failed check leaves the dialog open
			// for correction.
			DialogResult = DialogResult.OK;
			Close();
		}
#endregion

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNew));
			this.labelWord1 = new System.Windows.Forms.Label();
			this.textBoxWord1 = new System.Windows.Forms.TextBox();
			this.labelWord2 = new System.Windows.Forms.Label();
			this.textBoxWord2 = new System.Windows.Forms.TextBox();
			this.textBoxWord3 = new System.Windows.Forms.TextBox();
			this.labelWord3 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// labelWord1
			//
			this.labelWord1.AutoSize = true;
			this.labelWord1.Location = new System.Drawing.Point(12, 15);
			this.labelWord1.Name = "labelWord1";
			this.labelWord1.Size = new System.Drawing.Size(49, 12);
			this.labelWord1.TabIndex = 0;
			this.labelWord1.Text = "検索語&1:";
			//
			// textBoxWord1
			//
			this.textBoxWord1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxWord1.Location = new System.Drawing.Point(67, 12);
			this.textBoxWord1.Name = "textBoxWord1";
			this.textBoxWord1.Size = new System.Drawing.Size(239, 19);
			this.textBoxWord1.TabIndex = 1;
			this.textBoxWord1.TextChanged += new System.EventHandler(this.textBoxWord1_TextChanged);
			//
			// labelWord2
			//
			this.labelWord2.AutoSize = true;
			this.labelWord2.Location = new System.Drawing.Point(12, 40);
			this.labelWord2.Name = "labelWord2";
			this.labelWord2.Size = new System.Drawing.Size(49, 12);
			this.labelWord2.TabIndex = 2;
			this.labelWord2.Text = "検索語&2:";
			//
			// textBoxWord2
			//
			this.textBoxWord2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxWord2.Location = new System.Drawing.Point(67, 37);
			this.textBoxWord2.Name = "textBoxWord2";
			this.textBoxWord2.Size = new System.Drawing.Size(239, 19);
			this.textBoxWord2.TabIndex = 3;
			//
			// textBoxWord3
			//
			this.textBoxWord3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxWord3.Location = new System.Drawing.Point(67, 62);
			this.textBoxWord3.Name = "textBoxWord3";
			this.textBoxWord3.Size = new System.Drawing.Size(239, 19);
			this.textBoxWord3.TabIndex = 5;
			//
			// labelWord3
			//
			this.labelWord3.AutoSize = true;
			this.labelWord3.Location = new System.Drawing.Point(12, 65);
			this.labelWord3.Name = "labelWord3";
			this.labelWord3.Size = new System.Drawing.Size(49, 12);
			this.labelWord3.TabIndex = 4;
			this.labelWord3.Text = "検索語&3:";
			//
			// buttonOK
			//
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(66, 93);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(117, 26);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			//
			// buttonCancel
			//
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(189, 93);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(117, 26);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			//
			// FormNew
			//
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(318, 131);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.textBoxWord3);
			this.Controls.Add(this.labelWord3);
			this.Controls.Add(this.textBoxWord2);
			this.Controls.Add(this.labelWord2);
			this.Controls.Add(this.textBoxWord1);
			this.Controls.Add(this.labelWord1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormNew";
			this.ShowInTaskbar = false;
			this.Text = "新しい行の作成";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private Label labelWord1;
		private TextBox textBoxWord1;
		private Label labelWord2;
		private TextBox textBoxWord2;
		private TextBox textBoxWord3;
		private Label labelWord3;
		private Button buttonOK;
		private Button buttonCancel;
	}
}
