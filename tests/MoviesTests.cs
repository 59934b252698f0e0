// The movie pages (Bollywood, Movies = Hollywood, Animated, OtherMovies) and MoviesPost.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace FreePlay.Tests
{
    public class MoviesTests
    {
        /// <summary>Stores a movie and returns its id.</summary>
        private static int AddMovie(string strCategory, string strName, string strDate = "2999-12-31", string strGenre = "", string strQuality = "")
        {
            // The date defaults to 2999-12-31, and the genre and quality default to empty. The
            // cast unboxes RETURNING pkMovieID, so the id must come back as an int.
            return (int)Db.Scalar("INSERT INTO tblMovie (varMovieCategory, varMovieName, dteReleaseDate, varMovieGenre, varMovieQuality) " +
                "VALUES (@p0, @p1, @p2::date, @p3, @p4) RETURNING pkMovieID", strCategory, strName, strDate, strGenre, strQuality);
        }

        /// <summary>Clicks page 2 of lvAllMovies' DataPager.</summary>
        private static async Task<string> PageTwo(Browser objBrowser)
        {
            // The pager link's text is 2, and its __doPostBack arguments are HTML-encoded, with
            // &#39; for the apostrophe. The capture is the event target that holds
            // lvAllMovies$DataPager.
            Match objPager = Regex.Match(objBrowser.Html, "__doPostBack\\(&#39;([^&]*lvAllMovies\\$DataPager[^&]*)&#39;,&#39;&#39;\\)\">2</a>");
            Assert.True(objPager.Success, "no link to page 2");
            return await objBrowser.PostBack(strEventTarget: objPager.Groups[1].Value);
        }

        [Fact]
        public async Task CategoryPagesShowOnlyTheirOwnMovies()
        {
            // Maps each page to the category stored for it: Movies.aspx holds Hollywood and
            // OtherMovies.aspx holds Others.
            Dictionary<string, string> strPages = new Dictionary<string, string>
            {
                { "Bollywood.aspx", "Bollywood" }, { "Movies.aspx", "Hollywood" }, { "Animated.aspx", "Animated" }, { "OtherMovies.aspx", "Others" }
            };
            Dictionary<string, (int, string)> objMovies = new Dictionary<string, (int, string)>();
            // Adds one movie per category, each with its own unique name and id.
            foreach (var objPage in strPages)
            {
                string strName = Db.Unique(objPage.Value);
                objMovies[objPage.Key] = (AddMovie(objPage.Value, strName), strName);
            }
            foreach (var objPage in strPages)
            {
                string strHtml = await new Browser().Get(objPage.Key);
                foreach (var objMovie in objMovies)
                {
                    // Each page must show its own movie and its link, and none of the other three
                    // names.
                    if (objMovie.Key == objPage.Key)
                    {
                        Assert.Contains(objMovie.Value.Item2, strHtml);
                        // The trailing apostrophe ends the id, so ID 12 cannot match inside a link
                        // to 123.
                        Assert.Contains("MoviesPost.aspx?ID=" + objMovie.Value.Item1 + "'", strHtml);
                    }
                    else Assert.DoesNotContain(objMovie.Value.Item2, strHtml);
                }
            }
        }

        [Fact]
        public async Task SearchGenreQualityAndYearNarrowTheList()
        {
            string strToken = Db.Unique("Narrow");
            string strComedy = strToken + "Comedy";
            string strDrama = strToken + "Drama";
            string strOld = strToken + "Old";
            // Only strOld is dated 1901, and the other two take the 2999 default. Only the comedy
            // is HD with Comedy in its genre.
            AddMovie("Animated", strComedy, strGenre: "Action, Comedy", strQuality: "HD");
            AddMovie("Animated", strDrama, strGenre: "Drama", strQuality: "CAM");
            AddMovie("Animated", strOld, "1901-06-01", "Drama", "CAM");

            Browser objBrowser = new Browser();
            string strHtml = await objBrowser.Get("Animated.aspx");
            // The list offers filter links built from the stored year, genre and quality.
            Assert.Contains("Animated.aspx?Date=1901", strHtml);
            Assert.Contains("Animated.aspx?Title=Comedy", strHtml);
            Assert.Contains("Animated.aspx?Quality=HD", strHtml);

            // The search posts txtSearch with the button kk.
            strHtml = await objBrowser.PostBack(new Dictionary<string, string> { { "txtSearch", strComedy } }, "kk");
            Assert.Contains(strComedy, strHtml);
            Assert.DoesNotContain(strDrama, strHtml);

            // The genre and quality links each keep the comedy and drop the drama.
            foreach (string strUrl in new[] { "Animated.aspx?Title=Comedy", "Animated.aspx?Quality=HD" })
            {
                strHtml = await new Browser().Get(strUrl);
                Assert.Contains(strComedy, strHtml);
                Assert.DoesNotContain(strDrama, strHtml);
            }

            // The year link lists the 1901 movie and not the comedy.
            strHtml = await new Browser().Get("Animated.aspx?Date=1901");
            Assert.Contains(strOld, strHtml);
            Assert.DoesNotContain(strComedy, strHtml);
        }

        [Fact]
        public async Task ViewAllAndPagingShowTheRest()
        {
            string strToken = Db.Unique("Page");
            // Adds thirteen movies named token00 to token12, all on the default date.
            for (int i = 0; i < 13; i++) AddMovie("Others", strToken + i.ToString("00"));
            string strOldest = strToken + "00";
            string strNewest = strToken + "12";

            Browser objBrowser = new Browser();
            string strHtml = await objBrowser.Get("OtherMovies.aspx");
            Assert.DoesNotContain(strToken + "01", strHtml);
            // View all lists token01 but not token00, and page two has token00 without token12.
            strHtml = await objBrowser.PostBack(strButton: "btnViewAll");
            Assert.Contains(strToken + "01", strHtml);
            Assert.DoesNotContain(strOldest, strHtml);
            strHtml = await PageTwo(objBrowser);
            Assert.Contains(strOldest, strHtml);
            Assert.DoesNotContain(strNewest, strHtml);

            // the pages of a search stay within the search
            objBrowser = new Browser();
            await objBrowser.Get("OtherMovies.aspx");
            strHtml = await objBrowser.PostBack(new Dictionary<string, string> { { "txtSearch", strToken } }, "kk");
            // A search for the token matches all 13, and the assertions expect 12 links on page
            // one and exactly 1, token00, on page two.
            Assert.Equal(12, Regex.Matches(strHtml, "MoviesPost\\.aspx\\?ID=").Count);
            strHtml = await PageTwo(objBrowser);
            Assert.Contains(strOldest, strHtml);
            Assert.Single(Regex.Matches(strHtml, "MoviesPost\\.aspx\\?ID="));
        }

        [Fact]
        public async Task MoviePageShowsTheMovieAndCountsAView()
        {
            string strName = Db.Unique("Post");
            // Fills each column that the page shows and starts intViewsCounter at 41.
            int intID = (int)Db.Scalar("INSERT INTO tblMovie (varMovieCategory, varMovieName, dteReleaseDate, varMovieCast, varMovieProducer, " +
                "varMovieDirector, varMovieLanguage, varMovieGenre, varMovieQuality, varDetails, varDownloadLink, varPosterImage, varImage4, varMovieMetaKeyWord, intViewsCounter) " +
                "VALUES ('Hollywood', @p0, '2001-02-03', 'Cast Member', 'Pro Ducer', 'Di Rector', 'Urdu', 'Action, Drama', 'DVDRip', 'A story.', " +
                "'http://example.com/m.mp4', 'poster.png', 'four.png', 'kw1, kw2', 41) RETURNING pkMovieID", strName);

            // a fresh session: the page must not rely on another page having set the connection
            string strHtml = await new Browser().Get("MoviesPost.aspx?ID=" + intID);

            // Each value must appear on the page. The date is expected as 02-03-2001, and the
            // download link as both a src and an href.
            foreach (string strText in new[] { strName, "Cast Member", "Pro Ducer", "Di Rector", "txtMovieLanguage\">Urdu<", "Action, Drama", "DVDRip", "A story.", "02-03-2001",
                "src=\"http://example.com/m.mp4\"", "href=\"http://example.com/m.mp4\"", "Images/Movies/poster.png", "Images/Movies/four.png", "content=\"kw1, kw2\"" })
                Assert.Contains(strText, strHtml);
            // One visit adds one view, so 41 becomes 42 both on the page and in tblMovie.
            Assert.Contains("txtNoOfViews\">42<", strHtml);
            Assert.Equal(42, (int)Db.Scalar("SELECT intViewsCounter FROM tblMovie WHERE pkMovieID = @p0", intID));
        }

        [Fact]
        public async Task DownloadCountsADownload()
        {
            string strName = Db.Unique("Download");
            int intID = AddMovie("Bollywood", strName, "2001-01-01");
            Browser objBrowser = new Browser();
            // The download postback goes from the loaded movie page, so the same browser must get
            // that page first.
            await objBrowser.Get("MoviesPost.aspx?ID=" + intID);

            string strHtml = await objBrowser.PostBack(strButton: "btnDownLoad");

            // One press leaves intDownloadCounter at 1, and the page shows that count along with
            // the movie name.
            Assert.Equal(1, (int)Db.Scalar("SELECT intDownloadCounter FROM tblMovie WHERE pkMovieID = @p0", intID));
            Assert.Contains("txtNoOfDownloads\">1<", strHtml);
            Assert.Contains(strName, strHtml);
        }
    }
}
