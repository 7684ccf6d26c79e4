#region Description
/*
 * ログ管理用のユーティリティクラス
 * 
 * [Changes]
 * 2020-11-25 Ver.2.1.0      Ver.3.27.3
 * 2021-02-01 Ver.2.1.1      追加バグ対応
 * 2022-03-01 Ver.2.2.0
 * 2022-04-01 Ver.2.2.0      Ver.3.27.3.2
 */
#endregion
using System.IO;
using log4net;
using MELNEVAN.FGDDownloader.Properties;

namespace MELNEVAN.FGDDownloader.Utility
{
    /// <summary>
    /// ログ管理用のユーティリティクラス
    /// </summary>
    public class Log
    {
        #region 定数
        // ロガー名称
        private const string APP_LOGGER_NAME = "AppLogger";
        /// <summary>
        /// Both names must match logger names in the log4net XML file read by the constructor.
        /// </summary>
        private const string ERROR_LOGGER_NAME = "ErrorLogger";
        #endregion

        #region フィールド
        /// <summary>
        /// Creating this instance runs the private constructor, which sets up log4net and both
        /// loggers; the runtime does this before any static field of the class is first read.
        /// </summary>
        private static Log instance = new Log();

        // ロガー
        private static ILog appLog;
        /// <summary>
        /// Filled only by the constructor and read through ErrorLog.
        /// </summary>
        private static ILog errorLog;
        #endregion

        #region プロパティ
        // ロガー（アプリケーションログ）
        public static ILog AppLog
        {
            // Reading this property accesses a static field, which ensures the static initializer,
            // and so the constructor, has already run.
            get { return appLog; }
        }

        // ロガー（エラーログ）
        public static ILog ErrorLog
        {
            // Used for exceptions such as background worker errors.
            get { return errorLog; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private Log()
        {
            // ログ設定
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Resources.Log4netXmlFileName));

            // ロガー取得
            appLog = LogManager.GetLogger(APP_LOGGER_NAME);
            // GetLogger returns a logger by name even if the configuration file defines none for
            // it.
            errorLog = LogManager.GetLogger(ERROR_LOGGER_NAME);
        }
        #endregion

        #region メソッド
        #endregion
    }
}
