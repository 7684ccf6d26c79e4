/*
 * Builds list-box items and download file names for the 2500 scale level. City items are fetched
 * per selected prefecture and combined as "prefecture - city" names with "prefValue-cityValue"
 * values. The file-name method takes those combined names, splits them back into prefecture and
 * city, and groups cities by prefecture. Before fetching the real list, it requests a list for the
 * first selected item and sends a request that clears it, using the count of names parsed from it.
 * All requests go through the shared CookieContainer, so login must come first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MELNEVAN.FGDDownloader.Entity;
using MELNEVAN.FGDDownloader.Utility;
using MELNEVAN.FGDDownloader.Web;
using System.Net;

namespace MELNEVAN.FGDDownloader.Logic
{
    /// <summary>
    /// 縮尺レベル2500 Downloader Logicクラス
    /// </summary>
    public class Downloader2500Logic : AbstractDownloaderLogic
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cookieContainer">CookieContainer</param>
        public Downloader2500Logic(CookieContainer cookieContainer)
            : base(cookieContainer)
        {
        }

        /// <summary>
        /// 都道府県-市町村名リストボックスアイテムリストを作成
        /// </summary>
        /// <param name="selectedList">選択されている都道府県リストボックスアイテムリスト</param>
        /// <returns>抽出した都道府県-市町村リストボックスアイテムリスト</returns>
        public List<ListBoxItemEntity> CreateListCity(IList selectedList)
        {
            // Accumulates cities across all selected prefectures; it stays empty when nothing is
            // selected.
            List<ListBoxItemEntity> listResult = new List<ListBoxItemEntity>();

            // One accessor is reused for every prefecture so all requests share the same session
            // cookies.
            WebSelCondAccessor webAccessor =
                new WebSelCondAccessor(CookieContainer);

            // 市町村リストをWebから取得(リストボックスに表示している数だけ取得
            foreach (object obj in selectedList)
            {
                // Each selected entry must be a ListBoxItemEntity, or the cast throws.
                ListBoxItemEntity selectedItem = (ListBoxItemEntity)obj;

                // Webから選択した都道府県の市町村リスト情報を取得
                HtmlAgilityPack.HtmlDocument doc
                    = webAccessor.ReqPage2500(selectedItem.Name);

                // 市町村リスト情報から市町村名、市町村コードを抽出
                List<ListBoxItemEntity> listTmp
                    = HtmlUtil.ParseSelectCity(doc);

                // 都道府県内の市町村リストを総リストに格納
                foreach (ListBoxItemEntity l in listTmp)
                {
                    ListBoxItemEntity lst = new ListBoxItemEntity();
                    // The " - " separator is what CreateListFileByCity later splits on to recover
                    // the prefecture and city names.
                    lst.Name = selectedItem.Name + " - " + l.Name;
                    // The value joins both codes, e.g. prefecture "13" and city "101" become
                    // "13-101".
                    lst.Value = selectedItem.Value + '-' + l.Value;
                    listResult.Add(lst);
                }
            }

            // Items appear grouped by prefecture, in the order of the selection.
            return listResult;
        }

        /// <summary>
        /// ファイル名リストを作成
        /// </summary>
        /// <param name="selectedList">選択されているリストボックスアイテムリスト</param>
        /// <returns>ファイル名リスト</returns>
        public List<string> CreateListFileByCity(IList selectedList)
        {
            // The same accessor is used for the clearing request and for the real request, so both
            // carry the same session cookies.
            WebListFileAccessor fileAccessor =
                new WebListFileAccessor(CookieContainer);

            /* 前回分が残っているかどうかを確認するために削除↓ */

            // 何か選択されているか
            if (selectedList.Count > 0)
            {
                // 選択されたリストのうち、1つ目に選択した都道府県名を取得
                ListBoxItemEntity selectedItem = (ListBoxItemEntity)selectedList[0];
                // Names are shaped "prefecture - city", so element 0 after trimming is the
                // prefecture; e.g. "A - B" gives "A".
                string prefName = selectedItem.Name.Split('-')[0].Trim();

                // 空文字は許可しない
                if (prefName.Length > 0)
                {
                    // Only the first selected city is sent, which is enough to produce a list
                    // whose entries can then be cleared.
                    List<string> listCityByPref = new List<string>();
                    // Requires a hyphen in the name, otherwise index 1 does not exist and the call
                    // throws.
                    listCityByPref.Add(selectedItem.Name.Split('-')[1].Trim());

                    // 選択した都道府県名、市町村でファイルリストを要求するが
                    // 結果リストは破棄
                    HtmlAgilityPack.HtmlDocument fileHtml =
                        fileAccessor.GetFileList(prefName, listCityByPref);

                    // 期待するブロックからファイル名情報・座標情報のチェックボックス情報を取得
                    List<string> lstTmpFile =
                        HtmlUtil.ParseFileName(fileHtml);

                    // 選択した都道府県名でファイルリストに未選択状態にするリクエストを送る
                    fileAccessor.DeleteFileList(lstTmpFile.Count);
                }
            }

            /* 前回分が残っているかどうかを確認するために削除↑ */

            // ファイル名のリスト
            List<string> lstResult = new List<string>();

            // prefNameをKeyに市町村名をValueに持つDictionary
            Dictionary<string, List<string>> cityListByPref = new Dictionary<string, List<string>>();

            // 選択している都道府県と市町村名の値を作成
            foreach (object obj in selectedList)
            {
                // Items are expected to come from CreateListCity, so each name holds the
                // prefecture and city around a hyphen.
                ListBoxItemEntity selectedItem = (ListBoxItemEntity)obj;

                // prefNameを取得
                string prefName = selectedItem.Name.Split('-')[0].Trim();

                //空文字はスルー
                if (prefName.Length > 0)
                {
                    // Groups cities under their prefecture; e.g. "A - X", "A - Y" and "B - Z" give
                    // A with [X, Y] and B with [Z].
                    if (!cityListByPref.ContainsKey(prefName))
                    {
                        // 都道府県をKeyに市町村名をValueに持つメンバがいなければ追加
                        cityListByPref.Add(prefName, new List<string>());
                    }

                    // 市町村名取得
                    cityListByPref[prefName].Add(selectedItem.Name.Split('-')[1].Trim());
                }
            }

            // Stays null when nothing is selected or no entry has a prefecture name.
            HtmlAgilityPack.HtmlDocument fileListHtml = null;
            // Dictionaryを回してKeyに都道府県をValueに市町村名を循環(選択されているのは都道府県数+市町村数)
            foreach (KeyValuePair<string, List<string>> item in cityListByPref)
            {
                // 都道府県名と市町村名リストでチェックボックス情報取得
                fileListHtml = fileAccessor.GetFileList(item.Key, item.Value);
            }

            // 期待するブロックからファイル名情報・座標情報のチェックボックス情報を取得
            List<string> lstTmp = HtmlUtil.ParseFileName(fileListHtml);

            // チェックボックスのname属性リストをリストに格納
            lstResult.AddRange(lstTmp);
            // Distinct drops file names that appear more than once, and a new list is returned.
            return new List<string>(lstResult.Distinct());
        }
    }
}
