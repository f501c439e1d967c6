namespace KeywordTool.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが
    // ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("KeywordTool.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BtnStar {
            get {
                object obj = ResourceManager.GetObject("BtnStar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon32 {
            get {
                object obj = ResourceManager.GetObject("Icon32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Icon48 {
            get {
                object obj = ResourceManager.GetObject("Icon48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   「データ」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringColData {
            get {
                return ResourceManager.GetString("StringColData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Google」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringColGoogle {
            get {
                return ResourceManager.GetString("StringColGoogle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「単語」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringColWord {
            get {
                return ResourceManager.GetString("StringColWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Yahoo」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringColYahoo {
            get {
                return ResourceManager.GetString("StringColYahoo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「キーワードの組合せ - KeywordTool 2」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringDisplayName {
            get {
                return ResourceManager.GetString("StringDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「名前が入力されていません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrEmptyName {
            get {
                return ResourceManager.GetString("StringErrEmptyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「類義語が入力されていません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrEmptySynonyms {
            get {
                return ResourceManager.GetString("StringErrEmptySynonyms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「URLが入力されていません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrEmptyUrl {
            get {
                return ResourceManager.GetString("StringErrEmptyUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「類義語が登録されていません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrGenNoSynonyms {
            get {
                return ResourceManager.GetString("StringErrGenNoSynonyms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「指定された類義語の組合せより、多くの組合せがあります。類義語を減らすか、上限値を増やしてください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrGenTooMatchConmbi {
            get {
                return ResourceManager.GetString("StringErrGenTooMatchConmbi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「単語1を入力して下さい。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrInputWord1 {
            get {
                return ResourceManager.GetString("StringErrInputWord1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「キーワード生成の設定方法が間違っています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrInvalidGenerateType {
            get {
                return ResourceManager.GetString("StringErrInvalidGenerateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ListViewがnullです。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrListViewIsNull {
            get {
                return ResourceManager.GetString("StringErrListViewIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「メインがnullです。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrMainIsNull {
            get {
                return ResourceManager.GetString("StringErrMainIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「次は最後の組合せです。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrNextSearchLast {
            get {
                return ResourceManager.GetString("StringErrNextSearchLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「キーワード組み合わせの項目が選択されていません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrOpenSaveFolderNone {
            get {
                return ResourceManager.GetString("StringErrOpenSaveFolderNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ファイルオープンできなかったので、読み込みませんでした。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrOpenSearches {
            get {
                return ResourceManager.GetString("StringErrOpenSearches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「前は最初の組合せです。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrPrevSearchFirst {
            get {
                return ResourceManager.GetString("StringErrPrevSearchFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「キーワードの生成方法を選択してください。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrSelectGenerateType {
            get {
                return ResourceManager.GetString("StringErrSelectGenerateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「期限切れ」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringExpired {
            get {
                return ResourceManager.GetString("StringExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}個の類義語」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringFormatSynonyms {
            get {
                return ResourceManager.GetString("StringFormatSynonyms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ホームページのURLを表すローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringHomepageUrl {
            get {
                return ResourceManager.GetString("StringHomepageUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「行番号を表示できません。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringNoLineNos {
            get {
                return ResourceManager.GetString("StringNoLineNos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}\n\n変更が保存されていません。保存しますか？」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringQueryDirtyExit {
            get {
                return ResourceManager.GetString("StringQueryDirtyExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「本登録されています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringRegistered {
            get {
                return ResourceManager.GetString("StringRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「本登録を完了する」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringRegisteredButton {
            get {
                return ResourceManager.GetString("StringRegisteredButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「本登録が有効期限切れです。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringRegistExpired {
            get {
                return ResourceManager.GetString("StringRegistExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「残り {0} 日」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringRegistRemain {
            get {
                return ResourceManager.GetString("StringRegistRemain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   本登録ページのURLを表すローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringRegistUrl {
            get {
                return ResourceManager.GetString("StringRegistUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Google」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringSearchEngineGoogle {
            get {
                return ResourceManager.GetString("StringSearchEngineGoogle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「Yahoo」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringSearchEngineYahoo {
            get {
                return ResourceManager.GetString("StringSearchEngineYahoo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使い方ページのURLを表すローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringUsageUrl {
            get {
                return ResourceManager.GetString("StringUsageUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「パスワードが間違っています。」 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringWrongPassword {
            get {
                return ResourceManager.GetString("StringWrongPassword", resourceCulture);
            }
        }
    }
}
