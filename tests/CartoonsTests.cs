// Cartoons.aspx (top rated, all, search, View All, Back, paging) and CartoonPost.aspx (one cartoon and its episodes).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace FreePlay.Tests
{
    public class CartoonsTests
    {
        /// <summary>
        /// Inserts one tblCartoon row and returns the new pkCartoonID that RETURNING hands back
        /// through Db.Scalar. The view count is cast from long to int before it is sent, so only
        /// values up to 2147483647 arrive unchanged; the 1000000006 used below fits.
        /// </summary>
        private static object AddCartoon(string strName, long lngViews = 0)
        {
            return Db.Scalar("INSERT INTO tblCartoon (varCartoonName, intViews) VALUES (@p0, @p1) RETURNING pkCartoonID", strName, (int)lngViews);
        }

        /// <summary>The rendered panel pnlX (a div holding no other div), or "" when it is hidden.</summary>
        private static string Panel(string strHtml, string strPanel)
        {
            // The lazy .*? stops at the first </div> after the id, and Singleline lets it run
            // across line breaks. The ctl00_ContentPlaceHolder1_ prefix is the client id ASP.NET
            // gives a control inside the master page's content placeholder.
            Match objMatch = Regex.Match(strHtml, "id=\"ctl00_ContentPlaceHolder1_" + strPanel + "\".*?</div>", RegexOptions.Singleline);
            // A hidden panel is not rendered at all, so its id is missing and the match fails.
            return objMatch.Success ? objMatch.Value : "";
        }

        [Fact]
        public async Task StoredCartoonShowsInTopRatedAndAll()
        {
            string strName = Db.Unique("Cartoon");
            // The large view count is what lets this cartoon appear in pnlTopRated, which the
            // first assertion checks.
            object objID = AddCartoon(strName, 1000000000 + 6);
            Browser objBrowser = new Browser();
            await objBrowser.Get("Cartoons.aspx");

            // The closing quote pins the whole id, so a link to ID=123 cannot satisfy a check for
            // ID=12.
            Assert.Contains("CartoonPost.aspx?ID=" + objID + "'", Panel(objBrowser.Html, "pnlTopRated"));
            Assert.Contains(strName, Panel(objBrowser.Html, "pnlAllFirst"));
            // On a plain first load the second list is not rendered.
            Assert.Equal("", Panel(objBrowser.Html, "pnlAllSecond"));
        }

        [Fact]
        public async Task SearchListsOnlyMatchingCartoons()
        {
            string strName = Db.Unique("Cartoon");
            object objID = AddCartoon(strName);
            Browser objBrowser = new Browser();
            await objBrowser.Get("Cartoons.aspx");
            // The search text drops the first three characters and is upper-cased, so it must
            // match as a case-insensitive substring rather than a prefix. It is posted with the kk
            // button.
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtSearch", strName.Substring(3).ToUpper() } }, "kk");

            string strList = Panel(objBrowser.Html, "pnlAllSecond");
            Assert.Contains("CartoonPost.aspx?ID=" + objID + "'", strList);
            // Exactly one cartoon link in the list means the search listed nothing but the cartoon
            // it should find.
            Assert.Single(Regex.Matches(strList, "CartoonPost.aspx"));
            // Showing search results hides the top rated panel.
            Assert.Equal("", Panel(objBrowser.Html, "pnlTopRated"));
        }

        [Fact]
        public async Task ViewAllListsEveryCartoonAndBackReturns()
        {
            string strName = Db.Unique("Cartoon");
            AddCartoon(strName);
            Browser objBrowser = new Browser();
            await objBrowser.Get("Cartoons.aspx");
            // View All swaps pnlAllFirst for pnlAllSecond, as the next two assertions check.
            await objBrowser.PostBack(strButton: "btnViewAll");

            Assert.Contains(strName, Panel(objBrowser.Html, "pnlAllSecond"));
            Assert.Equal("", Panel(objBrowser.Html, "pnlAllFirst"));

            // Back restores the first view: both pnlAllFirst and pnlTopRated return, and
            // pnlAllSecond disappears.
            await objBrowser.PostBack(strButton: "btnBack");
            Assert.Contains(strName, Panel(objBrowser.Html, "pnlAllFirst"));
            Assert.Contains("CartoonPost.aspx", Panel(objBrowser.Html, "pnlTopRated"));
            Assert.Equal("", Panel(objBrowser.Html, "pnlAllSecond"));
        }

        [Fact]
        public async Task SecondPageOfASearchKeepsTheSearch()
        {
            // 13 matches, 12 a page. Ids below every other cartoon's keep these rows out of the "newest" lists other tests read.
            string strPrefix = Db.Unique("Paged");
            object objLowest = null;
            for (int i = 0; i < 13; i++)
            {
                // Each insert takes the id one below the smallest id in the table, or -1 when
                // every id is positive. In PostgreSQL, LEAST skips the NULL that MIN gives on an
                // empty table, so -1 is used then too. With only positive ids present, the rows
                // get -1 through -13, and objLowest ends as the last one, -13.
                objLowest = Db.Scalar("INSERT INTO tblCartoon (pkCartoonID, varCartoonName) " +
                    "SELECT LEAST(MIN(pkCartoonID), 0) - 1, @p0 FROM tblCartoon RETURNING pkCartoonID", strPrefix + i);
            }
            Browser objBrowser = new Browser();
            await objBrowser.Get("Cartoons.aspx");
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtSearch", strPrefix } }, "kk");
            // The first page holds 12 of the 13 matches.
            Assert.Equal(12, Regex.Matches(Panel(objBrowser.Html, "pnlAllSecond"), "CartoonPost.aspx").Count);

            // The ASP.NET pager renders its links as __doPostBack calls with the apostrophes
            // encoded as &#39;. Group 1 captures the event target of the link whose text is 2,
            // stopping at the next &.
            string strPage2 = Regex.Match(objBrowser.Html, @"__doPostBack\(&#39;([^&]*DataPager[^&]*)&#39;,&#39;&#39;\)"">2<").Groups[1].Value;
            await objBrowser.PostBack(strEventTarget: strPage2);
            string strList = Panel(objBrowser.Html, "pnlAllSecond");
            // Page two keeps the search, so it holds only the 13th match, the row with the lowest
            // id.
            Assert.Contains("CartoonPost.aspx?ID=" + objLowest + "'", strList);
            Assert.Single(Regex.Matches(strList, "CartoonPost.aspx"));
        }

        [Fact]
        public async Task PostShowsCartoonWithEpisodesAndCountsTheView()
        {
            string strName = Db.Unique("Cartoon");
            // Description, poster and meta title are set so the post page can be checked for each
            // of them.
            object objID = Db.Scalar("INSERT INTO tblCartoon (varCartoonName, varDescription, varPosterImage, varMetaTitle) " +
                "VALUES (@p0, 'About it', 'poster.png', 'Meta title') RETURNING pkCartoonID", strName);
            // Both episodes go in with one statement. Db.Scalar is used for it even though the
            // statement returns no column.
            Db.Scalar("INSERT INTO tblCartoonEpisode (fkCartoonID, varEpisodeTitle, varEpisodeLink) VALUES " +
                "(@p0, 'First episode', 'http://example.com/e1'), (@p0, 'Second episode', 'http://example.com/e2')", objID);
            Browser objBrowser = new Browser();
            await objBrowser.Get("CartoonPost.aspx?ID=" + objID);

            Assert.Contains(">" + strName + "</h1>", objBrowser.Html);
            Assert.Contains("About it", objBrowser.Html);
            // The poster file name is rendered under the Images/Cartoons/ folder.
            Assert.Contains("Images/Cartoons/poster.png", objBrowser.Html);
            Assert.Contains("content=\"Meta title\"", objBrowser.Html);
            // Whitespace is collapsed to single spaces so the pattern can span the markup between
            // the two links. The pattern also requires the first episode to come before the
            // second.
            Assert.Matches("href='http://example.com/e1'>First episode<.*href='http://example.com/e2'>Second episode<",
                Regex.Replace(objBrowser.Html, "\\s+", " "));
            // The one GET above must leave the view count at exactly 1.
            Assert.Equal(1, Db.Scalar("SELECT intViews FROM tblCartoon WHERE pkCartoonID = @p0", objID));
        }
    }
}
