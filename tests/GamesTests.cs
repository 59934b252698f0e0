// The games pages (Game.aspx) and the online games pages (OnlineGame.aspx).
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace FreePlay.Tests
{
    public class GamesTests
    {
        /// <summary>Stores a game (Game.aspx) dated by its release date, or an online game (OnlineGame.aspx) dated by the day it was added.</summary>
        private static object AddGame(string strPage, string strTitle, string strDate = "2024-06-01")
        {
            // Any page other than "Game.aspx" stores into tblOnlineGame. The date goes into
            // dtReleaseDate for a game and into dtAddedDate for an online game, and the default
            // date is 2024-06-01.
            return strPage == "Game.aspx"
                ? Db.Scalar("INSERT INTO tblGame (varTitle, dtReleaseDate) VALUES (@p0, @p1::date) RETURNING pkGameID", strTitle, strDate)
                : Db.Scalar("INSERT INTO tblOnlineGame (varTitle, dtAddedDate) VALUES (@p0, @p1::date) RETURNING pkGameID", strTitle, strDate);
        }

        /// <summary>The markup of the control whose id ends with _strID, up to the next element with an id.</summary>
        private static string Section(string strHtml, string strID)
        {
            // Group 1 runs from just after the control's id attribute to the next id=" anywhere
            // after it. A child element that has its own id therefore cuts the section short.
            Match objMatch = Regex.Match(strHtml, "id=\"[^\"]*_" + strID + "\"(.*?)id=\"", RegexOptions.Singleline);
            Assert.True(objMatch.Success, strID + " not on the page");
            return objMatch.Groups[1].Value;
        }

        /// <summary>The __EVENTTARGET of the pager link to page strPage.</summary>
        private static string PagerLink(string strHtml, string strPage)
        {
            // The \$DataPager\$ segment limits the match to pager links. The link text must equal
            // strPage exactly, for example "2".
            Match objMatch = Regex.Match(strHtml, "__doPostBack\\(&#39;([^&]*\\$DataPager\\$[^&]*)&#39;,&#39;&#39;\\)\">" + strPage + "<");
            Assert.True(objMatch.Success, "no pager link to page " + strPage);
            return objMatch.Groups[1].Value;
        }

        /// <summary>
        /// Each case names the latest list and the all list for that page.
        /// </summary>
        [Theory]
        [InlineData("Game.aspx", "lvLatestGame", "lvAllGameListPreview")]
        [InlineData("OnlineGame.aspx", "lvLatestGame", "lvAllGames")]
        public async Task ListsAStoredGameInLatestAndAll(string strPage, string strLatest, string strAll)
        {
            string strTitle = Db.Unique("Game");
            object objID = AddGame(strPage, strTitle);

            string strHtml = await new Browser().Get(strPage);

            // The closing quote pins the id so one id cannot match inside a longer one.
            Assert.Contains(strPage + "?ID=" + objID + "'", Section(strHtml, strLatest));
            Assert.Contains(strTitle, Section(strHtml, strAll));
        }

        [Fact]
        public async Task GamePageShowsTheGameAndCountsAView()
        {
            string strTitle = Db.Unique("Game");
            // varOverview is stored HTML-encoded, and the page is expected to render it decoded as
            // <b>Overview</b>.
            object objID = Db.Scalar("INSERT INTO tblGame (varTitle, dtReleaseDate, varOverview, varFeatures, varImage1, varDownloadLink) " +
                "VALUES (@p0, '2015-03-04', '&lt;b&gt;Overview&lt;/b&gt;', 'Features', 'poster.png', 'http://example.com/dl') RETURNING pkGameID", strTitle);

            string strHtml = await new Browser().Get("Game.aspx?ID=" + objID);

            Assert.Contains(strTitle, Section(strHtml, "txtGameTitle"));
            Assert.Contains("<b>Overview</b>", strHtml);
            Assert.Contains("Features", strHtml);
            Assert.Contains("2015-03-04", strHtml);
            Assert.Contains("src=\"Images/Games/poster.png\"", strHtml);
            // The download link is rendered as a link target.
            Assert.Contains("href=\"http://example.com/dl\"", strHtml);
            // The single GET above must raise the view counter to 1.
            Assert.Equal(1, Db.Scalar("SELECT intViewCounter FROM tblGame WHERE pkGameID = @p0", objID));
        }

        [Fact]
        public async Task OnlineGamePageWritesTheGameIntoThePageAndCountsAView()
        {
            string strTitle = Db.Unique("Online");
            // The game code is stored encoded while the JS library is stored as raw markup. The
            // assertions below expect both to come out as raw markup.
            object objID = Db.Scalar("INSERT INTO tblOnlineGame (varTitle, varDescription, varGameCode, varJsLibrary, varPosterImage) " +
                "VALUES (@p0, 'About it', '&lt;canvas id=&quot;board&quot;&gt;&lt;/canvas&gt;', '<script src=\"game.js\"></script>', 'poster.png') RETURNING pkGameID", strTitle);

            string strHtml = await new Browser().Get("OnlineGame.aspx?ID=" + objID);

            Assert.Contains(strTitle, Section(strHtml, "txtGameTitle"));
            Assert.Contains("About it", strHtml);
            Assert.Contains("<canvas id=\"board\"></canvas>", strHtml);
            // The library script must be inside the head. If "</head>" were missing, IndexOf would
            // return -1 and Substring would throw.
            Assert.Contains("<script src=\"game.js\"></script>", strHtml.Substring(0, strHtml.IndexOf("</head>")));
            Assert.Contains("Images/OnlineGame/poster.png", strHtml);
            Assert.Equal(1, Db.Scalar("SELECT intViewsCounter FROM tblOnlineGame WHERE pkGameID = @p0", objID));
        }

        [Theory]
        [InlineData("Game.aspx", "lvAllGameListPreview")]
        [InlineData("OnlineGame.aspx", "lvAllGames")]
        public async Task DateListsThatYearsGamesOnly(string strPage, string strList)
        {
            string strOfYear = Db.Unique("Year");
            string strOtherYear = Db.Unique("Other");
            // One game is dated in 1987 and one in 1988. Only the first should pass the Date=1987
            // filter.
            AddGame(strPage, strOfYear, "1987-06-01");
            AddGame(strPage, strOtherYear, "1988-06-01");
            Browser objBrowser = new Browser();

            // The unfiltered page carries a link for the year 1987.
            Assert.Contains(strPage + "?Date=1987'", await objBrowser.Get(strPage));
            string strHtml = Section(await objBrowser.Get(strPage + "?Date=1987"), strList);

            Assert.Contains(strOfYear, strHtml);
            Assert.DoesNotContain(strOtherYear, strHtml);
        }

        [Fact]
        public async Task OnlineGameYearResultsPageThroughThatYear()
        {
            // Eleven online games all dated in 1986; titles run from index 0 to index 10.
            List<string> strTitles = Enumerable.Range(0, 11).Select(i => Db.Unique("Year" + i + "x")).ToList();
            foreach (string strTitle in strTitles) AddGame("OnlineGame.aspx", strTitle, "1986-06-01");
            Browser objBrowser = new Browser();
            string strHtml = await objBrowser.Get("OnlineGame.aspx?Date=1986");
            // With 11 games in that year, the first one stored is not on page one.
            Assert.DoesNotContain(strTitles[0], Section(strHtml, "lvAllGames"));

            strHtml = await objBrowser.PostBack(strEventTarget: PagerLink(strHtml, "2"));

            Assert.Contains(strTitles[0], Section(strHtml, "lvAllGames"));
            // After paging, the heading still names 1986, so the year filter survives the
            // postback.
            Assert.Contains("1986", Section(strHtml, "txtAllGameHeading"));
        }

        [Theory]
        [InlineData("Game.aspx", "lvAllGameListPreview")]
        [InlineData("OnlineGame.aspx", "lvAllGames")]
        public async Task SearchFindsAGameByTitle(string strPage, string strList)
        {
            string strFound = Db.Unique("Found");
            string strOther = Db.Unique("Other");
            AddGame(strPage, strFound);
            AddGame(strPage, strOther);
            Browser objBrowser = new Browser();
            await objBrowser.Get(strPage);

            // The search text is the title without its first three characters, upper-cased, so it
            // is matched as a case-insensitive substring.
            string strHtml = Section(await objBrowser.PostBack(new Dictionary<string, string> { { "txtSearch", strFound.Substring(3).ToUpper() } }, "btnSearch"), strList);

            Assert.Contains(strFound, strHtml);
            Assert.DoesNotContain(strOther, strHtml);
            // A search for a name stored nowhere must not list the found game. The list control
            // must still be rendered, because Section asserts that it exists.
            string strNothing = await objBrowser.PostBack(new Dictionary<string, string> { { "txtSearch", Db.Unique("Nothing") } }, "btnSearch");
            Assert.DoesNotContain(strFound, Section(strNothing, strList));
        }

        [Theory]
        [InlineData("Game.aspx", "lvLatestGame", 10)]
        [InlineData("OnlineGame.aspx", "lvAllGames", 20)]
        public async Task ViewAllShowsEveryGameAndPagesThroughThem(string strPage, string strList, int intPageSize)
        {
            // Storing one more game than a page holds leaves exactly one for page two. With 10 per
            // page, 11 games are stored: index 10 is on page one and index 0 is on page two.
            List<string> strTitles = Enumerable.Range(0, intPageSize + 1).Select(i => Db.Unique("All" + i + "x")).ToList();
            foreach (string strTitle in strTitles) AddGame(strPage, strTitle);
            Browser objBrowser = new Browser();
            await objBrowser.Get(strPage);

            // On Game.aspx, View All fills lvLatestGame, which is why that list is named for it in
            // the first case.
            string strHtml = await objBrowser.PostBack(strButton: "btnViewAll");
            Assert.Contains(strTitles[intPageSize], Section(strHtml, strList));
            Assert.DoesNotContain(strTitles[0], Section(strHtml, strList));

            strHtml = await objBrowser.PostBack(strEventTarget: PagerLink(strHtml, "2"));
            Assert.Contains(strTitles[0], Section(strHtml, strList));
            Assert.DoesNotContain(strTitles[intPageSize], Section(strHtml, strList));
        }
    }
}
