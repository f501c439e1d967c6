/*
 * Dialog whose multiline text box holds the synonym groups as raw text, read and set through
 * RawText. Enter and Tab type into the text instead of acting on the form, and Escape cancels. The
 * window placement is read from Settings.Get.InputSynonymsWindowSetting on Load and written back
 * on closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BELLERO;

namespace KeywordTool
{
	/// <summary>
	/// Dialog that edits the synonym groups as text, one group a line.
	/// </summary>
	class FormInputSynonyms : Form
	{
		protected FullscreenManager fullscreenManager;
	
		private TextBox textBox;
		private Button buttonOK;
		private Button buttonCancel;
	
		public string RawText
		{
			get{ return textBox.Text; }
			set{ textBox.Text = value; }
		}
	
		public FormInputSynonyms()
		{
			InitializeComponent();
			FontUtil.ChangeFontUseAscent( this, FontPool.Get.GetFont( Font.SizeInPoints ) );
		}
	
		private void FormInputSynonyms_Load( object sender, EventArgs e )
		{
			fullscreenManager = new FullscreenManager( this );
			fullscreenManager.RestoreSettings( Settings.Get.InputSynonymsWindowSetting );
		}

		/// <summary>
		/// fullscreenManager is created in Load, so this handler needs Load to have run first.
		/// </summary>
		private void FormInputSynonyms_FormClosing( object sender, FormClosingEventArgs e )
		{
			fullscreenManager.StoreSettings( Settings.Get.InputSynonymsWindowSetting );
		}
	
		private void InitializeComponent()
		{
			this.textBox = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.AcceptsReturn = true;
			this.textBox.AcceptsTab = true;
			this.textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.textBox.Location = new Point( 12, 12 );
			this.textBox.Multiline = true;
			this.textBox.Name = "textBox";
			this.textBox.ScrollBars = ScrollBars.Both;
			this.textBox.Size = new Size( 478, 200 );
			this.textBox.TabIndex = 0;
			this.textBox.WordWrap = false;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point( 12, 222 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size( 117, 26 );
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point( 135, 222 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size( 117, 26 );
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormInputSynonyms
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 12F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size( 502, 260 );
			this.Controls.Add( this.buttonCancel );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.textBox );
			this.Name = "FormInputSynonyms";
			this.ShowInTaskbar = false;
			this.Text = "テキストを入力";
			this.FormClosing += new FormClosingEventHandler( this.FormInputSynonyms_FormClosing );
			this.Load += new EventHandler( this.FormInputSynonyms_Load );
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
