/*
 * Runs the session-wide steps shared by every data type: login, logout and the download of chosen
 * files. Login stores the CookieContainer it gets in the inherited property, so Download must run
 * afterwards on the same instance. Download runs as a BackgroundWorker job: it reads a
 * FileDownloadInfo from the event argument, logs every target, then fetches each file. For each
 * file it reports progress, honours cancellation and skips names that resolve outside the save
 * directory or that would overwrite an existing file without permission.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MELNEVAN.FGDDownloader.Entity;
using MELNEVAN.FGDDownloader.Info;
using MELNEVAN.FGDDownloader.Utility;
using MELNEVAN.FGDDownloader.Web;
using System.Net;
using System.IO;
using static MELNEVAN.FGDDownloader.Utility.Log;
using System.Text;
using MELNEVAN.FGDDownloader.Properties;

namespace MELNEVAN.FGDDownloader.Logic
{
    /// <summary>
    /// 共通Downloader Logicクラス
    /// </summary>
    public class DownloaderCommonLogic : AbstractDownloaderLogic
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DownloaderCommonLogic()
            : base(null)
        {
        }

        /// <summary>
        /// ログイン
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">パスワード</param>
        /// <returns>ログイン後のCookieContainer</returns>
        public CookieContainer Login(string userId, string password)
        {
            // ログイン通信
            WebLoginAccessor loginAccessor = new WebLoginAccessor();
            // Replaces the null container set by the constructor; later calls and the returned
            // value use this session.
            CookieContainer = loginAccessor.ReqLogin(userId, password);
            // Adds an extra cookie scoped to the download base URL next to the login cookies
            // before the auth request is sent.
            CookieContainer.Add(new Uri(Resources.DownLoadBaseURL), new Cookie("FGD_COOKIE_TEST", "READY"));

            // 認証トークン通信
            WebAuthAccessor authAccessor = new WebAuthAccessor(CookieContainer);
            // Sent after login so the request carries the session cookies just received.
            authAccessor.ReqAuth(userId);

            // Returned so callers can build the other logic classes with the same session.
            return CookieContainer;
        }

        /// <summary>
        /// ログアウト
        /// </summary>
        public void Logout()
        {
            // ログアウト通信
            WebLogoutAccessor logoutAccessor = new WebLogoutAccessor();
            // Uses a fresh accessor with no cookie container passed in, unlike the other requests.
            logoutAccessor.ReqLogout();
        }

        /// <summary>
        /// 作成したファイル名リストに基づきダウンロード処理
        /// </summary>
        /// <param name="saveDirectory">保存先ディレクトリ</param>
        /// <param name="e">バックグラウンド処理開始時イベント引数</param>
        public void Download(string saveDirectory, DoWorkEventArgs e)
        {
            // The BackgroundWorker argument must be a FileDownloadInfo, or the cast throws.
            FileDownloadInfo fDInfo = (FileDownloadInfo)e.Argument;
            // Asks before creating a missing directory; declining sets Cancel and nothing is
            // downloaded.
            if (!Directory.Exists(saveDirectory)
                && !MessageUtil.ShowConfirm(AppMessages.ConfirmCreateDirectory,
                AppMessages.DialogCaption))
            {
                e.Cancel = true;
                return;
            }
            // Has no effect when the directory already exists, so it runs on both branches.
            Directory.CreateDirectory(saveDirectory);

            WebDownloadFileAccessor webAccessor =
                new WebDownloadFileAccessor(CookieContainer);

            /* ファイル名ログ出力 */
            StringBuilder fileNameSb = new StringBuilder();
            // Every target is logged in one entry before any request is made, so the log shows the
            // full plan even if the run is cancelled.
            foreach (KeyValuePair<string, ICollection<string>> pair in fDInfo.FileNameDic)
            {
                string pageName = pair.Key;
                foreach (string fileName in pair.Value)
                {
                    // Each line has the form "page,fileEntry".
                    fileNameSb.Append(pageName)
                        .Append(",")
                        .Append(fileName)
                        .Append(Environment.NewLine);
                }
            }
            AppLog.Info(String.Format(AppMessages.DownloadTargetNames, fileNameSb.ToString()));
            /* ファイル名ログ出力 */

            int progress = 0;
            // FileNameDic maps a page name to the entries shown on it; the same entry format is
            // used by both loops.
            foreach (KeyValuePair<string, ICollection<string>> pair in fDInfo.FileNameDic)
            {
                string pageName = pair.Key;
                
                // キャンセルされたか
                if (e.Cancel)
                {
                    // The inner break below only leaves the file loop, so this check stops the
                    // remaining pages after a cancellation.
                    break;
                }

                foreach (string fileName in pair.Value)
                {
                    // Entries are "displayName:id", split at the last colon; e.g. "a:b.zip:42"
                    // gives "a:b.zip" and "42". An entry with no colon makes Substring throw.
                    string fileDispName = fileName.Substring(0, fileName.LastIndexOf(":"));
                    string fileID = fileName.Substring(fileName.LastIndexOf(":") + 1);

                    // キャンセル処理
                    if (fDInfo.Worker.CancellationPending)
                    {
                        // Setting Cancel tells the BackgroundWorker the job ended early, and the
                        // outer loop then stops too.
                        e.Cancel = true;
                        AppLog.Info(String.Format(AppMessages.DownloadFileCancel, pageName + "," + fileDispName));
                        break;
                    }

                    // 進捗報告
                    fDInfo.ReportProgress(progress, fileDispName);
                    // Incremented before the skip checks, so skipped files still advance the
                    // progress count.
                    progress++; // インクリメント

                    // 保存先パス
                    string path = saveDirectory + "\\" + fileDispName;

                    // 保存先ディレクトリ外を指すファイル名は保存しない
                    if (!IsInsideDirectory(saveDirectory, path))
                    {
                        // Catches display names such as "..\\x" whose full path leaves the save
                        // directory; they are logged and skipped.
                        AppLog.Info(String.Format(AppMessages.DownloadFileSkip, pageName + "," + fileDispName));
                        continue;
                    }

                    // 上書きしない時にファイルが存在する場合も処理を行わず次のファイルのダウンロード処理へ移行
                    if (File.Exists(path) && !fDInfo.IsOverwrite)
                    {
                        // Existing files are kept unless overwrite is enabled.
                        AppLog.Info(String.Format(AppMessages.DownloadFileSkip, pageName + "," + fileDispName));
                        continue;
                    }

                    AppLog.Info(String.Format(AppMessages.DownloadFileStart, pageName + "," + fileDispName));
                    // Reaching here with an existing file means overwrite is enabled, so the
                    // overwrite is logged.
                    if (File.Exists(path))
                    {
                        AppLog.Info(String.Format(AppMessages.DownloadFileOverwrite, pageName + "," + fileDispName));
                    }

                    // Webからダウンロードファイルを取得
                    byte[] responseBytes = webAccessor.ReqFile(fileDispName, fileID);

                    // ダウンロードファイルを保存
                    using (FileStream stream = new FileStream
                        (path, FileMode.Create,
                        FileAccess.Write, FileShare.Write,
                        Math.Max(responseBytes.Length, 1), true))
                    {
                        // FileMode.Create truncates an existing file first; the buffer size is at
                        // least 1 because FileStream does not accept zero, e.g. for an empty
                        // response.
                        stream.Write(responseBytes, 0, responseBytes.Length);
                    }
                    // Logged only after the stream is closed, so an end entry means the bytes were
                    // written.
                    AppLog.Info(String.Format(AppMessages.DownloadFileEnd, pageName + "," + fileDispName));
                }
            }
        }

        /// <summary>
        /// パスがディレクトリ配下にあるかを判定
        /// </summary>
        /// <param name="directory">ディレクトリ</param>
        /// <param name="path">判定するパス</param>
        /// <returns>ディレクトリ配下であればtrue</returns>
        private static bool IsInsideDirectory(string directory, string path)
        {
            // A trailing separator is appended so a sibling with a longer name does not match;
            // e.g. base "C:\d\" does not prefix "C:\dx\f", though "C:\d" would.
            string baseFull = Path.GetFullPath(directory)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                + Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments, so "C:\d\..\f" becomes "C:\f" and fails the
            // prefix test.
            string full = Path.GetFullPath(path);
            // The comparison ignores case.
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
    }
}
