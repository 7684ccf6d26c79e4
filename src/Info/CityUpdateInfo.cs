using System.Collections;

namespace MELNEVAN.FGDDownloader.Info
{
    /// <summary>
    /// 市区町村リスト更新処理に渡す情報クラス
    /// </summary>
    public class CityUpdateInfo
    {
        /// <summary>
        /// 選択されている都道府県リストを取得・設定
        /// </summary>
        public IList PrefSelectedItems { get; set; }

        /// <summary>
        /// 選択されている市区町村リストを取得・設定
        /// </summary>
        public IList CitySelectedItems { get; set; }
    }
}
