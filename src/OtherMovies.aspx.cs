/*
 * Serves a movie listing page for the "Others" category, binding lists from a Controller through a
 * connection string kept in session. Page_Load reads the genre, date and quality filters from the
 * query string on every request. On the first request only, it stores the connection string and
 * fills the main lists and the release-date filter list. LoadMoiesLatest is the shared loader: it
 * runs a free-text search, a genre, date or quality filter, or else rebinds whichever panel is
 * showing. The search, paging and view-all handlers set the filter fields and then call it,
 * because Page_Load loads nothing on postbacks.
 */
namespace FreePlay
{
    using FreePlaySystem;
    using System;
    using System.Configuration;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class OtherMovies : System.Web.UI.Page
    {
        /// <summary>
        /// Filter values last only one request, since each request builds a new page object, so
        /// handlers must set them again before calling LoadMoiesLatest. Empty means no filter. Null
        /// still counts as a filter in LoadMoiesLatest's first test; a field is null when its query
        /// key is absent but another key was given.
        /// </summary>
        private string strSearchCriteria = string.Empty;
        private string strMovieGenre = string.Empty;
        private string strDate = string.Empty;
        private string strQuality = string.Empty;
        /// <summary>
        /// Parsed from the ID key. Convert.ToInt32 gives 0 when the key is absent and throws on
        /// non-numeric text.
        /// </summary>
        private int intMovieID;

        /// <summary>
        /// PageLoad
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //get click movieid and title from querest string
            if (Request.QueryString["ID"] != null || Request.QueryString["Date"] != null || Request.QueryString["Title"] != null || Request.QueryString["Quality"] != null)
            {
                intMovieID = Convert.ToInt32(Request.QueryString["ID"]);
                // The Title key carries the genre filter, and keys not in the URL come back null.
                strMovieGenre = Request.QueryString["Title"];
                strDate = Request.QueryString["Date"];
                strQuality = Request.QueryString["Quality"];
            }

            // On postbacks nothing is loaded here; the event handlers call LoadMoiesLatest
            // themselves.
            if (!IsPostBack)
            {
                Response.Write("<title>Free Play - OtherMovies</title>");
                // This must run before the loaders below, which read this session value with
                // ToString and so fail if it is missing.
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
                pnlBollywoodMain.Visible = true;
                LoadMoiesLatest();
                LoadMoviesSearch();
            }
        }

        /// <summary>
        /// method for load movies in left filter panel
        /// </summary>
        private void LoadMoviesSearch()
        {
            try
            {
                Controller objController = new Controller();
                lvMovieReleaseDate.DataSource = null;
                // Fills the left release-date filter list, which is bound only on the first
                // request.
                lvMovieReleaseDate.DataSource = objController.GetAllMovies(Session["_strDBConn"].ToString(), "Others", "Date");
                lvMovieReleaseDate.DataBind();
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace, so the caller sees the exception
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// method for loading latest archive movies
        /// </summary>
        private void LoadMoiesLatest()
        {
            try
            {
                Controller objController = new Controller();

                // Any non-empty filter, including a null one from the query string, switches to
                // the single all-movies panel. With no query string and no search, every field is
                // empty and the else branch rebinds the current panel.
                if (strSearchCriteria != "" || strMovieGenre != "" || strDate != "" || strQuality != "")
                {
                    pnlLatest.Visible = false;
                    pnlPopular.Visible = false;
                    pnlAllFirst.Visible = false;
                    pnlAllSecond.Visible = true;
                    // Free-text search wins over query-string filters, and the other filters are
                    // cleared so this request uses only one.
                    if (txtSearch.Value.Length > 0)
                    {
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = objController.GetSearchMovieList(Session["_strDBConn"].ToString(), "Others", "Search", strSearchCriteria);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();
                        strMovieGenre = string.Empty;
                        strDate = string.Empty;
                        strQuality = string.Empty;
                    }
                    else if (strMovieGenre != null)
                    {
                        // Wraps the value in percent signs and collapses doubles. Drama becomes
                        // %Drama%, %Drama becomes %Drama% rather than %%Drama%, and an empty Title
                        // becomes just %.
                        strMovieGenre = string.Format("%{0}%", strMovieGenre);
                        while (strMovieGenre.Contains("%%"))
                        {
                            strMovieGenre = strMovieGenre.Replace("%%", "%");
                        }
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = objController.GetSearchMovieList(Session["_strDBConn"].ToString(), "Others", "Genre", strMovieGenre);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();
                        // Clearing the search box keeps a later postback from taking the free-text
                        // branch.
                        txtSearch.Value = string.Empty;
                        strDate = string.Empty;
                        strQuality = string.Empty;
                    }
                    else if (strDate != null)
                    {
                        strDate = string.Format("%{0}%", strDate);
                        while (strDate.Contains("%%"))
                        {
                            strDate = strDate.Replace("%%", "%");
                        }
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = objController.GetSearchMovieList(Session["_strDBConn"].ToString(), "Others", "Date", strDate);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();
                        txtSearch.Value = string.Empty;
                        strMovieGenre = string.Empty;
                        strQuality = string.Empty;

                    }
                    else if (strQuality != null)
                    {
                        strQuality = string.Format("%{0}%", strQuality);
                        while (strQuality.Contains("%%"))
                        {
                            strQuality = strQuality.Replace("%%", "%");
                        }
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = objController.GetSearchMovieList(Session["_strDBConn"].ToString(), "Others", "Quality", strQuality);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();
                        txtSearch.Value = string.Empty;
                        strMovieGenre = string.Empty;
                        strDate = string.Empty;
                    }
                }
                else
                {
                    // Without filters, the panel visibility left by earlier requests decides what
                    // to rebind. If neither panel is visible, nothing is bound.
                    if (pnlAllSecond.Visible == true)
                    {
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = objController.GetAllMovies(Session["_strDBConn"].ToString(), "Others", "AllMovies");
                        lvAllMovies.DataBind();
                        pnlLatest.Visible = false;
                        pnlPopular.Visible = false;
                        pnlAllFirst.Visible = false;
                        pnlAllSecond.Visible = true;
                    }
                    else if (pnlAllFirst.Visible == true)
                    {
                        lvLatestHollywood.DataSource = null;
                        lvLatestHollywood.DataSource = objController.GetAllMovies(Session["_strDBConn"].ToString(), "Others", "Latest");
                        lvLatestHollywood.DataBind();
                        lvPopular.DataSource = null;
                        lvPopular.DataSource = objController.GetAllMovies(Session["_strDBConn"].ToString(), "Others", "Popular");
                        lvPopular.DataBind();
                        lvAllMoviesFirst.DataSource = null;
                        // The first all-movies list uses the same Latest source as
                        // lvLatestHollywood.
                        lvAllMoviesFirst.DataSource = objController.GetAllMovies(Session["_strDBConn"].ToString(), "Others", "Latest");
                        lvAllMoviesFirst.DataBind();
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// event for search button click
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Any failure while searching is swallowed by the empty catch, so the page renders
            // without new results.
            try
            {
                // Blank or whitespace-only input does nothing.
                if (txtSearch.Value.Trim().Length > 0)
                {
                    // Example: " avatar " becomes %avatar%, and "%avatar" becomes %%avatar%, which
                    // the loop collapses to %avatar%.
                    strSearchCriteria = string.Format("{0}{1}{2}", "%", txtSearch.Value.Trim(), "%");
                    while (strSearchCriteria.Contains("%%"))
                    {
                        strSearchCriteria = strSearchCriteria.Replace("%%", "%");
                    }
                    LoadMoiesLatest();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// event for paging
        /// </summary>
        protected void lvAllMovies_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // The pager lives inside lvAllMovies, so it is found by its ID there. Passing false
            // defers binding to the LoadMoiesLatest call below.
            DataPager dpAllMovies = (DataPager)lvAllMovies.FindControl("DataPager");
            dpAllMovies.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            // strSearchCriteria does not survive the postback, so it is rebuilt from the search
            // box before reloading.
            if (txtSearch.Value.Trim().Length > 0) strSearchCriteria = string.Format("%{0}%", txtSearch.Value.Trim());
            LoadMoiesLatest();
            lvAllMovies.Focus();
        }
        /// <summary>
        /// event view all movies in one view
        /// </summary>
        protected void btnViewAll_Click(object sender, EventArgs e)
        {
            // Handlers run after Page_Load, so clearing the fields here overrides any filters read
            // from the query string. With everything empty, LoadMoiesLatest takes its else branch
            // and, with pnlAllSecond now visible, binds every movie.
            pnlAllFirst.Visible = false;
            pnlAllSecond.Visible = true;
            strSearchCriteria = string.Empty;
            txtSearch.Value = string.Empty;
            strDate = string.Empty;
            strMovieGenre = string.Empty;
            strQuality = string.Empty;
            intMovieID = 0;
            LoadMoiesLatest();
        }
    }
}
