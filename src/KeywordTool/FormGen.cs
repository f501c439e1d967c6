/*
 * Runs a dialog that chooses how search combinations are generated and which synonym groups are
 * selected, then builds the resulting Searches. The caller sets GenerateType, Synonyms and
 * WordCount before showing it; Load restores the window settings and pushes those values into the
 * radio buttons and the checked list. OK pulls the control state back into generateType and into
 * each synonym's IsSelected, validates it, runs SearchGenerator and exposes the result through
 * Searches with DialogResult.OK. A failed check shows FormError, focuses the offending control
 * when known and keeps the dialog open. Closing stores the window settings back.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERO;

namespace KeywordTool
{
	class FormGen : Form
	{
		private GenerateType generateType = GenerateType.All;
		private Synonyms synonyms = new Synonyms();
		private int wordCount = 1;
	
		/// <summary>
		/// Stays null until OK succeeds, so after a cancel the caller sees null.
		/// </summary>
		private Searches searches = null;
	
		/// <summary>
		/// Created in Load and used again in FormClosing, which therefore relies on Load having
		/// run.
		/// </summary>
		protected FullscreenManager fullscreenManager;
	
		private IContainer components = null;
		private RadioButton radioButtonAll;
		private RadioButton radioButtonFirst;
		private RadioButton radioButtonContain;
		private CheckedListBox checkedListBox;
		private Button buttonOK;
		private Button buttonCancel;
	
		public GenerateType GenerateType
		{
			get{ return this.generateType; }
			set{ this.generateType = value; }
		}
	
		public Synonyms Synonyms
		{
			get{ return synonyms; }
			set{ this.synonyms = value; }
		}
	
		public int WordCount
		{
			get{ return this.wordCount; }
			set{ this.wordCount = value; }
		}
	
		public Searches Searches
		{
			get{ return searches; }
		}
	
		public FormGen()
		{
			InitializeComponent();
			FontUtil.ChangeFontUseAscent( this, FontPool.Get.GetFont( Font.SizeInPoints ) );
		}
	
		protected void UpdateCtrlGenerateType()
		{
			switch( generateType )
			{
			case KeywordTool.GenerateType.All:
				radioButtonAll.Checked = true;
				break;
			case KeywordTool.GenerateType.First:
				radioButtonFirst.Checked = true;
				break;
			case KeywordTool.GenerateType.Contain:
				radioButtonContain.Checked = true;
				break;
			}
		}
	
		protected void UpdateCtrlList()
		{
			// The list is refilled from synonyms in order, so item j always corresponds to
			// synonyms[j]; both the loop below and UpdateDataList rely on that alignment.
			checkedListBox.Items.Clear();
			checkedListBox.Items.AddRange( synonyms.ToArray() );
		
			for( int count = checkedListBox.Items.Count, j = 0 ; j < count; j++ )
				checkedListBox.SetItemChecked( j, synonyms[j].IsSelected );
		}
	
		protected void UpdateCtrl()
		{
			UpdateCtrlGenerateType();
			UpdateCtrlList();
		}
	
		protected void UpdateDataGenerateType()
		{
			if( radioButtonAll.Checked )
				generateType = KeywordTool.GenerateType.All;
			else if( radioButtonFirst.Checked )
				generateType = KeywordTool.GenerateType.First;
			else if( radioButtonContain.Checked )
				generateType = KeywordTool.GenerateType.Contain;
			else
				throw new ControlException( radioButtonAll, Properties.Resources.StringErrSelectGenerateType );
		}
	
		protected void UpdateDataList()
		{
			// Writes check states back by position, changing IsSelected on the caller's Synonyms
			// object even when validation later fails.
			for( int count = checkedListBox.Items.Count, j = 0 ; j < count ; j++ )
				synonyms[j].IsSelected = checkedListBox.GetItemChecked( j );
		}
	
		private void UpdateDataImpl()
		{
			UpdateDataGenerateType();
			UpdateDataList();
		
			// First and Contain build on selected groups and need at least one; All ignores the
			// selection.
			if( generateType != KeywordTool.GenerateType.All )
			{
				if( 0 == synonyms.SelectedCount )
					throw new ControlException( checkedListBox, Properties.Resources.StringErrGenNoSynonyms );
			}
		}
	
		private bool UpdateData()
		{
			try
			{
				UpdateDataImpl();
			}
			catch( ControlException e )
			{
				new FormError().ShowDialog( this, "", e );
				// ControlException carries the control at fault, so focus moves there after the
				// message closes.
				e.Control.Focus();
				return false;
			}
			catch( Exception e )
			{
				new FormError().ShowDialog( this, "", e );
				return false;
			}
		
			return true;
		}
	
		private void FormGen_Load( object sender, EventArgs e )
		{
			fullscreenManager = new FullscreenManager( this );
			fullscreenManager.RestoreSettings( Settings.Get.GenWindowSetting );
			
			UpdateCtrl();
		}

		private void FormGen_FormClosing( object sender, FormClosingEventArgs e )
		{
			fullscreenManager.StoreSettings( Settings.Get.GenWindowSetting );
		}
	
		private void buttonOK_Click( object sender, EventArgs e )
		{
			if( ! UpdateData() )
				return;
		
			SearchGenerator generator = new SearchGenerator();
			
			// WordCount has no control in this dialog; it is taken unchanged from the property.
			searches = generator.Generate( generateType, synonyms, wordCount );
			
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
			ComponentResourceManager resources = new ComponentResourceManager( typeof( FormGen ) );
			this.radioButtonAll = new RadioButton();
			this.radioButtonFirst = new RadioButton();
			this.radioButtonContain = new RadioButton();
			this.checkedListBox = new CheckedListBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			// 
			// radioButtonAll
			// 
			this.radioButtonAll.AutoSize = true;
			this.radioButtonAll.Location = new Point( 12, 12 );
			this.radioButtonAll.Name = "radioButtonAll";
			this.radioButtonAll.Size = new Size( 109, 16 );
			this.radioButtonAll.TabIndex = 0;
			this.radioButtonAll.TabStop = true;
			this.radioButtonAll.Text = "全ての組み合わせ";
			this.radioButtonAll.UseVisualStyleBackColor = true;
			// 
			// radioButtonFirst
			// 
			this.radioButtonFirst.AutoSize = true;
			this.radioButtonFirst.Location = new Point( 12, 34 );
			this.radioButtonFirst.Name = "radioButtonFirst";
			this.radioButtonFirst.Size = new Size( 182, 16 );
			this.radioButtonFirst.TabIndex = 1;
			this.radioButtonFirst.TabStop = true;
			this.radioButtonFirst.Text = "選択キーワードを１語目とするもの";
			this.radioButtonFirst.UseVisualStyleBackColor = true;
			// 
			// radioButtonContain
			// 
			this.radioButtonContain.AutoSize = true;
			this.radioButtonContain.Location = new Point( 12, 56 );
			this.radioButtonContain.Name = "radioButtonContain";
			this.radioButtonContain.Size = new Size( 145, 16 );
			this.radioButtonContain.TabIndex = 2;
			this.radioButtonContain.TabStop = true;
			this.radioButtonContain.Text = "選択キーワードを含むもの";
			this.radioButtonContain.UseVisualStyleBackColor = true;
			// 
			// checkedListBox
			// 
			this.checkedListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.checkedListBox.CheckOnClick = true;
			this.checkedListBox.FormattingEnabled = true;
			this.checkedListBox.Location = new Point( 12, 82 );
			this.checkedListBox.Name = "checkedListBox";
			this.checkedListBox.Size = new Size( 478, 130 );
			this.checkedListBox.TabIndex = 3;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonOK.Location = new Point( 12, 222 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size( 117, 26 );
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "追加";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new EventHandler( this.buttonOK_Click );
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point( 135, 222 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size( 117, 26 );
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormGen
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new SizeF( 6F, 12F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size( 502, 260 );
			this.Controls.Add( this.buttonCancel );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.checkedListBox );
			this.Controls.Add( this.radioButtonContain );
			this.Controls.Add( this.radioButtonFirst );
			this.Controls.Add( this.radioButtonAll );
			this.Icon = (Icon)resources.GetObject( "$this.Icon" );
			this.Name = "FormGen";
			this.ShowInTaskbar = false;
			this.Text = "組み合わせ生成";
			this.FormClosing += new FormClosingEventHandler( this.FormGen_FormClosing );
			this.Load += new EventHandler( this.FormGen_Load );
			this.ResumeLayout( false );
			this.PerformLayout();
		}
	}
}
