/*
 * Drives the administrator pages through Browser, which gets pages and posts forms back, and
 * checks both the returned HTML and the database through Db. The login tests cover the validation
 * messages, the redirect to Loginx.aspx for any page visited without logging in, and logout. The
 * slide test adds, renames and deletes a main-slider row, and the upcoming tests save an item and
 * list its errors; both refuse uploads by file type, and both check that an anonymous Browser sees
 * the saved image on Default.aspx.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace FreePlay.Tests
{
    public class AdministratorTests
    {
        /// <summary>The grid row (tr) that shows strText.</summary>
        private static string Row(string strHtml, string strText)
        {
            // The tempered token (?:(?!</tr>).) stops a match from crossing a row end, and
            // Singleline lets the dot match newlines. For example, in
            // "<tr><td>A</td></tr><tr><td>B</td></tr>" with "B", the attempt at the first <tr>
            // fails at its </tr>, so the match is the second row. strText is escaped so that regex
            // characters in a name match literally.
            Match objRow = Regex.Match(strHtml, "<tr>(?:(?!</tr>).)*?" + Regex.Escape(strText) + "(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
            // A missing row fails the test with a message naming the text, rather than returning
            // an empty string.
            Assert.True(objRow.Success, strText + " is not in the grid");
            return objRow.Value;
        }

        [Fact]
        public async Task LoginShowsRequiredAndInvalidErrors()
        {
            Browser objBrowser = new Browser();
            await objBrowser.Get("Administrator/Loginx.aspx");
            // Empty fields must give both required messages and not the invalid-credentials
            // message.
            string strHtml = await objBrowser.PostBack(new Dictionary<string, string> { { "txtUserName", "" }, { "txtPassword", "" } }, "btnLogin");
            Assert.Contains("User name is required", strHtml);
            Assert.Contains("Password is required", strHtml);
            Assert.DoesNotContain("Invalid user name or password", strHtml);

            strHtml = await objBrowser.PostBack(new Dictionary<string, string> { { "txtUserName", "admin" }, { "txtPassword", "wrong" } }, "btnLogin");
            // A wrong password keeps the browser on the login page instead of redirecting it.
            Assert.EndsWith("Loginx.aspx", objBrowser.Url);
            Assert.Contains("Invalid user name or password", strHtml);
            Assert.DoesNotContain("User name is required", strHtml);
        }

        [Fact]
        public async Task AccountFromReadmeLogsInToHome()
        {
            // Whatever page Browser.Administrator ends on must show the administrator heading.
            Browser objBrowser = await Browser.Administrator();
            Assert.Contains("FreePlay Administrator", objBrowser.Html);
        }

        [Theory]
        [InlineData("Administrator/Home.aspx")]
        [InlineData("Administrator/MainSliderMain.aspx")]
        [InlineData("Administrator/MaintainUpComing.aspx")]
        public async Task PageWithoutLoginSendsToLoginx(string strPage)
        {
            // A new Browser has not logged in, so every listed page must redirect it to the login
            // page.
            Browser objBrowser = new Browser();
            await objBrowser.Get(strPage);
            Assert.EndsWith("Administrator/Loginx.aspx", objBrowser.Url);
        }

        [Fact]
        public async Task LogoutEndsTheSession()
        {
            Browser objBrowser = await Browser.Administrator();
            // The ctl00$ prefix is the master page's naming container, so this posts the logout
            // button's event from the master page.
            await objBrowser.PostBack(strEventTarget: "ctl00$btnLogout");
            Assert.EndsWith("Loginx.aspx", objBrowser.Url);
            // A protected page fetched after logout must redirect again, which shows that the
            // session really ended.
            await objBrowser.Get("Administrator/MainSliderMain.aspx");
            Assert.EndsWith("Loginx.aspx", objBrowser.Url);
        }

        [Fact]
        public async Task SlideIsAddedShownRenamedAndDeleted()
        {
            string strName = Db.Unique("Slide"), strNewName = Db.Unique("Slide");
            Browser objBrowser = await Browser.Administrator();
            await objBrowser.Get("Administrator/MainSliderMain.aspx");
            await objBrowser.PostBack(null, "btnAddNew");
            // The bytes are a real PNG, so refusing this upload shows that the page checks the
            // file name's extension.
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtName", strName } }, "btnSave", objFiles:
                new Dictionary<string, (string, byte[])> { { "FileUploadPosterImage", ("slide.aspx", Images.Png) } });
            Assert.Contains("Only image files can be uploaded", objBrowser.Html);
            // The refused upload must not have inserted a row.
            Assert.Equal(0L, (long)Db.Scalar("SELECT COUNT(*) FROM tblSliderMain WHERE varName = @p0", strName));
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtName", strName } }, "btnSave", objFiles:
                new Dictionary<string, (string, byte[])> { { "FileUploadPosterImage", ("slide.png", Images.Png) } });
            Assert.Contains("Record Saved Successfully", objBrowser.Html);
            string strImage = (string)Db.Scalar("SELECT varImagePath FROM tblSliderMain WHERE varName = @p0", strName);
            Assert.EndsWith(".png", strImage);

            // A new, anonymous Browser fetches the public home page.
            string strHome = await new Browser().Get("Default.aspx");
            Assert.Contains("Images/SliderMain/" + strImage, strHome);

            // Select (the grid's Edit command) fills the form; Save renames.
            Match objSelect = Regex.Match(Row(objBrowser.Html, strName), "__doPostBack\\(&#39;([^&]+)&#39;,&#39;(Select\\$\\d+)&#39;\\)");
            // The regex takes the event target and the Select$n argument out of the HTML-encoded
            // __doPostBack call, where &#39; is the quote. Posting them replays the grid's Edit
            // click.
            await objBrowser.PostBack(strEventTarget: objSelect.Groups[1].Value, strEventArgument: objSelect.Groups[2].Value);
            Assert.Contains("value=\"" + strName + "\"", objBrowser.Html);
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtName", strNewName } }, "btnSave");
            Assert.Equal(strImage, (string)Db.Scalar("SELECT varImagePath FROM tblSliderMain WHERE varName = @p0", strNewName));

            // The row's Select button marks it (the page script sets its hidden field to 1); Delete removes the marked row.
            Assert.Contains("SelectDeSelectRow('", System.Net.WebUtility.HtmlDecode(Row(objBrowser.Html, strNewName)));
            string strMark = Regex.Match(Row(objBrowser.Html, strNewName), "name=\"([^\"]*hfIsRowSelected)\"").Groups[1].Value;
            await objBrowser.PostBack(new Dictionary<string, string> { { strMark, "1" } }, "btnDelete");
            Assert.Equal(0L, (long)Db.Scalar("SELECT COUNT(*) FROM tblSliderMain WHERE varName = @p0", strNewName));
            // The grid must no longer show the deleted name as a cell.
            Assert.DoesNotContain("<td>" + strNewName + "</td>", objBrowser.Html);
        }

        [Fact]
        public async Task UpcomingItemShowsItsImageOnHome()
        {
            Browser objBrowser = await Browser.Administrator();
            await objBrowser.Get("Administrator/MaintainUpComing.aspx");
            await objBrowser.PostBack(null, "btnAddNew");
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtCategory", "Drama" }, { "txtReleaseDate", "2999-12-31" } }, "btnSave",
                objFiles: new Dictionary<string, (string, byte[])> { { "FileUploadPosterImage", ("upcoming.png", Images.Png) } });
            Assert.Contains("Record Saved Successfully", objBrowser.Html);
            // The new row's ID is read from the hidden field that the page fills after saving.
            int intID = int.Parse(Regex.Match(objBrowser.Html, "name=\"[^\"]*hfUpComigID\" value=\"(\\d+)\"").Groups[1].Value);
            // Matching on both the ID and the category ties the saved row to the values that were
            // posted.
            string strImage = (string)Db.Scalar("SELECT varImagePath FROM tblUpComing WHERE pkUpComingID = @p0 AND varCategoryName = 'Drama'", intID);
            // The admin page lives under Administrator/, so it refers to the image with a ../
            // prefix.
            Assert.Contains("../Images/UpComings/" + strImage, objBrowser.Html);

            string strHome = await new Browser().Get("Default.aspx");
            Assert.Contains("Images/UpComings/" + strImage, strHome);
        }

        [Fact]
        public async Task UpcomingSaveListsEachErrorAndRefusesNonImage()
        {
            Browser objBrowser = await Browser.Administrator();
            await objBrowser.Get("Administrator/MaintainUpComing.aspx");
            await objBrowser.PostBack(null, "btnAddNew");
            // Saving an empty form must list all three errors together.
            string strHtml = await objBrowser.PostBack(null, "btnSave");
            Assert.Contains("Select Movie Category", strHtml);
            Assert.Contains("Select Movie Release Date", strHtml);
            Assert.Contains("Poster Image is Required", strHtml);

            // With a valid category and date, the text file leaves only the image error, and
            // nothing is saved.
            strHtml = await objBrowser.PostBack(new Dictionary<string, string> { { "txtCategory", "Game" }, { "txtReleaseDate", "2999-12-31" } }, "btnSave",
                objFiles: new Dictionary<string, (string, byte[])> { { "FileUploadPosterImage", ("notes.txt", System.Text.Encoding.UTF8.GetBytes("text")) } });
            Assert.Contains("Poster Image must be an image file", strHtml);
            Assert.DoesNotContain("Select Movie Category", strHtml);
            Assert.DoesNotContain("Record Saved Successfully", strHtml);
            // No fields are posted here; the assertions check only that an .svg file is refused as
            // an image and that nothing is saved.
            strHtml = await objBrowser.PostBack(null, "btnSave",
                objFiles: new Dictionary<string, (string, byte[])> { { "FileUploadPosterImage", ("poster.svg", System.Text.Encoding.UTF8.GetBytes("<svg/>")) } });
            Assert.Contains("Poster Image must be an image file", strHtml);
            Assert.DoesNotContain("Record Saved Successfully", strHtml);
        }
    }
}
