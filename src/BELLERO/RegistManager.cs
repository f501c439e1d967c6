/*
 * Keeps a process-wide registration state. A password is accepted when it is a Base64 RSA
 * signature that verifies, under AppInfo.PublicKey, against the SHA-1 hash held in AppInfo.Hash.
 * LoadSettings reads the stored password and recomputes Registered, and SetPassword stores and
 * saves only a password that verifies. CreatePairAndPassword and CreatePassword produce a matching
 * key pair, hash and password and write them to the log.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace BELLERO {
	public class RegistManager {
		public static RegistManager singleton = new RegistManager();
		/// <summary>
		/// Stays false until LoadSettings or SetPassword succeeds with a password that verifies.
		/// </summary>
		private bool registered;
		private RegistSettings settings = new RegistSettings();

		public static RegistManager Get {
			get { return RegistManager.singleton; }
		}

		public bool Registered {
			get { return registered; }
		}

		public bool LoadSettings(IWin32Window owner) {
			// A failed load returns false and leaves Registered as it was.
			if (!settings.LoadSettings(owner)) {
				return false;
			}

			registered = CheckPassword(settings.password);
			return true;
		}

		public string Password {
			get { return settings.password; }
		}

		public bool SetPassword(string password, IWin32Window owner) {
			if (!CheckPassword(password)) {
				return false;
			}
			
			registered = true;
			settings.password = password;
			settings.SaveSettings(owner);
			return true;
		}

		public static bool CheckPassword(string password) {
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

			// 公開鍵をRSACryptoServiceProviderにセットする
			rsa.FromXmlString(AppInfo.PublicKey);

			// 認証するハッシュ値をbyte型配列にする
			byte[] hashValue = Convert.FromBase64String(AppInfo.Hash);

			// 署名「パスワード」をbyte型配列にする
			byte[] pwValue;
			// Text that is not Base64 counts as a wrong password instead of throwing.
			try {
				pwValue = Convert.FromBase64String(password);
			} catch {
				return false;
			}

			// The hash is named by its OID, which every runtime takes. A signature the provider
			// cannot even check (wrong length, empty) is refused like a wrong one.
			try {
				return rsa.VerifyHash(hashValue, CryptoConfig.MapNameToOID("SHA1"), pwValue);
			} catch {
				return false;
			}
		}

		// パスワード生成ツールかな。
		public static void CreatePairAndPassword(string msg) {
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			string publicKey = rsa.ToXmlString(false);
			string privateKey = rsa.ToXmlString(true);

			string hashHashStr;
			string hashPassStr = CreatePassword(msg, privateKey, out hashHashStr);

			Log.Puts("// パスワード //");
			Log.Puts(hashPassStr);
            Log.Puts("");
			Log.Puts("// ハッシュ //");
			Log.Puts(hashHashStr);
            Log.Puts("");
			Log.Puts("// 公開鍵 //");
			Log.Puts(publicKey);
            Log.Puts("");
			Log.Puts("// 秘密鍵 //");
			Log.Puts(privateKey);
            Log.Puts("");
			Log.Puts("// ハッシュ元の文字列 //");
			Log.Puts(msg);
            Log.Puts("");
			Log.Puts("// プログラムに埋め込む //");
			Log.Puts("AppInfo.PublicKey = @\"" + publicKey + "\";");
			Log.Puts("AppInfo.Hash = @\"" + hashHashStr + "\";");
		}

		/// <summary>
		/// Signs the SHA-1 of msg's UTF-8 bytes. The out hash is the value that goes into
		/// AppInfo.Hash, and the returned string is the password CheckPassword accepts with the
		/// matching public key.
		/// </summary>
		public static string CreatePassword(string msg, string privateKey, out string hash) {
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(privateKey);

			byte[] data = Encoding.UTF8.GetBytes(msg);
			SHA1Managed sha1 = new SHA1Managed();
			byte[] shaData = sha1.ComputeHash(data);
			hash = Convert.ToBase64String(shaData);

			byte[] pwValue = rsa.SignHash(shaData, "SHA1");

			return Convert.ToBase64String(pwValue);
		}
	}
}
