/*
 * Talks to download/list.php. DeleteFileList removes the first entries of the server-side list by
 * index, and GetFileList asks for the list of one prefecture and its cities and returns the parsed
 * page. Besides their own fields, both send NAME_DATA "0", NAME_FMT "1", NAME_MAP_FLAG "0" and t1
 * to t10 set to "1". PAGE_NAME is a protected, writable field rather than a constant, so a
 * subclass can replace it.
 */
using MELNEVAN.FGDDownloader.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Collections.Specialized;
using System.Web;
using HtmlAgilityPack;

namespace MELNEVAN.FGDDownloader.Web
{
    /// <summary>
    /// 一覧ダウンロードページアクセスクラス
    /// </summary>
    public class WebListFileAccessor : AbstractWebAccessor
    {
        // ページ名
        protected string PAGE_NAME = "download/list.php";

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
        public WebListFileAccessor(CookieContainer cookieContainer)
            : base(cookieContainer)
        {
        }

        /// <summary>
        /// 指定したファイル数のリストを削除する
        /// </summary>
        /// <param name="fileCount">削除対象のファイル数</param>
        public void DeleteFileList(int fileCount)
        {
            // Zero or negative counts send nothing. This also keeps the loop from leaving an empty
            // string for the trim below.
            if (fileCount > 0)
            {
                NameValueCollection values = new NameValueCollection();

                string deleteFiles = "";
                // Builds indices from 0 upward, each followed by a comma, and the trim then drops
                // the last comma. For example, fileCount 3 gives "0,1,2".
                for (int i = 0; i < fileCount; i++)
                {
                    deleteFiles += i;
                    deleteFiles += ",";
                }
                deleteFiles = deleteFiles.Substring(0, deleteFiles.Length - 1);
                // 削除ファイル
                values.Add(NAME_DELFILE, deleteFiles);
                values.Add("t1", "1");
                values.Add("t2", "1");
                values.Add("t3", "1");
                values.Add("t4", "1");
                values.Add("t5", "1");
                values.Add("t6", "1");
                values.Add("t7", "1");
                values.Add("t8", "1");
                values.Add("t9", "1");
                values.Add("t10", "1");
                values.Add(NAME_DATA, "0");
                values.Add(NAME_FMT, "1");
                values.Add(NAME_MAP_FLAG, "0");

                this.ReqPageHtml(values);
            }
        }

        /// <summary>
        /// 一覧リストを取得する
        /// </summary>
        /// <param name="pref">都道府県コード</param>
        /// <param name="citys">市区町村コードリスト</param>
        /// <returns>一覧リストが含まれたページの情報</returns>
        public HtmlDocument GetFileList(string pref, List<string> citys)
        {
            HtmlDocument document = null;

            // NameValueCollection keeps repeated Add calls for one key together under that key. So
            // only a single city goes through the collection. With several cities, or none, the
            // body is written out by hand with one NAME_CITYS pair per city.
            if (citys.Count == 1)
            {
                NameValueCollection values = new NameValueCollection();
                values.Add(NAME_DATA, "0");
                values.Add(NAME_FMT, "1");
                values.Add("t1", "1");
                values.Add("t2", "1");
                values.Add("t3", "1");
                values.Add("t4", "1");
                values.Add("t5", "1");
                values.Add("t6", "1");
                values.Add("t7", "1");
                values.Add("t8", "1");
                values.Add("t9", "1");
                values.Add("t10", "1");
                values.Add(NAME_MAP_FLAG, "0");
                values.Add(NAME_PREF, pref);
                foreach (string value in citys)
                {
                    values.Add(NAME_CITYS, value);
                }
                document = this.ReqPageHtml(values);
            }
            else
            {
                // URLEncodeをした文字列を生成
                StringBuilder value = new StringBuilder();
                // Each value is URL-encoded on its own while '=' and '&' stay literal. For pref
                // "13" and cities "13101" and "13102", the text starts
                // NAME_PREF=13&NAME_CITYS=13101&NAME_CITYS=13102&t1=1&, with the constants' values
                // in place of their names.
                value.Append(String.Format("{0}={1}&", NAME_PREF, HttpUtility.UrlEncode(pref)));
                foreach (string city in citys)
                {
                    value.Append(String.Format("{0}={1}&", NAME_CITYS, HttpUtility.UrlEncode(city)));
                }
                value.Append("t1=1&");
                value.Append("t2=1&");
                value.Append("t3=1&");
                value.Append("t4=1&");
                value.Append("t5=1&");
                value.Append("t6=1&");
                value.Append("t7=1&");
                value.Append("t8=1&");
                value.Append("t9=1&");
                value.Append("t10=1&");
                value.Append(String.Format("{0}={1}&", NAME_DATA, "0"));
                value.Append(String.Format("{0}={1}&", NAME_FMT, "1"));
                // The last pair has no trailing '&', so the body does not end in an empty field.
                value.Append(String.Format("{0}={1}", NAME_MAP_FLAG, "0"));

                document = this.ReqPageHtml(value.ToString());
            }

            return document;
        }
    }
}
