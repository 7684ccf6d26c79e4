namespace MELNEVAN.FGDDownloader.Info
{
    /// <summary>
    /// ダウンロード進捗情報クラス
    /// </summary>
    public class FileDownloadProgressInfo
    {
        /// <summary>
        /// 進捗率（％）を取得・設定
        /// </summary>
        public int PercentProgress { get; set; }

        /// <summary>
        /// 現在のファイル番号（0始まり）を取得・設定
        /// </summary>
        public int CurrentCount { get; set; }

        /// <summary>
        /// ファイル総数を取得・設定
        /// </summary>
        public int MaxCount { get; set; }

        /// <summary>
        /// 現在のファイル名を取得・設定
        /// </summary>
        public string FileName { get; set; }
    }
}
