/*
 * Ends the session by sending NAME_LOGOUT with VALUE_LOGOUT to download/LogOut.php through the
 * inherited ReqPage. Nothing from the response is returned. The accessor is built with a null
 * CookieContainer, so it gives no container of its own to the base.
 */
using System.Net;
using System.Collections.Specialized;
using MELNEVAN.FGDDownloader.Properties;

namespace MELNEVAN.FGDDownloader.Web
{
    /// <summary>
    /// ログアウトページアクセスクラス
    /// </summary>
    public class WebLogoutAccessor : AbstractWebAccessor
    {
        // ページ名
        private const string PAGE_NAME = "download/LogOut.php";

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
        public WebLogoutAccessor()
            : base(null)
        {
        }

        /// <summary>
        /// ログアウトする
        /// </summary>
        public void ReqLogout()
        {
            NameValueCollection values = new NameValueCollection();
            values.Add(NAME_LOGOUT, VALUE_LOGOUT);
            this.ReqPage(values);
        }
    }
}
