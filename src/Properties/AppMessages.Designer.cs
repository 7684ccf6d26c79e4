namespace MELNEVAN.FGDDownloader.Properties {
    /// <summary>
    ///   メッセージ文字列を検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppMessages() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MELNEVAN.FGDDownloader.Properties.AppMessages", typeof(AppMessages).Assembly);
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
        
        /// <summary>
        ///   保存先フォルダー作成の確認メッセージ を検索します。
        /// </summary>
        internal static string ConfirmCreateDirectory {
            get {
                return ResourceManager.GetString("ConfirmCreateDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダイアログのタイトル を検索します。
        /// </summary>
        internal static string DialogCaption {
            get {
                return ResourceManager.GetString("DialogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロードキャンセル完了メッセージ を検索します。
        /// </summary>
        internal static string DownloadCanceled {
            get {
                return ResourceManager.GetString("DownloadCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロードキャンセル中メッセージ を検索します。
        /// </summary>
        internal static string DownloadCanceling {
            get {
                return ResourceManager.GetString("DownloadCanceling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロード完了メッセージ を検索します。
        /// </summary>
        internal static string DownloadComplete {
            get {
                return ResourceManager.GetString("DownloadComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロード確認メッセージ（{0}:ファイル数） を検索します。
        /// </summary>
        internal static string DownloadConfirm {
            get {
                return ResourceManager.GetString("DownloadConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロードエラーメッセージ を検索します。
        /// </summary>
        internal static string DownloadError {
            get {
                return ResourceManager.GetString("DownloadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルダウンロード中止ログ（{0}:ページ名,ファイル名） を検索します。
        /// </summary>
        internal static string DownloadFileCancel {
            get {
                return ResourceManager.GetString("DownloadFileCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルダウンロード完了ログ（{0}:ページ名,ファイル名） を検索します。
        /// </summary>
        internal static string DownloadFileEnd {
            get {
                return ResourceManager.GetString("DownloadFileEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル上書きログ（{0}:ページ名,ファイル名） を検索します。
        /// </summary>
        internal static string DownloadFileOverwrite {
            get {
                return ResourceManager.GetString("DownloadFileOverwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルスキップログ（{0}:ページ名,ファイル名） を検索します。
        /// </summary>
        internal static string DownloadFileSkip {
            get {
                return ResourceManager.GetString("DownloadFileSkip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルダウンロード開始ログ（{0}:ページ名,ファイル名） を検索します。
        /// </summary>
        internal static string DownloadFileStart {
            get {
                return ResourceManager.GetString("DownloadFileStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロード進捗メッセージ（{0}:進捗率 {1}:現在数 {2}:総数 {3}:ファイル名） を検索します。
        /// </summary>
        internal static string DownloadProgressMessage {
            get {
                return ResourceManager.GetString("DownloadProgressMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロード開始ログ を検索します。
        /// </summary>
        internal static string DownloadStart {
            get {
                return ResourceManager.GetString("DownloadStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ダウンロード対象ファイルログ（{0}:ファイル名リスト） を検索します。
        /// </summary>
        internal static string DownloadTargetNames {
            get {
                return ResourceManager.GetString("DownloadTargetNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   致命的エラーメッセージ を検索します。
        /// </summary>
        internal static string FatalError {
            get {
                return ResourceManager.GetString("FatalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ログイン失敗メッセージ を検索します。
        /// </summary>
        internal static string LoginError {
            get {
                return ResourceManager.GetString("LoginError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理エラーメッセージ を検索します。
        /// </summary>
        internal static string ProcessError {
            get {
                return ResourceManager.GetString("ProcessError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報メッセージ（{0}:バージョン） を検索します。
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
    }
}
