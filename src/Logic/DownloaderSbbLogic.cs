/*
 * Handles street-block boundary data: the prefecture list is parsed from the selection page, and
 * city items are built from the same page. A designated city that has wards is replaced by one
 * entry per ward. The file-name methods take the selected values either as full city codes or as
 * codes ending in digits, and request the matching pages through the shared session cookies.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MELNEVAN.FGDDownloader.Entity;
using MELNEVAN.FGDDownloader.Utility;
using MELNEVAN.FGDDownloader.Web;
using System.Net;

namespace MELNEVAN.FGDDownloader.Logic
{
    /// <summary>
    /// 街区の境界線及び代表点 Downloader Logicクラス
    /// </summary>
    public class DownloaderSbbLogic : AbstractDownloaderLogic
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cookieContainer">CookieContainer</param>
        public DownloaderSbbLogic(CookieContainer cookieContainer)
            : base(cookieContainer)
        {
        }

        /// <summary>
        /// 都道府県リストボックスアイテムリストを作成
        /// </summary>
        /// <returns>抽出した都道府県リストボックスアイテムリスト</returns>
        public new List<ListBoxItemEntity> CreateListPref()
        {
            // Unlike the base method, the prefecture list is read from the web page rather than
            // the constant table, so it needs a logged-in session.
            WebSelItemAccessor accessor =
                new WebSelItemAccessor(CookieContainer);

            HtmlAgilityPack.HtmlDocument doc = accessor.ReqPageSbb();

            return HtmlUtil.ParseTextSbbPref(doc);
        }

        /// <summary>
        /// 都道府県-市町村名リストボックスアイテムリストを作成
        /// </summary>
        /// <param name="selectedList">選択されている都道府県リストボックスアイテムリスト</param>
        /// <returns>抽出した都道府県-市町村リストボックスアイテムリスト</returns>
        public List<ListBoxItemEntity> CreateListCity(IList selectedList)
        {
            // Collects the city and ward entries for every selected prefecture.
            List<ListBoxItemEntity> listResult = new List<ListBoxItemEntity>();

            // Webから市町村リスト情報を取得
            WebSelItemAccessor accessor =
                new WebSelItemAccessor(CookieContainer);

            // Fetched once and reused for every selected prefecture and city lookup.
            HtmlAgilityPack.HtmlDocument doc = accessor.ReqPageSbb();

            // 市町村リストをWebから取得(リストボックスに表示している数だけ取得
            foreach (object obj in selectedList)
            {
                // Each entry's Value is used as the prefecture code for looking up its cities.
                ListBoxItemEntity selectedItem = (ListBoxItemEntity)obj;

                // 政令指定都市取得
                List<ListBoxItemEntity> sbbDesigLargeCityList =
                    HtmlUtil.ParseTextSbbCity(doc, selectedItem.Value);

                // 政令指定都市
                foreach (ListBoxItemEntity l in sbbDesigLargeCityList)
                {
                    // Looks up wards under this city by its value; an empty result means the city
                    // has no wards.
                    List<ListBoxItemEntity> sbbDesigLargeCityUnderCity =
                        HtmlUtil.ParseTextSbbCityUnderCity(doc, l.Value);

                    // A city with wards contributes only its wards; e.g. city C with wards W1 and
                    // W2 yields "P - C - W1" and "P - C - W2" but no "P - C".
                    if (sbbDesigLargeCityUnderCity.Count > 0)
                    {
                        // 政令指定都市の区を追加
                        foreach (ListBoxItemEntity ll in sbbDesigLargeCityUnderCity)
                        {
                            ListBoxItemEntity lst = new ListBoxItemEntity();
                            lst.Name = selectedItem.Name + " - " + l.Name + " - " + ll.Name;
                            // The ward's own value is kept, not a combined code as in the 2500
                            // scale list.
                            lst.Value = ll.Value;
                            listResult.Add(lst);
                        }
                        // Skips adding the city itself, since its wards already cover it.
                        continue;
                    }

                    ListBoxItemEntity item = new ListBoxItemEntity();
                    // Cities without wards get a two-part name and keep their own value.
                    item.Name = selectedItem.Name + " - " + l.Name;
                    item.Value = l.Value;
                    listResult.Add(item);
                }
            }

            // Entries follow the selection order, then the city order parsed from the page.
            return listResult;
        }

        /// <summary>
        /// ファイル名リストを作成
        /// </summary>
        /// <param name="selectedList">選択されているリストボックスアイテムリスト</param>
        /// <returns>ファイル名リスト</returns>
        public List<string> CreateListFileByCity(IList selectedList)
        {
            // ファイル名のリスト
            List<string> lstResult = new List<string>();

            // An empty selection returns an empty list without any request.
            if (selectedList.Count > 0)
            {
                // Created only when something is selected, so no request is sent for an empty
                // selection.
                WebSelItemAccessor itemAccessor =
                        new WebSelItemAccessor(CookieContainer);

                // ファイル一覧前のトップ画面(選択画面+エリア+市町村)
                HtmlAgilityPack.HtmlDocument frmSbbTopDoc = itemAccessor.ReqPageSbb();

                // 市町村コードを格納するリスト
                List<string> cityCodeList = new List<string>();

                foreach (object obj in selectedList)
                {
                    ListBoxItemEntity selectedItem = (ListBoxItemEntity)obj;
                    // Each selected item's value is passed on as a city code for the filter.
                    cityCodeList.Add(selectedItem.Value);
                }

                 // 市町村コードでフィルター&ファイル一覧のチェックボックスにチェックを付け
                HtmlUtil.ParseCheckBoxNameByFilterFull(frmSbbTopDoc, cityCodeList);

                // ファイル一覧のHTML
                HtmlAgilityPack.HtmlDocument fileListHtml = null;

                // 期待するブロックからファイル名情報・座標情報のチェックボックス情報を取得
                lstResult = HtmlUtil.ParseFileName(fileListHtml);
            }
            // Empty when nothing was selected.
            return lstResult;
        }

        /// <summary>
        /// ファイル名リストを作成
        /// </summary>
        /// <param name="selectedList">選択されているリストボックスアイテムリスト</param>
        /// <returns>ファイル名リスト</returns>
        public List<string> CreateListFileByPref(IList selectedList)
        {
            // ファイルリストのチェックボックス情報を取得
            // チェックボックス情報を格納するリスト
            List<string> lstTmp = new List<string>();

            // One accessor is shared by every selected item, so all requests carry the same
            // session cookies.
            WebSelItemAccessor itemAccessor =
                new WebSelItemAccessor(CookieContainer);

            // 選択した都道府県数回分の都道府県コードを取得し保存
            foreach (object obj in selectedList)
            {
                // 対象市町村が何かを選択リストから取得
                ListBoxItemEntity selectedItem = (ListBoxItemEntity)obj;

                // 末尾の数字部分を抽出
                Match match = Regex.Match(selectedItem.Value, @"\d+$");

                // The regex takes the digits at the end of the value; e.g. "a12b305" gives "305".
                // A value that does not end in digits is skipped with no request.
                if(match.Success)
                {

                    // 対象市町村の選択画面取得
                    HtmlAgilityPack.HtmlDocument sbbSelItemDoc =
                        itemAccessor.ReqPageSbb(match.Value);

                    // チェックボックス一覧を取得
                    HtmlUtil.ParseCheckBoxNameList(sbbSelItemDoc);

                    // ファイル一覧のHTML
                    HtmlAgilityPack.HtmlDocument fileListHtml = null;

                    // 期待するブロックからファイル名情報・座標情報のチェックボックス情報を取得
                    List<string> tmpList =
                        HtmlUtil.ParseFileName(fileListHtml);
                    // Results are pooled across items and returned without duplicate removal.
                    lstTmp.AddRange(tmpList);
                }
            }

            // チェックボックスのname属性リストを返す
            return lstTmp;
        }
    }
}
