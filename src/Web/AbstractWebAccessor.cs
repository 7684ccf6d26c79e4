#region Description
/*
 * 各ページプログラム用の抽象クラス
 * 
 * [Changes]
 * 2020-11-25 Ver.2.1.0      Ver.3.27.3
 * 2021-02-01 Ver.2.1.1      追加バグ対応
 * 2022-03-01 Ver.2.2.0
 * 2022-04-01 Ver.2.2.0      Ver.3.27.3.2
 */
#endregion
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

using HtmlAgilityPack;

using MELNEVAN.FGDDownloader.Properties;

namespace MELNEVAN.FGDDownloader.Web
{
    /// <summary>
    /// 各ページプログラム用の抽象クラス
    /// HTTPのリクエスト処理が中心で、継承クラスに複雑な処理を書かないようにする。
    /// </summary>
    public abstract class AbstractWebAccessor
    {
        #region 定数
        /// <summary>
        /// Form field names sent in POST data by subclasses.
        /// </summary>
        protected const string NAME_USER_ID = "UserId";
        protected const string NAME_PASSWORD = "Password";

        /// <summary>
        /// Field names for the download type, region selection and file requests.
        /// </summary>
        protected const string NAME_DL_FMT = "DLFmt";
        protected const string NAME_DL_TYPE = "DLType";
        protected const string NAME_PREF = "pref";
        protected const string NAME_CITYS = "citys[]";
        protected const string NAME_SELECT_CITYS = "selcitys";
        protected const string NAME_DL_FILE = "filename";
        protected const string NAME_DELFILE = "delfile";

        /// <summary>
        /// Field names for the login and logout actions.
        /// </summary>
        protected const string NAME_LOGIN  = "login";
        protected const string NAME_LOGOUT = "logout";


        /// <summary>
        /// Field names for the elevation-model page requests, such as mesh size, format and
        /// selected areas.
        /// </summary>
        protected const string NAME_DATA = "data";
        protected const string NAME_DEMMAP = "demmap";
        protected const string NAME_FMT = "fmt";
        protected const string NAME_MAP_FLAG = "mapFlg";
        protected const string NAME_MESH5 = "m5";
        protected const string NAME_MESH10 = "m10";
        protected const string NAME_MESHMOUNTAIN = "mMt";
        protected const string NAME_NEWNAME = "newname";
        protected const string NAME_HEIGHT = "height";
        protected const string NAME_SELAREA = "selareas";
        protected const string NAME_SELLISTID = "selListId";

        /// <summary>
        /// Values sent in the DLType field for each download type.
        /// </summary>
        protected const string VALUE_DL_TYPE_2500  = "1";
        protected const string VALUE_DL_TYPE_25000 = "4";

        protected const string VALUE_DL_TYPE_DEM = "5";
        protected const string VALUE_DL_TYPE_GCP  = "2";
        protected const string VALUE_DL_TYPE_SBB  = "3";

        /// <summary>
        /// Button values sent with the login and logout fields.
        /// </summary>
        protected const string VALUE_LOGIN = "ログイン";
        protected const string VALUE_LOGOUT = "ログアウト";
        #endregion

        #region フィールド
        // Web通信のエンコードコード
        protected readonly string ENCODING_CODE = Resources.EncodingCode;

        // HTTPクライアントのCookie情報
        private CookieContainer cookieContainer;
        #endregion

        #region プロパティ
        // ページ名称
        public abstract string PageName { get; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cookieContainer">HTTPクライアントのCookie情報を管理</param>
        protected AbstractWebAccessor(CookieContainer cookieContainer)
        {
            // The same container is used by every request except ReqPageCookie, so all requests
            // share its session cookies.
            this.cookieContainer = cookieContainer;
        }
        #endregion

        #region メソッド
        #region 都道府県メッシュコードリストからCookie取得
        /// <summary>
        /// 都道府県メッシュコードリストからCookie取得
        /// </summary>
        /// <param name="cookieContainer">CookieContainer</param>
        /// <returns>CookieContainer</returns>
        protected System.Net.CookieContainer ReqPageCookie(CookieContainer cookieContainer)
        {
            // Stays null only if the request throws, in which case the exception propagates and
            // nothing is returned.
            System.Net.CookieContainer result = null;

            // The using block disposes the client even when DownloadString throws.
            using (WebClientWithCookie webClient = new WebClientWithCookie())
            {
                // This uses the parameter, not the field set in the constructor.
                webClient.CookieContainer = cookieContainer;




                // DownloadStringメソッドでページを取得する
                webClient.DownloadString(Resources.LoginBaseURL + this.PageName);

                // 取得後のCookieを返す
                result = webClient.CookieContainer;
            }

            // Returns the client's container after the GET, so it holds any cookies the login page
            // set.
            return result;
        }
        #endregion

        #region ファイルリスト画面POSTメソッド

        #region ページPOST
        /// <summary>
        /// ページにPOSTする
        /// </summary>
        /// <param name="postData">フォーム</param>
        protected void ReqPage(NameValueCollection postData)
        {
            // WebClientでファイルをPOSTする
            using (WebClientWithCookie webClient = new WebClientWithCookie())
            {
                // Sets the shared session cookies on the client for this POST.
                webClient.CookieContainer = cookieContainer;

                // UploadValuesメソッドでPOSTする
                webClient.UploadValues(Resources.DownLoadBaseURL + this.PageName, postData);
            }
        }
        #endregion
        #endregion

        #region データファイルリスト画面POSTメソッド
        /// <summary>
        /// データファイルリスト画面にPOSTする
        /// </summary>
        /// <param name="postData">フォーム</param>
        /// <returns>POSTしたときにWebサーバから帰ってくるHTML</returns>
        protected HtmlDocument ReqPageHtml(NameValueCollection postData)
        {
            // Stays null only if the request throws, in which case the exception propagates.
            HtmlDocument result = null;

            // WebClientでファイルをPOSTする
            using (WebClientWithCookie webClient = new WebClientWithCookie())
            {
                // Session cookies come from the container given to the constructor.
                webClient.CookieContainer = cookieContainer;

                // UploadValuesメソッドでPOSTする
                byte[] responseData = webClient.UploadValues(Resources.DownLoadBaseURL + this.PageName, postData);

                // 受け取ったデータを文字列に変換
                string responseStr = Encoding.GetEncoding(ENCODING_CODE).GetString(responseData);

                // レスポンスHTMLから解析してドキュメントオブジェクトを作る
                result = new HtmlDocument();
                // The response bytes are decoded with the encoding named in the resources, then
                // parsed into a DOM for HtmlUtil.
                result.LoadHtml(responseStr);
            }

            // A non-success HTTP status makes UploadValues throw, so a returned document always
            // comes from a completed response.
            return result;
        }

        /// <summary>
        /// データファイルリスト画面にPOSTする(文字列)
        /// </summary>
        /// <param name="postData">フォーム</param>
        /// <returns>POSTしたときにWebサーバから帰ってくるHTML</returns>
        protected HtmlDocument ReqPageHtml(string postData)
        {
            // Stays null only if UploadString throws, in which case the exception propagates.
            HtmlDocument result = null;

            // WebClientでファイルをPOSTする
            using (WebClientWithCookie webClient = new WebClientWithCookie())
            {
                // Session cookies come from the container given to the constructor.
                webClient.CookieContainer = cookieContainer;

                // UploadStringメソッドでPOSTする
                webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                // The body is sent exactly as given, so postData must already be URL-encoded;
                // UTF-8 is used both to send it and to decode the reply.
                webClient.Encoding = System.Text.Encoding.UTF8;
                string response = webClient.UploadString(Resources.DownLoadBaseURL + this.PageName, postData);

                // レスポンスHTMLから解析してドキュメントオブジェクトを作る
                result = new HtmlDocument();
                // The reply is parsed directly, without the resource encoding used by the other
                // overload.
                result.LoadHtml(response);
            }

            // Callers get a parsed document to pass to HtmlUtil.
            return result;
        }
        #endregion

        #region ダウンロード画面POSTメソッド
        /// <summary>
        /// ダウンロード画面にPOSTする
        /// </summary>
        /// <param name="postData">フォーム</param>
        /// <returns>ファイルダウンロードのデータ</returns>
        protected byte[] ReqByte(NameValueCollection postData)
        {
            // Stays null only if the request throws, in which case the exception propagates.
            byte[] result = null;

            // WebClientでファイルをPOSTする
            using (WebClientWithCookie webClient = new WebClientWithCookie())
            {
                // Session cookies come from the container given to the constructor.
                webClient.CookieContainer = cookieContainer;

                // UploadValuesメソッドでPOSTする
                result = webClient.UploadValues(Resources.DownLoadBaseURL + this.PageName, postData);
            }

            // The raw response bytes are returned undecoded, for saving as a downloaded file.
            return result;
        }
        #endregion
        #endregion
    }
}
