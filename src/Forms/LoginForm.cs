/*
 * Runs the login dialog. It prefills the user ID and password from the saved user settings and
 * passes them to a DownloaderCommonLogic created in the constructor. A login counts as successful
 * only if the returned cookie container holds, for the login base URL, a cookie whose text
 * contains the configured marker. On success the entered values are written back into
 * Settings.Default and the form closes. On failure it stays open for another try. Callers read
 * IsLoginOk, Logic and Cookie after the form closes; Cookie reads through Logic, so it reflects
 * that logic's container.
 */
using System;
using System.Net;
using System.Windows.Forms;
using MELNEVAN.FGDDownloader.Logic;
using MELNEVAN.FGDDownloader.Properties;
using MELNEVAN.FGDDownloader.Utility;
using static MELNEVAN.FGDDownloader.Utility.Log;

namespace MELNEVAN.FGDDownloader.Forms
{
    /// <summary>
    /// ログインフォームクラス
    /// </summary>
    public partial class LoginForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoginForm()
        {
            InitializeComponent();

            Logic = new DownloaderCommonLogic();

            // 保存されているアカウント情報を設定
            tbxUserId.Text = Settings.Default.UserID;
            tbxPassword.Text = Settings.Default.Password;
            // The box starts checked only when a non-empty user ID was saved; a null or empty
            // saved ID leaves it unchecked.
            CBoxRememberAccount.Checked = !string.IsNullOrEmpty(Settings.Default.UserID);
        }

        /// <summary>アカウント情報を保存するチェックボックス</summary>
        public CheckBox CBoxRememberAccount
        {
            get { return cboxRememberAccount; }
        }

        /// <summary>認証OKかを取得・設定</summary>
        public bool IsLoginOk { get; set; }

        /// <summary>ログインしたロジック（ログアウト・ダウンロードで使用）</summary>
        public DownloaderCommonLogic Logic { get; private set; }

        /// <summary>ログイン後のCookieContainer</summary>
        public CookieContainer Cookie
        {
            // Has no backing field; each read returns the current container of Logic.
            get { return Logic.CookieContainer; }
        }

        /// <summary>
        /// ログインボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Reset before every attempt, so a success from an earlier click cannot survive a
            // later failed attempt.
            IsLoginOk = false;
            try
            {
                // Any exception from the login request is caught below and ends the same way as a
                // rejected login.
                CookieContainer cookie = Logic.Login(tbxUserId.Text, tbxPassword.Text);
                // ログイン成功時のクッキーが返ってきているか
                foreach (Cookie c in cookie.GetCookies(new Uri(Resources.LoginBaseURL)))
                {
                    // Matches against the whole cookie text (name=value), so the marker may appear
                    // in either part. The loop keeps going after a match, which leaves the result
                    // unchanged.
                    if (c.ToString().Contains(Resources.LoginOkCookie))
                    {
                        IsLoginOk = true;
                    }
                }
                if (!IsLoginOk)
                {
                    // This log entry covers a response that arrived without the marker cookie.
                    // Exceptions are logged separately with their message.
                    ErrorLog.Error(AppMessages.LoginError);
                }
            }
            catch (Exception err)
            {
                ErrorLog.Error(err.Message, err);
            }

            //認証NG
            if (!IsLoginOk)
            {
                // Both failure paths show the same alert and return without closing, so the user
                // can correct the input and press login again.
                MessageUtil.ShowAlertError(AppMessages.LoginError, AppMessages.DialogCaption);
                return;
            }

            //認証OK
            Settings.Default.UserID = tbxUserId.Text;
            Settings.Default.Password = tbxPassword.Text;
            // Close sets no DialogResult, so callers must check IsLoginOk to tell a login from a
            // cancel.
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The Esc key also reaches this handler because the form's CancelButton is this
            // button.
            IsLoginOk = false;
            this.Close();
        }
    }
}
