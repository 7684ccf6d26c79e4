/*
 * Extends WebClient so that each HTTP request it creates shares one CookieContainer, does not
 * follow redirects, and carries a user agent built from resources and the assembly version.
 * GetWebRequest is the single hook where these settings are applied. They take effect only for
 * requests the client makes after CookieContainer has been set.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using MELNEVAN.FGDDownloader.Properties;

namespace MELNEVAN.FGDDownloader.Web
{
    /// <summary>
    /// WebClientにクッキー機能を付加したクラス
    /// </summary>
    public class WebClientWithCookie : WebClient
    {
        /// <summary>クッキーコンテナ</summary>
        private CookieContainer cookieContainer;

        /// <summary>
        /// クッキーコンテナ
        /// </summary>
        public CookieContainer CookieContainer
        {
            get
            {
                return this.cookieContainer; 
            }
            set
            {
                this.cookieContainer = value; 
            }
        }

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components;

        /// <summary>
        /// HTTPリクエストの取得
        /// </summary>
        /// <param name="uri">URL</param>
        /// <returns>web</returns>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);
            if (request is HttpWebRequest)
            {
                HttpWebRequest hwr = (HttpWebRequest)request;
                // Cookies from earlier responses in this container are sent and updated here. A
                // null container leaves the request without cookie handling.
                hwr.CookieContainer = this.cookieContainer;
                hwr.AllowAutoRedirect = false;
                // The user agent is AgentName, then this assembly's version, then AgentURL,
                // concatenated with no separator added here.
                hwr.UserAgent = Resources.AgentName + Assembly.GetExecutingAssembly().GetName().Version + Resources.AgentURL;
            }
            // Timeout is in milliseconds, so 3000000 is 3000 s, or 50 minutes. It is set outside
            // the HttpWebRequest check, so it also applies to non-HTTP requests.
            request.Timeout = 3000000;
            return request;
        }

        //リソースの開放
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // コンポーネント初期化
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
