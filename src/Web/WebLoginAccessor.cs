/*
 * Logs in by sending the user ID and password in a cookie rather than a form. It returns the
 * CookieContainer that ReqPageCookie yields, for use in later requests. The accessor is built with
 * a null container, since ReqLogin makes its own.
 */
using System;
using System.Text;
using System.Net;
using MELNEVAN.FGDDownloader.Properties;
using HtmlAgilityPack;

namespace MELNEVAN.FGDDownloader.Web
{
    /// <summary>
    /// ログインページアクセスクラス
    /// </summary>
    public class WebLoginAccessor : AbstractWebAccessor
    {
        // ページ名
        private const string PAGE_NAME = "web/download.php";
        // ログイン情報を渡すクッキー名
        protected const string NAME_GATE_INFO = "HTTP_X_SRGATEINFO";

        /// <summary>
        /// ページ名
        /// </summary>
        public override string PageName
        {
            get { return PAGE_NAME; }
        }

        /// <summary>
        /// CookieContainerは関係ないので仮の値をセットしておく．
        /// </summary>
        public WebLoginAccessor()
            : base(null)
        {
        }

        /// <summary>
        /// ログインしたときのCookieを取得する
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">パスワード</param>
        /// <returns>ログインしたときのCookieが格納されたCookieContainer</returns>
        public CookieContainer ReqLogin(String userId, String password)
        {
            string loginInfo = string.Format("{0}:{1}", userId, password);
            // The "user:password" text is encoded as UTF-8, then Base64, and prefixed with "2".
            // For example, user "a" and password "b" give "a:b", then "YTpi", then "2YTpi".
            loginInfo = "2" + Convert.ToBase64String(Encoding.UTF8.GetBytes(loginInfo));

            // ログイン情報をCookieで渡す
            var cookie = new CookieCollection();
            cookie.Add(new Cookie(NAME_GATE_INFO, loginInfo));
            var container = new CookieContainer();
            // The cookie is added against LoginBaseURL, so it belongs to that URL's host.
            container.Add(new Uri(Resources.LoginBaseURL), cookie);
            return this.ReqPageCookie(container);
        }
    }

}
