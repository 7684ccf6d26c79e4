/*
 * Fetches download/Ajax/mt.php and returns the parsed page. The accessor is built with a null
 * CookieContainer and has a single request with no parameters.
 */
using System.Collections.Specialized;
using MELNEVAN.FGDDownloader.Properties;
using HtmlAgilityPack;

namespace MELNEVAN.FGDDownloader.Web
{
    /// <summary>
    /// 山地部アクセスクラス
    /// </summary>
    public class WebMountainAccessor : AbstractWebAccessor
    {
        // ページ名
        private const string PAGE_NAME = "download/Ajax/mt.php";

        /// <summary>ページ名取得</summary>
        public override string PageName
        {
            get
            {
                return PAGE_NAME;
            }
        }

        /// <summary>
        /// CookieContainerは関係ないので仮の値をセットしておく．
        /// </summary>
        public WebMountainAccessor()
            : base(null)
        {
        }

        /// <summary>
        /// 山地部アクセス結果
        /// </summary>
        /// <returns>山地部アクセス結果</returns>
        public HtmlDocument ReqMountain()
        {
            // No fields are added, so ReqPageHtml gets an empty collection and the request carries
            // only the page name.
            NameValueCollection values = new NameValueCollection();
       
            // 指定したページの情報を取得する
            return this.ReqPageHtml(values);
        }
    }
}
