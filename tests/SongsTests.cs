// Songs.aspx (latest and category panels, View All, Back, search, ?Category= and ?Date= lists, paging) and SongsPost.aspx.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace FreePlay.Tests
{
    /// <summary>
    /// Each test stores its own uniquely named albums with Db.Scalar, loads or posts Songs.aspx
    /// through a Browser, and checks which rendered panel holds a link to each album's
    /// SongsPost.aspx page. Panel cuts one panel out of the page by its client id, and Link builds
    /// the exact href text, so a hit means that album is listed in that panel. The default 2999
    /// release date makes an album the newest so it reaches first-page lists. A second album with
    /// an older date or another category must stay out, which shows the list is filtered.
    /// </summary>
    public class SongsTests
    {
        /// <summary>A new album, the newest of all (release date 2999-12-31, the highest id) unless a date is given.</summary>
        private static object AddAlbum(string strName, string strCategory, string strDate = "2999-12-31")
        {
            // The date arrives as text, so @p2::date casts it for the column; RETURNING makes the
            // new pkAlbumID the first column Scalar returns.
            return Db.Scalar("INSERT INTO tblAlbum (varAlbumName, varSongsCategory, dteReleaseDate) VALUES (@p0, @p1, @p2::date) RETURNING pkAlbumID",
                strName, strCategory, strDate);
        }

        /// <summary>The rendered panel pnlX (a div holding no other div), or "" when it is hidden.</summary>
        private static string Panel(string strHtml, string strPanel)
        {
            // The lazy .*? stops at the first closing div after the id, and a hidden panel is not
            // rendered at all, so no match means the panel is hidden.
            Match objMatch = Regex.Match(strHtml, "id=\"ctl00_ContentPlaceHolder1_" + strPanel + "\".*?</div>", RegexOptions.Singleline);
            return objMatch.Success ? objMatch.Value : "";
        }

        private static string Link(object objID)
        {
            // The closing quote ends the href, so looking for album 12 does not also match ID=123.
            return "SongsPost.aspx?ID=" + objID + "'";
        }

        [Fact]
        public async Task AlbumShowsInLatestAndItsCategoryPanelOnly()
        {
            // With the 2999 default date this album is the newest, so it should lead the latest
            // panel whatever older rows exist.
            object objID = AddAlbum(Db.Unique("Album"), "Pakistani");
            Browser objBrowser = new Browser();
            await objBrowser.Get("Songs.aspx");

            Assert.Contains(Link(objID), Panel(objBrowser.Html, "pnlLatest"));
            Assert.Contains(Link(objID), Panel(objBrowser.Html, "pnlPakistani"));
            foreach (string strPanel in new[] { "pnlHindi", "pnlEnglish", "pnlOthers" })
                Assert.DoesNotContain(Link(objID), Panel(objBrowser.Html, strPanel));
            // The year link comes from the album's release year, 2999 here.
            Assert.Contains("href='Songs.aspx?Category=Pakistani'", objBrowser.Html);
            Assert.Contains("href='Songs.aspx?Date=2999'", objBrowser.Html);
        }

        [Fact]
        public async Task ViewAllListsTheCategoryAndBackReturns()
        {
            object objID = AddAlbum(Db.Unique("Album"), "English");
            // This album differs in category, so its absence below shows the View All list holds
            // English albums only.
            object objOther = AddAlbum(Db.Unique("Album"), "Indian", "1902-06-01");
            Browser objBrowser = new Browser();
            await objBrowser.Get("Songs.aspx");
            // FieldName turns btnViewAllEnglish into its full posted name; posting it with a value
            // counts as clicking it.
            await objBrowser.PostBack(strButton: "btnViewAllEnglish");

            string strList = Panel(objBrowser.Html, "pnlAllSearch");
            Assert.Contains("ENGLISH", strList);
            Assert.Contains(Link(objID), strList);
            Assert.DoesNotContain(Link(objOther), strList);
            // While the full list shows, the English summary panel is not rendered.
            Assert.Equal("", Panel(objBrowser.Html, "pnlEnglish"));

            await objBrowser.PostBack(strButton: "btnBack");
            Assert.Contains(Link(objID), Panel(objBrowser.Html, "pnlEnglish"));
            Assert.Equal("", Panel(objBrowser.Html, "pnlAllSearch"));
        }

        [Fact]
        public async Task CategoryLinkListsTheCategory()
        {
            object objID = AddAlbum(Db.Unique("Album"), "Others");
            object objOther = AddAlbum(Db.Unique("Album"), "English", "1902-06-01");
            Browser objBrowser = new Browser();
            await objBrowser.Get("Songs.aspx?Category=Others");

            string strList = Panel(objBrowser.Html, "pnlAllSearch");
            Assert.Contains(Link(objID), strList);
            Assert.DoesNotContain(Link(objOther), strList);
            Assert.Equal("", Panel(objBrowser.Html, "pnlLatest"));
        }

        [Fact]
        public async Task YearLinkListsThatYearsAlbums()
        {
            object objID = AddAlbum(Db.Unique("Album"), "Indian");
            // Same category, other year: only the Date filter can leave this one out.
            object objOther = AddAlbum(Db.Unique("Album"), "Indian", "1902-06-01");
            Browser objBrowser = new Browser();
            await objBrowser.Get("Songs.aspx?Date=2999");

            string strList = Panel(objBrowser.Html, "pnlAllSearch");
            Assert.Contains(Link(objID), strList);
            Assert.DoesNotContain(Link(objOther), strList);
        }

        [Fact]
        public async Task SearchListsOnlyMatchingAlbums()
        {
            string strName = Db.Unique("Album");
            object objID = AddAlbum(strName, "English", "1903-01-01");
            Browser objBrowser = new Browser();
            await objBrowser.Get("Songs.aspx");
            // Searching for the name without its first three letters, in capitals, expects a match
            // on part of the name that ignores case; "kk" is the search button.
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtSearch", strName.Substring(3).ToUpper() } }, "kk");

            string strList = Panel(objBrowser.Html, "pnlAllSearch");
            Assert.Contains(Link(objID), strList);
            // The unique name means only this album's link should appear.
            Assert.Single(Regex.Matches(strList, "SongsPost.aspx"));
        }

        [Fact]
        public async Task SecondPagesOfASearchAndOfAViewAllKeepTheirList()
        {
            // 13 "Others" albums of a year before every other test's, 12 a page: page 2 of their search holds the lowest id.
            string strPrefix = Db.Unique("Paged");
            object objLowest = null;
            for (int i = 0; i < 13; i++)
            {
                object objID = AddAlbum(strPrefix + i, "Others", "1901-01-01");
                // The ?? keeps the first id returned, the one the page-2 check looks for.
                objLowest = objLowest ?? objID;
            }
            Browser objBrowser = new Browser();
            await objBrowser.Get("Songs.aspx");
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtSearch", strPrefix } }, "kk");
            // Pager links post back through __doPostBack, so the pager's name goes in
            // __EVENTTARGET.
            await objBrowser.PostBack(strEventTarget: PageTwo(objBrowser.Html));
            string strList = Panel(objBrowser.Html, "pnlAllSearch");
            Assert.Contains(Link(objLowest), strList);
            // Thirteen albums at twelve a page leave exactly one on page 2.
            Assert.Single(Regex.Matches(strList, "SongsPost.aspx"));

            objBrowser = new Browser();
            await objBrowser.Get("Songs.aspx");
            await objBrowser.PostBack(strButton: "btnViewAllOthers");
            await objBrowser.PostBack(strEventTarget: PageTwo(objBrowser.Html));
            strList = Panel(objBrowser.Html, "pnlAllSearch");
            Assert.Contains("OTHERS", strList);
            // Other Others albums also fill this list, so the check is only that page 2 still
            // lists albums under the Others heading.
            Assert.Contains("SongsPost.aspx", strList);
        }

        private static string PageTwo(string strHtml)
        {
            // In the page the apostrophes of __doPostBack('name','') are encoded as &#39;; the
            // match captures the name of the pager link whose text is 2.
            Match objMatch = Regex.Match(strHtml, @"__doPostBack\(&#39;([^&]*DataPager[^&]*)&#39;,&#39;&#39;\)"">2<");
            Assert.True(objMatch.Success, "no page 2 link");
            return objMatch.Groups[1].Value;
        }

        [Fact]
        public async Task PostShowsTheAlbumAndItsSongs()
        {
            string strName = Db.Unique("Album");
            object objID = Db.Scalar("INSERT INTO tblAlbum (varAlbumName, varSongsCategory, varSinger, varMusicDirector, varLyricist, " +
                "varPosterImage, dteReleaseDate) VALUES (@p0, 'Indian', 'A Singer', 'A Director', 'A Lyricist', 'cover.png', '2001-02-03') " +
                "RETURNING pkAlbumID", strName);
            // Both rows use @p0, so the two songs belong to the new album.
            Db.Scalar("INSERT INTO tblSong (fkAlbumID, varSongName, varPlayLink120, varPlayLink320) VALUES " +
                "(@p0, 'Song one', 'http://example.com/1-120', 'http://example.com/1-320'), (@p0, 'Song two', 'http://example.com/2-120', 'http://example.com/2-320')",
                objID);
            Browser objBrowser = new Browser();
            await objBrowser.Get("SongsPost.aspx?ID=" + objID);

            Assert.Contains(">" + strName + "</h1>", objBrowser.Html);
            // The stored date 2001-02-03 should show as 02-03-2001, and the poster file name
            // should appear under Images/Songs/.
            foreach (string strText in new[] { "02-03-2001", "A Singer", "A Director", "A Lyricist", "Images/Songs/cover.png",
                "Song one", "http://example.com/1-120", "http://example.com/1-320", "Song two", "http://example.com/2-120", "http://example.com/2-320" })
                Assert.Contains(strText, objBrowser.Html);
        }
    }
}
