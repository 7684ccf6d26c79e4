/*
 * Works with download/list.php. It requests a prefecture's 5 m or 10 m elevation (DEM) list and
 * the GCP and road-ledger (SBB) pages, and it deletes entries from the server-side list. Each call
 * builds a fresh NameValueCollection and passes it to the inherited ReqPageHtml. The 5 m paths
 * send NAME_HEIGHT "1" and the 10 m paths send "2", in both the request and the delete methods.
 */
using System;
using System.Net;
using System.Collections.Specialized;
using MELNEVAN.FGDDownloader.Properties;
using HtmlAgilityPack;

namespace MELNEVAN.FGDDownloader.Web
{
    /// <summary>
    /// 項目選択ページアクセスクラス
    /// </summary>
    public class WebSelItemAccessor : AbstractWebAccessor
    {
        //ページ名
        private const string PAGE_NAME = "download/list.php";

        /// <summary>ページ名取得</summary>
        public override string PageName
        {
            get
            {
                return PAGE_NAME;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cookieContainer">クッキーコンテナ</param>
        public WebSelItemAccessor(CookieContainer cookieContainer)
            : base(cookieContainer)
        {
        }

        /// <summary>
        ///  ファイルリスト削除
        /// </summary>
        /// <param name="count">No</param>
        /// <param name="height">条件</param>
        /// <param name="prefs">県</param>
        public void ReqDeleteFileList(int count, string height,string prefs)
        {
            NameValueCollection values = new NameValueCollection();
            string delFiles = "";

            // The loop bound is count times 1.5, compared as a double. So count 4 gives indices 0
            // to 5 ("0,1,2,3,4,5"), and count 3 gives 0 to 4.
            for (int i = 0; i < count * 1.5; i++)
            {
                delFiles += String.Format("{0},", i);
            }
            // Substring needs at least one entry so it can cut the trailing comma. Callers
            // therefore pass only positive counts, as ReqDeleteFileList5 and ReqDeleteFileList10
            // check.
            delFiles = delFiles.Substring(0, delFiles.Length - 1);
            values.Add(NAME_DELFILE, delFiles);
            values.Add(NAME_FMT, "1");
            values.Add(NAME_DATA, "1");
            values.Add(NAME_MAP_FLAG, "0");
            // height is "1" when called from ReqDeleteFileList5 and "2" from ReqDeleteFileList10.
            // prefs goes to NAME_SELAREA, and NAME_NEWNAME is sent empty.
            values.Add(NAME_HEIGHT, height);
            values.Add(NAME_SELAREA, prefs);
            values.Add(NAME_NEWNAME, "");
            this.ReqPageHtml(values);

        }

        /// <summary>
        /// 標高（5m DEM)削除
        /// </summary>
        /// <param name="count">アイテム数"</param>       
        /// <param name="prefs">県</param>
        public void ReqDeleteFileList5(int count, string prefs)
        {
            if (count > 0)
            {
                this.ReqDeleteFileList(count, "1",prefs);
            }
        }

        /// <summary>
        /// 標高（10m DEM)削除
        /// </summary>
        /// <param name="count">アイテム数</param>       
        /// <param name="prefs">県</param>
        public void ReqDeleteFileList10(int count,string prefs)
        {
            if (count > 0)
            {
                this.ReqDeleteFileList(count, "2",prefs);
            }
        }

        /// <summary>
        /// 標高（5mDEM)、取得結果
        /// </summary>
        /// <param name="pref">県</param>
        /// <returns>取得結果</returns>
        public HtmlDocument ReqPageDem5(string pref)
        {
            NameValueCollection values = new NameValueCollection();

            values.Add(NAME_DATA, "1");
            values.Add(NAME_FMT, "1");
            values.Add(NAME_MAP_FLAG, "0");
            // The prefecture code fills both NAME_MESH5 and NAME_SELAREA. NAME_HEIGHT "1" matches
            // the 5 m delete path.
            values.Add(NAME_MESH5, pref);
            values.Add(NAME_NEWNAME, "");
            values.Add(NAME_HEIGHT, "1");
            values.Add(NAME_SELAREA, pref);

            // 指定したページの情報を取得する
            return this.ReqPageHtml(values);
        }

        /// <summary>
        /// 標高（10mDEM)、取得結果
        /// </summary>
        /// <param name="pref">県</param>
        /// <param name="value">値</param>
        /// <returns>取得結果</returns>
        public HtmlDocument ReqPageDem10(string pref, string value) 
        {
            NameValueCollection values = new NameValueCollection();

            values.Add(NAME_DATA, "1");
            values.Add(NAME_FMT, "1");
            values.Add(NAME_MAP_FLAG, "0");
            values.Add(NAME_MESH5, "");
            values.Add(NAME_NEWNAME,"");
            // value must parse as an integer, or int.Parse throws before any request is sent. "47"
            // puts the prefecture in NAME_MESH10, and "48" or higher puts it in NAME_MESHMOUNTAIN.
            // NAME_MESH5 is sent empty in both cases.
            if (int.Parse(value) < 48)
            {
                values.Add(NAME_MESH10, pref);
            }
            else
            {
                values.Add(NAME_MESHMOUNTAIN, pref);
            }
            values.Add(NAME_HEIGHT, "2");
            values.Add(NAME_SELAREA, pref);

            // 指定したページの情報を取得する
            return this.ReqPageHtml(values);
        }

        /// <summary>
        /// GCP　取得結果
        /// </summary>
        /// <returns>GCP　取得結果</returns>
        public HtmlDocument ReqPageGcp()
        {
            NameValueCollection values = new NameValueCollection();

            // GCP and SBB requests send NAME_DL_FMT empty and pick the data kind only through
            // NAME_DL_TYPE.
            values.Add(NAME_DL_FMT, "");
            values.Add(NAME_DL_TYPE, VALUE_DL_TYPE_GCP);

            // 指定したページの情報を取得する
            return this.ReqPageHtml(values);
        }

        /// <summary>
        /// 道路台帳付属図、取得結果
        /// </summary>
        /// <returns>道路台帳付属図　取得結果</returns>
        public HtmlDocument ReqPageSbb()
        {
            NameValueCollection values = new NameValueCollection();

            values.Add(NAME_DL_FMT, "");
            values.Add(NAME_DL_TYPE, VALUE_DL_TYPE_SBB);

            // 指定したページの情報を取得する
            return this.ReqPageHtml(values);
        }

        /// <summary>
        /// 道路台帳付属図、指定した県の取得結果
        /// </summary>
        /// <param name="pref">県</param>
        /// <returns>道路台帳付属図　取得結果</returns>
        public HtmlDocument ReqPageSbb(string pref)
        {
            NameValueCollection values = new NameValueCollection();

            values.Add(NAME_DL_FMT, "");
            values.Add(NAME_DL_TYPE, VALUE_DL_TYPE_SBB);

            // 指定した県の情報を取得する
            values.Add(NAME_PREF, pref);
            // This overload adds NAME_PREF to the same two fields that ReqPageSbb() sends.
            return this.ReqPageHtml(values);
        }
    }
}
