/*
 * Dialog that shows the remaining trial time or a registered or expired notice, and takes a
 * product key. The constructor saves the designer label texts as format strings, passes them
 * through StrUtil.CopyIf with AppInfo values, then fills the remaining-time label. Load fills the
 * icon, image, greeting and purchase link. Register strips whitespace and hands the key to
 * RegistManager. Cancel first raises Skipping, whose handlers can keep the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using BELLERO.Properties;

namespace BELLERO {
	public partial class FormRegist : Form {
		protected string remainFormat;
		protected string greetingFormat;
		protected string expiredText;
		public FormRegist() {
			InitializeComponent();
			// loaded string
			expiredText = Resources.StringRegistExpired;
			StrUtil.CopyIf(ref expiredText, AppInfo.ExpiredText);
			// The designer text is read before labelRemain is overwritten below, so it can serve
			// as the String.Format pattern.
			remainFormat = labelRemain.Text;
			StrUtil.CopyIf(ref remainFormat, AppInfo.RemainText);
			greetingFormat = labelGreeting.Text;
			// remain string
			string remain = PeriodManager.Get.CalcRemainText();
			// Order matters here: being registered wins over the crack flag, and a null remain
			// text is shown as expired.
			if(RegistManager.Get.Registered) {
				labelRemain.Text = Resources.StringRegistered;
			}else if(PeriodManager.Get.IsCrack) {
				labelRemain.Text = expiredText;
			}else if(remain == null) {
				labelRemain.Text = expiredText;
			}else{
				labelRemain.Text = String.Format(remainFormat, remain);
			}
			FontUtil.ChangeFontNoSize(this, FontPool.Get.GetFont(Font.SizeInPoints));
		}
		public event CancelEventHandler Skipping;

		private void FormRegist_Load(object sender, EventArgs e) {
			if(AppInfo.FormIcon != null) {
				Icon = AppInfo.FormIcon;
			}
			if(AppInfo.Image48 != null) {
				pictureBox.Image = AppInfo.Image48; 
			}
			labelGreeting.Text = String.Format(greetingFormat, AppInfo.DisplayName);
			linkLabelBuy.Text = AppInfo.RegistUrl;
		}

		/// <summary>
		/// These hide Form.ShowDialog rather than override it, so the ModalCounter reference is
		/// held only when the call is made through a FormRegist-typed reference.
		/// </summary>
		public DialogResult ShowDialog() {
			using(new ReferenceCounter(ModalCounter.Get)) {
				return base.ShowDialog();
			}
		}

		public DialogResult ShowDialog(IWin32Window owner) {
			using(new ReferenceCounter(ModalCounter.Get)) {
				return base.ShowDialog(owner);
			}
		}

		private void CloseDialog(DialogResult result) {
			this.DialogResult = result;
			this.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			if(Skipping != null) {
				CancelEventArgs args = new CancelEventArgs();
				Skipping(this, args);
				if(args.Cancel) {
					return;
				}
			}
			CloseDialog(DialogResult.Cancel);
		}

		private void buttonRegist_Click(object sender, EventArgs e) {
			// Removes ASCII space, ideographic space, tab, CR and LF anywhere in the key, not only
			// at its ends.
			Regex re = new Regex("[ \u3000\t\r\n]");
			string password = re.Replace(textBoxPassword.Text, "");
			if(!RegistManager.Get.SetPassword(password, this)) {
				new FormError().ShowDialog(this, Resources.StringErrWrongProductKey);
			}else{
				new FormRegistered().ShowDialog(this);	
				// OK is set only after the success dialog has been closed.
				CloseDialog(DialogResult.OK);
			}
		}

		private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			ShellUtil.OpenUrl(this, sender as LinkLabel);
		}

		private void FormRegist_Shown(object sender, EventArgs e) {
			textBoxPassword.Focus();
		}
	}
}
