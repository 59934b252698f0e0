// The home page (Default.aspx) and the master page's Contact Us.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FreePlay.Tests
{
    public class HomeTests
    {
        /// <summary>
        /// Stores a movie in the given category with a far-future release date and returns its
        /// generated name.
        /// </summary>
        private static string AddMovie(string strCategory)
        {
            string strName = Db.Unique(strCategory);
            Db.Scalar("INSERT INTO tblMovie (varMovieCategory, varMovieName, dteReleaseDate) VALUES (@p0, @p1, '2999-12-31') RETURNING pkMovieID",
                strCategory, strName);
            return strName;
        }

        [Fact]
        public async Task HomePageShowsWhatWasStored()
        {
            string strMovie = AddMovie("Bollywood");
            string strGame = Db.Unique("Game");
            object objGameID = Db.Scalar("INSERT INTO tblGame (varTitle, dtReleaseDate) VALUES (@p0, '2024-01-01') RETURNING pkGameID", strGame);
            string strCartoon = Db.Unique("Cartoon");
            object objCartoonID = Db.Scalar("INSERT INTO tblCartoon (varCartoonName) VALUES (@p0) RETURNING pkCartoonID", strCartoon);
            string strDrama = Db.Unique("Drama");
            object objChannelID = Db.Scalar("INSERT INTO tblDramaChannel (varChannelName) VALUES (@p0) RETURNING pkDramaChannelID", Db.Unique("Channel"));
            object objDramaID = Db.Scalar("INSERT INTO tblDrama (fkDramaChannelID, varDramaName, dteReleaseDate) VALUES (@p0, @p1, '2999-12-31') RETURNING pkDramaID",
                objChannelID, strDrama);
            string strAlbum = Db.Unique("Album");
            object objAlbumID = Db.Scalar("INSERT INTO tblAlbum (varAlbumName, varSongsCategory, dteReleaseDate) VALUES (@p0, 'Indian', '2999-12-31') RETURNING pkAlbumID", strAlbum);
            string strSlide = Db.Unique("Slide") + ".png";
            // The slider row's name and its image path are two separate generated values; only the
            // image path is looked for.
            Db.Scalar("INSERT INTO tblSliderMain (varName, varImagePath) VALUES (@p0, @p1)", Db.Unique("Slide"), strSlide);
            string strUpcoming = Db.Unique("Upcoming") + ".png";
            // The upcoming item is stored in the 'Game' category; the page is expected to show its
            // image.
            Db.Scalar("INSERT INTO tblUpComing (varCategoryName, dteReleaseDate, varImagePath) VALUES ('Game', '2999-12-31', @p0)", strUpcoming);

            string strHtml = await new Browser().Get("Default.aspx");

            Assert.Contains(strMovie, strHtml);
            // Double quotes are turned into single quotes so the check holds whichever quote the
            // link is rendered with.
            Assert.Contains("Game.aspx?ID=" + objGameID + "'", strHtml.Replace('"', '\''));
            Assert.Contains(strGame, strHtml);
            Assert.Contains("CartoonPost.aspx?ID=" + objCartoonID, strHtml);
            Assert.Contains(strCartoon, strHtml);
            Assert.Contains("DramasPost.aspx?fID=" + objDramaID, strHtml);
            Assert.Contains(strDrama, strHtml);
            Assert.Contains("SongsPost.aspx?ID=" + objAlbumID, strHtml);
            Assert.Contains(strAlbum, strHtml);
            Assert.Contains("Images/SliderMain/" + strSlide, strHtml);
            Assert.Contains("Images/UpComings/" + strUpcoming, strHtml);
        }

        [Fact]
        public async Task MovieLinksShowOnlyTheirCategory()
        {
            // Each key is the id of the link control for a category, and each value is the movie
            // stored in that category.
            Dictionary<string, string> strMovies = new Dictionary<string, string>
            {
                { "lnkHollywood", AddMovie("Hollywood") }, { "lnkAnimated", AddMovie("Animated") }, { "lnkOthers", AddMovie("Others") }
            };
            Browser objBrowser = new Browser();
            await objBrowser.Get("Default.aspx");
            foreach (var objLink in strMovies)
            {
                // Each link is posted in turn on the same browser, after the one GET.
                string strHtml = await objBrowser.PostBack(strEventTarget: objLink.Key);
                foreach (var objOther in strMovies)
                {
                    // The clicked category must show its own movie and neither of the other two.
                    if (objOther.Key == objLink.Key) Assert.Contains(objOther.Value, strHtml);
                    else Assert.DoesNotContain(objOther.Value, strHtml);
                }
            }
        }

        [Fact]
        public async Task PopularGamesAreOrderedByViews()
        {
            string strLessViewed = Db.Unique("Less");
            string strMostViewed = Db.Unique("Most");
            // Both rows get view counts above the current maximum, computed before either is
            // inserted. For example, with a maximum of 40, the less viewed game gets 41 and the
            // most viewed gets 42.
            Db.Scalar("INSERT INTO tblGame (varTitle, dtReleaseDate, intViewCounter) SELECT strTitle, '2020-01-01', intAbove + (SELECT COALESCE(MAX(intViewCounter), 0) FROM tblGame) " +
                "FROM (VALUES (@p0, 1), (@p1, 2)) AS v (strTitle, intAbove)", strLessViewed, strMostViewed);
            Browser objBrowser = new Browser();
            await objBrowser.Get("Default.aspx");

            string strHtml = await objBrowser.PostBack(strEventTarget: "btnPopularGameLink");

            // The most viewed title must be on the page and must come before the less viewed one.
            Assert.True(strHtml.IndexOf(strMostViewed) >= 0 && strHtml.IndexOf(strMostViewed) < strHtml.IndexOf(strLessViewed));
        }

        [Fact]
        public async Task ContactUsSendsToTheContactPage()
        {
            Browser objBrowser = new Browser();
            await objBrowser.Get("Default.aspx");

            await objBrowser.PostBack(strButton: "btnContactUs");

            // The Contact Us button must leave the browser on ContactUs.aspx.
            Assert.EndsWith("/ContactUs.aspx", objBrowser.Url);
        }
    }
}
