/*
 * Holds the CookieContainer that carries the logged-in session and shares it with every derived
 * logic class, which hands it to each web accessor it creates. Also supplies the prefecture list
 * from a constant table.
 */
using System.Collections.Generic;
using MELNEVAN.FGDDownloader.Const;
using MELNEVAN.FGDDownloader.Entity;
using System.Net;

namespace MELNEVAN.FGDDownloader.Logic
{
    /// <summary>
    /// ダウンローダ 共通Logic
    /// </summary>
    public abstract class AbstractDownloaderLogic
    {
        /// <summary>
        /// CookieContainer
        /// </summary>
        private CookieContainer cookieContainer;

        /// <summary>
        /// CookieContainerを取得・設定
        /// </summary>
        public CookieContainer CookieContainer
        {
            get
            {
                return cookieContainer;
            }
            set
            {
                cookieContainer = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cookieContainer">CookieContainer</param>
        protected AbstractDownloaderLogic(CookieContainer cookieContainer)
        {
            // May be null; the common logic passes null here and only fills the container during
            // login.
            this.cookieContainer = cookieContainer;
        }

        /// <summary>
        /// 都道府県リストボックスアイテムリストを作成
        /// </summary>
        /// <returns>抽出した都道府県リストボックスアイテムリスト</returns>
        public List<ListBoxItemEntity> CreateListPref()
        {
            // Copies the constant into a new list so callers can add or remove items without
            // changing the constant; the entity objects themselves are shared.
            return new List<ListBoxItemEntity>(DownloaderConst.LIST_PREF);
        }
    }
}
