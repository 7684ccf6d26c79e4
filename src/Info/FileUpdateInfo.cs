using System.Collections;

namespace MELNEVAN.FGDDownloader.Info
{
    /// <summary>
    /// ダウンロードファイルリスト更新処理に渡す情報クラス
    /// </summary>
    public class FileUpdateInfo
    {
        /// <summary>
        /// 選択されている都道府県リストを取得・設定
        /// </summary>
        public IList PrefSelectedItems { get; set; }

        /// <summary>
        /// 選択されている市区町村リストを取得・設定
        /// </summary>
        public IList CitySelectedItems { get; set; }

        /// <summary>
        /// メッシュ（ファイル）リストを取得・設定
        /// </summary>
        public IList MeshSelectedItems { get; set; }

        /// <summary>
        /// 市区町村単位で取得するかを取得・設定
        /// </summary>
        public bool CityChecked { get; set; }
    }
}
