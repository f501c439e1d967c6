/*
 * Runs a modal dialog that edits the name and URL of a Favorite object supplied by the caller. On
 * load it copies Favorite into the two text boxes, picks a caption from EditMode and can move
 * itself to a given corner point. While the user types, OK stays enabled only when both boxes are
 * non-empty. OK writes the boxes back into Favorite, validates them and closes with
 * DialogResult.OK; on failure FormError is shown and the dialog stays open, so Favorite must be
 * set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using BELLERO.Properties;

namespace BELLERO.Net
{
	internal class FormAddFavorite : Form
	{
		/// <summary>
		/// Read on Load to fill the boxes and written in place by UpdateDataImpl, so the caller's
		/// object itself receives the edits.
		/// </summary>
		public Favorite Favorite;
		public string InitialCaption;
		public bool EditMode;
	
		private IContainer components = null;
		private Button buttonOK;
		private Button buttonCancel;
		private TextBox textBoxUrl;
		private Label labelUrl;
		private TextBox textBoxName;
		private Label labelName;
	
		/// <summary>
		/// Load checks LeftTop first; RightTop is used only when LeftTop has no value, and with
		/// neither the designer's CenterParent start position applies.
		/// </summary>
		public Point? LeftTop = null;
		public Point? RightTop = null;
	
		public FormAddFavorite()
		{
			InitializeComponent();
			// Keeps the designer caption so Load can restore it whenever EditMode is false.
			InitialCaption = Text;
			Font = FontPool.Get.GetFont( Font.SizeInPoints );
		}

		protected void UpdateDataImpl()
		{
			// Values are copied into Favorite before the checks, so Favorite holds the entered
			// text even when a check then throws.
			Favorite.Name = textBoxName.Text;
			Favorite.Value = textBoxUrl.Text;
		
			if( string.IsNullOrEmpty( Favorite.Name ) )
				throw new ControlException( textBoxName, Resources.StringErrEmptyName );
			if( string.IsNullOrEmpty( Favorite.Value ) )
				throw new ControlException( textBoxUrl, Resources.StringErrEmptyUrl );
		}
	
		protected bool UpdateData()
		{
			try {
				UpdateDataImpl();
				return true;
			} catch( Exception e ) {
				// Catches every exception, not only ControlException, and returns false so
				// buttonOK_Click leaves the dialog open.
				new FormError().ShowDialog( this, "", e );
				return false;
			}
		}
	
		/// <summary>
		/// Runs the same checks with no message, but still writes the box contents into Favorite as
		/// a side effect.
		/// </summary>
		protected bool IsValidData()
		{
			try {
				UpdateDataImpl();
				return true;
			} catch {
				return false;
			}
		}
	
		protected void UpdateEnables()
		{
			// Mirrors the emptiness checks in UpdateDataImpl, so a valid OK click cannot fail on
			// them.
			bool inputName = ! string.IsNullOrEmpty( textBoxName.Text );
			bool inputUrl = ! string.IsNullOrEmpty( textBoxUrl.Text );
			bool inputOk = inputName && inputUrl;
		
			buttonOK.Enabled = inputOk;
		}
	
		private void FormAddFavorite_Load( object sender, EventArgs e )
		{
			if( AppInfo.FormIcon != null )
				Icon = AppInfo.FormIcon;
		
			if( EditMode )
				this.Text = Properties.Resources.StringCaptionFormAddFavoriteForEdit;
			else
				this.Text = InitialCaption;
		
			textBoxName.Text = Favorite.Name;
			textBoxUrl.Text = Favorite.Value;
		
			if( LeftTop.HasValue )
				FormUtil.MoveFormLeftTop( this, LeftTop.Value );
			else if( RightTop.HasValue )
				FormUtil.MoveFormRightTop( this, RightTop.Value );
		}

		private void textBoxName_TextChanged( object sender, EventArgs e )
		{
			UpdateEnables();
		}

		private void textBoxUrl_TextChanged( object sender, EventArgs e )
		{
			UpdateEnables();
		}

		private void buttonOK_Click( object sender, EventArgs e )
		{
			if( ! UpdateData() )
				return;
		
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
		
			base.Dispose( disposing );
		}
	
		private void InitializeComponent()
		{
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.textBoxUrl = new TextBox();
			this.labelUrl = new Label();
			this.textBoxName = new TextBox();
			this.labelName = new Label();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new Point( 225, 103 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size( 117, 27 );
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new EventHandler( this.buttonOK_Click );
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point( 348, 103 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size( 117, 27 );
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// textBoxUrl
			// 
			this.textBoxUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxUrl.Location = new Point( 49, 37 );
			this.textBoxUrl.Multiline = true;
			this.textBoxUrl.Name = "textBoxUrl";
			this.textBoxUrl.Size = new Size( 416, 55 );
			this.textBoxUrl.TabIndex = 3;
			this.textBoxUrl.TextChanged += new EventHandler( this.textBoxUrl_TextChanged );
			// 
			// labelUrl
			// 
			this.labelUrl.AutoSize = true;
			this.labelUrl.Location = new Point( 12, 40 );
			this.labelUrl.Name = "labelUrl";
			this.labelUrl.Size = new Size( 29, 12 );
			this.labelUrl.TabIndex = 2;
			this.labelUrl.Text = "URL:";
			// 
			// textBoxName
			// 
			this.textBoxName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxName.Location = new Point( 49, 12 );
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new Size( 416, 19 );
			this.textBoxName.TabIndex = 1;
			this.textBoxName.TextChanged += new EventHandler( this.textBoxName_TextChanged );
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new Point( 12, 15 );
			this.labelName.Name = "labelName";
			this.labelName.Size = new Size( 31, 12 );
			this.labelName.TabIndex = 0;
			this.labelName.Text = "名前:";
			// 
			// FormAddFavorite
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new SizeF( 6F, 12F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size( 477, 142 );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.buttonCancel );
			this.Controls.Add( this.textBoxUrl );
			this.Controls.Add( this.labelUrl );
			this.Controls.Add( this.textBoxName );
			this.Controls.Add( this.labelName );
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormAddFavorite";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "お気に入りに追加";
			this.Load += new EventHandler( this.FormAddFavorite_Load );
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
