/*
 * Shows the application's about dialog. The designer-style setup builds the controls, and the
 * constructor keeps the name label's resource text as a format string. The Load handler fills in
 * the name, version, homepage and images from AppInfo, and widens the window if the homepage link
 * would not fit. Both ShowDialog overloads hide the Form versions so that a ReferenceCounter on
 * ModalCounter.Get is held while the dialog is open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BELLERO
{
    class FormAbout : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.LinkLabel linkLabelHomepage;
        private System.Windows.Forms.Label label3;

        private string nameFormat;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.linkLabelHomepage = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // textBoxVersion
            // 
            resources.ApplyResources(this.textBoxVersion, "textBoxVersion");
            this.textBoxVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.ReadOnly = true;
            this.textBoxVersion.TabStop = false;
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // linkLabelHomepage
            // 
            resources.ApplyResources(this.linkLabelHomepage, "linkLabelHomepage");
            this.linkLabelHomepage.Name = "linkLabelHomepage";
            this.linkLabelHomepage.TabStop = true;
            this.linkLabelHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHomepage_LinkClicked);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // FormAbout
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.Controls.Add(this.linkLabelHomepage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.textBoxVersion);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormAbout()
        {
            this.InitializeComponent();

            // Must run after InitializeComponent and before Load overwrites the label, since the
            // resource text is the format that gets filled with AppInfo.DisplayName.
            this.nameFormat = this.labelName.Text;

            FontUtil.ChangeFontNoSize(this, FontPool.Get.GetFont(this.Font.SizeInPoints));
        }

        public new DialogResult ShowDialog()
        {
            // The using block disposes the counter even if ShowDialog throws.
            using (new ReferenceCounter(ModalCounter.Get))
            {
                return base.ShowDialog();
            }
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            using (new ReferenceCounter(ModalCounter.Get))
            {
                return base.ShowDialog(owner);
            }
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            if (AppInfo.FormIcon != null)
            {
                this.Icon = AppInfo.FormIcon;
            }
            if (AppInfo.Image48 != null)
            {
                this.pictureBox.Image = AppInfo.Image48;
            }

            this.labelName.Text = string.Format(this.nameFormat, AppInfo.DisplayName);
            this.textBoxVersion.Text = AppInfo.DisplayVersion;
            this.linkLabelHomepage.Text = AppInfo.HomepageUrl;

            // The width needed is the link's unwrapped width plus its left offset, the window
            // frame width and the same right margin the OK button has. For example, 300 + 12 + 16
            // + 12 = 340, so a 320-wide form grows to 340; a wider form is never shrunk.
            var size = this.linkLabelHomepage.GetPreferredSize(new Size(65535, 100));
            size.Width += this.linkLabelHomepage.Bounds.Left;
            var clientSize = this.ClientSize;
            var rightGap = clientSize.Width - this.buttonOK.Right;
            size.Width += this.Width - clientSize.Width + rightGap;

            if (this.Width < size.Width)
            {
                this.Width = size.Width;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void linkLabelHomepage_LinkClicked(
            object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShellUtil.OpenUrl(this, sender as LinkLabel);
        }
    }
}
