// The administrator pages MaintainMovies, MaintainGame and MaintainOnlineGame.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace FreePlay.Tests
{
    public class MaintainMoviesGamesTests
    {
        /// <summary>
        /// Describes one administrator page: its table and key, the columns and form fields for the
        /// name and images, its save button, the folder under Images where uploads land, and SQL to
        /// store a record ahead of time. It also holds the values for the form's other fields and
        /// the validation messages expected when they are empty. The defaults (pkGameID, varTitle,
        /// btnSave) suit the game tables.
        /// </summary>
        private class AdminPage
        {
            /// <summary>
            /// ImageField and ImageColumn stay null for OnlineGame, and the tests skip the second
            /// image for that page.
            /// </summary>
            public string Table, Key = "pkGameID", NameColumn = "varTitle", NameField, SaveButton = "btnSave", PosterField, PosterColumn, ImageField, ImageColumn,
                ImageFolder, InsertSql;
            public Dictionary<string, string> Fields;
            public string[] Errors;
        }

        /// <summary>
        /// Each key becomes part of the page address, Administrator/Maintain{key}.aspx, in Open.
        /// </summary>
        private static readonly Dictionary<string, AdminPage> Pages = new Dictionary<string, AdminPage>
        {
            ["Movies"] = new AdminPage
            {
                Table = "tblMovie", Key = "pkMovieID", NameColumn = "varMovieName", NameField = "txtTitle",
                PosterField = "FileUploadPosterImage", PosterColumn = "varPosterImage", ImageField = "FileUploadImage1", ImageColumn = "varImage1", ImageFolder = "Movies",
                InsertSql = "INSERT INTO tblMovie (varMovieCategory, varMovieName, dteReleaseDate, varMovieQuality, varMovieGenre, varPosterImage, varImage1) " +
                            "VALUES ('Hollywood', @p0, '2001-02-03', 'DVDRip', 'Comedy,Horror', 'kept.png', 'kept.png') RETURNING pkMovieID",
                Fields = new Dictionary<string, string> {
                    { "txtMovieCategory", "Bollywood" }, { "txtReleaseDate", "2999-12-31" }, { "txtDetails", "S" }, { "txtMetaTitle", "M" },
                    { "txtMetaDescription", "D" }, { "txtMetaKeyword", "K" }, { "txtCast", "C" }, { "txtProducer", "P" },
                    { "txtDirector", "D" }, { "txtQuality", "HD" }, { "txtGenre", "Action" }, { "txtDownloadLink", "d" },
                    { "txtTrailerLink", "t" } },
                Errors = new[] { "Movie Title is Required", "Select Movie Category", "Select Movie Release Date", "Movie Story Line is Required",
                    "Meta Title is Required", "Meta Description is Required", "Meta Keyword is Required", "Movie Cast is Required",
                    "Movie Producer is Required", "Movie Director is Required", "Select Movie Quality", "Select Movie Genre",
                    "Download Link is Required", "Trailer Link is Required", "Poster Image is Required" }
            },
            ["Game"] = new AdminPage
            {
                Table = "tblGame", NameField = "txtGameTitle", PosterField = "txtPosterImage", PosterColumn = "varImage1", ImageField = "txtImage2", ImageColumn = "varImage2", ImageFolder = "Games",
                InsertSql = "INSERT INTO tblGame (varTitle, dtReleaseDate, varOverview, varImage1, varImage2) VALUES (@p0, '2001-02-03', 'Overview', 'kept.png', 'kept.png') " +
                            "RETURNING pkGameID",
                Fields = new Dictionary<string, string> {
                    { "txtMetaTitle", "M" }, { "txtMetaDescription", "D" }, { "txtMetaKeyword", "K" }, { "txtReleaseDate", "2020-05-06" },
                    { "txtSystemRequirements", "4" }, { "txtOverview", "Overview" }, { "txtFeatures", "F" }, { "txtDownloadLink", "g" } },
                Errors = new[] { "Game Name Is Reuired", "Meta Title Is Required", "Meta Description Is Required", "Meta Keyword Is Required",
                    "Release Date Is Required", "System Requirements Is Required", "Overview Is Required", "Features Are Required",
                    "Poster Image is Required", "Download Link Is Required" }
            },
            ["OnlineGame"] = new AdminPage
            {
                Table = "tblOnlineGame", NameField = "txtTitle", SaveButton = "submit", PosterField = "txtImage", PosterColumn = "varPosterImage", ImageFolder = "OnlineGame",
                InsertSql = "INSERT INTO tblOnlineGame (varTitle, varGameCode, varPosterImage) VALUES (@p0, '<p>code</p>', 'kept.png') RETURNING pkGameID",
                Fields = new Dictionary<string, string> {
                    { "txtMetaTitle", "M" }, { "txtMetaDescription", "D" }, { "txtDescription", "D" },
                    { "txtCode", "<div id=\"gamearea\"></div>" }, { "txtJSLibrary", "<script src=\"game.js\"></script>" } },
                Errors = new[] { "Online Game Title is Required", "Meta Title is Required", "Meta Description is Required",
                    "Online Game Description is Required", "Online Code is Required", "Online Game JS LIBRARY is Required", "Poster Image  is Required" }
            }
        };

        public static readonly TheoryData<string> All = new TheoryData<string> { "Movies", "Game", "OnlineGame" };

        /// <summary>The grid row that shows strName.</summary>
        private static string Row(string strHtml, string strName)
        {
            // The page is split at each "<tr", and the first piece holding the exact cell text
            // >name< is taken. It is HTML-decoded so the __doPostBack arguments inside it show
            // plain apostrophes.
            string strRow = Regex.Split(strHtml, "<tr").FirstOrDefault(r => r.Contains(">" + strName + "<"));
            Assert.True(strRow != null, strName + " is not in the grid");
            return WebUtility.HtmlDecode(strRow);
        }

        private static object Scalar(AdminPage objPage, string strColumn, object objValue, string strWhere = null)
        {
            // strWhere names the column to filter on and defaults to the key. For example,
            // Scalar(page, "varImage2", id) on the Game page runs SELECT varImage2 FROM tblGame
            // WHERE pkGameID = @p0.
            return Db.Scalar("SELECT " + strColumn + " FROM " + objPage.Table + " WHERE " + (strWhere ?? objPage.Key) + " = @p0", objValue);
        }

        private static Dictionary<string, string> Fields(AdminPage objPage, string strName)
        {
            // The new dictionary is a copy, so removing a field from the result (as the update
            // test does) leaves the shared Pages entry unchanged. It adds the name under the
            // page's own field name.
            return new Dictionary<string, string>(objPage.Fields) { { objPage.NameField, strName } };
        }

        private static async Task<Browser> Open(string strPage, bool blnAddNew = false)
        {
            Browser objBrowser = await Browser.Administrator();
            await objBrowser.Get("Administrator/Maintain" + strPage + ".aspx");
            // Add New is posted with no form fields, to start an empty record.
            if (blnAddNew) await objBrowser.PostBack(null, "btnAddNew");
            return objBrowser;
        }

        [Theory]
        [InlineData("Movies", "Bollywood.aspx")]
        [InlineData("Game", "Game.aspx?ID=")]
        [InlineData("OnlineGame", "OnlineGame.aspx?ID=")]
        public async Task AddedRecordWithImagesShowsOnItsPublicPage(string strPage, string strPublicUrl)
        {
            AdminPage objPage = Pages[strPage];
            string strName = Db.Unique(strPage);
            Browser objBrowser = await Open(strPage, true);
            // Each upload maps a file field to a file name and its bytes. The second image is
            // added only on pages that have one.
            Dictionary<string, (string, byte[])> objFiles = new Dictionary<string, (string, byte[])> { { objPage.PosterField, ("poster.png", Images.Png) } };
            if (objPage.ImageField != null) objFiles.Add(objPage.ImageField, ("image.png", Images.Png));
            await objBrowser.PostBack(Fields(objPage, strName), objPage.SaveButton, objFiles: objFiles);

            // The record is found by its name, which also checks that the save stored it.
            object objID = Scalar(objPage, objPage.Key, strName, objPage.NameColumn);
            Assert.NotNull(objID);
            Assert.Contains("Record Saved Successfully", objBrowser.Html);
            string strPoster = (string)Scalar(objPage, objPage.PosterColumn, objID);
            Assert.EndsWith(".png", strPoster);
            Browser objVisitor = new Browser();
            // The uploaded files are requested through a browser that has not signed in as
            // administrator.
            await objVisitor.Get("Images/" + objPage.ImageFolder + "/" + strPoster);
            if (objPage.ImageColumn != null)
                await objVisitor.Get("Images/" + objPage.ImageFolder + "/" + Scalar(objPage, objPage.ImageColumn, objID));
            // A public URL ending in "=" gets the new id appended. Bollywood.aspx is used as it
            // stands, matching the movie's txtMovieCategory value.
            string strHtml = await objVisitor.Get(strPublicUrl.EndsWith("=") ? strPublicUrl + objID : strPublicUrl);
            Assert.Contains(strName, strHtml);
            Assert.Contains("Images/" + objPage.ImageFolder + "/" + strPoster, strHtml);
            // The online game page renders the submitted game code as markup.
            if (strPage == "OnlineGame") Assert.Contains("<div id=\"gamearea\"></div>", strHtml);
        }

        [Theory, MemberData(nameof(All))]
        public async Task SelectFillsTheFormAndSaveUpdatesTheRecord(string strPage)
        {
            AdminPage objPage = Pages[strPage];
            string strName = Db.Unique(strPage);
            object objID = Db.Scalar(objPage.InsertSql, strName);
            Browser objBrowser = await Open(strPage);
            // Group 1 is the grid's event target and group 2 its Select$n argument. Both are
            // posted back below to select that row.
            Match objSelect = Regex.Match(Row(objBrowser.Html, strName), "__doPostBack\\('([^']*)','(Select\\$\\d+)'\\)");
            await objBrowser.PostBack(null, null, objSelect.Groups[1].Value, objSelect.Groups[2].Value);

            // The name input is found by a name ending in $ plus the page's field name, and it
            // must carry the stored name.
            Assert.Contains("value=\"" + strName + "\"", Regex.Match(objBrowser.Html, "<input[^>]*\\$" + objPage.NameField + "\"[^>]*>").Value);
            if (strPage == "Movies")
            {
                // These come from the Movies InsertSql: category Hollywood, quality DVDRip, and
                // the genre list 'Comedy,Horror', each of which must show as selected.
                foreach (string strOption in new[] { "Hollywood", "DVDRip", "Comedy", "Horror" })
                    Assert.Matches("<option selected=\"selected\" value=\"" + strOption + "\"", objBrowser.Html);
                Assert.Contains("value=\"2001-02-03\"", objBrowser.Html);
            }

            string strNewName = Db.Unique(strPage);
            Dictionary<string, string> strFields = Fields(objPage, strNewName);
            strFields.Remove("txtReleaseDate"); // the date goes back as Select filled it in
            await objBrowser.PostBack(strFields, objPage.SaveButton);
            Assert.Equal(strNewName, Scalar(objPage, objPage.NameColumn, objID));
            // No poster is uploaded on this save, so the stored poster must stay kept.png.
            Assert.Equal("kept.png", Scalar(objPage, objPage.PosterColumn, objID));
            // Pages without a second image end the test here.
            if (objPage.ImageColumn == null) return;

            // Saving again keeps the gallery image; Add New then starts a record without it.
            await objBrowser.PostBack(null, objPage.SaveButton);
            Assert.Equal("kept.png", Scalar(objPage, objPage.ImageColumn, objID));
            string strAdded = Db.Unique(strPage);
            await objBrowser.PostBack(null, "btnAddNew");
            await objBrowser.PostBack(Fields(objPage, strAdded), objPage.SaveButton, objFiles: new Dictionary<string, (string, byte[])> {
                { objPage.PosterField, ("poster.png", Images.Png) } });
            // The new record gets an empty string in the second image column, not the image the
            // selected record had.
            Assert.Equal("", Scalar(objPage, objPage.ImageColumn, strAdded, objPage.NameColumn));
        }

        [Theory, MemberData(nameof(All))]
        public async Task DeleteRemovesOnlyTheMarkedRow(string strPage)
        {
            AdminPage objPage = Pages[strPage];
            string strKept = Db.Unique(strPage), strDeleted = Db.Unique(strPage);
            object objKeptID = Db.Scalar(objPage.InsertSql, strKept);
            object objDeletedID = Db.Scalar(objPage.InsertSql, strDeleted);
            Browser objBrowser = await Open(strPage);
            // Select marks the row by SelectDeSelectRow('<name of the row's hidden field>', …): quoted, as Admin.Master finds it by name.
            string strRow = Row(objBrowser.Html, strDeleted);
            // Group 1 is the name passed to SelectDeSelectRow, and the next line checks that it is
            // a field inside the same row.
            string strField = Regex.Match(strRow, "SelectDeSelectRow\\('([^']+)', \\d\\)").Groups[1].Value;
            Assert.Contains("name=\"" + strField + "\"", strRow);
            // Posting "1" in that hidden field marks the row, and Delete then removes it.
            await objBrowser.PostBack(new Dictionary<string, string> { { strField, "1" } }, "btnDelete");

            Assert.Null(Scalar(objPage, objPage.Key, objDeletedID));
            Assert.NotNull(Scalar(objPage, objPage.Key, objKeptID));
            // The deleted name must also be gone from the refreshed grid.
            Assert.DoesNotContain(">" + strDeleted + "<", objBrowser.Html);
        }

        [Theory, MemberData(nameof(All))]
        public async Task SaveWithMissingFieldsListsEachError(string strPage)
        {
            AdminPage objPage = Pages[strPage];
            Browser objBrowser = await Open(strPage, true);
            // The empty form is saved right after Add New.
            await objBrowser.PostBack(null, objPage.SaveButton);
            foreach (string strError in objPage.Errors)
                Assert.Contains("<br />" + strError, objBrowser.Html.Replace("<br/> ", "<br />"));
        }

        [Theory, MemberData(nameof(All))]
        public async Task FileThatIsNotAnImageIsRefused(string strPage)
        {
            AdminPage objPage = Pages[strPage];
            string strName = Db.Unique(strPage);
            Browser objBrowser = await Open(strPage, true);
            // Two non-image uploads are tried: an .aspx file holding "<% %>" and an .svg file
            // holding "<svg/>".
            foreach (string strFile in new[] { "poster.aspx", "poster.svg" })
            {
                await objBrowser.PostBack(Fields(objPage, strName), objPage.SaveButton, objFiles: new Dictionary<string, (string, byte[])> {
                    { objPage.PosterField, (strFile, System.Text.Encoding.UTF8.GetBytes(strFile.EndsWith(".svg") ? "<svg/>" : "<% %>")) } });

                Assert.Contains("Only image files can be uploaded", objBrowser.Html);
                // The refused save must leave no row under the name.
                Assert.Null(Scalar(objPage, objPage.Key, strName, objPage.NameColumn));
            }
        }
    }
}
