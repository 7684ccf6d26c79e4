/*
 * Tests two parts of download handling. FileDownloadInfo must count files on every page and turn
 * file indexes into percentages of that total. Download must skip, without sending any request, a
 * name that resolves outside the save folder and a file that already exists when overwriting is
 * off.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using MELNEVAN.FGDDownloader.Info;
using MELNEVAN.FGDDownloader.Logic;
using Xunit;

namespace MELNEVAN.FGDDownloader.Tests
{
    public class DownloadRuleTests
    {
        [Fact]
        public void FileCountAndProgressCoverEveryPage()
        {
            // Three name:id entries, plus one more page added below, make four files in total.
            var info = Ui.DownloadInfo(false, new[] { "a:1", "b:2", "c:3" });
            info.FileNameDic.Add("other", new LinkedList<string>(new[] { "d:4" }));
            var reports = new List<ProgressChangedEventArgs>();
            info.Worker.ProgressChanged += (s, e) => reports.Add(e);

            info.ReportProgress(0, "a");
            info.ReportProgress(2, "c");
            // With 4 files, indexes 0, 2 and 4 give 0, 2*100/4 = 50 and 4*100/4 = 100.
            info.ReportProgress(4, "z");

            Assert.Equal(4, info.FileCount);
            Assert.Equal(new[] { 0, 50, 100 }, reports.ConvertAll(r => r.ProgressPercentage));
            var state = (FileDownloadProgressInfo)reports[1].UserState;
            Assert.Equal(50, state.PercentProgress);
            Assert.Equal(2, state.CurrentCount);
            Assert.Equal(4, state.MaxCount);
            Assert.Equal("c", state.FileName);
        }

        [Fact]
        public void NamesLeavingTheSaveFolderAndExistingFilesAreSkippedWithoutARequest()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string dir = Path.Combine(root, "save");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "kept.zip"), "old");
            try
            {
                // The first name climbs one level out of the save folder; the second names a file
                // that is already there.
                var info = Ui.DownloadInfo(false, new[] { "..\\outside.zip:1", "kept.zip:2" });

                // サービスに接続できないため、要求すれば例外になる
                new DownloaderCommonLogic().Download(dir, new DoWorkEventArgs(info));

                // Nothing may be written beside the save folder.
                Assert.False(File.Exists(Path.Combine(root, "outside.zip")));
                // The existing file keeps its old content, because overwriting is off.
                Assert.Equal("old", File.ReadAllText(Path.Combine(dir, "kept.zip")));
            }
            finally
            {
                // Recursive delete also removes the save folder and anything written into it.
                Directory.Delete(root, true);
            }
        }
    }
}
