/*
 * Drives the main form to check three things: select-all buttons select every item of their list,
 * each tab's title shows the selected-file count in parentheses, and the all-tabs clear button
 * empties the file selections and sets both titles back to zero. The steps run in order on one
 * form: the 2500 page first, then the elevation page, then the global clear.
 */
using System.Windows.Forms;
using Xunit;

namespace MELNEVAN.FGDDownloader.Tests
{
    /// <summary>
    /// 全選択（user32 の SendMessage のスタンドイン経由）と全ファイル選択解除のテスト
    /// </summary>
    [Collection("service")]
    public class SelectAllTests
    {
        [Fact]
        public void SelectAllSelectsEveryItemAndTheTabsShowTheCountUntilAllTabsAreCleared()
        {
            using (var main = Ui.OpenMainForm())
            {
                TabControl tabs = Ui.Find<TabControl>(main, "tabControlDLData");
                Control page2500 = Ui.Find<Control>(main, "page2500");
                Control pageDem = Ui.Find<Control>(main, "pageDem");

                // Ui.Click first brings the page's tab to the front, then waits until the button
                // is enabled again, so each assertion sees a finished update.
                Ui.Click(page2500, "buttonPrefSelAll");
                Assert.Equal(47, Ui.Find<ListBox>(page2500, "listBoxPref").SelectedItems.Count);

                Ui.Select(Ui.Find<ListBox>(page2500, "listBoxPref"), "東京都");
                Ui.Click(page2500, "buttonCityUpdate");
                Assert.Equal(3, Ui.Find<ListBox>(page2500, "listBoxCity").SelectedItems.Count);
                Ui.Click(page2500, "buttonFileUpdate");
                // The selection is cleared before select-all, so the later count of 6 comes from
                // the select-all button alone; the title reads (0) in between.
                Ui.Click(page2500, "buttonFileSelAllClear");
                Assert.Equal("縮尺レベル2500 (0)", tabs.TabPages[0].Text);
                Ui.Click(page2500, "buttonFileSelAll");
                Assert.Equal(6, Ui.Find<ListBox>(page2500, "listBoxFile").SelectedItems.Count);
                Assert.Equal("縮尺レベル2500 (6)", tabs.TabPages[0].Text);

                Ui.Select(Ui.Find<ListBox>(pageDem, "listBoxPref"), "東京都", "神奈川県");
                Ui.Click(pageDem, "buttonAreaUpdate");
                Assert.Equal("数値標高モデル5mメッシュ (4)", tabs.TabPages[1].Text);

                Ui.Find<Button>(main, "btnAllTabAllClear").PerformClick();

                Assert.Empty(Ui.Find<ListBox>(page2500, "listBoxFile").SelectedItems);
                Assert.Empty(Ui.Find<ListBox>(pageDem, "listBoxFile").SelectedItems);
                Assert.Equal("縮尺レベル2500 (0)", tabs.TabPages[0].Text);
                Assert.Equal("数値標高モデル5mメッシュ (0)", tabs.TabPages[1].Text);
                main.Close();
            }
        }
    }
}
