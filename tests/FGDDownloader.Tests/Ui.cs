using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FGDDownloader;
using MELNEVAN.FGDDownloader.Forms;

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
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>名前でコントロールを探す</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>名前でメニュー項目を探す</summary>
        public static ToolStripMenuItem Menu(Form form, string name)
        {
            return (ToolStripMenuItem)form.MainMenuStrip.Items.Find(name, true).Single();
        }

        /// <summary>
        /// 次に開くログインダイアログに答える（userがnullならキャンセル）
        /// </summary>
        public static void AnswerLogin(string user, string password)
        {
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
                Find<Button>(form, "btnLogin").PerformClick();
            };
            timer.Start();
        }

        /// <summary>スタンドインのアカウントでログインしたメインフォームを開く</summary>
        public static MainForm OpenMainForm()
        {
            AnswerLogin(ServiceFixture.User, ServiceFixture.Password);
            return new MainForm();
        }

        /// <summary>リストボックスの項目を名前で選択する</summary>
        public static void Select(ListBox listBox, params string[] names)
        {
            listBox.SelectedItems.Clear();
            foreach (string name in names)
            {
                listBox.SetSelected(listBox.FindStringExact(name), true);
            }
        }

        /// <summary>ページのタブを開いてボタンを押し、ページの処理が終わってボタンが戻るまで待つ</summary>
        public static void Click(Control page, string buttonName)
        {
            TabPage tab = (TabPage)page.Parent;
            ((TabControl)tab.Parent).SelectedTab = tab;
            Button button = Find<Button>(page, buttonName);
            button.PerformClick();
            WaitFor(() => button.Enabled);
        }

        /// <summary>一時フォルダーを作る</summary>
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
