#region Description
/*
 * 数値標高モデル10mのデータファイルの選択、ダウンロードのページを実装
 * 
 * [Changes]
 * 2020-11-25 Ver.2.1.0      Ver.3.27.3
 * 2021-02-01 Ver.2.1.1      追加バグ対応
 * 2022-03-01 Ver.2.2.0
 * 2022-04-01 Ver.2.2.0      Ver.3.27.3.2
 */
#endregion
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.ComponentModel;

using FGDDownloader;
using MELNEVAN.FGDDownloader.Entity;
using MELNEVAN.FGDDownloader.Logic;
using MELNEVAN.FGDDownloader.Utility;
using MELNEVAN.FGDDownloader.Properties;
using MELNEVAN.FGDDownloader.Info;

namespace MELNEVAN.FGDDownloader.UserControls
{
    /// <summary>
    /// 数値標高モデル10mのデータファイルの選択、ダウンロードのページ
    /// データファイル選択、ダウンロードのための制御を実装
    /// </summary>
    public sealed partial class DownloadPageDem10 : UserControl, IDownloaderPage
    {
        #region 定数
        // ページ名称
        public const string NAME = "数値標高モデル10m";

        #endregion
        #region フィールド
        // 数値標高モデル10mのデータファイルの選択、ダウンロードのためのロジック
        private DownloaderDemLogic logic;

        // 都道府県文字列
        private string prefs;

        // メインフォーム
        private Control masterForm;
        #endregion

        #region プロパティ
        // ページ名称
        string IDownloaderPage.Name
        {
            get
            {
                // Explicit interface implementation, so this constant is returned only through
                // IDownloaderPage.Name; Control.Name keeps the designer value "DownloadPageDem10".
                return NAME;
            }
        }

        /// <summary>
        /// SetControlsEnabled and the file select-all paths cast this value to MainForm, so it must
        /// be set to a MainForm, as InitializeLogic does, before any button is clicked.
        /// </summary>
        public Control MasterForm
        {
            get { return masterForm; }
            set { masterForm = value; }
        }

        // ListBoxFile
        public ListBox ListBoxFile
        {
            // Gives the owning form direct access to the file list box, for example to read or
            // clear its selection.
            get { return listBoxFile; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DownloadPageDem10()
        {
            InitializeComponent();
        }

        #endregion

        #region IDownloaderPage メソッド
        /// <summary>
        /// 可変データを初期化する
        /// </summary>
        /// <param name="cookieContainer">HTTPクライアントのCookie情報を管理</param>
        void IDownloaderPage.InitializeLogic(Control masterForm, CookieContainer cookieContainer)
        {
            // A new logic object is built on each call, sharing the caller's cookie container so
            // its requests carry the same session cookies.
            logic = new DownloaderDemLogic(cookieContainer);

            this.MasterForm = masterForm;

            // データソース設定（都道府県）
            List<ListBoxItemEntity> itemsPref = logic.CreateListPref();
            // Mountain-area entries are appended after the prefecture entries, so both appear in
            // one list box; the prefecture count is passed to the logic when building them.
            itemsPref.AddRange(logic.CreateListMountain(itemsPref.Count));
            listBoxPref.DataSource = itemsPref;

            // データソース設定（ダウンロードファイル）初期化
            listBoxFile.DataSource = null;
            // DataSource is cleared first because Items cannot be modified while a data source is
            // bound; Clear then empties any leftover items.
            listBoxFile.Items.Clear();
        }
        #endregion

        #region IDownloaderPage#GetFileList メソッド
        /// <summary>
        /// ダウンロードファイルリストを取得する
        /// </summary>
        /// <returns>ダウンロードファイルリスト</returns>
        IList IDownloaderPage.GetFileList()
        {
            // Returns the list box's live SelectedItems collection, so later selection changes
            // show through it.
            return listBoxFile.SelectedItems;
        }
        #endregion

        #region ボタンクリックイベントハンドラ
        #region 都道府県リストボックス-全選択/解除
        /// <summary>
        /// 都道府県の全選択ボタンがクリックされたときの処理
        /// </summary>
        private void buttonMeshSelAll_Click(object sender, EventArgs e)
        {
            // Selects every prefecture entry; no change handler is passed, so no extra
            // notification is raised.
            ControlUtil.SelectAll(listBoxPref);
        }

        /// <summary>
        /// 都道府県の全解除ボタンがクリックされたときの処理
        /// </summary>
        private void buttonMeshSelAllClear_Click(object sender, EventArgs e)
        {
            // Clears only the selection; the prefecture entries themselves stay bound.
            listBoxPref.SelectedItems.Clear();
        }
        #endregion

        #region データファイルリスト更新
        /// <summary>
        /// データファイルの更新ボタンがクリックされたときの処理
        /// </summary>
        private void buttonFileUpdate_Click(object sender, EventArgs e)
        {
            // コントロールの活性制御
            SetControlsEnabled(false);
            // The loading image stays visible until bgwFileUpdate_RunWorkerCompleted hides it,
            // whether the work succeeds or fails.
            pboxLoadingArea.Visible = true;

            // バックグラウンド処理
            FileUpdateInfo info = new FileUpdateInfo();
            // The selection is copied into a new ArrayList, so the worker thread iterates a fixed
            // snapshot even if the user's selection changes later.
            info.PrefSelectedItems = new ArrayList(this.listBoxPref.SelectedItems);
            // The file list's item collection itself is passed, not a copy; DoWork reads only its
            // Count.
            info.MeshSelectedItems = this.listBoxFile.Items;
            // The controls were disabled just above, so the update button cannot start a second
            // run while this worker is busy.
            bgwFileUpdate.RunWorkerAsync(info);
        }
        #endregion

        #region データファイルリストボックス-全選択/解除
        /// <summary>
        /// ダウンロードファイルの全選択ボタンがクリックされたときの処理
        /// </summary>
        private void buttonFileSelAll_Click(object sender, EventArgs e)
        {
            // The main form's SelectedIndexChanged handler is kept silent while each item is
            // selected, then called once after all are selected.
            ControlUtil.SelectAll(listBoxFile, ((MainForm)MasterForm).ListBoxFile_SelectedIndexChanged);
        }

        /// <summary>
        /// ダウンロードファイルの全解除ボタンがクリックされたときの処理
        /// </summary>
        private void buttonFileSelAllClear_Click(object sender, EventArgs e)
        {
            listBoxFile.SelectedItems.Clear();
        }
        #endregion
        /// <summary>
        /// Public form of the clear-all button, letting code outside this control drop the file
        /// selection.
        /// </summary>
        public void fileSelAllClear()
        {
            listBoxFile.SelectedItems.Clear();

        }
        #endregion

        #region メソッド
        /// <summary>
        /// コントロール活性制御メソッド
        /// </summary>
        /// <param name="enabled">活性、非活性</param>
        private void SetControlsEnabled(bool enabled)
        {
            ((MainForm)MasterForm).ToolStrpMenuItemLogout.Enabled = enabled;
            ((MainForm)MasterForm).BtnDownload.Enabled = enabled;
            // Every input on this page plus the main form's logout and download controls are
            // toggled together, so nothing can change the lists while a background update runs.
            this.listBoxPref.Enabled = enabled;
            this.listBoxFile.Enabled = enabled;
            this.buttonMeshSelAll.Enabled = enabled;
            this.buttonFileSelAll.Enabled = enabled;
            this.buttonMeshSelAllClear.Enabled = enabled;
            this.buttonFileSelAllClear.Enabled = enabled;
            this.buttonAreaUpdate.Enabled = enabled;
        }
        #endregion
        #region バックグラウンド処理

        #region データファイルリスト更新
        /// <summary>
        /// BackgroundWorkerのDoWorkイベントハンドラで、バックグラウンドで行う処理
        /// </summary>
        private void bgwFileUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the argument is the FileUpdateInfo built in
            // buttonFileUpdate_Click.
            FileUpdateInfo info = (FileUpdateInfo)e.Argument;
            // prefs is null only before the first update. After that it holds the previous run's
            // prefecture string, which is passed with the current file count before it is
            // overwritten below, so this call must come first.
            if (prefs != null)
            {
                logic.FileListDelete10(info.MeshSelectedItems.Count, prefs);
            }
            prefs = "";
            foreach (ListBoxItemEntity item in info.PrefSelectedItems)
            {
                // For selected names A and B this builds "A,B,". The Substring below drops the
                // trailing comma, giving "A,B". With nothing selected prefs stays empty.
                prefs = prefs + item.Name + ",";
            }
            prefs = prefs.Length > 0 ? prefs.Substring(0, prefs.Length - 1) : prefs;
            // ファイルリストの取得
            e.Result = logic.CreateListFileByPref10(info.PrefSelectedItems);
        }

        /// <summary>
        /// BackgroundWorkerのRunWorkerCompletedイベントハンドラで、
        /// バックグラウンド処理終了後に行う処理
        /// </summary>
        private void bgwFileUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // エラー

            if (e.Error != null)
            {
                // e.Error is set when DoWork throws; the exception is logged with its message,
                // then an error dialog is shown and the file list keeps its previous contents.
                Log.ErrorLog.Error(e.Error.Message, e.Error);

                MessageUtil.ShowAlertError(AppMessages.ProcessError, AppMessages.DialogCaption);
            }
            else
            {
                // Binds the new file list, then selects every file and notifies the main form once
                // through its change handler.
                listBoxFile.DataSource = e.Result;
                ControlUtil.SelectAll(listBoxFile, ((MainForm)MasterForm).ListBoxFile_SelectedIndexChanged);

            }

            // コントロールの活性制御
            SetControlsEnabled(true);
            // Reached on both success and error, so the page is always re-enabled and the spinner
            // hidden.
            pboxLoadingArea.Visible = false;
        }
        #endregion
        #endregion

    }
}
