#region Description
/*
 * Windows Formsコントロール用のユーティリティクラス
 * 
 * [Changes]
 * 2020-11-25 Ver.2.1.0      Ver.3.27.3
 * 2021-02-01 Ver.2.1.1      追加バグ対応
 * 2022-03-01 Ver.2.2.0
 * 2022-04-01 Ver.2.2.0      Ver.3.27.3.2
 */
#endregion
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MELNEVAN.FGDDownloader.Utility
{
    /// <summary>
    /// Windows Formsコントロール用のユーティリティクラス
    /// フォーム上のコントロールの制御を実装する
    /// </summary>
    public class ControlUtil
    {
        #region 定数
        // リストボックスコントロールを全選択にする
        private const int LB_SETSEL = 0x185;
        #endregion

        #region PInvoke
        /// <summary>
        /// 指定したウィンドウにメッセージを送信します
        /// </summary>
        /// <param name="hWnd">メッセージを送るウィンドウのハンドル</param>
        /// <param name="Msg">送信するメッセージ</param>
        /// <param name="wParam">追加のメッセージ固有の情報</param>
        /// <param name="lParam">追加のメッセージ固有の情報</param>
        [DllImport("User32.dll", EntryPoint="SendMessage")]
        private static extern int SendMessage(
            IntPtr hWnd,
            int Msg,
            int wParam,
            int lParam);
        #endregion

        #region プロパティ

        #endregion

        #region コンストラクタ

        #endregion

        #region メソッド
        /// <summary>
        /// リストボックスのすべてのアイテムを選択
        /// </summary>
        /// <param name="listBox"></param>
        public static void SelectAll(ListBox listBox)
        {
            // BeginUpdate and EndUpdate stop repainting while the selection is changed item by
            // item.
            listBox.BeginUpdate();
            listBox.SelectedItems.Clear();
            // LB_SETSEL with wParam 1 selects and lParam -1 applies it to every item, which the
            // native list box accepts in multi-selection modes.
            SendMessage(listBox.Handle, LB_SETSEL, 1, -1);
            if (listBox.Items.Count > 0)
            {
                // The first item is selected again through the managed ListBox API; the count
                // check is needed because index 0 does not exist in an empty list.
                listBox.SetSelected(0, true);
            }
            listBox.EndUpdate();
        }

        /// <summary>
        /// リストボックスのすべてのアイテムを選択(イベント付きメソッド)
        /// </summary>
        /// <param name="listBox"></param>
        /// <param name="selectedIndexChanged"></param>
        public static void SelectAll(ListBox listBox, System.EventHandler selectedIndexChanged)
        {
            // Removing the handler first means the selection changes inside SelectAll do not fire
            // it.
            listBox.SelectedIndexChanged -= selectedIndexChanged;
            ControlUtil.SelectAll(listBox);
            listBox.SelectedIndexChanged += selectedIndexChanged;
            // The handler is called exactly once after the whole selection is made. It stays
            // subscribed afterwards, even if it was not subscribed before the call.
            selectedIndexChanged.Invoke(listBox, new EventArgs());
        }



        #endregion
    }
}
