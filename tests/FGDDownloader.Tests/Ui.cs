/*
 * Test helpers that operate WinForms controls the way a user would and pump the message loop until
 * results arrive. Dialogs that block the test thread, such as the login form and message boxes,
 * are answered by WinForms timers. A timer's Tick runs inside the modal loop that the dialog
 * itself pumps. For this reason a caller arms the answer with AnswerLogin or a Dialogs instance
 * before the action that opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FGDDownloader;
using MELNEVAN.FGDDownloader.Forms;
using MELNEVAN.FGDDownloader.Info;
using MELNEVAN.FGDDownloader.Logic;

namespace MELNEVAN.FGDDownloader.Tests
{
    /// <summary>
    /// 画面をユーザと同じように操作するためのテスト用ヘルパー
    /// </summary>
    internal static class Ui
    {
        /// <summary>条件が満たされるまでメッセージを処理する</summary>
        public static void WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > until)
                {
                    throw new TimeoutException();
                }
                // DoEvents lets queued messages and timer ticks run on this thread, so the form
                // can process completions while the test waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>名前でコントロールを探す</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every descendant; Single throws when no control, or more than one, has the
            // name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>名前でメニュー項目を探す</summary>
        public static ToolStripMenuItem Menu(Form form, string name)
        {
            // Looks only at items one level below the top menu items.
            return form.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(m => m.Name == name);
        }

        /// <summary>
        /// 次に開くログインダイアログに答える（userがnullならキャンセル）
        /// </summary>
        public static void AnswerLogin(string user, string password, bool remember = false)
        {
            // Ticks every 50 ms until a visible LoginForm exists, then disposes itself, so each
            // call answers one dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                LoginForm form = Application.OpenForms.OfType<LoginForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                {
                    return;
                }
                timer.Dispose();
                if (user == null)
                {
                    Find<Button>(form, "btnCancel").PerformClick();
                    return;
                }
                Find<TextBox>(form, "tbxUserId").Text = user;
                Find<TextBox>(form, "tbxPassword").Text = password;
                Find<CheckBox>(form, "cboxRememberAccount").Checked = remember;
                Find<Button>(form, "btnLogin").PerformClick();
            };
            timer.Start();
        }

        /// <summary>スタンドインのアカウントでログインしたメインフォームを開く</summary>
        public static MainForm OpenMainForm(bool remember = false)
        {
            // The answer is armed before the form is created, because the timer can act only while
            // a message loop runs during the form's display.
            AnswerLogin(ServiceFixture.User, ServiceFixture.Password, remember);
            var main = new MainForm();
            main.Show();
            return main;
        }

        /// <summary>スタンドインのアカウントでログインしたロジックを返す</summary>
        public static DownloaderCommonLogic LogIn()
        {
            var logic = new DownloaderCommonLogic();
            logic.Login(ServiceFixture.User, ServiceFixture.Password);
            return logic;
        }

        /// <summary>リストボックスの項目を名前で選択する</summary>
        public static void Select(ListBox listBox, params string[] names)
        {
            // Clears first so the selection matches the names exactly, and no names leaves nothing
            // selected; FindStringExact gives -1 for an unknown name, which SetSelected rejects.
            listBox.SelectedItems.Clear();
            foreach (string name in names)
            {
                listBox.SetSelected(listBox.FindStringExact(name), true);
            }
        }

        /// <summary>ページのタブを開いてボタンを押し、ページの処理が終わってボタンが戻るまで待つ</summary>
        public static void Click(Control page, string buttonName)
        {
            // The page's parent must be a TabPage inside a TabControl, or these casts throw.
            TabPage tab = (TabPage)page.Parent;
            ((TabControl)tab.Parent).SelectedTab = tab;
            Button button = Find<Button>(page, buttonName);
            button.PerformClick();
            // If the page disables the button while it works, this waits up to 30 seconds for it
            // to come back; if the button never goes disabled, this returns at once.
            WaitFor(() => button.Enabled);
        }

        /// <summary>縮尺レベル2500のタブで都道府県を選び、市区町村とファイルの一覧を取得する（全件選択される）</summary>
        public static ListBox Fetch2500(Form main, params string[] prefs)
        {
            Control page = Find<Control>(main, "page2500");
            Select(Find<ListBox>(page, "listBoxPref"), prefs);
            Click(page, "buttonCityUpdate");
            Click(page, "buttonFileUpdate");
            return Find<ListBox>(page, "listBoxFile");
        }

        /// <summary>1ページ分のファイル名（"名前:id"）を持つダウンロード情報を作る</summary>
        public static FileDownloadInfo DownloadInfo(bool overwrite, IEnumerable<string> names)
        {
            var info = new FileDownloadInfo();
            // The worker supports progress and cancellation, and the whole list sits under the
            // single key "page".
            info.Worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            info.IsOverwrite = overwrite;
            info.FileNameDic.Add("page", new LinkedList<string>(names));
            return info;
        }

        /// <summary>一時フォルダーを作る</summary>
        public static string TempDir()
        {
            // Uses a random name under the system temp folder; the caller must delete the folder.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    /// <summary>
    /// 開いている間、表示されたメッセージボックスの文を記録し、answerの答え（trueでOK）で閉じる。
    /// フォルダーの参照ダイアログは、設定されている SelectedPath のまま OK で閉じる。
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// Holds the texts in the order the dialogs were seen, for assertions after the action.
        /// </summary>
        public readonly List<string> Seen = new List<string>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogs(Func<string, bool> answer = null)
        {
            timer.Tick += (s, e) =>
            {
                // Copies the open forms to an array, because clicking a button closes a form and
                // would change the collection during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // A visible DialogForm is always accepted and its title recorded, whatever the
                    // answer function returns.
                    if (form.GetType().Name == "DialogForm" && form.Visible)
                    {
                        Seen.Add(form.Text);
                        ((Button)form.AcceptButton).PerformClick();
                    }
                    // Mono のメッセージボックスは MessageBoxForm で、文は msgbox_text に持つ
                    if (form.GetType().Name != "MessageBoxForm" || !form.Visible)
                    {
                        continue;
                    }
                    string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Seen.Add(text);
                    // With no answer function every box is accepted; a false answer clicks Cancel,
                    // or the accept button when the box has no cancel button.
                    bool ok = answer == null || answer(text);
                    ((Button)(ok ? form.AcceptButton : form.CancelButton ?? form.AcceptButton)).PerformClick();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Disposing stops the timer, so dialogs opened after this are no longer answered.
            timer.Dispose();
        }
    }
}
