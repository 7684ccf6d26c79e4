/*
 * Main window: login gates the download tabs, and the download runs on a background worker. The
 * constructor registers the three download pages, tags them and their tabs, then shows the login
 * dialog. A successful login hands each page the login form's cookie. The download button gathers
 * every page's selected files into a FileDownloadInfo and starts bgwDownload. The worker's
 * progress and completion handlers drive the status strip, and completion re-enables the controls
 * that the download start disabled. Closing saves the settings, clearing stored credentials unless
 * remembering is checked, and logs out.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using MELNEVAN.FGDDownloader.Properties;
using MELNEVAN.FGDDownloader.Forms;

using MELNEVAN.FGDDownloader.Utility;
using static MELNEVAN.FGDDownloader.Utility.Log;
using MELNEVAN.FGDDownloader.UserControls;
using System.Diagnostics;
using MELNEVAN.FGDDownloader.Info;

namespace FGDDownloader
{
	/// <summary>
	/// FGDDownloaderのメインフォームクラス
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>ログインフォーム</summary>
		private LoginForm loginForm;

		/// <summary>
		/// メインフォームコンストラクタ
		/// </summary>
		public MainForm()
		{
			//設計者が作成したコンポーネントを初期化する。
			InitializeComponent();

			// The order must match the order the tabs were added to tabControlDLData, because each
			// page's position here becomes the tab index used by ListBoxFile_SelectedIndexChanged.
			pageList.Add(page2500);
			pageList.Add(pageDem);
			pageList.Add(pageDem10);
			//保存ディレクトリが空の場合デフォルトディレクトリを設定
			if (string.Empty.Equals(Settings.Default.SaveDir))
			{
				// SaveDir is bound to tbxSaveDir, so this default also shows in the text box.
				Settings.Default.SaveDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}
			
			// タブのテキストをplaceholderに入れ替え
			foreach (TabPage tab in tabControlDLData.TabPages)
			{
				// Turns "縮尺レベル2500 (0)" into "縮尺レベル2500 ({0})" so the selection count can be
				// formatted in later; the options tab has no "(0)" and keeps its text.
				tab.Tag = tab.Text.Replace("(0)", "({0})");
			}
			//各ページのTagにページ番号を登録しておく。
			for (int i = 0; i < pageList.Count; i++)
			{
				// Page i sits on tab i, so storing i lets a list box event find its tab.
				Control page = (Control)pageList[i];
				page.Tag = i;
			}

			page2500.ListBoxFile.SelectedIndexChanged += ListBoxFile_SelectedIndexChanged;
			pageDem.ListBoxFile.SelectedIndexChanged += ListBoxFile_SelectedIndexChanged;
			pageDem10.ListBoxFile.SelectedIndexChanged += ListBoxFile_SelectedIndexChanged;

			// Runs last, since a successful login initializes every page in pageList, which must
			// already be filled.
			Login();
		}

		#region ログイン・ログアウト
		private List<IDownloaderPage> pageList = new List<IDownloaderPage>();
		/// <summary>ダウンロードボタン</summary>
		public System.Windows.Forms.Button BtnDownload
		{
			get { return btnDownload; }
		}
		/// <summary>ログアウトメニュー</summary>
		public ToolStripMenuItem ToolStrpMenuItemLogout
		{
			get { return toolStrpMenuItemLogout; }
		}
		#endregion

		/// <summary>
		/// 保存フォルダへのドラッグ＆ドロップを受け付ける
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbxSaveDir_DragEnter(object sender, DragEventArgs e)
		{
			// Only file-system drops are accepted; anything else shows the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.All;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// 保存フォルダへのドラッグ＆ドロップを受け入れる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbxSaveDir_DragDrop(object sender, DragEventArgs e)
		{
			// When several items are dropped, only the first is used, and only if it is an
			// existing directory.
			string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);
			string fileName = fileNames[0];

			if (Directory.Exists(fileName))
			{
				// The text box is bound to Settings.SaveDir with OnPropertyChanged, so this also
				// updates the setting.
				tbxSaveDir.Text = fileName;
			}
		}

		/// <summary>
		/// 保存フォルダの参照ダイアログを表示する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSaveDir_Click(object sender, EventArgs e)
		{
			DialogResult result = folderBrwsrDiag.ShowDialog();
			if (DialogResult.OK.Equals(result))
			{
				tbxSaveDir.Text = this.folderBrwsrDiag.SelectedPath;
			}
		}

		private void btnOpenSaveDir_Click(object sender, EventArgs e)
		{
			// Opens the save folder with the shell's default handler for a directory path.
			Process.Start(tbxSaveDir.Text);
		}

		/// <summary>
		/// ダウンロード実行ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnDownload_Click(object sender, EventArgs e)
		{
			FileDownloadInfo downloadInfo = new FileDownloadInfo();
			downloadInfo.Worker = bgwDownload;
			downloadInfo.IsOverwrite = cboxFileOverwrite.Checked;
			downloadInfo.SaveDirectory = tbxSaveDir.Text;
			foreach (IDownloaderPage page in pageList)
			{
				// A null list means the page contributes nothing. Otherwise its items are copied
				// into a LinkedList keyed by the page's Name.
				IList fileList = page.GetFileList();
				if (fileList != null)
				{
					string[] copyList = new string[fileList.Count];
					fileList.CopyTo(copyList, 0);
					downloadInfo.FileNameDic.Add(page.Name, new LinkedList<string>(copyList));
				}
			}

			// Nothing starts when no file is selected or the user declines the confirmation that
			// shows the total count.
			if (downloadInfo.FileCount > 0 && MessageUtil.ShowConfirm(string.Format(AppMessages.DownloadConfirm,downloadInfo.FileCount), AppMessages.DialogCaption))
			{
				tbxSaveDir.Enabled = false;
				btnSaveDir.Enabled = false;

				// Everything the user could change mid-download is locked;
				// bgwDownload_RunWorkerCompleted undoes each of these steps.
				pageList.ForEach(n => ((Control)n).Enabled = false);
				cboxFileOverwrite.Enabled = false;

				btnDownload.Enabled = false;
				btnCancel.Enabled = true;
				toolStrpPrgrssBar.Visible = true;
				toolStrpSttsLblStatus.Visible = true;
				toolStrpMenuItemLogout.Enabled = false;
				bgwDownload.RunWorkerAsync(downloadInfo);
			}
		}

		/// <summary>
		/// キャンセルボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// CancelAsync only raises a request; the worker ends when the download logic, which
			// receives the DoWork event args, sees it.
			bgwDownload.CancelAsync();

			toolStrpSttsLblStatus.Text = AppMessages.DownloadCanceling;
			// Disabled so the request is not sent again while cancellation is pending.
			btnCancel.Enabled = false;
		}

		/// <summary>ファイルリストの件数をタブのテキストに反映する</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ListBoxFile_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListBox listbox = (ListBox)sender;
			// The nearest container control of the list box is the page user control, whose Tag
			// holds its tab index. With 3 items selected on page 0, the first tab reads "縮尺レベル2500
			// (3)".
			Control owner = (Control)listbox.GetContainerControl();
			var index = (int)owner.Tag;
			TabPage tab = tabControlDLData.TabPages[index];
			tab.Text = string.Format(tab.Tag.ToString(), listbox.SelectedItems.Count);
		}

		/// <summary>
		/// メインフォームのクローズイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				//アカウント情報を保存しないにチェックが入っている場合は保持しているアカウント情報を削除する
				if (!this.loginForm.CBoxRememberAccount.Checked)
				{
					// Credentials are cleared before Save so they are not written to the settings
					// file.
					Settings.Default.UserID = string.Empty;
					Settings.Default.Password = string.Empty;
				}

				//設定ファイルに書き出し
				Settings.Default.Save();


				//ログアウト
				Logout();
			}
			catch (Exception err)
			{
				// Errors are only logged, so the form still closes.
				ErrorLog.Fatal(err.Message, err);
			}
		}

		/// <summary>
		/// ログイン
		/// </summary>
		private void Login()
		{
			//タブを操作不可に設定
			this.tabControlDLData.Enabled = false;
			//ダウンロードボタンを操作不可に設定
			btnDownload.Enabled = false;

			//LoginFormのインスタンスを生成する
			if (loginForm == null)
			{
				// Created once and reused, so later logins show the same dialog instance.
				loginForm = new LoginForm();
			}
			// Modal: the constructor or menu handler waits here until the dialog closes.
			loginForm.ShowDialog();
			//認証OK
			if (loginForm.IsLoginOk)
			{
				// Gives each page the main form and the session cookie from the login dialog.
				InitializeAllPageLogic();

				//タブを操作可能に設定
				this.tabControlDLData.Enabled = true;
				//ダウンロードボタンを操作可能に設定
				btnDownload.Enabled = true;
				//ログインメニューを選べないにする
				toolStrpMenuItemLogin.Enabled = false;
				toolStrpMenuItemLogout.Enabled = true;


			}
			//認証NG
			else
			{
				//ログインメニューを選べるにする
				toolStrpMenuItemLogin.Enabled = true;
				// On failure the tabs and download button stay disabled from the start of this
				// method; only the login menu is offered.
				toolStrpMenuItemLogout.Enabled = false;
			}
		}

		/// <summary>
		/// ログアウト
		/// </summary>
		private void Logout()
		{
			//認証されている場合
			if (loginForm.IsLoginOk)
			{
				//各ページを初期化
				InitializeAllPageLogic();
				// The pages are reset above while IsLoginOk is still true. InitializeAllPageLogic
				// does nothing once the flag is cleared, so this order matters.
				this.loginForm.Logic.Logout();
				// Cleared so the next Login or Logout sees the signed-out state.
				this.loginForm.IsLoginOk = false;

				//ログインメニューを選べるにする
				toolStrpMenuItemLogin.Enabled = true;
				toolStrpMenuItemLogout.Enabled = false;
				//タブを操作不可に設定
				this.tabControlDLData.Enabled = false;
				//ダウンロードボタンを操作不可に設定
				btnDownload.Enabled = false;
				//キャンセルボタンを操作不可に設定
				btnCancel.Enabled = false;

			}
		}

		/// <summary>
		/// 各ページを初期化
		/// </summary>
		private void InitializeAllPageLogic()
		{
			if (loginForm.IsLoginOk)
			{
                // Each page receives this form and the current cookie; a new login passes the new
                // cookie.
                pageList.ForEach(n => n.InitializeLogic(this, loginForm.Cookie));
			}
		}
		#region 上部メニュー

		/// <summary>
		/// ログインメニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStrpMenuItemLogin_Click(object sender, EventArgs e)
		{
			//ログイン
			Login();
		}

		/// <summary>
		/// ログアウトメニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStrpMenuItemLogout_Click(object sender, EventArgs e)
		{
			Logout();
			// Also enabled inside Logout, but this covers a call where the user was not logged in.
			toolStrpMenuItemLogin.Enabled = true;
		}

		/// <summary>
		/// 終了メニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStrpMenuItemExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// 公式サイトメニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStrpMenuItemOffclSite_Click(object sender, EventArgs e)
		{
			Process.Start(Resources.OfficialSiteURL);
		}
		/// <summary>
		/// データ更新情報リンク押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStrpMenuUpdtInfo_Click(object sender, EventArgs e)
		{
			Process.Start(Resources.DataUpdateInfoURL);
		}

		/// <summary>
		/// バージョンメニュークリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStrpMenuItemVrsn_Click(object sender, EventArgs e)
		{
			// Shows the assembly's product version in the version message.
			MessageUtil.ShowAlert(string.Format(AppMessages.Version, Application.ProductVersion), AppMessages.DialogCaption, MessageBoxIcon.Asterisk);
		}

		#endregion

		/// <summary>
		/// ダウンロード処理開始
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bgwDownload_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a worker thread, so UI updates go through ReportProgress and the completion
			// handler, not here.
			AppLog.Info(AppMessages.DownloadStart);

			//ダウンロード処理
            loginForm.Logic.Download(((FileDownloadInfo)e.Argument).SaveDirectory, e);
		}

		/// <summary>
		/// ダウンロード状態表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bgwDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The percentage drives the bar, and the label counts files from one. CurrentCount 0
			// of MaxCount 5 shows 1/5.
			FileDownloadProgressInfo info = (FileDownloadProgressInfo)e.UserState;
			toolStrpPrgrssBar.Value = e.ProgressPercentage;
			toolStrpSttsLblStatus.Text = string.Format(AppMessages.DownloadProgressMessage, info.PercentProgress, info.CurrentCount + 1, info.MaxCount, info.FileName);
		}

		/// <summary>
		/// ダウンロード完了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bgwDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			tbxSaveDir.Enabled = true;
			btnSaveDir.Enabled = true;

			// Mirrors every control that BtnDownload_Click disabled, whatever the outcome.
			pageList.ForEach(n => ((Control)n).Enabled = true);
			cboxFileOverwrite.Enabled = true;

			btnDownload.Enabled = true;
			btnCancel.Enabled = false;
			toolStrpPrgrssBar.Visible = false;
			toolStrpSttsLblStatus.Visible = false;
			toolStrpMenuItemLogout.Enabled = true;

			//エラー時
			if (e.Error != null)
			{
				ErrorLog.Error(AppMessages.DownloadError, e.Error);
				AppLog.Error(AppMessages.DownloadError);
				MessageUtil.ShowAlertError(AppMessages.DownloadError, AppMessages.DialogCaption);
			}
			//途中キャンセル時
			else if (e.Cancelled)
			{
				AppLog.Info(AppMessages.DownloadCanceled);
				MessageUtil.ShowAlert(AppMessages.DownloadCanceled, AppMessages.DialogCaption);
			}
			//正常終了時
			else
			{
				AppLog.Info(AppMessages.DownloadComplete);
				MessageUtil.ShowAlert(AppMessages.DownloadComplete, AppMessages.DialogCaption);
			}
		}

		/// <summary>
		/// 全てのタブの選択を解除する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAllTabAllClear_Click(object sender, EventArgs e)
		{
			// Clears the file selection on each of the three pages, which in turn resets the tab
			// counts through their list box events.
			this.page2500.fileSelAllClear();
			this.pageDem.fileSelAllClear();
			this.pageDem10.fileSelAllClear();
		}
	}
}
