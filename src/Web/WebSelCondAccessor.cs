/*
 * Queries download/Ajax/city.php for the selection page of either 2500 data or elevation (DEM)
 * data. Each kind has an overload that narrows the result to one prefecture code. Each method
 * builds its own NameValueCollection, hands it to the inherited ReqPageHtml and returns the parsed
 * HtmlDocument. Nothing is kept between calls except the CookieContainer given to the base.
 */
using MELNEVAN.FGDDownloader.Properties;
using HtmlAgilityPack;
using System.Net;
using System.Collections.Specialized;

namespace MELNEVAN.FGDDownloader.Web
{
    /// <summary>
    /// 条件選択ページアクセスクラス
    /// </summary>
    public class WebSelCondAccessor : AbstractWebAccessor
    {
        // ページ名
        private const string PAGE_NAME = "download/Ajax/city.php";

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
        public WebSelCondAccessor(CookieContainer cookieContainer)
            : base(cookieContainer)
        {
        }

        /// <summary>
        /// 2500データ　アクセスページ取得
        /// </summary>
        /// <returns>取得結果</returns>
        public HtmlDocument ReqPage2500()
        {
            NameValueCollection values = new NameValueCollection();
            // The type field alone selects the 2500 data, with no prefecture.
            values.Add(NAME_DL_TYPE, VALUE_DL_TYPE_2500);

            // 指定したページの情報を取得する
            return this.ReqPageHtml(values);
        }

        /// <summary>
        /// 2500データ　指定した県のアクセスページ取得
        /// </summary>
        /// <param name="pref">県</param>
        /// <returns>取得結果</returns>
        public HtmlDocument ReqPage2500(string pref)
        {
            NameValueCollection values = new NameValueCollection();

            // 指定したページの情報を取得する
            values.Add(NAME_PREF, pref);
            // Unlike ReqPageDem(string), this overload sends only NAME_PREF and no NAME_DL_TYPE
            // field.
            return this.ReqPageHtml(values);
        }

        /// <summary>
        /// 標高(DEM)アクセスページ取得
        /// </summary>
        /// <returns>取得結果</returns>
        public HtmlDocument ReqPageDem()
        {
            NameValueCollection values = new NameValueCollection();
            values.Add(NAME_DL_TYPE, VALUE_DL_TYPE_DEM);

            // 指定したページの情報を取得する
            return this.ReqPageHtml(values);
        }

        /// <summary>
        /// 標高(DEM)、指定した県のアクセスページ取得
        /// </summary>
        /// <param name="pref">県</param>
        /// <returns>取得結果</returns>
        public HtmlDocument ReqPageDem(string pref)
        {
            NameValueCollection values = new NameValueCollection();
            // Sends both NAME_DL_TYPE with VALUE_DL_TYPE_DEM and NAME_PREF, whereas ReqPageDem()
            // sends only the type.
            values.Add(NAME_DL_TYPE, VALUE_DL_TYPE_DEM);

            // 指定したページの情報を取得する
            values.Add(NAME_PREF, pref);
            return this.ReqPageHtml(values);
        }
    }
}
