#region Description
/*
 * HTMLのHtmlAgilityPackパース用のユーティリティクラス
 * 
 * [Changes]
 * 2020-11-25 Ver.2.1.0      Ver.3.27.3
 * 2021-02-01 Ver.2.1.1      追加バグ対応
 * 2022-03-01 Ver.2.2.0
 * 2022-04-01 Ver.2.2.0      Ver.3.27.3.2
 */
#endregion
using System;
using System.Collections.Generic;

using HtmlAgilityPack;

using MELNEVAN.FGDDownloader.Entity;
using System.Text.RegularExpressions;
using System.Linq;

namespace MELNEVAN.FGDDownloader.Utility
{
    /// <summary>
    /// HTMLのHtmlAgilityPackパース用のユーティリティクラス
    /// </summary>
    public static class HtmlUtil
    {
        #region HtmlAgilityPackパースメソッド

        /// <summary>
        /// 「ダウンロード可能なエリアが見つかりました。」からエリアリストを作成する。
        /// </summary>
        public static List<ListBoxItemEntity> ParseSelectCity(HtmlDocument doc)
        {
            // Entries come from the whole document's inner text split on commas, not from any
            // element.
            List<ListBoxItemEntity> itemList = new List<ListBoxItemEntity>();

            // 要素を検索
            string innerText = doc.DocumentNode.InnerText;
            // For text "A,B," the split gives "A", "B" and an empty string; the empty piece fails
            // the whitespace check below and is dropped. Pieces are not trimmed.
            foreach (String text in innerText.Split(','))
            {
                ListBoxItemEntity item = new ListBoxItemEntity();
                item.Name = text;
                item.Value = text;
                if(!string.IsNullOrWhiteSpace(item.Value) )
                {
                    itemList.Add(item);
                }


            }

            return itemList;
        }

        /// <summary>
        /// チェックボックスのIDからリストを作成する
        /// </summary>
        public static List<string> ParseCheckBoxId(HtmlDocument doc)
        {
            // Collects checkbox ids that start with "checkbox" and end with "E", for example
            // "checkbox13-1E" but not "checkbox13-1".
            List<string> list = new List<string>();

            // 要素を検索
            HtmlNodeCollection inputNodes = doc.DocumentNode.SelectNodes("//input[@type=\"checkbox\"]");
            foreach (HtmlNode node in inputNodes)
            {
                string id = node.Attributes["id"].Value;
                if (Regex.IsMatch(id, @"^checkbox.*E$"))
                {
                    list.Add(id);
                }
            }

            return list;
        }

        /// <summary>
        /// チェックボックスのNameからリストを作成する
        /// </summary>
        public static List<string> ParseCheckBoxNameList(HtmlDocument doc)
        {
            // First pass: the value of every checkbox whose name is "del", skipping blank values.
            List<string> list = new List<string>();

            // 要素を検索
            HtmlNodeCollection inputNodes = doc.DocumentNode.SelectNodes("//input[@type=\"checkbox\"]");
            foreach (HtmlNode node in inputNodes)
            {

                    if (node.Attributes["name"] != null && node.Attributes["name"].Value.Equals("del"))
                    {
                    string value = node.Attributes["value"].Value;
                    if( !string.IsNullOrWhiteSpace(value))
                    {
                        list.Add(value);
                    }
                        
                    }
            }
            // 数値標高モデルファイルのgml.xmlID対応
            inputNodes = doc.DocumentNode.SelectNodes("//input[@type=\"button\"]");
            // i pairs the n-th qualifying download button with the n-th collected value, so
            // buttons and checkboxes must appear in the same document order.
            int i = 0;
            // When no button input exists, SelectNodes yields null and the empty sequence lets the
            // loop run zero times.
            foreach (HtmlNode node in inputNodes ?? Enumerable.Empty<HtmlNode>())
            {
                string name = node.Attributes["value"].Value;
                if (name.Equals("ダウンロード"))
                {
                    string onclick = node.Attributes["onclick"].Value;
                    if (onclick.Contains("download(this,"))
                    {
                        // Every non-digit character is removed from the onclick text, so
                        // "download(this,45)" becomes "45", and an entry "X" becomes "X:45".
                        onclick = Regex.Replace(onclick, @"[^\d]", string.Empty);
                        list[i] = list[i] + ":" + onclick;
                        i++;
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the name attribute of each checkbox whose id is "checkbox" plus one of the given
        /// values plus "E".
        /// </summary>
        public static List<string> ParseCheckBoxNameByFilterFull(HtmlDocument doc, List<string> valueList)
        {
            List<string> list = new List<string>();

            // 要素を検索
            HtmlNodeCollection inputNodes = doc.DocumentNode.SelectNodes("//input[@type=\"checkbox\"]");
            foreach (HtmlNode node in inputNodes)
            {

                if (node.Attributes["name"] != null)
                {
                    string id = node.Attributes["id"].Value;
                    // Each value is put into the pattern as-is, so it is read as regex syntax;
                    // value "13-1" matches id "checkbox13-1E".
                    bool matched = valueList.Exists(n => Regex.IsMatch(id,
                        @"^checkbox" + n + @"E$"));
                    if (matched)
                    {
                        string name = node.Attributes["name"].Value;
                        if (!string.IsNullOrWhiteSpace(name))
                        {
                            list.Add(name);
                        }

                    }
                    
                }
            }

            return list;
        }


        /// <summary>
        /// 標準地域メッシュテキストから都道府県リストを作成する
        /// </summary>
        public static List<ListBoxItemEntity> ParseTextSbbPref(HtmlDocument doc)
        {
            // Builds prefecture entries from checkboxes whose id is "checkbox", digits, a hyphen
            // and digits, with nothing after.
            List<ListBoxItemEntity> itemList = new List<ListBoxItemEntity>();


            // 要素を検索
            HtmlNodeCollection inputNodes = doc.DocumentNode.SelectNodes("//input[@type=\"checkbox\"]");
            foreach (HtmlNode node in inputNodes)
            {
                string id = node.Attributes["id"].Value;
                // An id such as "checkbox13-1" passes and gives Value "13-1"; "checkbox13-1E"
                // fails because of the trailing letter.
                if (Regex.IsMatch(id, @"^checkbox\d+-\d+$"))
                {
                    Match found = Regex.Match(id, @"\d+-\d+$");
                    if (found.Success)
                    {

                        ListBoxItemEntity item = new ListBoxItemEntity();
                        // The display name is the first text node after the checkbox in document
                        // order, usually its label text.
                        item.Name = node.SelectSingleNode("following::text()").InnerText;
                        item.Value = found.Value;
                        itemList.Add(item);
                    }

                }
            }

            return itemList;
        }

        /// <summary>
        /// 標準地域メッシュテキストから市区町村リストを作成する
        /// </summary>
        public static List<ListBoxItemEntity> ParseTextSbbCity(HtmlDocument doc, string prefId)
        {
            // Keeps checkboxes one level below prefId; prefId is placed into the pattern
            // unescaped.
            List<ListBoxItemEntity> itemList = new List<ListBoxItemEntity>();

            // 要素を検索
            HtmlNodeCollection inputNodes = doc.DocumentNode.SelectNodes("//input[@type=\"checkbox\"]");
            foreach (HtmlNode node in inputNodes)
            {
                string id = node.Attributes["id"].Value;
                // With prefId "13-1", id "checkbox13-1-101E" passes, with or without the final
                // "E", and the match below yields Value "13-1-101".
                if (Regex.IsMatch(id, @"^checkbox" + prefId + @"-\d+E?$"))
                {
                    Match found = Regex.Match(id, @"\d+-\d+-\d+");
                    if (found.Success)
                    {
                        ListBoxItemEntity item = new ListBoxItemEntity();
                        item.Name = node.SelectSingleNode("following::text()").InnerText;
                        item.Value = found.Value;
                        itemList.Add(item);
                    }

                }
            }

            return itemList;
        }

        /// <summary>
        /// 標準地域メッシュテキストから支所候リストを作成する
        /// </summary>
        public static List<ListBoxItemEntity> ParseTextSbbCityUnderCity(HtmlDocument doc, string cityId)
        {
            // Same scheme one level deeper than ParseTextSbbCity, keyed by cityId.
            List<ListBoxItemEntity> itemList = new List<ListBoxItemEntity>();

            // 要素を検索
            HtmlNodeCollection inputNodes = doc.DocumentNode.SelectNodes("//input[@type=\"checkbox\"]");
            foreach (HtmlNode node in inputNodes)
            {
                string id = node.Attributes["id"].Value;
                if (Regex.IsMatch(id, @"^checkbox" + cityId + @"-\d+E?$"))
                {
                    // With cityId "13-1-101", id "checkbox13-1-101-2" yields Value "13-1-101-2".
                    Match found = Regex.Match(id, @"\d+-\d+-\d+-\d+");
                    if (found.Success)
                    {
                        ListBoxItemEntity item = new ListBoxItemEntity();
                        item.Name = node.SelectSingleNode("following::text()").InnerText;
                        item.Value = found.Value;
                        itemList.Add(item);
                    }

                }
            }

            return itemList;
        }

        /// <summary>
        /// HTMLからファイルリストを作成する
        /// </summary>
        public static List<string> ParseFileName(HtmlDocument doc)
        {
            // File names come from inputs named "DLFile0", trimmed, with blank values skipped.
            List<string> list = new List<string>();

            // 要素を検索
            HtmlNodeCollection inputNodes = doc.DocumentNode.SelectNodes("//input[@name=\"DLFile0\"]");
            foreach (HtmlNode node in inputNodes)
            {
                string value = node.Attributes["Value"].Value;
                if (!string.IsNullOrWhiteSpace(value))
                {
                    list.Add(value.Trim());
                }
            }
            // 数値標高モデルファイルのgml.xmlID対応
            inputNodes = doc.DocumentNode.SelectNodes("//input[@type=\"button\"]");
            // Same positional pairing as ParseCheckBoxNameList: the n-th download button's digits
            // are appended to the n-th file name.
            int i = 0;
            foreach (HtmlNode node in inputNodes ?? Enumerable.Empty<HtmlNode>())
            {
                string name = node.Attributes["value"].Value;
                if (name.Equals("ダウンロード"))
                {
                    string onclick = node.Attributes["onclick"].Value;
                    if (onclick.Contains("download(this,"))
                    {
                        onclick = Regex.Replace(onclick, @"[^\d]", string.Empty);
                        list[i] = list[i] + ":" + onclick;
                        i++;
                    }
                }
            }

            return list;
        }

        #endregion
    }
}
