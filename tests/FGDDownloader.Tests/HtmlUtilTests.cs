/*
 * Tests HtmlUtil's parsing on small HTML snippets. File names come from DLFile0 inputs or from
 * checkboxes named "del". Each name is paired, by position, with the number from the onclick of
 * the download buttons, while other buttons are ignored. When there are no download buttons, the
 * names come back alone. A city list split on commas drops the empty piece after a trailing comma.
 */
using HtmlAgilityPack;
using MELNEVAN.FGDDownloader.Utility;
using Xunit;

namespace MELNEVAN.FGDDownloader.Tests
{
    public class HtmlUtilTests
    {
        private static HtmlDocument Load(string html)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(html);
            return doc;
        }

        /// <summary>
        /// The middle button is a delete button, so only 11 and 22 may be paired, in document
        /// order.
        /// </summary>
        private const string Buttons = "<input type=\"button\" value=\"ダウンロード\" onclick=\"download(this,11)\">"
            + "<input type=\"button\" value=\"削除\" onclick=\"del()\">"
            + "<input type=\"button\" value=\"ダウンロード\" onclick=\"download(this,22)\">";

        [Fact]
        public void ParseFileNamePairsTrimmedNamesWithDownloadIdsInOrder()
        {
            // The surrounding spaces in " a.zip " must not reach the result.
            var doc = Load("<input name=\"DLFile0\" value=\" a.zip \"><input name=\"DLFile0\" value=\"b.zip\">" + Buttons);

            Assert.Equal(new[] { "a.zip:11", "b.zip:22" }, HtmlUtil.ParseFileName(doc));
        }

        [Fact]
        public void ParseCheckBoxNameListTakesOnlyDelCheckBoxes()
        {
            // The select-all checkbox has no "del" name and must be left out.
            var doc = Load("<input type=\"checkbox\" id=\"all\">"
                + "<input type=\"checkbox\" name=\"del\" value=\"x-DEM5.zip\"><input type=\"checkbox\" name=\"del\" value=\"y-DEM5.zip\">"
                + Buttons);

            Assert.Equal(new[] { "x-DEM5.zip:11", "y-DEM5.zip:22" }, HtmlUtil.ParseCheckBoxNameList(doc));
        }

        [Fact]
        public void ParseCheckBoxNameListOfAnEmptyListPageIsEmpty()
        {
            // A page with no "del" checkboxes and no download button gives an empty list, not an
            // error.
            var doc = Load("<input type=\"checkbox\" id=\"all\"><input type=\"button\" value=\"削除\">");

            Assert.Empty(HtmlUtil.ParseCheckBoxNameList(doc));
        }

        [Fact]
        public void PagesWithoutDownloadButtonsGiveTheNamesAlone()
        {
            Assert.Equal(new[] { "a.zip" }, HtmlUtil.ParseFileName(Load("<input name=\"DLFile0\" value=\"a.zip\">")));
            Assert.Equal(new[] { "x-DEM5.zip" }, HtmlUtil.ParseCheckBoxNameList(Load("<input type=\"checkbox\" name=\"del\" value=\"x-DEM5.zip\">")));
        }

        [Fact]
        public void ParseSelectCityDropsTheEmptyPieceAfterATrailingComma()
        {
            // The input is plain comma-separated text, not markup.
            var cities = HtmlUtil.ParseSelectCity(Load("千代田区,港区,"));

            Assert.Equal(new[] { "千代田区", "港区" }, cities.ConvertAll(c => c.Name));
        }
    }
}
