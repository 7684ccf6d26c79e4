/*
 * Starts the Windows Forms application and sends unhandled exceptions from the UI thread and from
 * other threads down the same fatal path: an error dialog, a fatal log entry, then
 * Application.Exit. Both handlers are registered before the main form is created, so failures
 * during its construction are also caught.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using MELNEVAN.FGDDownloader.Utility;
using MELNEVAN.FGDDownloader.Properties;
using static MELNEVAN.FGDDownloader.Utility.Log;

namespace FGDDownloader
{
    /// <summary>
    /// Downloader Entryクラス
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Mainメソッド
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registered before Application.Run so that exceptions raised while the form is built
            // or running reach this handler; ThreadException only sees exceptions on the UI
            // thread.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // Covers exceptions on worker threads as well; the runtime still ends the process
            // after this handler returns, so the dialog and log entry are the last chance to
            // report the failure.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.EnableVisualStyles();
            // Must run before any window is created, otherwise Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes or a handler calls Application.Exit.
            Application.Run(new MainForm());
        }

        /// <summary>
        /// UIスレッドの例外ハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">例外</param>
        static void Application_ThreadException(Object sender, ThreadExceptionEventArgs e)
        {
            // エラーダイアログを表示。
            MessageUtil.ShowAlertError(AppMessages.FatalError,
                AppMessages.DialogCaption);
            // エラーログ出力。
            ErrorLog.Fatal(e.Exception.Message, e.Exception);
            // 異常終了。
            Application.Exit();
        }

        /// <summary>
        /// その他スレッドも含めた例外ハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">例外</param>
        static void CurrentDomain_UnhandledException(Object sender, UnhandledExceptionEventArgs e)
        {
            // エラーダイアログを表示。
            MessageUtil.ShowAlertError(AppMessages.FatalError,
                AppMessages.DialogCaption);
            // エラーログ出力。
            Exception exception = (Exception)e.ExceptionObject;
            // ExceptionObject is typed as object, and the cast above assumes it is an Exception.
            ErrorLog.Fatal(exception.Message, exception);
            // 異常終了。
            Application.Exit();
        }
    }
}
