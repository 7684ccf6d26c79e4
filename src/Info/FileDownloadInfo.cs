/*
 * Carries one download job into a BackgroundWorker: the worker, the overwrite flag, the save
 * directory, and a dictionary from page name to that page's file names. FileCount totals the files
 * across all pages. ReportProgress converts a zero-based file index into a percentage of that
 * total and posts it through the worker together with a FileDownloadProgressInfo. Worker must be
 * set before ReportProgress is called.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace MELNEVAN.FGDDownloader.Info
{
    /// <summary>
    /// ダウンロード処理に渡す情報クラス
    /// </summary>
    public class FileDownloadInfo
    {
        /// <summary>
        /// ダウンロード処理を行うBackgroundWorkerを取得・設定
        /// </summary>
        public BackgroundWorker Worker { get; set; }

        /// <summary>
        /// 既存ファイルを上書きするかを取得・設定
        /// </summary>
        public bool IsOverwrite { get; set; }

        /// <summary>
        /// 保存先ディレクトリを取得・設定
        /// </summary>
        public string SaveDirectory { get; set; }

        /// <summary>
        /// ページ名をKeyにファイル名リストをValueに持つDictionaryを取得
        /// </summary>
        public Dictionary<string, ICollection<string>> FileNameDic { get; } = new Dictionary<string, ICollection<string>>();

        /// <summary>
        /// 全ページのファイル数を取得
        /// </summary>
        public int FileCount
        {
            // Recomputed on every read, so pages added later are counted. For example, pages
            // holding 3 and 1 names give 4.
            get { return FileNameDic.Values.Sum(n => n.Count); }
        }

        /// <summary>
        /// 進捗を報告する
        /// </summary>
        /// <param name="current">現在のファイル番号（0始まり）</param>
        /// <param name="fileName">現在のファイル名</param>
        public void ReportProgress(int current, string fileName)
        {
            int max = FileCount;
            // 0件の場合は0%、それ以外は0～100%の範囲に収める
            int percent = max > 0 ? current * 100 / max : 0;
            // The integer percentage truncates and is clamped. With 4 files, index 2 gives 50 and
            // index 4 gives 100; an index of 5 would give 125 and is cut to 100. With 3 files,
            // index 1 gives 33.
            percent = System.Math.Max(0, System.Math.Min(100, percent));

            FileDownloadProgressInfo info = new FileDownloadProgressInfo();
            info.PercentProgress = percent;
            info.CurrentCount = current;
            info.MaxCount = max;
            info.FileName = fileName;
            // The same percentage travels twice: as the event's ProgressPercentage and inside the
            // state object.
            Worker.ReportProgress(percent, info);
        }
    }
}
