/*
 * Exercises the download logic classes and the main form's elevation pages against the local
 * service. The tests cover login, city and file lists, mountain-area numbering, list replacement
 * on repeated requests, zip writing with and without overwrite, and logout. Ui.LogIn builds a
 * logged-in DownloaderCommonLogic, and its CookieContainer is handed to the page-specific logic
 * classes so that their requests carry the session. File entries are "name:id" strings, and the
 * tests split them on the colon to get the file name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using MELNEVAN.FGDDownloader.Entity;
using MELNEVAN.FGDDownloader.Logic;
using MELNEVAN.FGDDownloader.Properties;
using Xunit;

namespace MELNEVAN.FGDDownloader.Tests
{
    /// <summary>
    /// ダウンロードサービス（スタンドイン）を相手にした各ジョブのテスト
    /// </summary>
    [Collection("service")]
    public class ServiceTests
    {
        /// <summary>
        /// Finds the prefecture by exact name in the list CreateListPref builds; Single throws if
        /// the name is absent or appears twice.
        /// </summary>
        private static ListBoxItemEntity Pref(string name)
        {
            return new DownloaderCommonLogic().CreateListPref().Single(p => p.Name == name);
        }

        [Fact]
        public void LoginGivesTheSessionCookieAndAWrongPasswordFails()
        {
            CookieContainer cookie = new DownloaderCommonLogic().Login(ServiceFixture.User, ServiceFixture.Password);

            // Passes when any cookie for the login base URL contains the expected session text.
            Assert.Contains(cookie.GetCookies(new System.Uri(Resources.LoginBaseURL)).Cast<Cookie>(),
                c => c.ToString().Contains(Resources.LoginOkCookie));
            Assert.Throws<WebException>(() => new DownloaderCommonLogic().Login(ServiceFixture.User, "wrong"));
        }

        [Fact]
        public void CitiesOfTheSelectedPrefecturesArePairedWithTheirPrefecture()
        {
            var logic = new Downloader2500Logic(Ui.LogIn().CookieContainer);

            List<ListBoxItemEntity> cities = logic.CreateListCity(new[] { Pref("東京都"), Pref("神奈川県") });

            Assert.Equal(new[] { "東京都 - 千代田区", "東京都 - 港区", "東京都 - 新宿区", "神奈川県 - 横浜市", "神奈川県 - 川崎市" },
                cities.Select(c => c.Name));
            Assert.Equal("13-千代田区", cities[0].Value);
        }

        [Fact]
        public void FileListOfCitiesIsReplacedByTheNextRequest()
        {
            var logic = new Downloader2500Logic(Ui.LogIn().CookieContainer);
            List<ListBoxItemEntity> cities = logic.CreateListCity(new[] { Pref("東京都"), Pref("神奈川県") });

            // Both calls use one logic object; the second result must hold only the excluded
            // city's two files, so nothing from the first request may carry over.
            List<string> first = logic.CreateListFileByCity(cities.Where(c => c.Name != "東京都 - 新宿区").ToList());
            List<string> second = logic.CreateListFileByCity(cities.Where(c => c.Name == "東京都 - 新宿区").ToList());

            // Four cities remain after the filter, and eight entries are expected from them.
            Assert.Equal(8, first.Count);
            Assert.Contains(first, f => f.StartsWith("FG-GML-13101-BldA-20240101.zip:"));
            Assert.Contains(first, f => f.StartsWith("FG-GML-14130-RdEdg-20240101.zip:"));
            Assert.Equal(new[] { "FG-GML-13104-BldA-20240101.zip", "FG-GML-13104-RdEdg-20240101.zip" },
                second.Select(f => f.Split(':')[0]));
        }

        [Fact]
        public void MountainAreasAreNumberedAfterThePrefectures()
        {
            // The argument 47 makes the area values continue at 48 and 49.
            List<ListBoxItemEntity> areas = new DownloaderDemLogic(null).CreateListMountain(47);

            Assert.Equal(new[] { "日高山脈", "赤石山脈" }, areas.Select(a => a.Name));
            Assert.Equal(new[] { "48", "49" }, areas.Select(a => a.Value));
        }

        [Fact]
        public void FileListOfTheElevationPagesIsReplacedByTheNextRequest()
        {
            using (var main = Ui.OpenMainForm())
            using (var dialogs = new Dialogs())
            {
                // Each entry names a page, two successive selections, and the file name that the
                // second request must put first.
                foreach (var tab in new[] { new { Page = "pageDem", First = "東京都", Then = "神奈川県", Expect = "FG-GML-14-01-DEM5A-20240101.zip" },
                                            new { Page = "pageDem10", First = "東京都", Then = "日高山脈", Expect = "FG-GML-6442-00-DEM10B-20240101.zip" } })
                {
                    Control page = Ui.Find<Control>(main, tab.Page);
                    ListBox prefs = Ui.Find<ListBox>(page, "listBoxPref");
                    ListBox files = Ui.Find<ListBox>(page, "listBoxFile");

                    Ui.Select(prefs, tab.First);
                    Ui.Click(page, "buttonAreaUpdate");
                    Assert.Equal(2, files.Items.Count);
                    Ui.Select(prefs, tab.Then);
                    Ui.Click(page, "buttonAreaUpdate");

                    // The list still holds two items after the second request, which shows it was
                    // replaced rather than appended to.
                    Assert.Equal(2, files.Items.Count);
                    Assert.StartsWith(tab.Expect + ":", (string)files.Items[0]);

                    // 何も選ばずに押すと一覧は空になり、エラーは出ない
                    Ui.Select(prefs);
                    Ui.Click(page, "buttonAreaUpdate");
                    Assert.Empty(files.Items);
                }
                // No dialog may appear during any of the requests, the empty one included.
                Assert.Empty(dialogs.Seen);
                main.Close();
            }
        }

        [Fact]
        public void DownloadWritesTheZipsAndOverwritesOnlyWithTheOptionOn()
        {
            DownloaderCommonLogic logic = Ui.LogIn();
            string dir = Ui.TempDir();
            try
            {
                var dem = new DownloaderDemLogic(logic.CookieContainer);
                var files = dem.CreateListFileByPref10(new[] { Pref("東京都") })
                    .Concat(new Downloader2500Logic(logic.CookieContainer).CreateListFileByCity(
                        new[] { new ListBoxItemEntity("13-港区", "東京都 - 港区") })).ToList();
                // Pre-creates the first file with the text "old", so the run without overwrite
                // must leave it untouched.
                File.WriteAllText(Path.Combine(dir, files[0].Split(':')[0]), "old");

                Download(logic, dir, false, files);

                // Exactly four files must be in the folder after the first run, the pre-created
                // one included.
                Assert.Equal(4, Directory.GetFiles(dir).Length);
                Assert.Equal("old", File.ReadAllText(Path.Combine(dir, files[0].Split(':')[0])));
                string name = files[3].Split(':')[0];
                // The zip must hold exactly one entry, and that entry's text must mention the
                // zip's name with an .xml extension as well as the city.
                using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(dir, name)))
                using (var reader = new StreamReader(zip.Entries.Single().Open()))
                {
                    string xml = reader.ReadToEnd();
                    Assert.Contains(Path.ChangeExtension(name, ".xml"), xml);
                    Assert.Contains("東京都 港区", xml);
                }

                // With overwrite on, the same list must replace the "old" text.
                Download(logic, dir, true, files);

                Assert.NotEqual("old", File.ReadAllText(Path.Combine(dir, files[0].Split(':')[0])));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        private static void Download(DownloaderCommonLogic logic, string dir, bool overwrite, List<string> files)
        {
            // Calls Download directly on the test thread, with the built info as the
            // DoWorkEventArgs argument, as a BackgroundWorker would pass it.
            logic.Download(dir, new DoWorkEventArgs(Ui.DownloadInfo(overwrite, files)));
        }

        [Fact]
        public void LogoutIsAccepted()
        {
            // The test passes as long as Logout throws nothing after a fresh login.
            Ui.LogIn().Logout();
        }
    }
}
