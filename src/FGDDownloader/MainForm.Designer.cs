using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELNEVAN.FGDDownloader.Properties;
using MELNEVAN.FGDDownloader.UserControls;

namespace FGDDownloader
{
	public partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			var resources = new ComponentResourceManager(typeof(MainForm));
			this.sttsStrp = new StatusStrip();
			this.toolStrpPrgrssBar = new ToolStripProgressBar();
			this.toolStrpSttsLblStatus = new ToolStripStatusLabel();
			this.menuStrp = new MenuStrip();
			this.toolStrpMenuItemFile = new ToolStripMenuItem();
			this.toolStrpMenuItemLogin = new ToolStripMenuItem();
			this.toolStrpMenuItemLogout = new ToolStripMenuItem();
			this.toolStrpSprtrMenu = new ToolStripSeparator();
			this.toolStrpMenuItemExit = new ToolStripMenuItem();
			this.toolStrpMenuItemHelp = new ToolStripMenuItem();
			this.toolStrpMenuItemOffclSite = new ToolStripMenuItem();
			this.toolStrpMenuUpdtInfo = new ToolStripMenuItem();
			this.toolStrpSprtrHelp = new ToolStripSeparator();
			this.toolStrpMenuItemVrsn = new ToolStripMenuItem();
			this.tabControlDLData = new TabControl();
			this.tabPageScale2500 = new TabPage();
			this.page2500 = new DownloadPage2500();
			this.tabPageDEM = new TabPage();
			this.pageDem = new DownloadPageDem();
			this.tabPageDEM10 = new TabPage();
			this.pageDem10 = new DownloadPageDem10();
			this.tabPageOption = new TabPage();
			this.cboxFileOverwrite = new CheckBox();
			this.btnDownload = new Button();
			this.gBoxCommonSettings = new GroupBox();
			this.btnOpenSaveDir = new Button();
			this.btnSaveDir = new Button();
			this.tbxSaveDir = new TextBox();
			this.lblSaveDir = new Label();
			this.lblFileType = new Label();
			this.gBoxDlDataSettings = new GroupBox();
			this.folderBrwsrDiag = new FolderBrowserDialog();
			this.bgwDownload = new BackgroundWorker();
			this.btnCancel = new Button();
			this.btnAllTabAllClear = new Button();
			this.sttsStrp.SuspendLayout();
			this.menuStrp.SuspendLayout();
			this.tabControlDLData.SuspendLayout();
			this.tabPageScale2500.SuspendLayout();
			this.tabPageDEM.SuspendLayout();
			this.tabPageDEM10.SuspendLayout();
			this.tabPageOption.SuspendLayout();
			this.gBoxCommonSettings.SuspendLayout();
			this.gBoxDlDataSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// sttsStrp
			// 
			this.sttsStrp.Items.AddRange(new ToolStripItem[] {
            this.toolStrpPrgrssBar,
            this.toolStrpSttsLblStatus});
			this.sttsStrp.Location = new Point(0, 540);
			this.sttsStrp.Name = "sttsStrp";
			this.sttsStrp.Size = new Size(784, 22);
			this.sttsStrp.TabIndex = 4;
			this.sttsStrp.Text = "statusStrip1";
			// 
			// toolStrpPrgrssBar
			// 
			this.toolStrpPrgrssBar.Name = "toolStrpPrgrssBar";
			this.toolStrpPrgrssBar.Size = new Size(100, 17);
			this.toolStrpPrgrssBar.Visible = false;
			// 
			// toolStrpSttsLblStatus
			// 
			this.toolStrpSttsLblStatus.Name = "toolStrpSttsLblStatus";
			this.toolStrpSttsLblStatus.Size = new Size(0, 17);
			this.toolStrpSttsLblStatus.Visible = false;
			// 
			// menuStrp
			// 
			this.menuStrp.Items.AddRange(new ToolStripItem[] {
            this.toolStrpMenuItemFile,
            this.toolStrpMenuItemHelp});
			this.menuStrp.Location = new Point(0, 0);
			this.menuStrp.Name = "menuStrp";
			this.menuStrp.Size = new Size(784, 26);
			this.menuStrp.TabIndex = 0;
			// 
			// toolStrpMenuItemFile
			// 
			this.toolStrpMenuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStrpMenuItemLogin,
            this.toolStrpMenuItemLogout,
            this.toolStrpSprtrMenu,
            this.toolStrpMenuItemExit});
			this.toolStrpMenuItemFile.Name = "toolStrpMenuItemFile";
			this.toolStrpMenuItemFile.Size = new Size(85, 22);
			this.toolStrpMenuItemFile.Text = "ファイル(&F)";
			// 
			// toolStrpMenuItemLogin
			// 
			this.toolStrpMenuItemLogin.Enabled = false;
			this.toolStrpMenuItemLogin.Name = "toolStrpMenuItemLogin";
			this.toolStrpMenuItemLogin.Size = new Size(141, 22);
			this.toolStrpMenuItemLogin.Text = "ログイン(&L)";
			this.toolStrpMenuItemLogin.Click += this.toolStrpMenuItemLogin_Click;
			// 
			// toolStrpMenuItemLogout
			// 
			this.toolStrpMenuItemLogout.Enabled = false;
			this.toolStrpMenuItemLogout.Name = "toolStrpMenuItemLogout";
			this.toolStrpMenuItemLogout.Size = new Size(141, 22);
			this.toolStrpMenuItemLogout.Text = "ログアウト";
			this.toolStrpMenuItemLogout.Click += this.toolStrpMenuItemLogout_Click;
			// 
			// toolStrpSprtrMenu
			// 
			this.toolStrpSprtrMenu.Name = "toolStrpSprtrMenu";
			this.toolStrpSprtrMenu.Size = new Size(138, 6);
			// 
			// toolStrpMenuItemExit
			// 
			this.toolStrpMenuItemExit.Name = "toolStrpMenuItemExit";
			this.toolStrpMenuItemExit.Size = new Size(141, 22);
			this.toolStrpMenuItemExit.Text = "終了(&X)";
			this.toolStrpMenuItemExit.Click += this.toolStrpMenuItemExit_Click;
			// 
			// toolStrpMenuItemHelp
			// 
			this.toolStrpMenuItemHelp.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStrpMenuItemOffclSite,
            this.toolStrpMenuUpdtInfo,
            this.toolStrpSprtrHelp,
            this.toolStrpMenuItemVrsn});
			this.toolStrpMenuItemHelp.Name = "toolStrpMenuItemHelp";
			this.toolStrpMenuItemHelp.Size = new Size(75, 22);
			this.toolStrpMenuItemHelp.Text = "ヘルプ(&H)";
			// 
			// toolStrpMenuItemOffclSite
			// 
			this.toolStrpMenuItemOffclSite.Name = "toolStrpMenuItemOffclSite";
			this.toolStrpMenuItemOffclSite.Size = new Size(188, 22);
			this.toolStrpMenuItemOffclSite.Text = "基盤地図情報サイト ";
			this.toolStrpMenuItemOffclSite.Click += this.toolStrpMenuItemOffclSite_Click;
			// 
			// toolStrpMenuUpdtInfo
			// 
			this.toolStrpMenuUpdtInfo.Name = "toolStrpMenuUpdtInfo";
			this.toolStrpMenuUpdtInfo.Size = new Size(188, 22);
			this.toolStrpMenuUpdtInfo.Text = "データ更新情報";
			this.toolStrpMenuUpdtInfo.Click += this.toolStrpMenuUpdtInfo_Click;
			// 
			// toolStrpSprtrHelp
			// 
			this.toolStrpSprtrHelp.Name = "toolStrpSprtrHelp";
			this.toolStrpSprtrHelp.Size = new Size(185, 6);
			// 
			// toolStrpMenuItemVrsn
			// 
			this.toolStrpMenuItemVrsn.Name = "toolStrpMenuItemVrsn";
			this.toolStrpMenuItemVrsn.Size = new Size(188, 22);
			this.toolStrpMenuItemVrsn.Text = "バージョン情報(&A)";
			this.toolStrpMenuItemVrsn.Click += this.toolStrpMenuItemVrsn_Click;
			// 
			// tabControlDLData
			// 
			this.tabControlDLData.Controls.Add(this.tabPageScale2500);
			this.tabControlDLData.Controls.Add(this.tabPageDEM);
			this.tabControlDLData.Controls.Add(this.tabPageDEM10);
			this.tabControlDLData.Controls.Add(this.tabPageOption);
			this.tabControlDLData.Dock = DockStyle.Fill;
			this.tabControlDLData.Location = new Point(3, 15);
			this.tabControlDLData.Name = "tabControlDLData";
			this.tabControlDLData.SelectedIndex = 0;
			this.tabControlDLData.Size = new Size(754, 371);
			this.tabControlDLData.TabIndex = 0;
			// 
			// tabPageScale2500
			// 
			this.tabPageScale2500.Controls.Add(this.page2500);
			this.tabPageScale2500.Location = new Point(4, 22);
			this.tabPageScale2500.Name = "tabPageScale2500";
			this.tabPageScale2500.Padding = new Padding(3);
			this.tabPageScale2500.Size = new Size(746, 345);
			this.tabPageScale2500.TabIndex = 0;
			this.tabPageScale2500.Text = "縮尺レベル2500 (0)";
			this.tabPageScale2500.UseVisualStyleBackColor = true;
			// 
			// page2500
			// 
			this.page2500.Dock = DockStyle.Fill;
			this.page2500.Location = new Point(3, 3);
			this.page2500.MasterForm = null;
			this.page2500.Name = "page2500";
			this.page2500.Size = new Size(740, 339);
			this.page2500.TabIndex = 0;
			// 
			// tabPageDEM
			// 
			this.tabPageDEM.Controls.Add(this.pageDem);
			this.tabPageDEM.Location = new Point(4, 22);
			this.tabPageDEM.Name = "tabPageDEM";
			this.tabPageDEM.Padding = new Padding(3);
			this.tabPageDEM.Size = new Size(746, 345);
			this.tabPageDEM.TabIndex = 2;
			this.tabPageDEM.Text = "数値標高モデル5mメッシュ (0)";
			this.tabPageDEM.UseVisualStyleBackColor = true;
			// 
			// pageDem
			// 
			this.pageDem.Dock = DockStyle.Fill;
			this.pageDem.Location = new Point(3, 3);
			this.pageDem.MasterForm = null;
			this.pageDem.Name = "pageDem";
			this.pageDem.Size = new Size(740, 339);
			this.pageDem.TabIndex = 0;
			// 
			// tabPageDEM10
			// 
			this.tabPageDEM10.Controls.Add(this.pageDem10);
			this.tabPageDEM10.Location = new Point(4, 22);
			this.tabPageDEM10.Name = "tabPageDEM10";
			this.tabPageDEM10.Padding = new Padding(3);
			this.tabPageDEM10.Size = new Size(746, 345);
			this.tabPageDEM10.TabIndex = 6;
			this.tabPageDEM10.Text = "数値標高モデル10mメッシュ (0)";
			this.tabPageDEM10.UseVisualStyleBackColor = true;
			// 
			// pageDem10
			// 
			this.pageDem10.Location = new Point(3, 3);
			this.pageDem10.MasterForm = null;
			this.pageDem10.Name = "pageDem10";
			this.pageDem10.Size = new Size(740, 339);
			this.pageDem10.TabIndex = 0;
			// 
			// tabPageOption
			// 
			this.tabPageOption.Controls.Add(this.cboxFileOverwrite);
			this.tabPageOption.Location = new Point(4, 22);
			this.tabPageOption.Name = "tabPageOption";
			this.tabPageOption.Padding = new Padding(3);
			this.tabPageOption.Size = new Size(746, 345);
			this.tabPageOption.TabIndex = 5;
			this.tabPageOption.Text = "オプション";
			this.tabPageOption.UseVisualStyleBackColor = true;
			// 
			// cboxFileOverwrite
			// 
			this.cboxFileOverwrite.AutoSize = true;
			this.cboxFileOverwrite.Checked = Settings.Default.FileOverwrite;
			this.cboxFileOverwrite.CheckState = Settings.Default.FileOverwriteCheckState;
			this.cboxFileOverwrite.DataBindings.Add(new Binding("Checked", Settings.Default, "FileOverwrite", true, DataSourceUpdateMode.OnPropertyChanged));
			this.cboxFileOverwrite.DataBindings.Add(new Binding("CheckState", Settings.Default, "FileOverwriteCheckState", true, DataSourceUpdateMode.OnPropertyChanged));
			this.cboxFileOverwrite.Location = new Point(6, 6);
			this.cboxFileOverwrite.Name = "cboxFileOverwrite";
			this.cboxFileOverwrite.Size = new Size(234, 16);
			this.cboxFileOverwrite.TabIndex = 0;
			this.cboxFileOverwrite.Text = "保存先フォルダーの同名ファイルを上書きする";
			this.cboxFileOverwrite.UseVisualStyleBackColor = true;
			// 
			// btnDownload
			// 
			this.btnDownload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnDownload.Location = new Point(523, 507);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new Size(120, 30);
			this.btnDownload.TabIndex = 2;
			this.btnDownload.Text = "ダウンロード実行";
			this.btnDownload.UseVisualStyleBackColor = true;
			this.btnDownload.Click += this.BtnDownload_Click;
			// 
			// gBoxCommonSettings
			// 
			this.gBoxCommonSettings.Controls.Add(this.btnOpenSaveDir);
			this.gBoxCommonSettings.Controls.Add(this.btnSaveDir);
			this.gBoxCommonSettings.Controls.Add(this.tbxSaveDir);
			this.gBoxCommonSettings.Controls.Add(this.lblSaveDir);
			this.gBoxCommonSettings.Controls.Add(this.lblFileType);
			this.gBoxCommonSettings.Location = new Point(12, 29);
			this.gBoxCommonSettings.Name = "gBoxCommonSettings";
			this.gBoxCommonSettings.Size = new Size(760, 52);
			this.gBoxCommonSettings.TabIndex = 0;
			this.gBoxCommonSettings.TabStop = false;
			this.gBoxCommonSettings.Text = "共通設定";
			// 
			// btnOpenSaveDir
			// 
			this.btnOpenSaveDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnOpenSaveDir.Location = new Point(700, 16);
			this.btnOpenSaveDir.Name = "btnOpenSaveDir";
			this.btnOpenSaveDir.Size = new Size(50, 23);
			this.btnOpenSaveDir.TabIndex = 5;
			this.btnOpenSaveDir.Text = "開く";
			this.btnOpenSaveDir.UseVisualStyleBackColor = true;
			this.btnOpenSaveDir.Click += this.btnOpenSaveDir_Click;
			// 
			// btnSaveDir
			// 
			this.btnSaveDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnSaveDir.Location = new Point(644, 16);
			this.btnSaveDir.Name = "btnSaveDir";
			this.btnSaveDir.Size = new Size(50, 23);
			this.btnSaveDir.TabIndex = 4;
			this.btnSaveDir.Text = "参照...";
			this.btnSaveDir.UseVisualStyleBackColor = true;
			this.btnSaveDir.Click += this.btnSaveDir_Click;
			// 
			// tbxSaveDir
			// 
			this.tbxSaveDir.AllowDrop = true;
			this.tbxSaveDir.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.tbxSaveDir.BackColor = Color.White;
			this.tbxSaveDir.DataBindings.Add(new Binding("Text", Settings.Default, "SaveDir", true, DataSourceUpdateMode.OnPropertyChanged));
			this.tbxSaveDir.Location = new Point(223, 18);
			this.tbxSaveDir.Name = "tbxSaveDir";
			this.tbxSaveDir.ReadOnly = true;
			this.tbxSaveDir.Size = new Size(415, 19);
			this.tbxSaveDir.TabIndex = 3;
			this.tbxSaveDir.Text = Settings.Default.SaveDir;
			this.tbxSaveDir.DragDrop += this.tbxSaveDir_DragDrop;
			this.tbxSaveDir.DragEnter += this.tbxSaveDir_DragEnter;
			// 
			// lblSaveDir
			// 
			this.lblSaveDir.AutoSize = true;
			this.lblSaveDir.Location = new Point(140, 21);
			this.lblSaveDir.Name = "lblSaveDir";
			this.lblSaveDir.Size = new Size(77, 12);
			this.lblSaveDir.TabIndex = 2;
			this.lblSaveDir.Text = "ファイル保存先:";
			// 
			// lblFileType
			// 
			this.lblFileType.AutoSize = true;
			this.lblFileType.Location = new Point(6, 21);
			this.lblFileType.Name = "lblFileType";
			this.lblFileType.Size = new Size(128, 12);
			this.lblFileType.TabIndex = 0;
			this.lblFileType.Text = "ファイル形式:JPGIS(GML)";
			// 
			// gBoxDlDataSettings
			// 
			this.gBoxDlDataSettings.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.gBoxDlDataSettings.Controls.Add(this.tabControlDLData);
			this.gBoxDlDataSettings.Location = new Point(12, 110);
			this.gBoxDlDataSettings.Name = "gBoxDlDataSettings";
			this.gBoxDlDataSettings.Size = new Size(760, 389);
			this.gBoxDlDataSettings.TabIndex = 1;
			this.gBoxDlDataSettings.TabStop = false;
			this.gBoxDlDataSettings.Text = "ダウンロードデータ設定";
			// 
			// bgwDownload
			// 
			this.bgwDownload.WorkerReportsProgress = true;
			this.bgwDownload.WorkerSupportsCancellation = true;
			this.bgwDownload.DoWork += this.bgwDownload_DoWork;
			this.bgwDownload.ProgressChanged += this.bgwDownload_ProgressChanged;
			this.bgwDownload.RunWorkerCompleted += this.bgwDownload_RunWorkerCompleted;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Enabled = false;
			this.btnCancel.Location = new Point(649, 507);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(120, 30);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += this.btnCancel_Click;
			// 
			// btnAllTabAllClear
			// 
			this.btnAllTabAllClear.Location = new Point(135, 103);
			this.btnAllTabAllClear.Name = "btnAllTabAllClear";
			this.btnAllTabAllClear.Size = new Size(141, 23);
			this.btnAllTabAllClear.TabIndex = 5;
			this.btnAllTabAllClear.Text = "全ファイル選択解除";
			this.btnAllTabAllClear.UseVisualStyleBackColor = true;
			this.btnAllTabAllClear.Click += this.btnAllTabAllClear_Click;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(784, 562);
			this.Controls.Add(this.btnAllTabAllClear);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gBoxDlDataSettings);
			this.Controls.Add(this.btnDownload);
			this.Controls.Add(this.sttsStrp);
			this.Controls.Add(this.menuStrp);
			this.Controls.Add(this.gBoxCommonSettings);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MainMenuStrip = this.menuStrp;
			this.MinimumSize = new Size(800, 600);
			this.Name = "MainForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "基盤地図ダウンローダー";
			this.FormClosing += this.MainForm_FormClosing;
			this.sttsStrp.ResumeLayout(false);
			this.sttsStrp.PerformLayout();
			this.menuStrp.ResumeLayout(false);
			this.menuStrp.PerformLayout();
			this.tabControlDLData.ResumeLayout(false);
			this.tabPageScale2500.ResumeLayout(false);
			this.tabPageDEM.ResumeLayout(false);
			this.tabPageDEM10.ResumeLayout(false);
			this.tabPageOption.ResumeLayout(false);
			this.tabPageOption.PerformLayout();
			this.gBoxCommonSettings.ResumeLayout(false);
			this.gBoxCommonSettings.PerformLayout();
			this.gBoxDlDataSettings.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private StatusStrip sttsStrp;
		private MenuStrip menuStrp;
		private ToolStripMenuItem toolStrpMenuItemFile;
		private TabControl tabControlDLData;
		private TabPage tabPageScale2500;
		private ToolStripMenuItem toolStrpMenuItemHelp;
		private ToolStripMenuItem toolStrpMenuItemExit;
		private ToolStripMenuItem toolStrpMenuItemVrsn;
		private TabPage tabPageDEM;
		private Button btnDownload;
		private DownloadPage2500 page2500;
		private ToolStripMenuItem toolStrpMenuItemLogin;
		private GroupBox gBoxCommonSettings;
		private Label lblFileType;
		private Button btnSaveDir;
		private TextBox tbxSaveDir;
		private Label lblSaveDir;
		private GroupBox gBoxDlDataSettings;
		private DownloadPageDem pageDem;
		private FolderBrowserDialog folderBrwsrDiag;
		private ToolStripMenuItem toolStrpMenuUpdtInfo;
		private ToolStripMenuItem toolStrpMenuItemOffclSite;
		private ToolStripSeparator toolStrpSprtrHelp;
		private ToolStripMenuItem toolStrpMenuItemLogout;
		private ToolStripSeparator toolStrpSprtrMenu;
		private BackgroundWorker bgwDownload;
		private ToolStripProgressBar toolStrpPrgrssBar;
		private ToolStripStatusLabel toolStrpSttsLblStatus;
		private Button btnCancel;
		private TabPage tabPageOption;
		private CheckBox cboxFileOverwrite;
		private Button btnOpenSaveDir;
		private Button btnAllTabAllClear;
		private TabPage tabPageDEM10;
		private DownloadPageDem10 pageDem10;
	}
}
