/*
 * Drives MainForm the way a user would, against a live service shared through the "service"
 * collection. Controls are found by name through the Ui helpers, and Dialogs records every message
 * shown. The tests cover logging out and back in, choosing a save folder by browsing or by drag
 * and drop, creating a missing folder only on confirmation, the download confirmation, progress,
 * overwrite and cancel, the version message, saving settings on close, and the application and
 * error logs. Private members are reached by reflection where no public path exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FGDDownloader;
using MELNEVAN.FGDDownloader.Entity;
using MELNEVAN.FGDDownloader.Logic;
using MELNEVAN.FGDDownloader.Properties;
using Xunit;

namespace MELNEVAN.FGDDownloader.Tests
{
    /// <summary>
    /// メインフォームのジョブをユーザと同じ操作でたどるテスト
    /// </summary>
    [Collection("service")]
    public class MainFormTests
    {
        private static ToolStripItem Status(Form main)
        {
            // The status text is an item inside the status strip, not a control of its own, so it
            // is looked up in the strip's Items.
            return Ui.Find<StatusStrip>(main, "sttsStrp").Items["toolStrpSttsLblStatus"];
        }

        private static string ReadLog(string name)
        {
            // Sharing ReadWrite lets the test read a log file that the logger may still hold open
            // for writing.
            using (var stream = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", name),
                FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void LogoutAndLoginAgainFromTheFileMenu()
        {
            using (var main = Ui.OpenMainForm())
            {
                TabControl tabs = Ui.Find<TabControl>(main, "tabControlDLData");
                Button download = Ui.Find<Button>(main, "btnDownload");

                // Logging out must disable the tabs and the download button and switch which menu
                // item is enabled.
                Ui.Menu(main, "toolStrpMenuItemLogout").PerformClick();

                Assert.False(tabs.Enabled);
                Assert.False(download.Enabled);
                Assert.True(Ui.Menu(main, "toolStrpMenuItemLogin").Enabled);
                Assert.False(Ui.Menu(main, "toolStrpMenuItemLogout").Enabled);

                // The login answer is prepared before the click that shows the login form.
                Ui.AnswerLogin(ServiceFixture.User, ServiceFixture.Password);
                Ui.Menu(main, "toolStrpMenuItemLogin").PerformClick();

                Assert.True(tabs.Enabled);
                Assert.True(download.Enabled);
                Assert.False(Ui.Menu(main, "toolStrpMenuItemLogin").Enabled);
                // After logging in again, fetching the 2500 list for Tokyo must select its 6
                // files, which proves the new session works.
                Assert.Equal(6, Ui.Fetch2500(main, "東京都").SelectedItems.Count);
                main.Close();
            }
        }

        [Fact]
        public void SaveFolderIsPickedOrDroppedAndAMissingOneIsCreatedOnlyWhenConfirmed()
        {
            string dir = Ui.TempDir();
            string other = Ui.TempDir();
            File.WriteAllText(Path.Combine(other, "a.txt"), "");
            try
            {
                using (var main = Ui.OpenMainForm())
                using (new Dialogs())
                {
                    TextBox box = Ui.Find<TextBox>(main, "tbxSaveDir");
                    // The folder browser is a private field; setting its path lets the browse
                    // button take that folder.
                    var browser = (FolderBrowserDialog)typeof(MainForm)
                        .GetField("folderBrwsrDiag", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    browser.SelectedPath = dir;

                    Ui.Find<Button>(main, "btnSaveDir").PerformClick();
                    Assert.Equal(dir, box.Text);

                    // Dropping a file leaves the box unchanged; only a dropped folder replaces its
                    // text.
                    Drop(box, Path.Combine(other, "a.txt"));
                    Assert.Equal(dir, box.Text);
                    Drop(box, other);
                    Assert.Equal(other, box.Text);
                    main.Close();
                }

                // Logs in directly and builds the file list for one city, whose entry value is
                // "prefecture code-city name", with no form involved.
                DownloaderCommonLogic logic = Ui.LogIn();
                List<string> files = new Downloader2500Logic(logic.CookieContainer).CreateListFileByCity(
                    new[] { new ListBoxItemEntity("13-港区", "東京都 - 港区") });
                string missing = Path.Combine(dir, "new");

                // A declined confirmation must cancel the job and create nothing. Once accepted,
                // the folder is created and both files are downloaded into it.
                DoWorkEventArgs declined = Download(logic, missing, files, false);
                Assert.True(declined.Cancel);
                Assert.False(Directory.Exists(missing));

                Download(logic, missing, files, true);
                Assert.Equal(2, Directory.GetFiles(missing).Length);
            }
            finally
            {
                Directory.Delete(dir, true);
                Directory.Delete(other, true);
            }
        }

        private static void Drop(Control target, string path)
        {
            var args = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0,
                DragDropEffects.All, DragDropEffects.None);
            // OnDragDrop is protected, so it is invoked through reflection to raise DragDrop
            // without a real drag.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(target, new object[] { args });
        }

        private static DoWorkEventArgs Download(DownloaderCommonLogic logic, string dir, List<string> files, bool confirm)
        {
            var args = new DoWorkEventArgs(Ui.DownloadInfo(false, files));
            // Every prompt gets the same answer. The only prompt allowed is the create-folder
            // question.
            using (var dialogs = new Dialogs(text => confirm))
            {
                logic.Download(dir, args);
                Assert.Equal(new[] { AppMessages.ConfirmCreateDirectory }, dialogs.Seen);
            }
            return args;
        }

        [Fact]
        public void DownloadConfirmsTheCountShowsProgressAndOverwritesOnlyWithTheOption()
        {
            string dir = Ui.TempDir();
            try
            {
                using (var main = Ui.OpenMainForm())
                using (var dialogs = new Dialogs())
                {
                    Ui.Find<TextBox>(main, "tbxSaveDir").Text = dir;
                    ListBox files = Ui.Fetch2500(main, "東京都");
                    // List items are "name:id" strings; the part before ':' is the file name on
                    // disk.
                    string first = Path.Combine(dir, ((string)files.Items[0]).Split(':')[0]);
                    File.WriteAllText(first, "old");
                    CheckBox overwrite = Ui.Find<CheckBox>(main, "cboxFileOverwrite");
                    Button download = Ui.Find<Button>(main, "btnDownload");

                    overwrite.Checked = false;
                    // Without overwrite: a confirmation naming 6 files, a final status of (6/6), 6
                    // files on disk, and the existing file keeping "old".
                    download.PerformClick();
                    Ui.WaitFor(() => dialogs.Seen.Contains(AppMessages.DownloadComplete));

                    Assert.Equal(string.Format(AppMessages.DownloadConfirm, 6), dialogs.Seen[0]);
                    Assert.Contains("(6/6)", Status(main).Text);
                    Assert.Equal(6, Directory.GetFiles(dir).Length);
                    Assert.Equal("old", File.ReadAllText(first));

                    // With overwrite on, the same download must replace the old content.
                    overwrite.Checked = true;
                    dialogs.Seen.Clear();
                    download.PerformClick();
                    Ui.WaitFor(() => dialogs.Seen.Contains(AppMessages.DownloadComplete));
                    Assert.NotEqual("old", File.ReadAllText(first));

                    // With nothing selected, clicking download must show no dialog at all.
                    Ui.Find<Button>(main, "btnAllTabAllClear").PerformClick();
                    dialogs.Seen.Clear();
                    download.PerformClick();
                    Assert.Empty(dialogs.Seen);
                    main.Close();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void CancelStopsTheDownloadAfterTheCurrentFile()
        {
            string dir = Ui.TempDir();
            try
            {
                using (var main = Ui.OpenMainForm())
                using (var dialogs = new Dialogs())
                {
                    Ui.Find<TextBox>(main, "tbxSaveDir").Text = dir;
                    // Tokyo and Kanagawa together give 10 files, matching the "/10)" status waited
                    // for below.
                    Ui.Fetch2500(main, "東京都", "神奈川県");

                    Ui.Find<Button>(main, "btnDownload").PerformClick();
                    // Waiting for the first progress text ensures the cancel arrives while the job
                    // is running.
                    Ui.WaitFor(() => Status(main).Text.Contains("/10)"));
                    Ui.Find<Button>(main, "btnCancel").PerformClick();
                    Ui.WaitFor(() => dialogs.Seen.Contains(AppMessages.DownloadCanceled));

                    // A cancelled job leaves at least one and fewer than all 10 files, and
                    // download is enabled again.
                    Assert.InRange(Directory.GetFiles(dir).Length, 1, 9);
                    Assert.True(Ui.Find<Button>(main, "btnDownload").Enabled);
                    main.Close();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void VersionMenuShowsTheVersion()
        {
            using (var main = Ui.OpenMainForm())
            using (var dialogs = new Dialogs())
            {
                Ui.Menu(main, "toolStrpMenuItemVrsn").PerformClick();

                Assert.Equal(new[] { string.Format(AppMessages.Version, "2.2.0") }, dialogs.Seen);
                main.Close();
            }
        }

        [Fact]
        public void ClosingSavesTheSettingsAndTheAccountOnlyWhenRemembered()
        {
            string dir = Ui.TempDir();
            try
            {
                // Per the assertions below, true here leads to the user ID being saved, and false
                // later clears the ID and password while the save folder stays.
                using (var main = Ui.OpenMainForm(true))
                {
                    Ui.Find<TextBox>(main, "tbxSaveDir").Text = dir;
                    CheckBox overwrite = Ui.Find<CheckBox>(main, "cboxFileOverwrite");
                    Ui.Find<TabControl>(main, "tabControlDLData").SelectedTab = (TabPage)overwrite.Parent;
                    overwrite.Checked = true;
                    main.Close();
                }
                // Reload reads the stored values again, so the checks test what was persisted, not
                // what is in memory.
                Settings.Default.Reload();
                Assert.Equal(dir, Settings.Default.SaveDir);
                Assert.True(Settings.Default.FileOverwrite);
                Assert.Equal(ServiceFixture.User, Settings.Default.UserID);

                using (var main = Ui.OpenMainForm(false))
                {
                    Assert.Equal(dir, Ui.Find<TextBox>(main, "tbxSaveDir").Text);
                    main.Close();
                }
                Settings.Default.Reload();
                Assert.Equal(dir, Settings.Default.SaveDir);
                Assert.Equal("", Settings.Default.UserID);
                Assert.Equal("", Settings.Default.Password);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TheApplicationLogNamesEachFileAndAFailureGoesToTheErrorLog()
        {
            string dir = Ui.TempDir();
            try
            {
                using (var main = Ui.OpenMainForm())
                using (var dialogs = new Dialogs())
                {
                    TextBox box = Ui.Find<TextBox>(main, "tbxSaveDir");
                    box.Text = dir;
                    ListBox files = Ui.Fetch2500(main, "神奈川県");
                    Ui.Find<Button>(main, "btnDownload").PerformClick();
                    Ui.WaitFor(() => dialogs.Seen.Contains(AppMessages.DownloadComplete));

                    string appLog = ReadLog("app.log");
                    foreach (string file in files.Items)
                    {
                        // Each file must have a completion line that names its page, the 2500
                        // scale level, then the file name.
                        Assert.Contains(string.Format(AppMessages.DownloadFileEnd, "縮尺レベル2500," + file.Split(':')[0]), appLog);
                    }

                    // 書き込めないフォルダーへの保存は失敗する
                    box.Text = "/proc";
                    // Saving into a folder that cannot be written must end in the download error
                    // message.
                    Ui.Find<Button>(main, "btnDownload").PerformClick();
                    Ui.WaitFor(() => dialogs.Seen.Contains(AppMessages.DownloadError));
                    main.Close();
                }
                string errorLog = ReadLog("error.log");
                // The error log must hold the message followed on the next line by the exception
                // text, which starts with a System. type name.
                Assert.Contains(AppMessages.DownloadError + Environment.NewLine + "System.", errorLog);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
