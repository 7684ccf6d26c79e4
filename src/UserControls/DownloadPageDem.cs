/*
 * A page for choosing prefectures and then the files to download for them. The arrow button copies
 * the selected prefectures and hands them, with the current file list, to bgwFileUpdate. That
 * worker builds a new file list through DownloaderDemLogic. On completion the list is bound to
 * listBoxFile and every entry is selected, or the error is logged and shown. InitializeLogic must
 * run before any button is used, because it creates the logic object and sets MasterForm, which
 * later handlers cast to MainForm. The prefs field carries the joined prefecture names from one
 * fetch to the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using FGDDownloader;
using MELNEVAN.FGDDownloader.Entity;
using MELNEVAN.FGDDownloader.Info;
using MELNEVAN.FGDDownloader.Logic;
using MELNEVAN.FGDDownloader.Properties;
using MELNEVAN.FGDDownloader.Utility;
using static MELNEVAN.FGDDownloader.Utility.Log;

namespace MELNEVAN.FGDDownloader.UserControls
{
    /// <summary>
    /// 数値標高モデル5mページ
    /// </summary>
    public sealed class DownloadPageDem : UserControl, IDownloaderPage
    {
        /// <summary>数値標高モデル5m</summary>
        public const string NAME = "数値標高モデル5m";

        /// <summary>
        /// Created in InitializeLogic and null before it, so the arrow button must not be used
        /// until then.
        /// </summary>
        private DownloaderDemLogic logic;
        /// <summary>
        /// Comma-joined names of the prefectures used by the last fetch. It is null until the first
        /// fetch, so the first fetch skips the FileListDelete5 call.
        /// </summary>
        string prefs;

        private System.ComponentModel.IContainer components;
        private Label lblMesh;
        private ListBox listBoxPref;
        private Button buttonAreaUpdate;
        private ListBox listBoxFile;
        private Label lblFile;
        private Button buttonMeshSelAll;
        private Button buttonMeshSelAllClear;
        private Button buttonFileSelAllClear;
        private Button buttonFileSelAll;
        /// <summary>
        /// Shown when a fetch starts and hidden when it finishes, whether it succeeded or failed.
        /// </summary>
        private PictureBox pboxLoadingArea;
        private System.ComponentModel.BackgroundWorker bgwAreaUpdate;
        /// <summary>
        /// Its DoWork and RunWorkerCompleted handlers are attached in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwFileUpdate;

        #region IDownloaderPage メンバ

        string IDownloaderPage.Name
        {
            get { return NAME; }
        }

        /// <summary>
        /// Set by InitializeLogic. Several handlers cast it to MainForm, so it has to be a
        /// MainForm.
        /// </summary>
        public Control MasterForm
        {
            get;
            set;
        }

        #endregion

        public ListBox ListBoxFile
        {
            get { return this.listBoxFile; }
        }

        #region 画面イベント

        public DownloadPageDem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the logic with the shared cookie container, binds the prefecture list and empties
        /// the file list.
        /// </summary>
        void IDownloaderPage.InitializeLogic(Control masterForm, CookieContainer cookieContainer)
        {
            // インスタンス生成
            this.logic = new DownloaderDemLogic(cookieContainer);

            // MasterFormをセット
            this.MasterForm = masterForm;

            //初期クリア
            this.listBoxPref.DataSource = this.logic.CreateListPref();
            // DataSource has to be cleared first, because WinForms refuses to change Items while a
            // data source is bound.
            this.listBoxFile.DataSource = null;
            this.listBoxFile.Items.Clear();
        }

        /// <summary>
        /// Returns the live SelectedItems collection rather than a copy, so it reflects the
        /// selection at the time the caller reads it.
        /// </summary>
        System.Collections.IList IDownloaderPage.GetFileList()
        {
            return this.listBoxFile.SelectedItems;
        }

        private void buttonMeshSelAll_Click(object sender, EventArgs e)
        {
            // Unlike the file-list version, this passes no MainForm handler.
            ControlUtil.SelectAll(this.listBoxPref);
        }

        private void buttonMeshSelAllClear_Click(object sender, EventArgs e)
        {
            this.listBoxPref.SelectedItems.Clear();
        }

        /// <summary>
        /// 右矢印押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFileUpdate_Click(object sender, EventArgs e)
        {
            // Locking first stops a second click while the worker is busy, where RunWorkerAsync
            // would throw, and freezes the file list whose count the worker reads.
            SetControlsEnabled(false);
            this.pboxLoadingArea.Visible = true;

            // 情報を生成する
            var info = new FileUpdateInfo();
            info.PrefSelectedItems = new ArrayList(this.listBoxPref.SelectedItems);
            // This is the live Items collection, not a copy. The worker uses only its Count, which
            // is the number of files from the previous fetch.
            info.MeshSelectedItems = this.listBoxFile.Items;

            this.bgwFileUpdate.RunWorkerAsync(info);
        }

        private void buttonFileSelAll_Click(object sender, EventArgs e)
        {
            // Passes MainForm's ListBoxFile_SelectedIndexChanged to ControlUtil.SelectAll together
            // with the file list.
            ControlUtil.SelectAll(this.listBoxFile, ((MainForm)this.MasterForm).ListBoxFile_SelectedIndexChanged);
        }

        private void buttonFileSelAllClear_Click(object sender, EventArgs e)
        {
            this.listBoxFile.SelectedItems.Clear();
        }

        /// <summary>
        /// A public form of the clear button's handler, so code outside this control can empty the
        /// file selection.
        /// </summary>
        public void fileSelAllClear()
        {
            this.listBoxFile.SelectedItems.Clear();
        }

        /// <summary>
        /// Toggles the main form's logout item and download button, together with every input on
        /// this page. Callers handle the loading image separately.
        /// </summary>
        private void SetControlsEnabled(bool enabled)
        {
            ((MainForm)this.MasterForm).ToolStrpMenuItemLogout.Enabled = enabled;
            ((MainForm)this.MasterForm).BtnDownload.Enabled = enabled;
            this.listBoxPref.Enabled = enabled;
            this.listBoxFile.Enabled = enabled;
            this.buttonMeshSelAll.Enabled = enabled;
            this.buttonFileSelAll.Enabled = enabled;
            this.buttonMeshSelAllClear.Enabled = enabled;
            this.buttonFileSelAllClear.Enabled = enabled;
            this.buttonAreaUpdate.Enabled = enabled;
        }

        /// <summary>
        /// 右矢印処理バックグラウンドスレッド処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwFileUpdate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // 情報を取得する
            var info = (FileUpdateInfo)e.Argument;

            // Before the new list is built, the previous fetch's file count and prefecture names
            // go to FileListDelete5.
            if (prefs != null)
            {
                // The new list is not bound until RunWorkerCompleted, so this count still belongs
                // to the old fetch.
                this.logic.FileListDelete5(info.MeshSelectedItems.Count, prefs);
            }
            // Cleared before the names are joined again, so names from the earlier fetch are not
            // kept.
            prefs = "";

            // 都道府県
            foreach (ListBoxItemEntity pref in info.PrefSelectedItems)
            {
                prefs = prefs + pref.Name + ",";
            }
            // Drops the trailing comma. For example, prefectures "A" and "B" give "A,B," and then
            // "A,B". With nothing selected prefs stays empty.
            prefs = prefs.Length > 0 ? prefs.Substring(0, prefs.Length - 1) : prefs;

            // An exception thrown here reaches RunWorkerCompleted as e.Error instead of a result.
            e.Result = this.logic.CreateListFileByPref5(info.PrefSelectedItems);
        }

        /// <summary>
        /// 右矢印処理バックグラウンド終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwFileUpdate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // 処理待ちを解除
            if (e.Error != null)
            {
                // エラー
                ErrorLog.Error(e.Error.Message, e.Error);
                MessageUtil.ShowAlertError(AppMessages.ProcessError, AppMessages.DialogCaption);
            }
            else
            {
                // RunWorkerCompleted runs on the UI thread, so the list box can be bound here
                // directly.
                this.listBoxFile.DataSource = e.Result;
                ControlUtil.SelectAll(this.listBoxFile, ((MainForm)this.MasterForm).ListBoxFile_SelectedIndexChanged);
            }
            // Runs on both the success and the error path, so the page never stays locked after a
            // fetch.
            SetControlsEnabled(true);
            this.pboxLoadingArea.Visible = false;
        }
        #endregion

        /// <summary>
        /// Releases components only when disposing and only when it is not null, then lets the base
        /// class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The arrow button buttonAreaUpdate is wired to buttonFileUpdate_Click,
        /// and only bgwFileUpdate gets handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMesh = new Label();
            this.listBoxPref = new ListBox();
            this.buttonAreaUpdate = new Button();
            this.listBoxFile = new ListBox();
            this.lblFile = new Label();
            this.buttonMeshSelAll = new Button();
            this.buttonMeshSelAllClear = new Button();
            this.buttonFileSelAllClear = new Button();
            this.buttonFileSelAll = new Button();
            this.pboxLoadingArea = new PictureBox();
            this.bgwAreaUpdate = new System.ComponentModel.BackgroundWorker();
            this.bgwFileUpdate = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLoadingArea)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMesh
            // 
            this.lblMesh.BackColor = Color.Azure;
            this.lblMesh.Location = new Point(3, 3);
            this.lblMesh.Name = "lblMesh";
            this.lblMesh.Size = new Size(130, 24);
            this.lblMesh.TabIndex = 0;
            this.lblMesh.Text = "都道府県（複数選択可）:";
            this.lblMesh.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // listBoxPref
            // 
            this.listBoxPref.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listBoxPref.FormattingEnabled = true;
            this.listBoxPref.HorizontalScrollbar = true;
            this.listBoxPref.ItemHeight = 12;
            this.listBoxPref.Location = new Point(3, 65);
            this.listBoxPref.Name = "listBoxPref";
            this.listBoxPref.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxPref.Size = new Size(130, 280);
            this.listBoxPref.TabIndex = 1;
            // 
            // buttonAreaUpdate
            // 
            this.buttonAreaUpdate.Font = new Font("MS UI Gothic", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.buttonAreaUpdate.Location = new Point(139, 100);
            this.buttonAreaUpdate.MaximumSize = new Size(50, 50);
            this.buttonAreaUpdate.MinimumSize = new Size(50, 50);
            this.buttonAreaUpdate.Name = "buttonAreaUpdate";
            this.buttonAreaUpdate.Size = new Size(50, 50);
            this.buttonAreaUpdate.TabIndex = 3;
            this.buttonAreaUpdate.Text = "→";
            this.buttonAreaUpdate.UseVisualStyleBackColor = true;
            this.buttonAreaUpdate.Click += new EventHandler(this.buttonFileUpdate_Click);
            // 
            // listBoxFile
            // 
            this.listBoxFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listBoxFile.FormattingEnabled = true;
            this.listBoxFile.HorizontalScrollbar = true;
            this.listBoxFile.ItemHeight = 12;
            this.listBoxFile.Location = new Point(487, 65);
            this.listBoxFile.Name = "listBoxFile";
            this.listBoxFile.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxFile.Size = new Size(230, 280);
            this.listBoxFile.Sorted = true;
            this.listBoxFile.TabIndex = 4;
            // 
            // lblFile
            // 
            this.lblFile.BackColor = Color.Azure;
            this.lblFile.Location = new Point(485, 3);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(232, 24);
            this.lblFile.TabIndex = 7;
            this.lblFile.Text = "ダウンロードファイル（複数選択可）:";
            this.lblFile.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonMeshSelAll
            // 
            this.buttonMeshSelAll.Location = new Point(3, 33);
            this.buttonMeshSelAll.Name = "buttonMeshSelAll";
            this.buttonMeshSelAll.Size = new Size(50, 23);
            this.buttonMeshSelAll.TabIndex = 9;
            this.buttonMeshSelAll.Text = "全選択";
            this.buttonMeshSelAll.UseVisualStyleBackColor = true;
            this.buttonMeshSelAll.Click += new EventHandler(this.buttonMeshSelAll_Click);
            // 
            // buttonMeshSelAllClear
            // 
            this.buttonMeshSelAllClear.Location = new Point(59, 33);
            this.buttonMeshSelAllClear.Name = "buttonMeshSelAllClear";
            this.buttonMeshSelAllClear.Size = new Size(50, 23);
            this.buttonMeshSelAllClear.TabIndex = 10;
            this.buttonMeshSelAllClear.Text = "全解除";
            this.buttonMeshSelAllClear.UseVisualStyleBackColor = true;
            this.buttonMeshSelAllClear.Click += new EventHandler(this.buttonMeshSelAllClear_Click);
            // 
            // buttonFileSelAllClear
            // 
            this.buttonFileSelAllClear.Location = new Point(543, 33);
            this.buttonFileSelAllClear.Name = "buttonFileSelAllClear";
            this.buttonFileSelAllClear.Size = new Size(50, 23);
            this.buttonFileSelAllClear.TabIndex = 14;
            this.buttonFileSelAllClear.Text = "全解除";
            this.buttonFileSelAllClear.UseVisualStyleBackColor = true;
            this.buttonFileSelAllClear.Click += new EventHandler(this.buttonFileSelAllClear_Click);
            // 
            // buttonFileSelAll
            // 
            this.buttonFileSelAll.Location = new Point(487, 33);
            this.buttonFileSelAll.Name = "buttonFileSelAll";
            this.buttonFileSelAll.Size = new Size(50, 23);
            this.buttonFileSelAll.TabIndex = 13;
            this.buttonFileSelAll.Text = "全選択";
            this.buttonFileSelAll.UseVisualStyleBackColor = true;
            this.buttonFileSelAll.Click += new EventHandler(this.buttonFileSelAll_Click);
            // 
            // pboxLoadingArea
            // 
            this.pboxLoadingArea.Image = Resources.loading;
            this.pboxLoadingArea.Location = new Point(157, 78);
            this.pboxLoadingArea.Name = "pboxLoadingArea";
            this.pboxLoadingArea.Size = new Size(16, 16);
            this.pboxLoadingArea.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pboxLoadingArea.TabIndex = 17;
            this.pboxLoadingArea.TabStop = false;
            this.pboxLoadingArea.Visible = false;
            // 
            // bgwFileUpdate
            // 
            this.bgwFileUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwFileUpdate_DoWork);
            this.bgwFileUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwFileUpdate_RunWorkerCompleted);
            // 
            // DownloadPageDem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pboxLoadingArea);
            this.Controls.Add(this.buttonFileSelAllClear);
            this.Controls.Add(this.buttonFileSelAll);
            this.Controls.Add(this.buttonMeshSelAllClear);
            this.Controls.Add(this.buttonMeshSelAll);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.listBoxFile);
            this.Controls.Add(this.buttonAreaUpdate);
            this.Controls.Add(this.listBoxPref);
            this.Controls.Add(this.lblMesh);
            this.Name = "DownloadPageDem";
            this.Size = new Size(740, 360);
            ((System.ComponentModel.ISupportInitialize)(this.pboxLoadingArea)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
