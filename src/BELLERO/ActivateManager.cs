/*
 * Runs activation against a server. It builds a payload, encrypts it with the product's RSA key,
 * posts it to ActivateUrl, checks the returned data against its signature with the same key,
 * parses it into an ActivateInfo and saves it to a per-product file under the user's application
 * data folder. Activate sends the username, password and machine hash; Reactivate sends back a
 * saved Data/Sign pair that has already been verified, in mode 1. LoadAndReactivate loads the
 * saved file, verifies it, and contacts the server only when the machine hash differs or EndTime
 * has passed. A server reply must be exactly two lines, data then Base64 signature, and must
 * verify before any field is set from it.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Net.Http;
using System.Collections.Generic;
using System.Security.Cryptography;
using static BELLERO.PathUtil;

namespace BELLERO
{
    /// <summary>
    /// アクティベートをつかさどるクラス
    /// </summary>
    class ActivateManager
    {
        /// <summary>
        /// Static instance behind Get; ActivateManager_Member keeps its own separate singleton.
        /// </summary>
        public static ActivateManager singleton = new ActivateManager();

        public static ActivateManager Get
        {
            get
            {
                return singleton;
            }
        }        

        ///////////////////////////////////////////////////////////////////////
        // public member

        public string ActivateUrl = "";

        ///////////////////////////////////////////////////////////////////////
        // public method

        /// <summary>
        /// マシンコードを64bit文字列で生成して返す
        /// </summary>
        public string CalcMachineHash64()
        {
            CalcMachineHash ch = new CalcMachineHash();
            // Returns an empty string when the machine has no network interface.
            return ch.CalcHash64();
        }

        /// <summary>
        /// アクティベートを試みる
        /// </summary>
        public void Activate( ActivateInfo info, string productName, int productId, string productKeyBlob64, string username, string password )
        {
            // info starts empty, so if encryption or sending fails before the reply is parsed, it
            // no longer carries a previous activation.
            info.Reset();

            // 鍵を準備する
            RSACryptoServiceProvider key = PrepareKey(productKeyBlob64);

            // アクティベートするデータを生成
            string sendData = CalcActivateData(username, password);

            // 暗号化
            string data64 = Convert.ToBase64String(key.Encrypt(Encoding.UTF8.GetBytes(sendData), true));

            // サーバに接続してアクティベートを試みる
            FormUrlEncodedContent formData = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "product_id", productId.ToString() },
                { "user_info", data64 },
            });
            // The payload above was encrypted with OAEP padding (the true argument), so its length
            // is bounded by the key size. This call parses and verifies the reply into info and
            // checks the product id before anything is saved.
            SendActivateData(info, productId, key, formData);

            // アクティベートの共有ファイル保存
            Save(info, productName);
        }

        /// <summary>
        /// 再アクティベート
        /// </summary>
        public void Reactivate(ActivateInfo info, string productName, int productId, string productKeyBlob64)
        {
            // Copied before Reset, because Reset clears the fields these come from.
            string saveData = info.Data;
            string saveSign = info.Sign;

            info.Reset();

            // 鍵を準備する
            RSACryptoServiceProvider key = PrepareKey(productKeyBlob64);

            // 保存ファイルに改変が無いかチェック
            try
            {
                // Verifying the stored pair first means a tampered or mismatched file fails here
                // with a wrapped error, without contacting the server.
                VerifySign64(key, saveData, saveSign);
            }
            catch (Exception e)
            {
                throw new Exception(Properties.Resources.StringErrReactivateSign, e);
            }

            // 再アクティベート
            FormUrlEncodedContent formData = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "mode", "1" },
                { "product_id", productId.ToString() },
                { "auth_info", saveData },
                { "auth_sign", saveSign },
            });
            // The saved signed text and signature go back unchanged, with mode "1"; first
            // activation sends user_info instead.
            SendActivateData(info, productId, key, formData);

            // アクティベートの共有ファイル保存
            Save(info, productName);
        }

        /// <summary>
        /// ロードを試行して、タイミングにより再アクティベートする
        /// </summary>
        public void LoadAndReactivate(ActivateInfo info, string productName, int productId, string productKeyBlob64)
        {
            try
            {
                // A missing file means nothing was saved yet, so the method returns with info as
                // it was and without contacting the server.
                Load(info, productName);
            }
            catch (FileNotFoundException)
            {
                // ファイルが存在しないのは仕方ないので無視
                return;
            }
            catch
            {
                // それ以外のエラーは呼び出し元に投げる
                throw;
            }

            RSACryptoServiceProvider key = PrepareKey(productKeyBlob64);

            // ファイルが改変されている場合はエラー
            try
            {
                VerifySign64(key, info.Data, info.Sign);
            }
            catch
            {
                // Reset on a failed signature so that IsSign reports false for a file that does
                // not verify.
                info.Reset();
                throw;
            }

            // マシンコードが異なる か 有効期限切れなら再アクティベートする
            bool reactivate = false;
            // The current machine hash is compared with the one inside the signed data. An empty
            // hash, from a machine with no interfaces, differs from any non-empty stored one.
            if ( CalcMachineHash64() != info.MachineCode)
            {
                reactivate = true;
            }
            DateTime now = DateTime.UtcNow;
            // DateTime comparison ignores Kind, so EndTime is compared as though it were UTC.
            if (!reactivate && now > info.EndTime)
            {
                reactivate = true;
            }
            if (!reactivate)
            {
                // Still valid on this machine, so the loaded info is kept and no request is made.
                return;
            }

            // 再アクティベート
            Reactivate(info, productName, productId, productKeyBlob64);
        }

        ///////////////////////////////////////////////////////////////////////
        // protected method

        /// <summary>
        /// 鍵を準備する
        /// </summary>
        protected RSACryptoServiceProvider PrepareKey(string keyBlob64)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            byte[] keyBlob = Convert.FromBase64String(keyBlob64);
            // The Base64 text is a Windows CryptoAPI key blob; the same key encrypts outgoing
            // payloads and verifies server signatures.
            rsa.ImportCspBlob(keyBlob);
            return rsa;
        }
        
        /// <summary>
        /// アクティベートするデータを生成
        /// （ログインユーザ名、パスワード、マシンコード を | で連結して Base64 する）
        /// </summary>
        protected string CalcActivateData(string username, string password)
        {
            // Each part is Base64-encoded, so a '|' inside a username or password cannot be
            // confused with the separator; for example, username "ab" becomes "YWI=" and the
            // payload starts "YWI=|".
            string username64 = ByteUtil.Utf8_64(username);
            string password64 = ByteUtil.Utf8_64(password);
            string machineHash64 = CalcMachineHash64();

            StringBuilder sb = new StringBuilder();
            sb.Append(username64);
            sb.Append("|");
            sb.Append(password64);
            sb.Append("|");
            sb.Append(machineHash64);
            return sb.ToString();
        }


        /// <summary>
        /// サーバにデータを送信して、アクティベートを試みる
        /// 返答をdataとsign64を取り出す
        /// </summary>
        protected void SendActivateData(ref string data, ref string sign64, RSACryptoServiceProvider key, int productId, string sendData)
        {
            // Same encryption and form fields as Activate, but the reply is handed back as raw
            // strings instead of being parsed into an ActivateInfo.
            string data64 = Convert.ToBase64String(key.Encrypt(Encoding.UTF8.GetBytes(sendData), true));

            FormUrlEncodedContent formData = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "product_id", productId.ToString() },
                { "user_info", data64 },
            });
            SendActivateData(ref data, ref sign64, key, formData);
        }

        /// <summary>
        /// サーバにデータを送信して、アクティベートを試みて、返答をinfoに格納する
        /// </summary>
        protected void SendActivateData(ActivateInfo info, int productId, RSACryptoServiceProvider key, FormUrlEncodedContent formData)
        {
            string serverData = "";
            string serverSign64 = "";
            SendActivateData(ref serverData, ref serverSign64, key, formData);
            // Only text whose signature has already verified reaches parsing; FromString still
            // throws if that text is malformed.
            info.FromString(serverData);
            // Sign is set after FromString, so when parsing throws, a freshly reset info keeps an
            // empty Sign and IsSign stays false.
            info.Sign = serverSign64;

            // プロダクトIDが異なったらエラー
            if ( info.ProductId != productId )
            {
                // Throwing here stops Activate and Reactivate before they call Save, so a reply
                // for another product is never written to the shared file.
                StringBuilder sb = new StringBuilder();
                sb.Append("ActivateManager::SendActivateData()\n");
                sb.Append("server returns differect ProductID: ");
                sb.Append(info.ProductId.ToString());
                sb.Append("\n");
                sb.Append("expected is ");
                sb.Append(productId.ToString());
                throw new Exception(sb.ToString());
            }
        }
                
        /// <summary>
        /// サーバにデータを送信して、アクティベートを試みて、返答をdataとsign64に格納する
        /// </summary>
        protected void SendActivateData(ref string data, ref string sign64, RSACryptoServiceProvider key, FormUrlEncodedContent formData)
        {
            // Outputs are cleared first, so any throw below leaves them empty.
            data = "";
            sign64 = "";

            // サーバに送信する
            string readText = SendData(formData);

            // 返答を受け取る
            string[] vs = readText.Split('\n');
            
            // Exactly one '\n' is required; for example, a reply ending in a newline splits into
            // three parts and is rejected.
            if ( vs.Length != 2 )
            {
                throw new Exception( string.Format( Properties.Resources.StringErrActivate, readText ) );
            }

            // 署名チェック
            // 不正な返答が来た場合はエラー
            try
            {
                // The signature is checked over the UTF-8 bytes of the data line exactly as
                // received.
                VerifySign64(key, vs[0], vs[1]);
            }
            catch (Exception e)
            {
                // The raw reply goes into the message, and the verification failure is kept as the
                // inner exception.
                throw new Exception(string.Format( Properties.Resources.StringErrActivate, readText ), e);
            }

            data = vs[0];
            sign64 = vs[1];
        }

        /// <summary>
        /// サーバにデータを送信して、文字列を返す
        /// </summary>
        protected string SendData(FormUrlEncodedContent formData)
        {
            // Created on first use and reused for every later request on this instance.
            if (httpClient == null)
            {
                // この生成はかなり重いようなので使いまわす
                httpClient = new HttpClient();
            }
            // Blocks the calling thread on both the POST and the body read. Any response body,
            // whatever its HTTP status, goes on to the two-line check in the caller.
            return AsyncUtil.SyncWait(AsyncUtil.SyncWait(httpClient.PostAsync(ActivateUrl, formData)).Content.ReadAsStringAsync());
        }

        protected HttpClient httpClient;

        /// <summary>
        /// 文字列の署名を検証する
        /// </summary>
        protected void VerifySign64(RSACryptoServiceProvider key, string data, string sign64)
        {
            // Reports a mismatch by throwing rather than returning false, which is why the callers
            // wrap it in try blocks.
            HashUtil.VerifyData_Utf8_64(key, data, sign64);
        }


        /// <summary>
        /// インストーラ版クラスにも対応した設定ファイルパスを生成する
        /// </summary>
        protected string CalcSettingPath(string productName)
        {
            return CalcSettingPath(productName, "ActivateInfo.config");
        }

        /// <summary>
        /// インストーラ版クラスにも対応した設定ファイルパスを生成する
        /// </summary>
        protected string CalcSettingPath(string productName, string fileName)
        {
            // インストーラ版バージョンに対応させるため、卑怯な方法を使う
            // Local と Roaming が存在するので注意
            string appDataPath = Application.UserAppDataPath;

            // バージョン番号を除いた部分をターゲットパスにする
            for (int i = 0; i < 2; ++i)
            {
                // Application.UserAppDataPath ends in company, product and version folders. Two
                // passes over its last segments remove the version folder, so the file location
                // does not change between versions; productName and fileName are then appended.
                CutLastSlash(ref appDataPath);
                appDataPath = FolderPath(appDataPath);
            }

            // 共有パスを生成
            StringBuilder sb = new StringBuilder();
            sb.Append(appDataPath);
            Append(sb, productName);
            Append(sb, fileName);

            return sb.ToString();
        }

        /// <summary>
        /// 共有パスに保存する
        /// </summary>
        protected void Save(ActivateInfo info, string productName)
        {
            string path = CalcSettingPath(productName);
            // The folder is prepared first so that the writer can create the file inside it.
            ShellUtil.PrepareDirectory(FolderPath(path));
            info.SaveXml(path);
        }

        /// <summary>
        /// 共有パスからロードする
        /// </summary>
        protected void Load(ActivateInfo info, string productName)
        {
            string path = CalcSettingPath(productName);
            // Throws FileNotFoundException when nothing was saved, which LoadAndReactivate treats
            // as not yet activated.
            info.LoadXml(path);
        }
    }
}
