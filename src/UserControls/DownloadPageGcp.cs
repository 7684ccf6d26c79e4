/*
 * A page for choosing prefectures and then the files to download for them, following the same flow
 * as the DEM page without remembering earlier fetches. The arrow button locks the page and copies
 * the prefecture selection into a FileUpdateInfo. The worker then asks
 * DownloaderGcpLogic.CreateListFile for the files. On completion the result is bound to
 * listBoxFile with every entry selected, or the error is logged and a dialog is shown.
 * InitializeLogic has to run first, because it creates the logic object and sets the MasterForm
 * that the handlers cast to MainForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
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
    public sealed class DownloadPageGcp : UserControl, IDownloaderPage
    {
        public const string NAME = "測量の基準点";

        /// <summary>
        /// Null until InitializeLogic runs, so nothing that fetches files may run before that.
        /// </summary>
        private DownloaderGcpLogic logic;

        private System.ComponentModel.IContainer components;
        private Label lblPref;
        private ListBox listBoxPref;
        private Button buttonFileUpdate;
        private ListBox listBoxFile;
        private Label lblFile;
        private Button buttonPrefSelAll;
        private Button buttonPrefSelAllClear;
        private Button buttonFileSelAllClear;
        private Button buttonFileSelAll;
        /// <summary>
        /// Made visible when a fetch starts and hidden again in RunWorkerCompleted on both paths.
        /// </summary>
        private PictureBox pboxLoadingFile;
        /// <summary>
        /// Wired to its DoWork and RunWorkerCompleted handlers in InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwFileUpdate;

        #region IDownloaderPage メンバ

        string IDownloaderPage.Name
        {
            get { return NAME; }
        }

        /// <summary>
        /// Assigned in InitializeLogic. The select-all and lock code casts it to MainForm.
        /// </summary>
        public Control MasterForm
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Gives outside code direct access to the file list box.
        /// </summary>
        public ListBox ListBoxFile
        {
            get { return this.listBoxFile; }
        }

        #region 画面イベント

        public DownloadPageGcp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the logic with the shared cookie container, fills the prefecture list and resets
        /// the file list.
        /// </summary>
        void IDownloaderPage.InitializeLogic(Control masterForm, CookieContainer cookieContainer)
        {
            // インスタンス生成
            this.logic = new DownloaderGcpLogic(cookieContainer);

            // MasterFormをセット
            this.MasterForm = masterForm;

            //初期クリア
            this.listBoxPref.DataSource = this.logic.CreateListPref();
            // Unbinding first is required, because Items.Clear is not allowed while a DataSource
            // is set.
            this.listBoxFile.DataSource = null;
            this.listBoxFile.Items.Clear();
        }

        /// <summary>
        /// Hands out the live selection collection, not a snapshot.
        /// </summary>
        System.Collections.IList IDownloaderPage.GetFileList()
        {
            return this.listBoxFile.SelectedItems;
        }

        private void buttonPrefSelAll_Click(object sender, EventArgs e)
        {
            // Only the prefecture list is passed, with no change handler.
            ControlUtil.SelectAll(this.listBoxPref);
        }

        private void buttonPrefSelAllClear_Click(object sender, EventArgs e)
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
            // would throw.
            SetControlsEnabled(false);
            // The indicator shows until RunWorkerCompleted hides it.
            this.pboxLoadingFile.Visible = true;

            // 情報を生成する
            var info = new FileUpdateInfo();
            // A copy of the selection, made here on the UI thread, because the worker thread
            // reads it and the live SelectedItems collection goes through the list box handle.
            info.PrefSelectedItems = new ArrayList(this.listBoxPref.SelectedItems);

            // The info object is the worker's only input; DoWork reads it back from e.Argument.
            this.bgwFileUpdate.RunWorkerAsync(info);
        }

        private void buttonFileSelAll_Click(object sender, EventArgs e)
        {
            // Passes MainForm's ListBoxFile_SelectedIndexChanged to ControlUtil.SelectAll along
            // with the list.
            ControlUtil.SelectAll(this.listBoxFile, ((MainForm)this.MasterForm).ListBoxFile_SelectedIndexChanged);
        }

        private void buttonFileSelAllClear_Click(object sender, EventArgs e)
        {
            this.listBoxFile.SelectedItems.Clear();
        }

        /// <summary>
        /// A public form of the clear button's handler for callers outside this control.
        /// </summary>
        public void fileSelAllClear()
        {
            this.listBoxFile.SelectedItems.Clear();
        }

        /// <summary>
        /// Covers the main form's logout item and download button as well as every button and list
        /// here.
        /// </summary>
        private void SetControlsEnabled(bool enabled)
        {
            ((MainForm)this.MasterForm).ToolStrpMenuItemLogout.Enabled = enabled;
            ((MainForm)this.MasterForm).BtnDownload.Enabled = enabled;
            this.listBoxPref.Enabled = enabled;
            this.listBoxFile.Enabled = enabled;
            this.buttonFileUpdate.Enabled = enabled;
            this.buttonPrefSelAll.Enabled = enabled;
            this.buttonFileSelAll.Enabled = enabled;
            this.buttonPrefSelAllClear.Enabled = enabled;
            this.buttonFileSelAllClear.Enabled = enabled;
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
            // An exception here is caught by the worker and delivered to RunWorkerCompleted as
            // e.Error.
            e.Result = this.logic.CreateListFile(info.PrefSelectedItems);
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
                // Only a generic message is shown; the details go to the error log.
                MessageUtil.ShowAlertError(AppMessages.ProcessError, AppMessages.DialogCaption);
            }
            else
            {
                // Runs on the UI thread, so binding the result directly is allowed.
                this.listBoxFile.DataSource = e.Result;
                ControlUtil.SelectAll(this.listBoxFile, ((MainForm)this.MasterForm).ListBoxFile_SelectedIndexChanged);
            }
            // Re-enabled on both paths, so a failed fetch does not leave the page locked.
            SetControlsEnabled(true);
            this.pboxLoadingFile.Visible = false;
        }

        #endregion

        /// <summary>
        /// Disposes components only when it is set, then defers to the base class.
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
        /// Lays out the controls and wires each button's Click event and the worker's events to
        /// their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPref = new Label();
            this.listBoxPref = new ListBox();
            this.buttonFileUpdate = new Button();
            this.listBoxFile = new ListBox();
            this.lblFile = new Label();
            this.buttonPrefSelAll = new Button();
            this.buttonPrefSelAllClear = new Button();
            this.buttonFileSelAllClear = new Button();
            this.buttonFileSelAll = new Button();
            this.pboxLoadingFile = new PictureBox();
            this.bgwFileUpdate = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLoadingFile)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPref
            // 
            this.lblPref.BackColor = Color.Azure;
            this.lblPref.Location = new Point(3, 3);
            this.lblPref.Name = "lblPref";
            this.lblPref.Size = new Size(130, 24);
            this.lblPref.TabIndex = 0;
            this.lblPref.Text = "都道府県（複数選択可）:";
            this.lblPref.TextAlign = ContentAlignment.MiddleLeft;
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
            // buttonFileUpdate
            // 
            this.buttonFileUpdate.Font = new Font("MS UI Gothic", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.buttonFileUpdate.Location = new Point(139, 100);
            this.buttonFileUpdate.MaximumSize = new Size(50, 50);
            this.buttonFileUpdate.MinimumSize = new Size(50, 50);
            this.buttonFileUpdate.Name = "buttonFileUpdate";
            this.buttonFileUpdate.Size = new Size(50, 50);
            this.buttonFileUpdate.TabIndex = 5;
            this.buttonFileUpdate.Text = "→";
            this.buttonFileUpdate.UseVisualStyleBackColor = true;
            this.buttonFileUpdate.Click += new EventHandler(this.buttonFileUpdate_Click);
            // 
            // listBoxFile
            // 
            this.listBoxFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listBoxFile.FormattingEnabled = true;
            this.listBoxFile.HorizontalScrollbar = true;
            this.listBoxFile.ItemHeight = 12;
            this.listBoxFile.Location = new Point(195, 65);
            this.listBoxFile.Name = "listBoxFile";
            this.listBoxFile.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxFile.Size = new Size(185, 280);
            this.listBoxFile.Sorted = true;
            this.listBoxFile.TabIndex = 4;
            // 
            // lblFile
            // 
            this.lblFile.BackColor = Color.Azure;
            this.lblFile.Location = new Point(193, 3);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(232, 24);
            this.lblFile.TabIndex = 7;
            this.lblFile.Text = "ダウンロードファイル（複数選択可）:";
            this.lblFile.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonPrefSelAll
            // 
            this.buttonPrefSelAll.Location = new Point(3, 33);
            this.buttonPrefSelAll.Name = "buttonPrefSelAll";
            this.buttonPrefSelAll.Size = new Size(50, 23);
            this.buttonPrefSelAll.TabIndex = 9;
            this.buttonPrefSelAll.Text = "全選択";
            this.buttonPrefSelAll.UseVisualStyleBackColor = true;
            this.buttonPrefSelAll.Click += new EventHandler(this.buttonPrefSelAll_Click);
            // 
            // buttonPrefSelAllClear
            // 
            this.buttonPrefSelAllClear.Location = new Point(59, 33);
            this.buttonPrefSelAllClear.Name = "buttonPrefSelAllClear";
            this.buttonPrefSelAllClear.Size = new Size(50, 23);
            this.buttonPrefSelAllClear.TabIndex = 10;
            this.buttonPrefSelAllClear.Text = "全解除";
            this.buttonPrefSelAllClear.UseVisualStyleBackColor = true;
            this.buttonPrefSelAllClear.Click += new EventHandler(this.buttonPrefSelAllClear_Click);
            // 
            // buttonFileSelAllClear
            // 
            this.buttonFileSelAllClear.Location = new Point(251, 33);
            this.buttonFileSelAllClear.Name = "buttonFileSelAllClear";
            this.buttonFileSelAllClear.Size = new Size(50, 23);
            this.buttonFileSelAllClear.TabIndex = 14;
            this.buttonFileSelAllClear.Text = "全解除";
            this.buttonFileSelAllClear.UseVisualStyleBackColor = true;
            this.buttonFileSelAllClear.Click += new EventHandler(this.buttonFileSelAllClear_Click);
            // 
            // buttonFileSelAll
            // 
            this.buttonFileSelAll.Location = new Point(195, 33);
            this.buttonFileSelAll.Name = "buttonFileSelAll";
            this.buttonFileSelAll.Size = new Size(50, 23);
            this.buttonFileSelAll.TabIndex = 13;
            this.buttonFileSelAll.Text = "全選択";
            this.buttonFileSelAll.UseVisualStyleBackColor = true;
            this.buttonFileSelAll.Click += new EventHandler(this.buttonFileSelAll_Click);
            // 
            // pboxLoadingFile
            // 
            this.pboxLoadingFile.Image = Resources.loading;
            this.pboxLoadingFile.Location = new Point(157, 78);
            this.pboxLoadingFile.Name = "pboxLoadingFile";
            this.pboxLoadingFile.Size = new Size(16, 16);
            this.pboxLoadingFile.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pboxLoadingFile.TabIndex = 19;
            this.pboxLoadingFile.TabStop = false;
            this.pboxLoadingFile.Visible = false;
            // 
            // bgwFileUpdate
            // 
            this.bgwFileUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwFileUpdate_DoWork);
            this.bgwFileUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwFileUpdate_RunWorkerCompleted);
            // 
            // DownloadPageGcp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pboxLoadingFile);
            this.Controls.Add(this.buttonFileSelAllClear);
            this.Controls.Add(this.buttonFileSelAll);
            this.Controls.Add(this.buttonPrefSelAllClear);
            this.Controls.Add(this.buttonPrefSelAll);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.buttonFileUpdate);
            this.Controls.Add(this.listBoxFile);
            this.Controls.Add(this.listBoxPref);
            this.Controls.Add(this.lblPref);
            this.Name = "DownloadPageGcp";
            this.Size = new Size(740, 360);
            ((System.ComponentModel.ISupportInitialize)(this.pboxLoadingFile)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
