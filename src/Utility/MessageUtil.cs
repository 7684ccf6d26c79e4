#region Description
/*
 * メッセージ表示用のユーティリティクラス
 * 
 * [Changes]
 * 2020-11-25 Ver.2.1.0      Ver.3.27.3
 * 2021-02-01 Ver.2.1.1      追加バグ対応
 * 2022-03-01 Ver.2.2.0
 * 2022-04-01 Ver.2.2.0      Ver.3.27.3.2
 */
#endregion
using System;
using System.Windows.Forms;

using MELNEVAN.FGDDownloader.Properties;

namespace MELNEVAN.FGDDownloader.Utility
{
    /// <summary>
    /// メッセージ表示用のユーティリティクラス
    /// </summary>
    public static class MessageUtil
    {
        #region メソッド
        /// <summary>
        /// 確認ダイアログ表示（タイトルなし）
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <returns>OK or CANCEL</returns>
        public static bool ShowConfirm(string msg)
        {
            // The dialog is shown with an empty title.
            return ShowConfirm(msg, string.Empty);
        }

        /// <summary>
        /// 確認ダイアログ表示（タイトルあり）
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="title">ダイアログタイトル</param>
        /// <returns>OK or CANCEL</returns>
        public static bool ShowConfirm(string msg, string title)
        {
            bool result = false;

            DialogResult dialog = MessageBox.Show(msg, title,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Only OK gives true. Cancel, Esc or the close box give false.
            if (dialog.Equals(DialogResult.OK))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// アラートダイアログ表示（タイトルなし）
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <returns>OK or CANCEL</returns>
        public static bool ShowAlert(string msg)
        {
            return ShowAlert(msg, string.Empty);
        }

        /// <summary>
        /// アラートダイアログ表示（タイトルあり）
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="title">ダイアログタイトル</param>
        /// <returns>OK or CANCEL</returns>
        public static bool ShowAlert(string msg, string title)
        {
            // Alerts default to the exclamation icon. The error variants below pass the error icon
            // instead.
            return ShowAlert(msg, title, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// アラートダイアログ表示（タイトルあり）
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="title">ダイアログタイトル</param>
        /// <returns>OK or CANCEL</returns>
        public static bool ShowAlert(string msg, string title, MessageBoxIcon icon)
        {
            bool result = false;

            // With only an OK button the return value carries little information. It is true when
            // the dialog ends with OK.
            DialogResult dialog = MessageBox.Show(msg, title,
                MessageBoxButtons.OK, icon);

            if (dialog.Equals(DialogResult.OK))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// アラートダイアログ表示（タイトルなし、エラー）
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <returns>OK or CANCEL</returns>
        public static bool ShowAlertError(string msg)
        {
            // Same as the titled error variant, with an empty caption.
            return ShowAlert(msg, string.Empty, MessageBoxIcon.Error);
        }

        /// <summary>
        /// アラートダイアログ表示（タイトルあり、エラー）
        /// </summary>
        /// <param name="msg">メッセージ</param>
        /// <param name="title">ダイアログタイトル</param>
        /// <returns>OK or CANCEL</returns>
        public static bool ShowAlertError(string msg, string title)
        {
            return ShowAlert(msg, title, MessageBoxIcon.Error);
        }
        #endregion
    }
}
