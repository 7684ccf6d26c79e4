namespace MELNEVAN.FGDDownloader.Entity
{
    /// <summary>
    /// リストボックスアイテムEntityクラス
    /// </summary>
    public class ListBoxItemEntity
    {
        /// <summary>
        /// 選択アイテムの値
        /// </summary>
        private string value;

        /// <summary>
        /// 選択アイテムの名称
        /// </summary>
        private string name;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListBoxItemEntity() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value">選択アイテムの値</param>
        /// <param name="name">選択アイテムの名称</param>
        public ListBoxItemEntity(string value, string name)
        {
            // Both fields are stored as given, and null is accepted for either one.
            this.value = value;
            this.name = name;
        }

        /// <summary>
        /// 選択アイテムの値を取得・設定
        /// </summary>
        public string Value
        {
            get 
            { 
                return value; 
            }
            set 
            { 
                this.value = value; 
            }
        }

        /// <summary>
        /// 選択アイテムの名称を取得・設定
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// 選択アイテムの名称を返す。
        /// </summary>
        /// <returns>string 選択アイテムの名称</returns>
        public override string ToString()
        {
            // The list box shows this text, so Name is what the user sees while Value stays
            // hidden.
            return name;
        }
    }
}
