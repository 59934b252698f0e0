/*
 * Code-behind for a page that lists movies in the "Animated" category, with data coming from a
 * Controller that uses the connection string kept in session. Page_Load copies the optional ID,
 * Title, Date and Quality query values into fields, and on the first request stores the connection
 * string and binds the release-date list and the main lists. LoadMoiesLatest uses those fields and
 * the search box to choose which panel shows and what lvAllMovies holds. The search, paging and
 * view-all handlers set the fields before calling it again. The fields are plain instance members,
 * so they start empty on every request.
 */
using FreePlaySystem;
using System;
using System.Configuration;
using System.Web.UI.WebControls;

namespace FreePlay
{
    public partial class Animated : System.Web.UI.Page
    {
        /// <summary>
        /// Filled from the ID query value; Convert.ToInt32 turns a missing value into 0 and throws
        /// FormatException on non-numeric text.
        /// </summary>
        private int intMovieID;
        private string strSearchCriteria = string.Empty;
        private string strMovieGenre = string.Empty;
        private string strDate = string.Empty;
        private string strQuality = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            // When any one query value is present, all four fields are assigned; an absent key
            // comes back null, and the != null chain in LoadMoiesLatest uses that null to pick
            // which filter applies.
            if (Request.QueryString["ID"] != null | Request.QueryString["Date"] != null | Request.QueryString["Title"] != null | Request.QueryString["Quality"] != null)
            {
                intMovieID = Convert.ToInt32(Request.QueryString["ID"]);
                strMovieGenre = Request.QueryString["Title"];
                strDate = Request.QueryString["Date"];
                strQuality = Request.QueryString["Quality"];
            }
            if (!IsPostBack)
            {
                // Later binding reads this entry with ToString(), so the first request of a
                // session must store it before any postback handler runs.
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
                pnlBollywoodMain.Visible = true;
                LoadMoiesLatest();
                LoadMoviesSearch();
            }
        }

        private void LoadMoviesSearch()
        {
            try
            {
                Controller con = new Controller();

                lvMovieReleaseDate.DataSource = null;
                lvMovieReleaseDate.DataSource = con.GetAllMovies(Session["_strDBConn"].ToString(), "Animated", "Date");
                lvMovieReleaseDate.DataBind();

            }
            catch (Exception)
            {
                throw;
            }
        }

        private void LoadMoiesLatest()
        {
            // The catch below is empty, so a failed query is discarded and the lists and panels
            // stay in whatever state they had reached.
            try
            {
                Controller con = new Controller();
                // Any filter switches to the single-list panel. A null field also counts as set,
                // since null != "" is true; the branches below take the first match in order:
                // search box, Title, Date, Quality.
                if (strSearchCriteria != "" || strMovieGenre != "" || strDate != "" || strQuality != "")
                {
                    // Hide Panels
                    pnlLatest.Visible = false;
                    pnlPopular.Visible = false;
                    pnlAllFirst.Visible = false;
                    // Show Panel
                    pnlAllSecond.Visible = true;

                    if (txtSearch.Value.Length > 0)
                    {
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = con.GetSearchMovieList(Session["_strDBConn"].ToString(), "Animated", "Search", strSearchCriteria);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();

                        strMovieGenre = string.Empty;
                        strDate = string.Empty;
                        strQuality = string.Empty;
                    }
                    else if (strMovieGenre != null)
                    {
                        // Wraps the value for a LIKE match and collapses doubled percent signs:
                        // Title "%Comedy" becomes "%%Comedy%" and then "%Comedy%"; an empty Title
                        // becomes "%%" and then "%".
                        strMovieGenre = string.Format("%{0}%", strMovieGenre);
                        while (strMovieGenre.Contains("%%"))
                        {
                            strMovieGenre = strMovieGenre.Replace("%%", "%");
                        }
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = con.GetSearchMovieList(Session["_strDBConn"].ToString(), "Animated", "Genre", strMovieGenre);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();

                        txtSearch.Value = string.Empty;
                        strDate = string.Empty;
                        strQuality = string.Empty;
                    }
                    else if (strDate != null)
                    {
                        // Reached only when the Title key is absent, because an empty Title is not
                        // null and takes the branch above; Quality below likewise needs both Title
                        // and Date absent.
                        strDate = string.Format("%{0}%", strDate);
                        while (strDate.Contains("%%"))
                        {
                            strDate = strDate.Replace("%%", "%");
                        }
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = con.GetSearchMovieList(Session["_strDBConn"].ToString(), "Animated", "Date", strDate);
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
                        lvAllMovies.DataSource = con.GetSearchMovieList(Session["_strDBConn"].ToString(), "Animated", "Quality", strQuality);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();

                        txtSearch.Value = string.Empty;
                        strMovieGenre = string.Empty;
                        strDate = string.Empty;
                    }
                }
                else
                {
                    // With no filter, the current panel state decides what loads: the full list
                    // when the second panel is visible, otherwise the latest, popular and first
                    // lists; if neither panel is visible, nothing is bound.
                    if (pnlAllSecond.Visible)
                    {
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = con.GetAllMovies(Session["_strDBConn"].ToString(), "Animated", "AllMovies");
                        lvAllMovies.DataBind();

                        pnlLatest.Visible = false;
                        pnlPopular.Visible = false;
                        pnlAllFirst.Visible = false;
                        // Show Panel
                        pnlAllSecond.Visible = true;
                    }
                    else if (pnlAllFirst.Visible)
                    {
                        lvLatestHollywood.DataSource = null;
                        lvLatestHollywood.DataSource = con.GetAllMovies(Session["_strDBConn"].ToString(), "Animated", "Latest");
                        lvLatestHollywood.DataBind();

                        lvPopular.DataSource = null;
                        lvPopular.DataSource = con.GetAllMovies(Session["_strDBConn"].ToString(), "Animated", "Popular");
                        lvPopular.DataBind();

                        lvAllMoviesFirst.DataSource = null;
                        lvAllMoviesFirst.DataSource = con.GetAllMovies(Session["_strDBConn"].ToString(), "Animated", "Latest");
                        lvAllMoviesFirst.DataBind();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        protected void lvAllMovies_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // Moves the pager to the requested page; false leaves the rebinding to LoadMoiesLatest
            // below.
            DataPager pager = (DataPager)lvAllMovies.FindControl("DataPager");
            pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            // strSearchCriteria does not survive the postback, so it is rebuilt here from the box,
            // wrapped in % but without the %% collapsing done in btnSearch_Click.
            if (txtSearch.Value.Trim().Length > 0) strSearchCriteria = string.Format("%{0}%", txtSearch.Value.Trim());
            LoadMoiesLatest();
            lvAllMovies.Focus();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtSearch.Value.Trim().Length > 0)
                {
                    strSearchCriteria = string.Format("%{0}%", txtSearch.Value.Trim());
                    while (strSearchCriteria.Contains("%%"))
                    {
                        strSearchCriteria = strSearchCriteria.Replace("%%", "%");
                    }
                    LoadMoiesLatest();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Panels are set and every filter is cleared first, so LoadMoiesLatest takes its no-filter
        /// path and, with pnlAllSecond visible, binds the "AllMovies" list.
        /// </summary>
        protected void btnViewAll_Click(object sender, EventArgs e)
        {
            // Hide Panel
            pnlAllFirst.Visible = false;
            // Show Panel
            pnlAllSecond.Visible = true;
            // Clear Controls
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
