/*
 * Hosts a three-stage picker for the 2500 scale level in which selected prefectures produce a city
 * list, and selected cities produce a downloadable file list. Each stage runs its lookup on a
 * BackgroundWorker that calls the page's Downloader2500Logic. Each handler disables the whole
 * page, plus the main form's logout and download controls, until its worker completes.
 * InitializeLogic must run before any button is used, and MasterForm must be a MainForm because it
 * is cast to one. The main form reads the final choice through GetFileList.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using MELNEVAN.FGDDownloader.Info;
using MELNEVAN.FGDDownloader.Utility;
using MELNEVAN.FGDDownloader.Logic;
using MELNEVAN.FGDDownloader.Properties;
using FGDDownloader;

namespace MELNEVAN.FGDDownloader.UserControls
{
	/// <summary>
	/// ダウンロード画面（縮尺レベル２５００）
	/// </summary>
	public sealed class DownloadPage2500 : UserControl, IDownloaderPage
	{
		#region メンバー定義

		/// <summary>
		/// Created by InitializeLogic with the shared cookie container and used by both workers'
		/// DoWork, so it stays null until that call.
		/// </summary>
		private Downloader2500Logic logic;
		/// <summary>
		/// Cast to MainForm wherever the page touches the host's controls or handlers, so any other
		/// Control type throws InvalidCastException there.
		/// </summary>
		private Control masterForm;
		/// <summary>
		/// Display name returned through IDownloaderPage.Name.
		/// </summary>
		private string NAME = "縮尺レベル2500";

		#endregion

		#region コントロール定義

		private IContainer components;
		private Label lblPref;
		private ListBox listBoxPref;
		private ListBox listBoxCity;
		private Button buttonCityUpdate;
		private Button buttonFileUpdate;
		private ListBox listBoxFile;
		private Label lblFile;
		private Button buttonPrefSelAll;
		private Button buttonPrefSelAllClear;
		private Button buttonCitySelAllClear;
		private Button buttonCitySelAll;
		private Button buttonFileSelAllClear;
		private Button buttonFileSelAll;
		/// <summary>
		/// Runs the city lookup off the UI thread; its completion handler runs back on the UI
		/// thread and fills listBoxCity.
		/// </summary>
		private BackgroundWorker bgwCityUpdate;
		private PictureBox pboxLoadingCity;
		private PictureBox pboxLoadingFile;
		/// <summary>
		/// Runs the file lookup for the selected cities; its completion handler fills and selects
		/// all of listBoxFile.
		/// </summary>
		private BackgroundWorker bgwFileUpdate;
		private Label lblCity;

		#endregion

		#region プロパティ

		/// <summary>
		/// ダウンロード画面名を取得
		/// </summary>
		string IDownloaderPage.Name
		{
			get { return NAME; }
		}

		/// <summary>
		/// 親フォームを設定する
		/// </summary>
		public Control MasterForm
		{
			get
			{
				return masterForm;
			}
			set
			{
				masterForm = value;
			}
		}

		/// <summary>
		/// ダウンロードファイル一覧を取得する
		/// </summary>
		public ListBox ListBoxFile
		{
			get { return listBoxFile; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DownloadPage2500()
		{
			InitializeComponent();
		}

		#endregion

		#region メソッド

		/// <summary>
		/// ページに紐づくロジックの初期化を行う
		/// </summary>
		/// <param name="masterForm">親フォーム</param>
		/// <param name="cookieContainer">CookieContainer</param>
		void IDownloaderPage.InitializeLogic(Control masterForm, CookieContainer cookieContainer)
		{
			// ロジックを初期化
			logic = new Downloader2500Logic(cookieContainer);

			// 親フォームを設定する
			MasterForm = masterForm;

			// 都道府県リストを設定
			listBoxPref.DataSource = logic.CreateListPref();

			// 市区町村リストを初期化
			listBoxCity.DataSource = null;
			// DataSource is cleared first because WinForms rejects changes to Items while a data
			// source is bound; this empties the list even if items were added directly.
			listBoxCity.Items.Clear();

			// ダウンロードファイルを初期化
			listBoxFile.DataSource = null;
			listBoxFile.Items.Clear();
		}

		/// <summary>
		/// ダウンロードファイル一覧を取得する
		/// </summary>
		IList IDownloaderPage.GetFileList()
		{
			// Returns the list box's live selection rather than a snapshot, so it reflects
			// whatever is selected at the moment the caller enumerates it.
			return listBoxFile.SelectedItems;
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// 都道府県リスト内の要素すべてを選択状態にする
		/// </summary>
		private void buttonPrefSelAll_Click(object sender, EventArgs e)
		{
			ControlUtil.SelectAll(listBoxPref);
		}

		/// <summary>
		/// 都道府県リスト内の要素すべてを非選択状態にする
		/// </summary>
		private void buttonPrefSelAllClear_Click(object sender, EventArgs e)
		{
			listBoxPref.SelectedItems.Clear();
		}

		/// <summary>
		/// 市区町村リスト内を更新する
		/// </summary>
		private void buttonCityUpdate_Click(object sender, EventArgs e)
		{
			// コントロールの活性・非活性制御
			SetControlsEnabled(false);

			// ローディングアイコンを表示
			pboxLoadingCity.Visible = true;

			// 市区町村リスト取得処理バックグラウンド起動
			CityUpdateInfo cityUpdateInfo = new CityUpdateInfo();
			// The selections are copied here on the UI thread, because the worker reads them off
			// it and the live SelectedItems collections go through the list box handle.
			cityUpdateInfo.PrefSelectedItems = new ArrayList(listBoxPref.SelectedItems);
			cityUpdateInfo.CitySelectedItems = new ArrayList(listBoxCity.SelectedItems);
			// RunWorkerAsync throws if the worker is already busy; the disabled button prevents a
			// second click until completion re-enables it.
			this.bgwCityUpdate.RunWorkerAsync(cityUpdateInfo);

		}

		/// <summary>
		/// 市区町村リスト内の要素すべてを選択状態にする
		/// </summary>
		private void buttonCitySelAll_Click(object sender, EventArgs e)
		{
			ControlUtil.SelectAll(listBoxCity);
		}

		/// <summary>
		/// 市区町村リスト内の要素すべてを非選択状態にする
		/// </summary>
		private void buttonCitySelAllClear_Click(object sender, EventArgs e)
		{
			listBoxCity.SelectedItems.Clear();
		}

		/// <summary>
		/// ダウンロードファイルリスト内を更新する
		/// </summary>
		private void buttonFileUpdate_Click(object sender, EventArgs e)
		{
			// コントロールの活性・非活性制御
			SetControlsEnabled(false);

			// ローディングアイコンを表示
			pboxLoadingFile.Visible = true;

			// ダウンロードファイルリスト取得処理バックグラウンド起動
			FileUpdateInfo fileUpdateInfo = new FileUpdateInfo();
			// The same snapshotting as the city update applies, because bgwFileUpdate_DoWork reads
			// these lists on a worker thread.
			fileUpdateInfo.PrefSelectedItems = new ArrayList(listBoxPref.SelectedItems);
			fileUpdateInfo.CitySelectedItems = new ArrayList(listBoxCity.SelectedItems);
			this.bgwFileUpdate.RunWorkerAsync(fileUpdateInfo);

		}


		/// <summary>
		/// ダウンロードファイルリスト内の要素すべてを選択状態にする
		/// </summary>
		private void buttonFileSelAll_Click(object sender, EventArgs e)
		{
            // Passes the main form's file-selection handler to ControlUtil.SelectAll together with
            // the list.
            ControlUtil.SelectAll(listBoxFile, ((MainForm)MasterForm).ListBoxFile_SelectedIndexChanged);
		}

		/// <summary>
		/// ダウンロードファイルリスト内の要素すべてを非選択状態にする
		/// </summary>
		private void buttonFileSelAllClear_Click(object sender, EventArgs e)
		{
			listBoxFile.SelectedItems.Clear();
		}

		/// <summary>
		/// Public counterpart of the clear button, so the host can clear the file selection itself.
		/// </summary>
		public void fileSelAllClear()
		{
			this.listBoxFile.SelectedItems.Clear();
		}



		/// <summary>
		/// コントロール活性化制御
		/// </summary>
		/// <param name="enabled">activeと非activeを指定</param>
		private void SetControlsEnabled(bool enabled)
		{
			// ログアウト
			((MainForm)MasterForm).ToolStrpMenuItemLogout.Enabled = enabled;

			// ダウンロード
			((MainForm)MasterForm).BtnDownload.Enabled = enabled;

			// ページ別の制御
			this.listBoxPref.Enabled = enabled;
			// All lists and buttons are toggled together, so selections cannot change while a
			// worker runs and neither update button can restart a busy worker.
			this.listBoxCity.Enabled = enabled;
			this.listBoxFile.Enabled = enabled;
			this.buttonFileUpdate.Enabled = enabled;
			this.buttonPrefSelAll.Enabled = enabled;
			this.buttonFileSelAll.Enabled = enabled;
			this.buttonPrefSelAllClear.Enabled = enabled;
			this.buttonFileSelAllClear.Enabled = enabled;
			this.buttonCityUpdate.Enabled = enabled;
			this.buttonCitySelAll.Enabled = enabled;
			this.buttonCitySelAllClear.Enabled = enabled;


		}

		private void bgwCityUpdate_DoWork(object sender, DoWorkEventArgs e)
		{
			// The argument is the snapshot taken in buttonCityUpdate_Click; only its prefecture
			// selection feeds the lookup.
			CityUpdateInfo cityUpdateInfo = (CityUpdateInfo)e.Argument;

			// 市区町村リスト取得
			e.Result = logic.CreateListCity(cityUpdateInfo.PrefSelectedItems);
		}

		/// <summary>
		/// On success the new city list replaces the old one and is fully selected, so a following
		/// file update covers every returned city unless the user narrows it.
		/// </summary>
		private void bgwCityUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{

			// Error is checked before Result because reading Result after DoWork threw would
			// rethrow; in both branches controls are re-enabled afterwards so the page never stays
			// locked.
			if (e.Error != null)
			{
				Log.ErrorLog.Error(e.Error.Message, e.Error);
				MessageUtil.ShowAlertError(AppMessages.ProcessError,AppMessages.DialogCaption);
			}
			else
			{

				// 作成した市区町村リストを展開
				listBoxCity.DataSource = e.Result;

				// 全選択状態にする
				ControlUtil.SelectAll(listBoxCity);
			}

			// コントロールの活性・非活性制御
			SetControlsEnabled(true);

			// ローディングアイコンを非表示
			pboxLoadingCity.Visible = false;
		}

		private void bgwFileUpdate_DoWork(object sender, DoWorkEventArgs e)
		{
			// Files are looked up from the city selection only, as captured when the file update
			// button was pressed.
			FileUpdateInfo fileUpdateInfo = (FileUpdateInfo)e.Argument;

			// ダウンロードファイルリスト取得
			e.Result = logic.CreateListFileByCity(fileUpdateInfo.CitySelectedItems);
		}

		/// <summary>
		/// Mirrors the city completion handler: log and alert on failure, otherwise bind and select
		/// all files, then unlock the page and hide the loading icon.
		/// </summary>
		private void bgwFileUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{

			if (e.Error != null)
			{
				Log.ErrorLog.Error(e.Error.Message, e.Error);
				MessageUtil.ShowAlertError(AppMessages.ProcessError, AppMessages.DialogCaption);
			}
			else
			{
				// 作成したダウンロードファイルリストを展開
				listBoxFile.DataSource = e.Result;

				// 全選択状態にする
                ControlUtil.SelectAll(listBoxFile, ((MainForm)MasterForm).ListBoxFile_SelectedIndexChanged);
			}

			// コントロールの活性・非活性制御
			SetControlsEnabled(true);

			// ローディングアイコンを非表示
			pboxLoadingFile.Visible = false;
		}


		#endregion

		#region コンポーネント

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			// Only the container's components are disposed here, and only on an explicit Dispose;
			// the base call then releases the control itself.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPref = new System.Windows.Forms.Label();
			this.listBoxPref = new System.Windows.Forms.ListBox();
			this.listBoxCity = new System.Windows.Forms.ListBox();
			this.buttonCityUpdate = new System.Windows.Forms.Button();
			this.buttonFileUpdate = new System.Windows.Forms.Button();
			this.listBoxFile = new System.Windows.Forms.ListBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.buttonPrefSelAll = new System.Windows.Forms.Button();
			this.buttonPrefSelAllClear = new System.Windows.Forms.Button();
			this.buttonCitySelAllClear = new System.Windows.Forms.Button();
			this.buttonCitySelAll = new System.Windows.Forms.Button();
			this.buttonFileSelAllClear = new System.Windows.Forms.Button();
			this.buttonFileSelAll = new System.Windows.Forms.Button();
			this.bgwCityUpdate = new System.ComponentModel.BackgroundWorker();
			this.pboxLoadingCity = new System.Windows.Forms.PictureBox();
			this.pboxLoadingFile = new System.Windows.Forms.PictureBox();
			this.bgwFileUpdate = new System.ComponentModel.BackgroundWorker();
			this.lblCity = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pboxLoadingCity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pboxLoadingFile)).BeginInit();
			this.SuspendLayout();
			//
			// lblPref
			//
			this.lblPref.BackColor = System.Drawing.Color.Azure;
			this.lblPref.Location = new System.Drawing.Point(3, 3);
			this.lblPref.Name = "lblPref";
			this.lblPref.Size = new System.Drawing.Size(130, 24);
			this.lblPref.TabIndex = 0;
			this.lblPref.Text = "都道府県（複数選択可）:";
			this.lblPref.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// listBoxPref
			//
			this.listBoxPref.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.listBoxPref.FormattingEnabled = true;
			this.listBoxPref.HorizontalScrollbar = true;
			this.listBoxPref.ItemHeight = 12;
			this.listBoxPref.Location = new System.Drawing.Point(3, 65);
			this.listBoxPref.Name = "listBoxPref";
			this.listBoxPref.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxPref.Size = new System.Drawing.Size(130, 280);
			this.listBoxPref.TabIndex = 1;
			//
			// listBoxCity
			//
			this.listBoxCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.listBoxCity.FormattingEnabled = true;
			this.listBoxCity.HorizontalScrollbar = true;
			this.listBoxCity.ItemHeight = 12;
			this.listBoxCity.Location = new System.Drawing.Point(195, 65);
			this.listBoxCity.Name = "listBoxCity";
			this.listBoxCity.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxCity.Size = new System.Drawing.Size(230, 280);
			this.listBoxCity.TabIndex = 2;
			//
			// buttonCityUpdate
			//
			this.buttonCityUpdate.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonCityUpdate.Location = new System.Drawing.Point(139, 100);
			this.buttonCityUpdate.MaximumSize = new System.Drawing.Size(50, 50);
			this.buttonCityUpdate.MinimumSize = new System.Drawing.Size(50, 50);
			this.buttonCityUpdate.Name = "buttonCityUpdate";
			this.buttonCityUpdate.Size = new System.Drawing.Size(50, 50);
			this.buttonCityUpdate.TabIndex = 3;
			this.buttonCityUpdate.Text = "→";
			this.buttonCityUpdate.UseVisualStyleBackColor = true;
			this.buttonCityUpdate.Click += new System.EventHandler(this.buttonCityUpdate_Click);
			//
			// buttonFileUpdate
			//
			this.buttonFileUpdate.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonFileUpdate.Location = new System.Drawing.Point(431, 100);
			this.buttonFileUpdate.MaximumSize = new System.Drawing.Size(50, 50);
			this.buttonFileUpdate.MinimumSize = new System.Drawing.Size(50, 50);
			this.buttonFileUpdate.Name = "buttonFileUpdate";
			this.buttonFileUpdate.Size = new System.Drawing.Size(50, 50);
			this.buttonFileUpdate.TabIndex = 5;
			this.buttonFileUpdate.Text = "→";
			this.buttonFileUpdate.UseVisualStyleBackColor = true;
			this.buttonFileUpdate.Click += new System.EventHandler(this.buttonFileUpdate_Click);
			//
			// listBoxFile
			//
			this.listBoxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.listBoxFile.FormattingEnabled = true;
			this.listBoxFile.HorizontalScrollbar = true;
			this.listBoxFile.ItemHeight = 12;
			this.listBoxFile.Location = new System.Drawing.Point(487, 65);
			this.listBoxFile.Name = "listBoxFile";
			this.listBoxFile.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxFile.Size = new System.Drawing.Size(230, 280);
			this.listBoxFile.Sorted = true;
			this.listBoxFile.TabIndex = 4;
			//
			// lblFile
			//
			this.lblFile.BackColor = System.Drawing.Color.Azure;
			this.lblFile.Location = new System.Drawing.Point(485, 3);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(232, 24);
			this.lblFile.TabIndex = 7;
			this.lblFile.Text = "ダウンロードファイル（複数選択可）:";
			this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// buttonPrefSelAll
			//
			this.buttonPrefSelAll.Location = new System.Drawing.Point(3, 33);
			this.buttonPrefSelAll.Name = "buttonPrefSelAll";
			this.buttonPrefSelAll.Size = new System.Drawing.Size(50, 23);
			this.buttonPrefSelAll.TabIndex = 9;
			this.buttonPrefSelAll.Text = "全選択";
			this.buttonPrefSelAll.UseVisualStyleBackColor = true;
			this.buttonPrefSelAll.Click += new System.EventHandler(this.buttonPrefSelAll_Click);
			//
			// buttonPrefSelAllClear
			//
			this.buttonPrefSelAllClear.Location = new System.Drawing.Point(59, 33);
			this.buttonPrefSelAllClear.Name = "buttonPrefSelAllClear";
			this.buttonPrefSelAllClear.Size = new System.Drawing.Size(50, 23);
			this.buttonPrefSelAllClear.TabIndex = 10;
			this.buttonPrefSelAllClear.Text = "全解除";
			this.buttonPrefSelAllClear.UseVisualStyleBackColor = true;
			this.buttonPrefSelAllClear.Click += new System.EventHandler(this.buttonPrefSelAllClear_Click);
			//
			// buttonCitySelAllClear
			//
			this.buttonCitySelAllClear.Location = new System.Drawing.Point(251, 33);
			this.buttonCitySelAllClear.Name = "buttonCitySelAllClear";
			this.buttonCitySelAllClear.Size = new System.Drawing.Size(50, 23);
			this.buttonCitySelAllClear.TabIndex = 12;
			this.buttonCitySelAllClear.Text = "全解除";
			this.buttonCitySelAllClear.UseVisualStyleBackColor = true;
			this.buttonCitySelAllClear.Click += new System.EventHandler(this.buttonCitySelAllClear_Click);
			//
			// buttonCitySelAll
			//
			this.buttonCitySelAll.Location = new System.Drawing.Point(195, 33);
			this.buttonCitySelAll.Name = "buttonCitySelAll";
			this.buttonCitySelAll.Size = new System.Drawing.Size(50, 23);
			this.buttonCitySelAll.TabIndex = 11;
			this.buttonCitySelAll.Text = "全選択";
			this.buttonCitySelAll.UseVisualStyleBackColor = true;
			this.buttonCitySelAll.Click += new System.EventHandler(this.buttonCitySelAll_Click);
			//
			// buttonFileSelAllClear
			//
			this.buttonFileSelAllClear.Location = new System.Drawing.Point(543, 33);
			this.buttonFileSelAllClear.Name = "buttonFileSelAllClear";
			this.buttonFileSelAllClear.Size = new System.Drawing.Size(50, 23);
			this.buttonFileSelAllClear.TabIndex = 14;
			this.buttonFileSelAllClear.Text = "全解除";
			this.buttonFileSelAllClear.UseVisualStyleBackColor = true;
			this.buttonFileSelAllClear.Click += new System.EventHandler(this.buttonFileSelAllClear_Click);
			//
			// buttonFileSelAll
			//
			this.buttonFileSelAll.Location = new System.Drawing.Point(487, 33);
			this.buttonFileSelAll.Name = "buttonFileSelAll";
			this.buttonFileSelAll.Size = new System.Drawing.Size(50, 23);
			this.buttonFileSelAll.TabIndex = 13;
			this.buttonFileSelAll.Text = "全選択";
			this.buttonFileSelAll.UseVisualStyleBackColor = true;
			this.buttonFileSelAll.Click += new System.EventHandler(this.buttonFileSelAll_Click);
			//
			// bgwCityUpdate
			//
			this.bgwCityUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCityUpdate_DoWork);
			this.bgwCityUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCityUpdate_RunWorkerCompleted);
			//
			// pboxLoadingCity
			//
			this.pboxLoadingCity.Image = Resources.loading;
			this.pboxLoadingCity.Location = new System.Drawing.Point(157, 78);
			this.pboxLoadingCity.Name = "pboxLoadingCity";
			this.pboxLoadingCity.Size = new System.Drawing.Size(16, 16);
			this.pboxLoadingCity.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pboxLoadingCity.TabIndex = 16;
			this.pboxLoadingCity.TabStop = false;
			this.pboxLoadingCity.Visible = false;
			//
			// pboxLoadingFile
			//
			this.pboxLoadingFile.Image = Resources.loading;
			this.pboxLoadingFile.Location = new System.Drawing.Point(447, 78);
			this.pboxLoadingFile.Name = "pboxLoadingFile";
			this.pboxLoadingFile.Size = new System.Drawing.Size(16, 16);
			this.pboxLoadingFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pboxLoadingFile.TabIndex = 17;
			this.pboxLoadingFile.TabStop = false;
			this.pboxLoadingFile.Visible = false;
			//
			// bgwFileUpdate
			//
			this.bgwFileUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwFileUpdate_DoWork);
			this.bgwFileUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwFileUpdate_RunWorkerCompleted);
			//
			// lblCity
			//
			this.lblCity.BackColor = System.Drawing.Color.Azure;
			this.lblCity.Location = new System.Drawing.Point(193, 6);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(232, 24);
			this.lblCity.TabIndex = 18;
			this.lblCity.Text = "市区町村（複数選択可）:";
			this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// DownloadPage2500
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblCity);
			this.Controls.Add(this.pboxLoadingFile);
			this.Controls.Add(this.pboxLoadingCity);
			this.Controls.Add(this.buttonFileSelAllClear);
			this.Controls.Add(this.buttonFileSelAll);
			this.Controls.Add(this.buttonCitySelAllClear);
			this.Controls.Add(this.buttonCitySelAll);
			this.Controls.Add(this.buttonPrefSelAllClear);
			this.Controls.Add(this.buttonPrefSelAll);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.buttonFileUpdate);
			this.Controls.Add(this.listBoxFile);
			this.Controls.Add(this.buttonCityUpdate);
			this.Controls.Add(this.listBoxCity);
			this.Controls.Add(this.listBoxPref);
			this.Controls.Add(this.lblPref);
			this.Name = "DownloadPage2500";
			this.Size = new System.Drawing.Size(740, 360);
			((System.ComponentModel.ISupportInitialize)(this.pboxLoadingCity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pboxLoadingFile)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
