// Talks to the running site as a browser does: cookies, forms posted back with their hidden fields, file uploads;
// and reads or writes the site's database for the rows a test stores or looks for.
global using Xunit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Npgsql;

// The tests share one site and one database, and some read "newest" or first-page lists: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FreePlay.Tests
{
    public class Browser
    {
        public const string Root = "http://127.0.0.1:8080/";
        private readonly HttpClient objClient;
        private readonly CookieContainer objCookies = new CookieContainer();
        public string Html { get; private set; }
        public string Url { get; private set; }

        public Browser()
        {
            // Each Browser has its own cookies and so its own session. A new Browser starts fresh.
            objClient = new HttpClient(new HttpClientHandler { CookieContainer = objCookies }) { BaseAddress = new Uri(Root) };
        }

        /// <summary>Drops the session cookie, as when the session expires; the page and its form stay.</summary>
        public void ExpireSession()
        {
            // Html and Url are kept, so the next PostBack resends the old form without a session.
            foreach (Cookie objCookie in objCookies.GetCookies(new Uri(Root))) objCookie.Expired = true;
        }

        public async Task<string> Get(string strUrl)
        {
            return await Read(await objClient.GetAsync(strUrl));
        }

        /// <summary>Posts the current page's form back: its fields as they stand, changed by strFields, with the pressed button
        /// (a name that a LinkButton or grid command posts through __EVENTTARGET goes in strEventTarget instead).</summary>
        public async Task<string> PostBack(IDictionary<string, string> strFields = null, string strButton = null,
            string strEventTarget = null, string strEventArgument = "", IDictionary<string, (string, byte[])> objFiles = null)
        {
            // The form is read from the last page loaded, so a Get must come first. PostBack can't
            // start a session.
            Dictionary<string, string> strForm = FormFields(Html);
            foreach (var objField in strFields ?? new Dictionary<string, string>())
                strForm[FieldName(objField.Key)] = objField.Value;
            // The button counts as pressed by its name in the form; any value does.
            if (strButton != null) strForm[FieldName(strButton)] = "x";
            if (strEventTarget != null)
            {
                strForm["__EVENTTARGET"] = FieldName(strEventTarget);
                strForm["__EVENTARGUMENT"] = strEventArgument;
            }
            // The action is decoded (&amp;) and resolved against the current URL, so a relative
            // action keeps its path and query. With no action found, the post goes to the current
            // URL.
            string strAction = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            Uri objTarget = new Uri(new Uri(Url), strAction);
            HttpContent objContent;
            if (objFiles == null)
                objContent = new FormUrlEncodedContent(strForm);
            else
            {
                MultipartFormDataContent objMultipart = new MultipartFormDataContent();
                foreach (var objField in strForm) objMultipart.Add(new StringContent(objField.Value), objField.Key);
                foreach (var objFile in objFiles)
                    objMultipart.Add(new ByteArrayContent(objFile.Value.Item2), FieldName(objFile.Key), objFile.Value.Item1);
                objContent = objMultipart;
            }
            return await Read(await objClient.PostAsync(objTarget, objContent));
        }

        /// <summary>The full name of the field whose name ends with $strID (or is strID).</summary>
        public string FieldName(string strID)
        {
            // Names containing '$' or starting with "__" (__EVENTTARGET, __VIEWSTATE) are already
            // full. Otherwise "btnSubmit" resolves to the first name ending in "$btnSubmit", for
            // example "ctl00$ContentPlaceHolder1$btnSubmit". If there is no such name, the id
            // itself is used.
            if (strID.Contains("$") || strID.StartsWith("__")) return strID;
            Match objMatch = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(strID) + ")\"");
            return objMatch.Success ? objMatch.Groups[1].Value : strID;
        }

        private async Task<string> Read(HttpResponseMessage objResponse)
        {
            // The URL is taken from the final request after redirects, which is why Administrator
            // can check for Home.aspx.
            Url = objResponse.RequestMessage.RequestUri.ToString();
            Html = await objResponse.Content.ReadAsStringAsync();
            // Html is set before the check so that a failure message carries the response body.
            Assert.True(objResponse.IsSuccessStatusCode, Url + " answered " + (int)objResponse.StatusCode + ": " + Html);
            return Html;
        }

        private static Dictionary<string, string> FormFields(string strHtml)
        {
            Dictionary<string, string> strForm = new Dictionary<string, string>();
            foreach (Match objInput in Regex.Matches(strHtml, "<input\\b[^>]*>", RegexOptions.IgnoreCase))
            {
                string strType = Attribute(objInput.Value, "type") ?? "text";
                string strName = Attribute(objInput.Value, "name");
                // Buttons are left out so that only the pressed one is posted. File inputs are
                // sent only through objFiles.
                if (strName == null || strType == "submit" || strType == "button" || strType == "image" || strType == "file") continue;
                // As in a browser, unchecked boxes and radios send nothing.
                if ((strType == "checkbox" || strType == "radio") && !objInput.Value.Contains("checked")) continue;
                strForm[strName] = Attribute(objInput.Value, "value") ?? "";
            }
            foreach (Match objArea in Regex.Matches(strHtml, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.Singleline))
                strForm[Attribute(objArea.Groups[1].Value, "name")] = WebUtility.HtmlDecode(objArea.Groups[2].Value.TrimStart('\r', '\n'));
            foreach (Match objSelect in Regex.Matches(strHtml, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.Singleline))
            {
                MatchCollection objOptions = Regex.Matches(objSelect.Groups[2].Value, "<option\\b[^>]*>");
                // As in a single-choice browser list, the option marked selected wins, otherwise
                // the first one.
                Match objChosen = objOptions.Cast<Match>().FirstOrDefault(o => o.Value.Contains("selected")) ?? objOptions.Cast<Match>().FirstOrDefault();
                if (objChosen != null) strForm[Attribute(objSelect.Groups[1].Value, "name")] = Attribute(objChosen.Value, "value");
            }
            return strForm;
        }

        private static string Attribute(string strTag, string strName)
        {
            Match objMatch = Regex.Match(strTag, "\\b" + strName + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return objMatch.Success ? WebUtility.HtmlDecode(objMatch.Groups[1].Value) : null;
        }

        /// <summary>A new browser logged in to the administrator area with the README's account.</summary>
        public static async Task<Browser> Administrator()
        {
            Browser objBrowser = new Browser();
            await objBrowser.Get("Administrator/Loginx.aspx");
            await objBrowser.PostBack(new Dictionary<string, string> { { "txtUserName", "admin" }, { "txtPassword", "FreePlay@123" } }, "btnLogin");
            Assert.EndsWith("Home.aspx", objBrowser.Url);
            return objBrowser;
        }
    }

    public static class Db
    {
        public const string Connection = "Host=127.0.0.1;Port=5432;Database=freeplay;Username=freeplay;Password=freeplay";

        /// <summary>Runs SQL with @p0, @p1, … and returns the first column of the first row.</summary>
        public static object Scalar(string strSql, params object[] objParams)
        {
            using NpgsqlConnection objConnection = new NpgsqlConnection(Connection);
            objConnection.Open();
            using NpgsqlCommand objCommand = new NpgsqlCommand(strSql, objConnection);
            // Parameters are named p0, p1… to match @p0, @p1… in the SQL. A null is sent as
            // DBNull.
            for (int i = 0; i < objParams.Length; i++) objCommand.Parameters.AddWithValue("p" + i, objParams[i] ?? DBNull.Value);
            // A new connection per call, closed on return. ExecuteScalar gives null when there is
            // no row, and the new id for INSERT … RETURNING.
            return objCommand.ExecuteScalar();
        }

        /// <summary>A name no other row has, for the rows a test stores.</summary>
        public static string Unique(string strPrefix)
        {
            // Ten hex digits of a new GUID, for example "Post" + "3f9a0c1b2d", give about
            // 1.1×10^12 possible names.
            return strPrefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }
    }

    /// <summary>A tiny valid PNG, for uploads.</summary>
    public static class Images
    {
        public static readonly byte[] Png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");
    }
}
