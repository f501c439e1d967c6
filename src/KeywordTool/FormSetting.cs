/*
 * Dialog that edits the data column names on a private Settings copy. The Settings setter copies
 * values in, Load fills one text box per name, and OK writes the boxes back into that copy, which
 * the caller reads through Settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BELLERO;

namespace KeywordTool
{
	/// <summary>
	/// Dialog that names the five data columns. It edits a copy, so Cancel changes nothing; after
	/// OK, Settings holds the new names.
	/// </summary>
	class FormSetting : Form
	{
		private Settings settings = new Settings();
	
		private TextBox[] textBoxDataNames = new TextBox[Search.DataCount];
		private Button buttonOK;
		private Button buttonCancel;
	
		public Settings Settings
		{
			get{ return settings; }
			set{ settings.SetValues( value ); }
		}
	
		public FormSetting()
		{
			InitializeComponent();
			FontUtil.ChangeFontUseAscent( this, FontPool.Get.GetFont( Font.SizeInPoints ) );
		}
	
		private void FormSetting_Load( object sender, EventArgs e )
		{
			for( int i = 0; i < textBoxDataNames.Length; i++ )
				textBoxDataNames[i].Text = settings.DataNames[i];
		}
	
		/// <summary>
		/// The OK button has no DialogResult of its own, so the names are copied before this sets
		/// OK and closes. Enter also reaches this handler through AcceptButton.
		/// </summary>
		private void buttonOK_Click( object sender, EventArgs e )
		{
			for( int i = 0; i < textBoxDataNames.Length; i++ )
				settings.DataNames[i] = textBoxDataNames[i].Text;
		
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	
		private void InitializeComponent()
		{
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			// 
			// labelData1-5, textBoxData1-5
			// 
			for( int i = 0; i < textBoxDataNames.Length; i++ )
			{
				Label label = new Label();
				label.AutoSize = true;
				label.Location = new Point( 12, 15 + 25 * i );
				label.Name = "labelData" + ( i + 1 );
				label.TabIndex = 2 * i;
				label.Text = Properties.Resources.StringColData + ( i + 1 ) + ":";
				this.Controls.Add( label );
			
				TextBox textBox = new TextBox();
				textBox.Location = new Point( 80, 12 + 25 * i );
				textBox.Name = "textBoxData" + ( i + 1 );
				textBox.Size = new Size( 226, 19 );
				textBox.TabIndex = 2 * i + 1;
				this.Controls.Add( textBox );
				textBoxDataNames[i] = textBox;
			}
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new Point( 66, 140 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size( 117, 26 );
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new EventHandler( this.buttonOK_Click );
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point( 189, 140 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size( 117, 26 );
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormSetting
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new SizeF( 6F, 12F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size( 318, 178 );
			this.Controls.Add( this.buttonCancel );
			this.Controls.Add( this.buttonOK );
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetting";
			this.ShowInTaskbar = false;
			this.Text = "設定";
			this.Load += new EventHandler( this.FormSetting_Load );
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
