namespace MELNEVAN.FGDDownloader.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MELNEVAN.FGDDownloader.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        //ここから文言項目
        /// <summary>
        ///   MELNEVAN FGDDownloader/ver(ver部はバージョンによって変更） を類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AgentName {
            get {
                return ResourceManager.GetString("AgentName", resourceCulture);
            }                        
        }
        
        /// <summary>
        ///    規約: https://fgd.gsi.go.jp/download/agreement.php
        ///</summary>
        internal static string AgentURL {
            get {
                return ResourceManager.GetString("AgentURL", resourceCulture);
            }
        }

        /// <summary>
        ///   ログイン画面のリンク先URLを取得します。
        /// </summary>
        internal static string CreateAccountURL 
        {
            get 
            {
                return ResourceManager.GetString("CreateAccountURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公開地図ダウンロードのデータ更新状況ページのURLを検索します。
        /// </summary>
        internal static string DataUpdateInfoURL 
        {
            get 
            {
                return ResourceManager.GetString("DataUpdateInfoURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公開地図ダウンロードのダウンロード操作の結果の取得先URLを検索します。
        /// </summary>
        internal static string DownLoadBaseURL 
        {
            get 
            {
                return ResourceManager.GetString("DownLoadBaseURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公開地図ダウンロードのダウンロードファイルのURLを検索します。
        /// </summary>
        internal static string DownLoadFileURL 
        {
            get 
            {
                return ResourceManager.GetString("DownLoadFileURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォーム送信データの文字コードを検索します。
        /// </summary>
        internal static string EncodingCode 
        {
            get 
            {
                return ResourceManager.GetString("EncodingCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取得リスト画面のURLを検索します。
        /// </summary>
        internal static string ListFileURL 
        {
            get 
            {
                return ResourceManager.GetString("ListFileURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   loading に類似した System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap loading {
            get {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Log4netのXMLファイル名を取得します。
        /// </summary>
        internal static string Log4netXmlFileName
        {
            get
            {
                return ResourceManager.GetString("Log4netXmlFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   ログイン処理のURLを検索します。
        /// </summary>
        internal static string LoginBaseURL 
        {
            get 
            {
                return ResourceManager.GetString("LoginBaseURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログイン成功時にサーバから帰ってくるクッキーに含まれる文字列を検索します。
        /// </summary>
        internal static string LoginOkCookie 
        {
            get 
            {
                return ResourceManager.GetString("LoginOkCookie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログイン画面のURLを検索します。
        /// </summary>
        internal static string LoginURL 
        {
            get 
            {
                return ResourceManager.GetString("LoginURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公開地図ダウンロードサイトのURLを検索します。
        /// </summary>
        internal static string OfficialSiteURL 
        {
            get 
            {
                return ResourceManager.GetString("OfficialSiteURL", resourceCulture);
            }
        }

        /// <summary>
        ///   条件選択画面文言取得
        /// </summary>
        internal static string SelectConditionURL
        {
            get
            {
                return ResourceManager.GetString("SelectConditionURL", resourceCulture);
            }
        }

        /// <summary>
        ///   項目選択画面文言取得
        /// </summary>
        internal static string SelectItemURL
        {
            get
            {
                return ResourceManager.GetString("SelectItemURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2500ダウンロードで使用するタブ名を検索します。
        /// </summary>
        internal static string TabName2500 
        {
            get 
            {
                return ResourceManager.GetString("TabName2500", resourceCulture);
            }
        }
    }
}
