using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Net;

namespace MELNEVAN.FGDDownloader.UserControls
{
    /// <summary>
    /// Each download tab implements this: InitializeLogic gets the parent control and the logged-in
    /// cookie container before GetFileList is called.
    /// </summary>
    public interface IDownloaderPage
    {
        /// <summary>
        /// タブ名取得
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="masterForm">コントローラ</param>
        /// <param name="cookieContainer">クッキーコンテナ</param>
        void InitializeLogic(System.Windows.Forms.Control masterForm, CookieContainer cookieContainer);

        /// <summary>
        /// ダウンロードファイルリスト取得
        /// </summary>
        /// <returns>ダウンロードファイルリスト</returns>
        IList GetFileList();
    }
}
