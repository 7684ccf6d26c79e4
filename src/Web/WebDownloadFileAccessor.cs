/*
 * Builds the form fields for one file request to download/dl.php and returns the file's bytes from
 * the inherited ReqByte. The file name only decides which set of fields is sent. The file number
 * is passed through unchanged as NAME_SELLISTID.
 */
using MELNEVAN.FGDDownloader.Properties;
using System;
using System.Linq;
using System.Net;
using System.Collections.Specialized;

namespace MELNEVAN.FGDDownloader.Web
{
    public class WebDownloadFileAccessor : AbstractWebAccessor
    {
        // ページ名
        private const string PAGE_NAME = "download/dl.php";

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
        public WebDownloadFileAccessor(CookieContainer cookieContainer)
            : base(cookieContainer)
        {
        }

        /// <summary>
        /// 標高（DEM)ファイルダウンロード要求
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="fileNo">ファイル番号</param>
        /// <returns>ダウンロードファイルバイト配列</returns>
        public byte[] ReqFile(string fileName, string fileNo)
        {
            NameValueCollection values = new NameValueCollection();

            // A name containing "-DEM" takes the elevation branch, which sends NAME_DEMMAP "0" and
            // NAME_DATA "1". Any other name sends NAME_DATA "0" and no NAME_DEMMAP. The check is
            // case-sensitive.
            if (fileName.Contains("-DEM"))
            {
                // 標高（DEM)
                values.Add(NAME_DEMMAP, "0");
                values.Add(NAME_DATA, "1");
                values.Add(NAME_SELLISTID, fileNo);
            }
            else
            {
                values.Add(NAME_DATA, "0");
                values.Add(NAME_SELLISTID, fileNo);
            }

            return this.ReqByte(values);
        }
    }
}
