using MELNEVAN.FGDDownloader.Properties;
using System.Net;
using System.Web;

namespace MELNEVAN.FGDDownloader.Web
{
    /// <summary>
    /// 認証ページアクセスクラスです。
    /// </summary>
    public class WebAuthAccessor : AbstractWebAccessor
    {
        // ページ名
        private const string PAGE_NAME = "download/enquete.php";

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
        public WebAuthAccessor(CookieContainer cookieContainer)
            : base(cookieContainer)
        {
        }

        /// <summary>
        /// ユーザ認証
        /// </summary>
        /// <param name="userId">ユーザID</param>
        public void ReqAuth(string userId)
        {
            // Each value is URL-encoded on its own while '=' and '&' stay literal, as in
            // WebListFileAccessor.GetFileList.
            string values = string.Format("{0}={1}&{2}={3}",
                    NAME_USER_ID, HttpUtility.UrlEncode(userId), NAME_LOGIN, HttpUtility.UrlEncode(VALUE_LOGIN));

            this.ReqPageHtml(values);
        }
    }
}
