/*
 * Builds inputs for the digital elevation model downloads: a mountain-area list read from a
 * comma-separated web response, and file-name lists for the 5 m and 10 m data of the selected
 * items. Each file-name method fetches one page per selected item, collects the checkbox names,
 * removes duplicates and keeps only names carrying the matching "-DEM5" or "-DEM10" marker. Two
 * further methods send the requests that clear the 5 m or 10 m file lists on the server. All calls
 * except the mountain request use the shared session cookies.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using MELNEVAN.FGDDownloader.Entity;
using MELNEVAN.FGDDownloader.Utility;
using MELNEVAN.FGDDownloader.Web;

namespace MELNEVAN.FGDDownloader.Logic
{
    /// <summary>
    /// 数値標高モデル Downloader Logicクラス
    /// </summary>
    public class DownloaderDemLogic : AbstractDownloaderLogic
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cookieContainer">CookieContainer</param>
        public DownloaderDemLogic(CookieContainer cookieContainer)
            : base(cookieContainer)
        {
        }

        /// <summary>
        /// 山地リストボックスアイテムリストを作成
        /// </summary>
        /// <param name="count">増加数</param>
        /// <returns>作成した山地リストボックスアイテムリスト</returns>
        public List<ListBoxItemEntity> CreateListMountain(int count)
        {
            // Webから山地リスト情報を取得
            WebMountainAccessor accessor = new WebMountainAccessor();
            // This accessor is created without the session container.
            HtmlAgilityPack.HtmlDocument doc = accessor.ReqMountain();

            // カンマ区切りの山地名を抽出
            List<ListBoxItemEntity> list = new List<ListBoxItemEntity>();
            // The whole document's HTML is treated as plain comma-separated text.
            string mountainText = doc.DocumentNode.OuterHtml;
            // An empty response still yields one element, so one item with an empty name is
            // produced.
            foreach (string mountainName in mountainText.Split(','))
            {
                // Incremented before use, so numbering starts at count + 1; e.g. count 3 with
                // "A,B" gives values "4" and "5".
                count++;
                // Lets callers pass the number of items already in the list so the new values
                // continue from there.
                ListBoxItemEntity l = new ListBoxItemEntity(count.ToString(), mountainName);
                list.Add(l);
            }
            // Items keep the order of the response text.
            return list;
        }

        /// <summary>
        /// ファイル名リストを作成(5m)
        /// </summary>
        /// <param name="selectedList">選択されているリストボックスアイテムリスト</param>
        /// <returns>ファイル名リスト</returns>
        public List<string> CreateListFileByPref5(IList selectedList)
        {
            // ファイルリストのチェックボックス情報を取得
            // チェックボックス情報を格納するリスト
            List<string> lstTmp = new List<string>();
            // One accessor serves every selected item so all requests share the session cookies.
            WebSelItemAccessor itemAccessor =
                new WebSelItemAccessor(CookieContainer);

            // 選択した都道府県数回分のファイル名を取得し保存
            foreach (object obj in selectedList)
            {
                // The cast throws if an entry is not a ListBoxItemEntity.
                ListBoxItemEntity selectedItem = (ListBoxItemEntity)obj;

                // 5mファイルが何かを取得
                HtmlAgilityPack.HtmlDocument dem5Doc
                    = itemAccessor.ReqPageDem5(selectedItem.Name);

                // 期待するブロックからファイル名情報・座標情報のチェックボックス情報を取得
                List<string> tmpList =
                    HtmlUtil.ParseCheckBoxNameList(dem5Doc);

                // Names from all items are pooled first, so Distinct can remove names shared
                // between items.
                lstTmp.AddRange(tmpList);
            }

            // 重複削除&名称にDEM5が含まれるものを抽出
            return new List<string>(lstTmp.Distinct().Where(item => item.Contains("-DEM5")));
        }

        /// <summary>
        /// ファイル名リストを作成(10m)
        /// </summary>
        /// <param name="selectedList">選択されているリストボックスアイテムリスト</param>
        /// <returns>ファイル名リスト</returns>
        public List<string> CreateListFileByPref10(IList selectedList)
        {
            // ファイルリストのチェックボックス情報を取得
            // チェックボックス情報を格納するリスト
            List<string> lstTmp = new List<string>();
            // The 10 m request also sends the item's value, unlike the 5 m request, which sends
            // only the name.
            WebSelItemAccessor itemAccessor =
                new WebSelItemAccessor(CookieContainer);

            // 選択した都道府県数回分のファイル名を取得し保存
            foreach (object obj in selectedList)
            {
                // 選択したリストをベースに10m,山地が具体的に何かを取得
                ListBoxItemEntity selectedItem = (ListBoxItemEntity)obj;

                // 10mファイルが何かを取得
                HtmlAgilityPack.HtmlDocument dem10doc
                    = itemAccessor.ReqPageDem10(selectedItem.Name, selectedItem.Value);

                // 期待するブロックからファイル名情報・座標情報のチェックボックス情報を取得
                List<string> tmpList =
                    HtmlUtil.ParseCheckBoxNameList(dem10doc);
                // Pooled across items before the duplicate removal and the "-DEM10" filter.
                lstTmp.AddRange(tmpList);
            }
            // 重複削除&名称にDEM10が含まれるものを抽出
            return new List<string>(lstTmp.Distinct().Where(item => item.Contains("-DEM10")));
        }

        /// <summary>
        /// ファイルリストで選択されているデータを破棄(5m)
        /// </summary>
        /// <param name="count">データ数</param>
        /// <param name="prefs">都道府県先頭String</param>
        public void FileListDelete5(int count, string prefs)
        {
            // The count and prefecture string are passed on unchanged to the 5 m delete request.
            WebSelItemAccessor itemAccessor =
                new WebSelItemAccessor(CookieContainer);

            // 数値標高モデルデータ5mファイル一覧画面の削除処理呼び出し
            itemAccessor.ReqDeleteFileList5(count, prefs);
        }

        /// <summary>
        /// ファイルリストで選択されているデータを破棄(10m)
        /// </summary>
        /// <param name="count">データ数</param>
        /// <param name="prefs">都道府県先頭String</param>
        public void FileListDelete10(int count, string prefs)
        {
            // Same as the 5 m clearing method but hits the 10 m file-list delete request.
            WebSelItemAccessor itemAccessor =
                new WebSelItemAccessor(CookieContainer);

            // 数値標高モデルデータ10mファイル一覧画面の削除処理呼び出し
            itemAccessor.ReqDeleteFileList10(count, prefs);
        }
    }
}
