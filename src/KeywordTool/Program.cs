/*
 * Entry point. It sets up AppInfo constants and resources, opens the log, loads the registration
 * and the settings, starts trial-period tracking, shows the registration dialog when unregistered,
 * and then runs the main form. Any exception is shown in an error dialog, and the log is closed in
 * every case.
 */
using System;
using System.Windows.Forms;
using BELLERO;
namespace KeywordTool {
	static class Program {
		[STAThread]
		static void Main() {
			AppUtil.SetSafeCurrentDirectory();
			try {
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				AppInfo.SetDefault();
				AppInfo.HomepageUrl = Properties.Resources.StringHomepageUrl;
				AppInfo.UniqueText = "050519FF_4EAA_4546_A773_BDC3A6A999C8";
				AppInfo.PublicKey = "<RSAKeyValue><Modulus>0gNxe8iP6Q5xZIPGoigFnPHQslKtzcSPpeTjpYvGjLMayjGMLIu4YIqoSiMNcASdB4qY0RUV7YB//HxQrUga9AEFtOC98CJ15Flg6gQnh3J3lHm8RsYJjqWoXC3PlWmbYqBE2A7wsqoY6MenhwuWxCQqlgmBy0qvWLmv2uTdUh8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
				AppInfo.Hash = "QUk/AOlH3TJiceSSeaNISnyfFjk=";
				AppInfo.Image32 = Properties.Resources.Icon32;
				AppInfo.Image48 = Properties.Resources.Icon48;
				AppInfo.DisplayName = Properties.Resources.StringDisplayName;
				AppInfo.RegistUrl = Properties.Resources.StringRegistUrl;
				AppInfo.ExpiredText = Properties.Resources.StringRegistExpired;
				AppInfo.RemainText = Properties.Resources.StringRegistRemain;
				AppInfo.TestDays = Default.TestDays;
				Log.OpenInApplicationData("log.txt");
				string s = BELLERO.Properties.Resources.StringCaptionCreateFolder;
				string s2 = BELLERO.Net.Properties.Resources.StringColFavoriteName;
				RegistManager.Get.LoadSettings(null);
				Settings.Get.LoadSettings(null);
				// Must follow Settings.LoadSettings, because Init reads and writes the period
				// fields of the loaded settings.
				PeriodManager.Get.Init(Settings.Get);
				if (!RegistManager.Get.Registered) {
					FormRegist form = new FormRegist();
					form.ShowInTaskbar = true;
					// Modal with no owner, and shown in the taskbar because no main window exists
					// yet; FormMain runs after it closes.
					form.ShowDialog((IWin32Window)null);
				}
				Application.Run(new FormMain());
			}
			catch (Exception ex) {
				new FormError().ShowDialog(null, "", ex);
			}
			finally {
				Log.Close();
			}
		}
	}
}
