// Dramas.aspx, DramaTv.aspx and DramasPost.aspx, through HTTP into the running site.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace FreePlay.Tests
{
    public class DramasTests
    {
        /// <summary>
        /// Inserts a channel and returns its new key as an int.
        /// </summary>
        private static int Channel(string strName) =>
            (int)Db.Scalar("INSERT INTO tblDramaChannel (varChannelName) VALUES (@p0) RETURNING pkDramaChannelID", strName);

        /// <summary>Stores a drama (release date as 'yyyy-MM-dd' or null) with intEpisodes episodes; returns its id.</summary>
        private static int Drama(int intChannelID, string strName, string strRelease = null, int intEpisodes = 0)
        {
            // @p2::date turns the 'yyyy-MM-dd' text into a date. A null strRelease stores a null
            // release date.
            int intID = (int)Db.Scalar("INSERT INTO tblDrama (fkDramaChannelID, varDramaName, dteReleaseDate) VALUES (@p0, @p1, @p2::date) RETURNING pkDramaID",
                intChannelID, strName, strRelease);
            // generate_series(1, n) yields one row per episode number, for example "1", "2" and
            // "3" when n is 3, all dated 2000-01-01. When intEpisodes is 0 the series is empty and
            // no episode is inserted.
            Db.Scalar("INSERT INTO tblDramaEpisode (fkDramaID, dteEpisodeDate, varEpisodeNumber, varEpisodeEmbedLink) " +
                "SELECT @p0, '2000-01-01', g::text, 'https://example.com/e' FROM generate_series(1, @p1) g", intID, intEpisodes);
            return intID;
        }

        /// <summary>The rendered panel (asp:Panel → div) of that ID, or null when it is hidden.</summary>
        private static string Panel(string strHtml, string strID)
        {
            // A panel that is not rendered gives null here, which the tests check with
            // Assert.Null.
            Match objMatch = Regex.Match(strHtml, "id=\"ctl00_ContentPlaceHolder1_" + strID + "\".*?</div>", RegexOptions.Singleline);
            return objMatch.Success ? objMatch.Value : null;
        }

        /// <summary>
        /// The trailing quote keeps fID=5 from matching the link to fID=51.
        /// </summary>
        private static string Link(int intDramaID) => "DramasPost.aspx?fID=" + intDramaID + "'";

        /// <summary>Clicks page 2 of lvAllSecond's DataPager.</summary>
        private static async Task<string> PageTwo(Browser objBrowser)
        {
            // The pattern is tied to lvAllSecond$DataPager ($ is the separator in ASP.NET unique
            // ids), so a pager on another list on the page cannot be picked up.
            Match objPager = Regex.Match(objBrowser.Html, "__doPostBack\\(&#39;([^&]*lvAllSecond\\$DataPager[^&]*)&#39;,&#39;&#39;\\)\">2</a>");
            // When there is no page 2 link, the failure message shows the rendered list to help
            // find the cause.
            Assert.True(objPager.Success, "no page 2 link: " + Panel(objBrowser.Html, "pnlAllSecond"));
            return await objBrowser.PostBack(strEventTarget: objPager.Groups[1].Value);
        }

        [Fact]
        public async Task Dramas_ListsChannelsTopRatedAndAll_ViewAllAndBackSwitchPanels()
        {
            string strChannel = Db.Unique("Channel");
            int intChannelID = Channel(strChannel);
            // The far-future release date and 500 episodes are the values this drama is given so
            // that it appears in both pnlTopRated and pnlAllFirst below.
            int intDramaID = Drama(intChannelID, Db.Unique("Drama"), "2999-12-31", 500);
            Browser objBrowser = new Browser();
            string strHtml = await objBrowser.Get("Dramas.aspx");
            Assert.Contains("DramaTv.aspx?CID=" + intChannelID + "'", Panel(strHtml, "pnlTv"));
            Assert.Contains(strChannel, Panel(strHtml, "pnlTv"));
            Assert.Contains(Link(intDramaID), Panel(strHtml, "pnlTopRated"));
            Assert.Contains(Link(intDramaID), Panel(strHtml, "pnlAllFirst"));
            Assert.Null(Panel(strHtml, "pnlAllSecond"));

            // View All hides both the top rated list and the first list, leaving pnlAllSecond.
            strHtml = await objBrowser.PostBack(strButton: "btnViewAll");
            Assert.Null(Panel(strHtml, "pnlTopRated"));
            Assert.Null(Panel(strHtml, "pnlAllFirst"));
            Assert.Contains(Link(intDramaID), Panel(strHtml, "pnlAllSecond"));

            strHtml = await objBrowser.PostBack(strButton: "btnBack");
            Assert.Null(Panel(strHtml, "pnlAllSecond"));
            Assert.Contains(Link(intDramaID), Panel(strHtml, "pnlTopRated"));
            Assert.Contains(Link(intDramaID), Panel(strHtml, "pnlAllFirst"));
        }

        [Fact]
        public async Task Dramas_SearchFindsTheDrama_AndItsSecondPageKeepsTheSearch()
        {
            string strPrefix = Db.Unique("Srch");
            int intChannelID = Channel(Db.Unique("Channel"));
            // Names get a two-digit suffix, so i = 1 gives prefix + "01" and i = 13 gives prefix +
            // "13". intIDs keeps the ids in insertion order.
            List<int> intIDs = Enumerable.Range(1, 13).Select(i => Drama(intChannelID, strPrefix + i.ToString("00"))).ToList();
            Browser objBrowser = new Browser();
            await objBrowser.Get("Dramas.aspx");
            // The upper-cased prefix checks that the search ignores case.
            string strHtml = await objBrowser.PostBack(new Dictionary<string, string> { { "txtSearch", strPrefix.ToUpper() } }, "kk");
            Assert.Null(Panel(strHtml, "pnlTopRated"));
            string strPanel = Panel(strHtml, "pnlAllSecond");
            Assert.Equal(12, Regex.Matches(strPanel, "DramasPost.aspx").Count);
            // The last drama stored is on page one, and the first one stored must wait for page
            // two.
            Assert.Contains(Link(intIDs.Last()), strPanel);

            strPanel = Panel(await PageTwo(objBrowser), "pnlAllSecond");
            Assert.Single(Regex.Matches(strPanel, "DramasPost.aspx"));
            Assert.Contains(Link(intIDs.First()), strPanel);

            // A search posted after the session has expired still finds the drama.
            objBrowser = new Browser();
            await objBrowser.Get("Dramas.aspx");
            // The session is dropped between the GET and the search post, so the search must not
            // depend on anything the first request kept in the session.
            objBrowser.ExpireSession();
            strHtml = await objBrowser.PostBack(new Dictionary<string, string> { { "txtSearch", strPrefix } }, "kk");
            Assert.Contains(Link(intIDs.Last()), Panel(strHtml, "pnlAllSecond"));
        }

        [Fact]
        public async Task DramaTv_ShowsOnlyThatChannelsDramas_AndPagesItsFullList()
        {
            int intChannelID = Channel(Db.Unique("Channel"));
            // Thirteen dramas on one channel give a full page of 12 plus one for page two.
            List<int> intIDs = Enumerable.Range(1, 13).Select(i => Drama(intChannelID, Db.Unique("Drama"))).ToList();
            // This drama is on another channel and has a far-future date, and it must still stay
            // off the first channel's page.
            int intOtherID = Drama(Channel(Db.Unique("Channel")), Db.Unique("Other"), "2999-12-31");
            Browser objBrowser = new Browser();
            string strHtml = await objBrowser.Get("DramaTv.aspx?CID=" + intChannelID);
            Assert.Contains(Link(intIDs.Last()), Panel(strHtml, "pnlLatest"));
            Assert.Contains(Link(intIDs.Last()), Panel(strHtml, "pnlAllFirst"));
            // The whole page is checked here, not one panel.
            Assert.DoesNotContain(Link(intOtherID), strHtml);

            // View All hides pnlLatest and shows the full channel list in pnlAllSecond.
            strHtml = await objBrowser.PostBack(strButton: "btnViewAll");
            Assert.Null(Panel(strHtml, "pnlLatest"));
            Assert.Equal(12, Regex.Matches(Panel(strHtml, "pnlAllSecond"), "DramasPost.aspx").Count);
            string strPanel = Panel(await PageTwo(objBrowser), "pnlAllSecond");
            Assert.Single(Regex.Matches(strPanel, "DramasPost.aspx"));
            Assert.Contains(Link(intIDs.First()), strPanel);
        }

        [Fact]
        public async Task DramaTv_Date_ShowsThatYearsDramas()
        {
            int intChannelID = Channel(Db.Unique("Channel"));
            int intYearID = Drama(intChannelID, Db.Unique("Drama"), "1901-06-15");
            int intOtherID = Drama(intChannelID, Db.Unique("Drama"), "1902-06-15");
            Browser objBrowser = new Browser();
            // The Date parameter filters by year instead of channel.
            string strHtml = await objBrowser.Get("DramaTv.aspx?Date=1901");
            // The page offers a link to the year 1901 itself.
            Assert.Contains("DramaTv.aspx?Date=1901'", strHtml);
            Assert.Contains(Link(intYearID), Panel(strHtml, "pnlAllSecond"));
            // The 1902 drama is on the same channel, so only the year filter can keep it off the
            // page.
            Assert.DoesNotContain(Link(intOtherID), strHtml);
        }

        [Fact]
        public async Task DramasPost_ShowsTheDramaAndItsEpisodes()
        {
            string strName = Db.Unique("Drama");
            // Every shown field is filled, including the meta title and meta keywords that end up
            // in content attributes.
            int intDramaID = (int)Db.Scalar("INSERT INTO tblDrama (fkDramaChannelID, varDramaName, varDescription, varDramaImage, varDramaMetaTitle, " +
                "varDramaMetaKeyWord) VALUES (@p0, @p1, 'A long story', 'poster.png', 'Meta title', 'key, words') RETURNING pkDramaID",
                Channel(Db.Unique("Channel")), strName);
            Db.Scalar("INSERT INTO tblDramaEpisode (fkDramaID, dteEpisodeDate, varEpisodeNumber, varEpisodeEmbedLink) VALUES " +
                "(@p0, '2020-03-04', 'Ep-17', 'https://example.com/embed/17')", intDramaID);
            string strHtml = await new Browser().Get("DramasPost.aspx?fID=" + intDramaID);
            // strName is placed into a regular expression as it stands. The h1 must carry the
            // txtDramaTitle id and hold the name alone.
            Assert.Matches("<h1[^>]*txtDramaTitle\">" + strName + "</h1>", strHtml);
            Assert.Contains("A long story", strHtml);
            Assert.Contains("src=\"Images/Dramas/poster.png\"", strHtml);
            Assert.Contains("content=\"Meta title\"", strHtml);
            Assert.Contains("content=\"key, words\"", strHtml);
            // The episode is rendered as its number and its date joined by ", ".
            Assert.Contains("Ep-17, 2020-03-04", strHtml);
            Assert.Contains("<iframe src='https://example.com/embed/17'", strHtml);
        }
    }
}
