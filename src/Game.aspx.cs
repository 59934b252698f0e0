/*
 * Serves a games page in one of two views, chosen by the ID query value. With no ID, or an ID of
 * 0, it fills the all-games, latest, popular and release-date lists; with any other ID it fills
 * one game's detail panel and updates that game's view count. Every data call goes through a new
 * Controller and passes the connection string that Page_Load stores in Session on a first,
 * non-postback request. Query values are read again on every request. The search button, the
 * view-all button and the pager rebind lists on postback. Search and year filters are wrapped in %
 * wildcards before they reach GetGameSearchResult.
 */
namespace FreePlay
{
    using FreePlaySystem;
    using FreePlaySystem.Data;
    using System;
    using System.Configuration;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class Game : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the %-wrapped text from btnSearch_Click. A new page instance is built for each
        /// request, so it is empty unless that handler ran in the current postback.
        /// </summary>
        private string strSearchCriteria = string.Empty;
        private string strQuery = string.Empty;
        /// <summary>
        /// Raw Date query value, which SearchByReleaseYear later wraps in %. It is null when the
        /// query string has an ID but no Date.
        /// </summary>
        private string strDate = string.Empty;
        /// <summary>
        /// Game id from the ID query value. Convert.ToInt32 turns a missing ID into 0, which
        /// selects the list view, and throws FormatException on non-numeric text.
        /// </summary>
        private int intGameID;
             protected void Page_Load(object sender, EventArgs e)
        {

                        // Runs on postbacks too, so intGameID and strDate are restored from the
                        // URL on each request rather than kept in view state.
                        if ((Request.QueryString["ID"] != null) || (Request.QueryString["Date"] != null))
            {
                intGameID = Convert.ToInt32(Request.QueryString["ID"]);
                strDate = Request.QueryString["Date"];
            }
            if (!IsPostBack)
            {
                // Every loader below reads this Session entry, so each one relies on it having
                // been set here on this request or an earlier first request.
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;

                if (intGameID == 0)
                {
                    pnlGames.Visible = true;
                    pnlLatestGames.Visible = true;
                    pnlPopularGames.Visible = true;
                    pnlAllGame.Visible = true;
                    pnlGamePostPage.Visible = false;
                    // Order matters here. LoadGameReleaseDates ends with SearchByReleaseYear,
                    // which rebinds lvAllGameListPreview, so a Date filter replaces the preview
                    // bound here.
                    LoadAllGamesPreview();
                    LoadLatestGamesPreview();
                    LoadPopularGamesPreview();
                    LoadGameReleaseDates();
                }
                else
                {
                    pnlGamePostPage.Visible = true;
                    pnlGames.Visible = false;
                    // Details are read before the counter update, so the view count shown does not
                    // include this visit.
                    LoadGameDetails();
                    UpdateViewsCounter();
                }
           
            }
        }

        /// <summary>
        /// Binds the AllGamePreview set into the all-games list. As in the other loaders, the catch
        /// rethrows with throw;, so the original exception and its stack trace reach the page
        /// unchanged.
        /// </summary>
        private void LoadAllGamesPreview()
        {
            Controller objController = new Controller();
            try
            {
                lvAllGameListPreview.DataSource = null;

                lvAllGameListPreview.DataSource = objController.GetGamePreviewList(Session["_strDBConn"].ToString(), "AllGamePreview");
                lvAllGameListPreview.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void LoadPopularGamesPreview()
        {
            Controller objController = new Controller();
            try
            {
                lvPopularGames.DataSource = null;
                lvPopularGames.DataSource = objController.GetGamePreviewList(Session["_strDBConn"].ToString(), "Popular");
                lvPopularGames.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void LoadLatestGamesPreview()
        {
            Controller objController = new Controller();
            try
            {
                lvLatestGame.DataSource = null;
                lvLatestGame.DataSource = objController.GetGamePreviewList(Session["_strDBConn"].ToString(), "Latest");
                lvLatestGame.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Binds the complete AllGame set into lvLatestGame, the same ListView used for the latest
        /// preview, so both views share one list and its DataPager.
        /// </summary>
        private void LoadAllGames()
        {
            Controller objController = new Controller();
            try
            {
                lvLatestGame.DataSource = null;
                lvLatestGame.DataSource = objController.GetGamePreviewList(Session["_strDBConn"].ToString(), "AllGame");
                lvLatestGame.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills the release-date list by calling GetGameSearchResult with a null criterion in Date
        /// mode, then applies any Date query filter.
        /// </summary>
        private void LoadGameReleaseDates()
        {
            Controller objController = new Controller();
            try
            {
                lvGameReleaseDate.DataSource = null;

                lvGameReleaseDate.DataSource = objController.GetGameSearchResult(Session["_strDBConn"].ToString(), null, "Date");
                lvGameReleaseDate.DataBind();
           SearchByReleaseYear();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void SearchByReleaseYear()
        {
                      
            Controller objController = new Controller();    
      
            // Only a non-empty Date value filters the list. For Date=2015 the criterion becomes
            // %2015%.
            if (strDate != string.Empty)
            {
                strDate = string.Format("%{0}%", strDate);
                // Collapses doubled wildcards left by input that already starts or ends with %.
                // For example, %2015 becomes %%2015% and then %2015%. The loop handles runs longer
                // than two.
                while (strDate.Contains("%%"))
                {
                    strDate = strDate.Replace("%%", "%");
                }
                lvAllGameListPreview.DataSource = null;
                lvAllGameListPreview.DataSource = objController.GetGameSearchResult(Session["_strDBConn"].ToString(), strDate, "Date");
                lvAllGameListPreview.DataBind();
                // Clears any free-text search so the heading set below describes only the year
                // filter.
                this.txtSearch.Text = string.Empty;
                strSearchCriteria = string.Empty;
                pnlPopularGames.Visible = false;
                pnlAllGame.Visible = true;
                pnlLatestGames.Visible = false;
                // The heading shows the raw query value, not the %-wrapped criterion.
                this.txtAllGamesHeading.InnerText = "Search Results By Year " + Request.QueryString["Date"].ToString();
                btnViewAll.Text = "View All";
                // The pager found here is the one inside lvLatestGame; it is shown with ten rows
                // per page.
                DataPager dp = (DataPager)lvLatestGame.FindControl("DataPager");
                dp.Visible = true;
                dp.PageSize = 10;
            }
        }

        /// <summary>
        /// Sends the %-wrapped text to GetGameSearchResult in text mode and shows the results in
        /// the all-games panel, with the latest and popular panels hidden.
        /// </summary>
        private void SearchGame()
        {
            Controller objController = new Controller();
            try
            {
              
                if(strSearchCriteria != "")
                {
                    lvAllGameListPreview.DataSource = null;
                    lvAllGameListPreview.DataSource = objController.GetGameSearchResult(Session["_strDBConn"].ToString(), strSearchCriteria, "text");
                    lvAllGameListPreview.DataBind();
                    // Clears the year filter so it does not mix with the text search for the rest
                    // of this request.
                    strDate = string.Empty;
                }
          

                pnlPopularGames.Visible = false;
                pnlAllGame.Visible = true;
                pnlLatestGames.Visible = false;
                this.txtAllGamesHeading.InnerText = "Search Result";
                btnViewAll.Text = "View All";
                DataPager dp = (DataPager)lvLatestGame.FindControl("DataPager");
                dp.Visible = true;
                dp.PageSize = 10;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Loads one game by intGameID and copies its fields into the detail panel, the page title,
        /// and the social and search meta tags.
        /// </summary>
        private void LoadGameDetails()
        {
            Controller objController = new Controller();
            GameInfo objGameInfo = new GameInfo();
            try
            {
                objGameInfo = objController.GetGameData(Session["_strDBConn"].ToString(), intGameID);
                string strTitle = objGameInfo.Title;
                this.txtGameTitle.InnerText = strTitle;
                txtPageTitle.InnerText = strTitle;
                txtDownloads.InnerText = objGameInfo.DownloadCounter.ToString();
                // string.Format with {0} turns a null field into an empty string. HtmlDecode then
                // restores stored entities, so the Literal renders them as markup.
                txtOverview.Text = Server.HtmlDecode(string.Format("{0}", objGameInfo.Overview));
                txtFeatures.Text = Server.HtmlDecode(string.Format("{0}", objGameInfo.Features));
                txtSystemRequirements.Text = Server.HtmlDecode(string.Format("{0}", objGameInfo.SystemRequirements));
                txtReleaseDate.InnerText = objGameInfo.ReleaseDate.ToString();
                txtViews.InnerText = objGameInfo.ViewCounter.ToString();
                trailerVideo.Attributes.Add("data-video-id", objGameInfo.TrailerLink.ToString());
                btnDownload.HRef = objGameInfo.DownloadLink.ToString();
                txtPosterImage.Src = string.Format("Images/Games/{0}", objGameInfo.Image1.ToString());
                // Optional screenshots: an empty name leaves that image's Src as the markup
                // defines it.
                if (objGameInfo.Image2.ToString().Length > 0)
                {
                    txtImage2.Src = string.Format("Images/Games/{0}", objGameInfo.Image2.ToString());
                }
                if (objGameInfo.Image3.ToString().Length > 0)
                {
                    txtImage3.Src = string.Format("Images/Games/{0}", objGameInfo.Image3.ToString());
                }
                if (objGameInfo.Image4.ToString().Length > 0)
                {
                    txtImage4.Src = string.Format("Images/Games/{0}", objGameInfo.Image4.ToString());
                }

                string strPageUrl = HttpContext.Current.Request.Url.AbsoluteUri;
                string strMetaTitle = objGameInfo.MetaTitle;
                string strMetaDescription = objGameInfo.MetaDescription;
                string strMetaKeywords = objGameInfo.MetaKeyword;
                // Builds the absolute poster URL for share previews. The scheme is always http,
                // and Authority includes any non-default port. The Twitter image tag uses the same
                // URL.
                string strFaceBookMetaPostImageUrl = string.Format("{0}{1}{2}{3}", "http://",HttpContext.Current.Request.Url.Authority, "/Images/Games/", objGameInfo.Image1);

                txtFaceBookMetaPostDescription.Attributes.Add("content", strMetaDescription);

                txtFaceBookMetaPostImage.Attributes.Add("content", strFaceBookMetaPostImageUrl);

                txtFaceBookMetaPostTitle.Attributes.Add("content", strMetaTitle);

                txtFaceBootMetaPageUrl.Attributes.Add("content", strPageUrl);

                txtTwitterMetaPostDescription.Attributes.Add("content", strMetaDescription);

                txtTwitterMetaPostImage.Attributes.Add("content", strFaceBookMetaPostImageUrl);

                txtTwitterMetaPostTitle.Attributes.Add("content", strMetaTitle);

                txtGoogleMetaDescription.Attributes.Add("content", strMetaDescription);

                txtGoogleKeywords.Attributes.Add("content", strMetaKeywords);

           
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Asks the Controller to update the stored view count for intGameID. It runs once per
        /// non-postback detail request.
        /// </summary>
        private void UpdateViewsCounter()
        {
            Controller objController = new Controller();
            try
            {
                objController.UpdateGameViewCounter(Session["_strDBConn"].ToString(), intGameID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Switches to a single list of all games. Only the latest panel stays visible, its heading
        /// changes, and its pager shows ten rows per page.
        /// </summary>
        private void LoadAllGamesInOneView()
        {
            pnlPopularGames.Visible = false;
            pnlAllGame.Visible = false;
            pnlLatestGames.Visible = true;
            LoadAllGames();
            txtLastestGameHeading.InnerText = "All Games";
            DataPager dp = (DataPager)lvLatestGame.FindControl("DataPager");
            dp.Visible = true;
            dp.PageSize = 10;
        }

        protected void btnViewAll_Click(object sender, EventArgs e)
        {
            LoadAllGamesInOneView();
        }

        /// <summary>
        /// Moves the pager to the requested rows without rebinding, then rebinds with the AllGame
        /// set. After paging, lvLatestGame therefore always lists all games, even if it first
        /// showed the latest preview.
        /// </summary>
        protected void lvLatestGame_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            DataPager pager = (DataPager)lvLatestGame.FindControl("DataPager");
            pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            LoadAllGames();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is ignored, and no search runs.
            if (txtSearch.Text.Trim().Length > 0)
            {
                // Input doom becomes %doom%. Input %doom first becomes %%doom%, and the loop below
                // reduces it to %doom%.
                strSearchCriteria = string.Format("%{0}%", txtSearch.Text.Trim());
                while (strSearchCriteria.Contains("%%"))
                {
                    strSearchCriteria = strSearchCriteria.Replace("%%", "%");
                }
                SearchGame();
            }
        }
    }
}
