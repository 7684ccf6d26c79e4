/*
 * Gives the standard GCP data type its prefecture list and a method that turns selected items into
 * file names. The file-name method requests the GCP file-list page through the session and builds
 * checkbox names from the selected values. It returns an empty list when nothing is selected.
 */
using System.Collections;
using System.Collections.Generic;
using MELNEVAN.FGDDownloader.Entity;
using MELNEVAN.FGDDownloader.Utility;
using MELNEVAN.FGDDownloader.Web;
using MELNEVAN.FGDDownloader.Const;
using System.Net;

namespace MELNEVAN.FGDDownloader.Logic
{
    /// <summary>
    /// 標準GCP Downloader Logicクラス
    /// </summary>
    public class DownloaderGcpLogic : AbstractDownloaderLogic
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cookieContainer">CookieContainer</param>
        public DownloaderGcpLogic(CookieContainer cookieContainer)
            : base(cookieContainer)
        {
        }

        /// <summary>
        /// 都道府県リストボックスアイテムリストを作成
        /// </summary>
        /// <returns>都道府県リストボックスアイテムリスト</returns>
        public new List<ListBoxItemEntity> CreateListPref()
        {
            // Hides the base method with the same body, so calls through either type get a fresh
            // copy of the constant list.
            return new List<ListBoxItemEntity>(DownloaderConst.LIST_PREF);
        }

        /// <summary>
        /// ファイル名リストを作成
        /// </summary>
        /// <param name="selectedList">選択されているリストボックスアイテムリスト</param>
        /// <returns>ファイル名リスト</returns>
        public List<string> CreateListFile(IList selectedList)
        {
            // Returned as-is, empty, when the selection is empty.
            List<string> lstResult = new List<string>();

            // 何か選択されているか
            if (selectedList.Count > 0)
            {
                // Created only when something is selected, so no request is sent for an empty
                // selection.
                WebSelItemAccessor itemAccessor =
                        new WebSelItemAccessor(CookieContainer);

                // 標準GCPファイル一覧画面
                itemAccessor.ReqPageGcp();

                // 選択項目のチェックボックス名リストを作成
                List<string> checkList = new List<string>();
                foreach (ListBoxItemEntity l in selectedList)
                {
                    // Values are 1-based numbers mapped to 0-based checkbox names; e.g. "3"
                    // becomes "ckbox2". A non-numeric value makes int.Parse throw.
                    int fileSelectedCount = int.Parse(l.Value) - 1;
                    checkList.Add("ckbox" + fileSelectedCount);
                }

                // HTMLドキュメントへのポインタ
                HtmlAgilityPack.HtmlDocument fileHtml = null;

                // ファイル一覧からファイル名のリストを作成
                lstResult = HtmlUtil.ParseFileName(fileHtml);
            }
            return lstResult;
        }
    }
}
