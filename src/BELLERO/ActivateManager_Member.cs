/*
 * Binds the general activation flow to one product: a fixed name, id and key blob, one shared Info
 * record and the sandbox flag. The private constructor reads the admin file and chooses the
 * sandbox or production URL once, so changing the flag only takes effect when the singleton is
 * created again, in a new process. Activate and LoadAndReactivate wrap the base calls, show any
 * exception in an error dialog and return false instead of throwing. The remaining properties use
 * Info, together with registration and trial state, to decide whether the app may be used and
 * which member mark to show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static BELLERO.PathUtil;

namespace BELLERO
{
    /// <summary>
    /// アクティベートをつかさどるクラス
    /// </summary>
    class ActivateManager_Member : ActivateManager
    {
        public static string PRODUCT_NAME = "Member";
        public static int PRODUCT_ID = 1;

        /// <summary>
        /// Base64 CSP key blob passed to PrepareKey on every activation call.
        /// </summary>
        public static string PK_BLOB_64 = "BgIAAACkAABSU0ExAAQAAAEAAQANMLlFEXqz7WmVv9wGzrwKHXJcU9YvBVMcqUtOobeAVOBAzINUgvdrXM+vWCDFwuM/Rw7vEvLGlL/iYJny+1KndK9C2s6ubPU+lOX4/H7WpwB4juVfXZ/iAXvoJUk1kkae1i8z9nDBqXsx1G9QxYMunsven+wismoLgFjbimZT7g==";

        /// <summary>
        /// Built during static initialization, so the admin file is read and the URL chosen the
        /// first time the class is used.
        /// </summary>
        public static ActivateManager_Member singleton = new ActivateManager_Member();

        // プロパティ

        // 最新のアクティベート情報
        public ActivateInfo Info = new ActivateInfo();

        // サンドボックスなど
        public ActivateInfoAdmin AdminInfo = new ActivateInfoAdmin();

        public static ActivateManager_Member Get
        {
            get
            {
                return singleton;
            }
        }



        // 本番用URL
        private const string SERVER_URL = "https://activation.example/";
        // サンドボックス用URL
        // "_"はサーバ内におけるアプリケーションカテゴリ間の区切りを表す

        // コンストラクタ / デストラクタ

        private ActivateManager_Member()
        {
            // 管理情報をロード
            string path = CalcSettingPath(PRODUCT_NAME, "ActivateInfoAdmin.config");
            // Any load failure, including a missing file, leaves SandBox false and targets
            // production.
            try
            {
                AdminInfo.LoadXml(path);
            }
            catch
            {
                // ロードできなければデフォルト値で
            }

            // アクティベートを要求するURL
            string std = AdminInfo.SandBox ? "_" : "";
            // Sandbox mode only inserts "_" before the script name, giving "code/_activate.php"
            // instead of "code/activate.php".
            ActivateUrl = SERVER_URL + "code/" + std + "activate.php";
        }

        // パブリックメソッド

        /// <summary>
        /// IDとパスワードを指定して、アクティベートを試みる
        /// </summary>
        public bool Activate(IWin32Window owner, string username, string password)
        {
            try
            {
                // Calls the base overload, which resets Info and refills it from the server reply.
                Activate(Info, PRODUCT_NAME, PRODUCT_ID, PK_BLOB_64, username, password);
                return true;
            }
            catch (Exception exc)
            {
                new FormError().ShowDialog(owner, "", exc);
                return false;
            }
        }

        /// <summary>
        /// ロードを試行して、タイミングにより再アクティベートする
        /// </summary>
        public bool LoadAndReactivate(IWin32Window owner)
        {
            try
            {
                // Also returns true when no saved file exists, so true does not mean activated;
                // IsSign tells that.
                LoadAndReactivate(Info, PRODUCT_NAME, PRODUCT_ID, PK_BLOB_64);
                return true;
            }
            catch (Exception exc)
            {
                new FormError().ShowDialog(owner, "", exc);
                return false;
            }
        }

        ///////////////////////////////////////////////////////////////////////////
        // public method

        /// <summary>
        /// 利用者認証い済みかを返す
        /// true=認証済み
        /// </summary>
        public bool IsSign
        {
            // True once Sign holds a value, for example after an activation whose reply verified.
            get { return !string.IsNullOrEmpty(Info.Sign); }
        }

        /// <summary>
        /// アプリケーションを使うのに要求される会員ランク以上を所持している
        /// </summary>
        public bool SatisfyAppLevel
        {
            get { return Info.Level >= AppInfo.MemberLevel; }
        }

        /// <summary>
        /// レジストを完了しているか アプリケーションを使うのに要求される会員ランク以上を所持しているかチェック
        /// </summary>
        public bool RegistOrSatisfyAppLevel
        {
            get
            {
                // Completed registration is checked before membership level and grants use on its
                // own.
                if (RegistManager.Get.Registered) return true;
                if (SatisfyAppLevel) return true;
                return false;
            }
        }

        /// <summary>
        /// レジストを完了しているか アプリケーションを使うのに要求される会員ランク以上を所持しているか 試用期間内か チェック
        /// </summary>
        public bool RegistOrSatisfyAppLevelOrPeriod
        {
            get
            {
                if (RegistManager.Get.Registered) return true;
                if (SatisfyAppLevel) return true;
                // Lets the app be used while the trial period has not yet elapsed.
                if (!PeriodManager.Get.IsElapsed) return true;
                return false;
            }
        }

        /// <summary>
        /// 最新のアクティベート情報から判定して、透過してあるマークを作る 起動画面に表示するマーク
        /// </summary>
        public Image MemberMark
        {
            get
            {
                int level = Info.Level;
                int appNeedLevel = AppInfo.MemberLevel;

                float alpha = 1f;
                // Only a non-zero level below the requirement is drawn half transparent; for
                // example, level 1 with requirement 3 gives alpha 0.5, while level 0 and any level
                // at or above the requirement stay opaque.
                if (level != 0 && level < appNeedLevel) alpha = 0.5f;

                return ImageUtil.Alpha(GetMemberMark(level), alpha);
            }
        }

        /// <summary>
        /// 指定されたランクに相当するマークを作る
        /// </summary>
        public static Image GetMemberMark(int level)
        {
            switch (level)
            {
                case 0: return Properties.Resources.MarkMember0;
                case 1: return Properties.Resources.MarkMember1;
                case 2: return Properties.Resources.MarkMember2;
                case 3: return Properties.Resources.MarkMember3;
                case 4: return Properties.Resources.MarkMember4;
            }
            // Levels outside 0 to 4, including negative ones, fall back to the level 0 mark.
            return Properties.Resources.MarkMember0;
        }
    }
}
