// Request.aspx (a visitor asks for a title) and ContactUs.aspx (the contact form).
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FreePlay.Tests
{
    public class RequestTests
    {
        [Fact]
        public async Task CompleteRequestIsStored()
        {
            string strName = Db.Unique("Name");
            string strTitle = Db.Unique("Title");
            Browser objBrowser = new Browser();
            await objBrowser.Get("Request.aspx");
            // The submit is sent as an event target under ContentPlaceHolder1, not as a pressed
            // button name.
            await objBrowser.PostBack(new Dictionary<string, string>
            {
                { "txtName", strName }, { "txtEmail", "visitor@example.com" }, { "txtSelectType", "Online Game" },
                { "txtSelectOther", "English" }, { "txtTitle", strTitle }
            }, strEventTarget: "ctl00$ContentPlaceHolder1$btnSubmit");

            Assert.DoesNotContain("Following Error(s) Occured", objBrowser.Html);
            // Joining the columns with || compares name, email, type and other in one value, found
            // by the unique title.
            Assert.Equal(strName + "|visitor@example.com|Online Game|English",
                Db.Scalar("SELECT varName || '|' || varEmail || '|' || varType || '|' || varOther FROM tblRequest WHERE varTitle = @p0", strTitle));
        }

        [Fact]
        public async Task RequestWithoutTitleOrTypeShowsErrorsAndStoresNothing()
        {
            string strName = Db.Unique("Name");
            Browser objBrowser = new Browser();
            await objBrowser.Get("Request.aspx");
            // Only a name and an empty title are sent, so title and type must be reported and name
            // must not.
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtName", strName }, { "txtTitle", "" } },
                strEventTarget: "ctl00$ContentPlaceHolder1$btnSubmit");

            Assert.Contains("Title is Required", objBrowser.Html);
            Assert.Contains("Select Type", objBrowser.Html);
            Assert.DoesNotContain("Name is Required", objBrowser.Html);
            // 0L matches the long that COUNT(*) returns, and it means no request row exists for
            // the name.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tblRequest WHERE varName = @p0", strName));
        }

        private static Dictionary<string, string> Contact(string strEmail)
        {
            // Fixed contact fields in which only the email varies, so each use turns on the email
            // check.
            return new Dictionary<string, string>
            {
                { "txtFirstName", "Ali" }, { "txtLastName", "Khan" }, { "txtEmail", strEmail },
                { "txtContact", "03001234567" }, { "txtMessage", "Hello" }
            };
        }

        [Fact]
        public async Task ContactUsRejectsMalformedEmailThenSucceeds()
        {
            Browser objBrowser = new Browser();
            await objBrowser.Get("ContactUs.aspx");
            // "ali@" has no domain and must be refused without the success alert. A full address
            // then succeeds and leaves neither the error nor the address on the page.
            await objBrowser.PostBack(Contact("ali@"), "btnSubmit");
            Assert.Contains("Email is invalid", objBrowser.Html);
            Assert.DoesNotContain("alert('success')", objBrowser.Html);

            await objBrowser.PostBack(Contact("ali@example.com"), "btnSubmit");
            Assert.Contains("alert('success')", objBrowser.Html);
            Assert.DoesNotContain("Email is invalid", objBrowser.Html);
            Assert.DoesNotContain("ali@example.com", objBrowser.Html);
        }

        [Fact]
        public async Task ContactUsErrorsFollowTheFields()
        {
            Browser objBrowser = new Browser();
            await objBrowser.Get("ContactUs.aspx");
            // With only a first name, email and message are reported as required and the first
            // name is not.
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtFirstName", "Ali" } }, "btnSubmit");
            Assert.Contains("Email is required", objBrowser.Html);
            Assert.Contains("Message is required", objBrowser.Html);
            Assert.DoesNotContain("First name is required", objBrowser.Html);

            // "ali@example" is reported as invalid, not missing. The dictionary is reused, so the
            // message stays empty for both posts.
            Dictionary<string, string> strFields = Contact("ali@example");
            strFields["txtMessage"] = "";
            await objBrowser.PostBack(strFields, "btnSubmit");
            Assert.DoesNotContain("Email is required", objBrowser.Html);
            Assert.Contains("Email is invalid", objBrowser.Html);

            // With a valid email, only the message error remains.
            strFields["txtEmail"] = "ali@example.com";
            await objBrowser.PostBack(strFields, "btnSubmit");
            Assert.DoesNotContain("Email is invalid", objBrowser.Html);
            Assert.Contains("Message is required", objBrowser.Html);
        }

        [Fact]
        public async Task ContactUsResetEmptiesTheForm()
        {
            Browser objBrowser = new Browser();
            await objBrowser.Get("ContactUs.aspx");
            // A refused submit followed by btnReset with no fields must clear the entered values
            // and the email error.
            await objBrowser.PostBack(Contact("ali@"), "btnSubmit");
            await objBrowser.PostBack(null, "btnReset");

            Assert.DoesNotContain("ali@", objBrowser.Html);
            Assert.DoesNotContain("03001234567", objBrowser.Html);
            Assert.DoesNotContain(">Hello", objBrowser.Html);
            Assert.DoesNotContain("Email is invalid", objBrowser.Html);
        }
    }
}
