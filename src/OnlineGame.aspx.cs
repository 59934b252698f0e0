/*
 * Renders the online games page in one of two modes chosen from the query string. With no game ID
 * it shows popular, latest and all-games lists plus a year filter; with an ID it shows that game's
 * details, share meta tags and a latest-games list. Every list comes from Controller, using the
 * connection string that Page_Load stores in session on the first request. On postbacks, the
 * search, View All and paging handlers rebind lvAllGames. Page fields last only one request, so
 * the paging handler decides which list to rebuild from the search box text, the View All button's
 * visibility and the Date value.
 */
namespace FreePlay
{
    using FreePlaySystem;
    using FreePlaySystem.Data;
    using System;
    using System.Configuration;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class OnlineGame : System.Web.UI.Page
    {
        /// <summary>
        /// Percent-wrapped search text used by SearchGame. Like every field on a Page it lasts only
        /// one request, so postback handlers rebuild it from txtSearch.
        /// </summary>
        private string strSearchCriteria = string.Empty;
        private string strQuery = string.Empty;
        /// <summary>
        /// Game chosen by the ID query value; 0 selects the list mode instead of the detail mode.
        /// </summary>
        private int intGameID;
        /// <summary>
        /// Year filter taken from the Date query value, later wrapped in percent signs by
        /// SearchByReleaseYear.
        /// </summary>
        private string strDate = string.Empty;

        /// <summary>
        /// page load method
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // When either key is present, both are read. A missing ID becomes 0 because
            // Convert.ToInt32 of null returns 0, and a non-numeric ID throws FormatException. For
            // ?Date=2015 this gives intGameID 0 and strDate "2015", so the list mode is shown
            // filtered by that year.
            if (Request.QueryString["ID"] != null || Request.QueryString["Date"] != null)
            {
                intGameID = Convert.ToInt32(Request.QueryString["ID"]);
                strDate = Request.QueryString["Date"];
            }
            // Lists and details are bound only on the first request; on postbacks the event
            // handlers below do whatever rebinding is needed.
            if (!IsPostBack)
            {
                // Every loader and handler, including those on later postbacks, reads the
                // connection string back from Session["_strDBConn"], so it must be stored before
                // any of them runs.
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
                if (intGameID == 0)
                {
                    pnlAllGame.Visible = true;
                    pnlPopularGame.Visible = true;
                    pnlAllGameView.Visible = true;
                    pnlGamePostPage.Visible = false;
                    LoadPopularGamePreview();
                    LoadAllGamePreview();
                    LoadLatestGamesPreview();
                    // Runs last because it ends by calling SearchByReleaseYear, which replaces the
                    // lvAllGames binding made by LoadAllGamePreview whenever a Date value was
                    // given.
                    LoadGameYearFilter();
                }
                else
                {
                    pnlGamePostPage.Visible = true;
                    pnlAllGame.Visible = false;
                    // Details are read before the counter is incremented, so the view count shown
                    // is the value before this visit.
                    LoadGameDetails();
                    UpdateViewsCounter();
                    LoadLatestGamePostPagePreview();
                }
            }
        }

        /// <summary>
        /// method for loading popular game of online games on view page
        /// </summary>
        private void LoadPopularGamePreview()
        {
            // Each preview loader follows the same steps: clear the DataSource, fetch the list for
            // one category key from Controller, then bind it.
            Controller objController = new Controller();
            try
            {

                lvPopularGame.DataSource = null;
                lvPopularGame.DataSource = objController.GetOnlineGamePreviewList(Session["_strDBConn"].ToString(), "Popular");
                lvPopularGame.DataBind();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// load All postly uploaded online games on view page
        /// </summary>
        private void LoadAllGamePreview()
        {
            Controller objController = new Controller();
            try
            {
                lvAllGames.DataSource = null;
                // Fills the same lvAllGames as LoadAllGames, but with the "AllGamePreview" key
                // instead of "AllGame".
                lvAllGames.DataSource = objController.GetOnlineGamePreviewList(Session["_strDBConn"].ToString(), "AllGamePreview");
                lvAllGames.DataBind();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// method for loading all online games on paging basis
        /// </summary>
        private void LoadAllGames()
        {
            Controller objController = new Controller();
            try
            {

                lvAllGames.DataSource = null;
                // Used by View All and as the fallback branch of the paging handler.
                lvAllGames.DataSource = objController.GetOnlineGamePreviewList(Session["_strDBConn"].ToString(), "AllGame");
                lvAllGames.DataBind();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// method for load latest games of view
        /// </summary>
        private void LoadLatestGamesPreview()
        {
            Controller objController = new Controller();
            try
            {
                lvLatestGame.DataSource = null;
                lvLatestGame.DataSource = objController.GetOnlineGamePreviewList(Session["_strDBConn"].ToString(), "Latest");
                lvLatestGame.DataBind();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// method for latest game of post page
        /// </summary>
        private void LoadLatestGamePostPagePreview()
        {
            Controller objController = new Controller();
            try
            {
                lvPostPageLetestGame.DataSource = null;
                // Same "Latest" key as lvLatestGame, but it feeds the list inside the detail
                // panel.
                lvPostPageLetestGame.DataSource = objController.GetOnlineGamePreviewList(Session["_strDBConn"].ToString(), "Latest");
                lvPostPageLetestGame.DataBind();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// method for loading filter year of online games preview
        /// </summary>
        private void LoadGameYearFilter()
        {
            Controller objController = new Controller();
            try
            {
                lvGameYearFilter.DataSource = null;
                // A null criterion with the "Date" mode fetches the list of years to filter by.
                lvGameYearFilter.DataSource = objController.GetOnlineGameSearchResult(Session["_strDBConn"].ToString(), null, "Date");
                lvGameYearFilter.DataBind();
                // Applies the Date query filter, if any, right after the year list is bound.
                SearchByReleaseYear();
            }
            catch (Exception ex)
            {
                // Exceptions here are written into the response and not rethrown, so the rest of
                // the page still renders.
                Response.Write(ex);
            }
        }
        /// <summary>
        /// method search records by release year
        /// </summary>
        private void SearchByReleaseYear()
        {
            Controller objController = new Controller();
            if (strDate != string.Empty)
            {
                // Wraps the year in percent signs and collapses doubled signs; "2015" becomes
                // "%2015%", and "%2015" becomes "%%2015%" and then "%2015%".
                strDate = string.Format("%{0}%", strDate);
                while (strDate.Contains("%%"))
                {
                    strDate = strDate.Replace("%%", "%");
                }

                // A year search hides the popular panel and shows lvAllGames with a pager of 10
                // rows.
                pnlPopularGame.Visible = false;
                lvAllGames.DataSource = null;
                lvAllGames.DataSource = objController.GetOnlineGameSearchResult(Session["_strDBConn"].ToString(), strDate, "Date");
                lvAllGames.DataBind();
                lvAllGames.Visible = true;
                // Clearing the search box keeps the paging handler from taking its text-search
                // branch instead of the year branch.
                txtSearch.Text = string.Empty;
                strSearchCriteria = string.Empty;
                // The heading shows the raw query value, not the wrapped one; for Date=2015 it
                // reads "Search Results By Year 2015".
                txtAllGameHeading.InnerText = "Search Results By Year" + " " + Request.QueryString["Date"].ToString();
                btnViewAll.Text = "View All";
                DataPager dpAllGames = (DataPager)lvAllGames.FindControl("DataPager");
                dpAllGames.Visible = true;
                dpAllGames.PageSize = 10;
            }
        }
        /// <summary>
        /// method for search games by search criteria
        /// </summary>
        private void SearchGame()
        {
            Controller objController = new Controller();
            try
            {
                // With empty criteria nothing is rebound, but the panels and heading below still
                // switch to the search layout.
                if (strSearchCriteria != "")
                {
                    lvAllGames.DataSource = null;
                    lvAllGames.DataSource = objController.GetOnlineGameSearchResult(Session["_strDBConn"].ToString(), strSearchCriteria, "Text");
                    lvAllGames.DataBind();
                    // Clears the year filter so it no longer applies to this request once a text
                    // search has run.
                    strDate = string.Empty;
                }
                pnlPopularGame.Visible = false;
                pnlAllGame.Visible = true;
                txtAllGameHeading.InnerText = "Search Result";
                btnViewAll.Visible = true;
                btnViewAll.Text = "View All";
                DataPager dpAllGames = (DataPager)lvAllGames.FindControl("DataPager");
                if (dpAllGames == null) return; // nothing found: the ListView drops its layout, pager included
                dpAllGames.Visible = true;
                // Text searches page 20 rows at a time, while year searches use 10.
                dpAllGames.PageSize = 20;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// method for loading all online games in one view
        /// </summary>
        private void LoadAllGamesInOneView()
        {
            // Switches to the all-games layout with 10 rows per page; btnViewAll_Click then raises
            // the page size to 20 afterwards.
            pnlPopularGame.Visible = false;
            pnlAllGame.Visible = true;
            LoadAllGames();
            btnViewAll.Text = "View All";
            DataPager dpAllGames = (DataPager)lvAllGames.FindControl("DataPager");
            dpAllGames.Visible = true;
            dpAllGames.PageSize = 10;
        }
        /// <summary>
        /// method for loading game information
        /// </summary>
        private void LoadGameDetails()
        {
            Controller objController = new Controller();
            OnlineGameInfo objDBOnlineGameInfo = new OnlineGameInfo();
            try
            {
                // Loads one game record by intGameID and copies its fields into the detail panel
                // and the share meta tags.
                objDBOnlineGameInfo = objController.GetOnlineGameData(Session["_strDBConn"].ToString(), intGameID);
                string gameTitle = objDBOnlineGameInfo.OnlineGameTitle;
                txtGameTitle.InnerText = gameTitle;
                // The stored description, game code and JS library are HTML-decoded before being
                // placed into a Literal or InnerHtml, so they render as markup rather than as
                // escaped text.
                txtGameDetail.Text = Server.HtmlDecode(string.Format("{0}", objDBOnlineGameInfo.OnlineGameDescription));
                txtGameCode.InnerHtml = Server.HtmlDecode(objDBOnlineGameInfo.OnlineGameCode);
                // The relative poster path is prefixed with the Images/OnlineGame/ folder.
                txtPosterImage.ImageUrl = string.Format("{0}{1}", "Images/OnlineGame/", objDBOnlineGameInfo.OnlineGamePosterImage);
                // This count is read before UpdateViewsCounter runs in Page_Load.
                txtViews.InnerText = objDBOnlineGameInfo.OnlineGameViewsCounter.ToString();
                txtJSLibrary.Text = Server.HtmlDecode(objDBOnlineGameInfo.OnlineGameJsLibarary);
                txtPageTitle.InnerText = gameTitle;
                //--------------------------FaceBook, Twitter, and Google plus Meta data------------
                string strMetaPostImage = string.Format("{0}{1}{2}", HttpContext.Current.Request.Url.Authority, "/Images/OnlineGame/", objDBOnlineGameInfo.OnlineGamePosterImage);
                // The meta image URL above is built from the request's host, plus its port when it
                // is not the default, followed by the poster path.
                string strMetaPostTitle = objDBOnlineGameInfo.OnlineGameMetaTitle;
                string strMetaPostDescription = objDBOnlineGameInfo.OnlineGameMetaDescription;
                // The full current URI, including its ID query, is the page URL given to the share
                // tags.
                string meta_og_url = HttpContext.Current.Request.Url.AbsoluteUri;
                // Each value goes into the content attribute of its meta control; title and
                // description are reused for both the Facebook and Twitter tags.
                txtFaceBootMetaPageUrl.Attributes.Add("content", meta_og_url);
                txtFaceBookMetaPostTitle.Attributes.Add("content", strMetaPostTitle);
                txtFaceBookMetaPostDescription.Attributes.Add("content", strMetaPostDescription);
                txtFaceBookMetaPostImage.Attributes.Add("content", strMetaPostImage);
                txtTwitterMetaPostTitle.Attributes.Add("content", strMetaPostTitle);
                txtTwitterMetaPostDescription.Attributes.Add("content", strMetaPostDescription);
                txtTwitterMetaPostImage.Attributes.Add("content", strMetaPostImage);
                txtGoogleMetaDescription.Attributes.Add("content", strMetaPostDescription);

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// method for update views counter of single game
        /// </summary>
        private void UpdateViewsCounter()
        {
            Controller objController = new Controller();
            try
            {
                // Runs on every non-postback detail load, so each refresh adds one view.
                objController.UpdateOnlineGameViewCounter(Session["_strDBConn"].ToString(), intGameID);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// event for paging
        /// </summary>
        protected void lvAllGames_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // Moves the pager to the requested rows without binding, then rebinds. The branch
            // order decides the list: text search first, then year filter, then all games.
            DataPager dpAllGames = (DataPager)lvAllGames.FindControl("DataPager");
            dpAllGames.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            if (lvAllGames.DataSource != null) lvAllGames.DataBind(); // PageSize set while a list is being loaded: page that list
            else if (btnViewAll.Visible && txtSearch.Text.Trim().Length > 0) { strSearchCriteria = string.Format("%{0}%", txtSearch.Text.Trim()); SearchGame(); }
            else if (btnViewAll.Visible && !string.IsNullOrEmpty(strDate)) SearchByReleaseYear();
            else LoadAllGames();
        }
        /// <summary>
        /// event for view all posted game on single page
        /// </summary>
        protected void btnViewAll_Click(object sender, EventArgs e)
        {
            ((IPageableItemContainer)lvAllGames).SetPageProperties(0, 20, false); // View All starts on its first page
            // The first page is set before loading. LoadAllGamesInOneView sets the page size to
            // 10, and the next lines change it to 20.
            LoadAllGamesInOneView();
            DataPager dpAllGames = (DataPager)lvAllGames.FindControl("DataPager");
            dpAllGames.PageSize = 20;
            // Hiding the button makes later paging postbacks skip both search branches and fall
            // through to LoadAllGames.
            btnViewAll.Visible = false;
            txtAllGameHeading.InnerText = "All Online Games";
        }
        /// <summary>
        /// event for search button click
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only input does nothing.
            if (txtSearch.Text.Trim().Length > 0)
            {
                // "  mario " becomes "%mario%"; input "%mario" becomes "%%mario%", which the loop
                // below collapses to "%mario%".
                strSearchCriteria = string.Format("{0}{1}{2}", "%", txtSearch.Text.Trim(), "%");
                while (strSearchCriteria.Contains("%%"))
                {
                    strSearchCriteria = strSearchCriteria.Replace("%%", "%");
                }
                ((IPageableItemContainer)lvAllGames).SetPageProperties(0, 20, false); // a new search starts on its first page
                // The pager is reset to the first page with 20 rows before the results are bound.
                SearchGame();
            }
        }
    }
}
