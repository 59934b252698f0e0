/*
 * Serves the Hollywood movies page. On first load it shows the latest, popular and first
 * all-movies lists, or, when any query value is present, a single filtered list in the second
 * all-movies panel. LoadMoiesLatest picks one filter by precedence (search text, then Title as
 * genre, then Date, then Quality), wraps it in % wildcards and sends it to GetSearchMovieList.
 * Query values are read on every request. The search button, the view-all button and the pager set
 * their own state on postback and call LoadMoiesLatest again. All data calls use a new Controller
 * and the connection string stored in Session on first load.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FreePlaySystem;
using FreePlaySystem.Data;
using System.Web.Script.Serialization;


namespace FreePlay
{
    public partial class Movies : System.Web.UI.Page
    {
        private string strSearchCriteria = string.Empty;
        /// <summary>
        /// Genre filter taken from the Title query value. It is null when the query string has
        /// other values but no Title.
        /// </summary>
        private string strMovieGenre = string.Empty;
        private string strDate = string.Empty;
        private string strQuality = string.Empty;
        /// <summary>
        /// Movie id parsed from the ID query value; it is 0 when ID is absent.
        /// </summary>
        private int intMovieID;
        protected void Page_Load(object sender, EventArgs e)
        {

           
            // Absent keys come back as null. Null differs from the empty-string defaults, so any
            // one query value steers LoadMoiesLatest into its filtered branch.
            if ((this.Request.QueryString["ID"] != null) || (this.Request.QueryString["Date"] != null) || (this.Request.QueryString["Title"] != null) || (this.Request.QueryString["Quality"] != null))
            {
                intMovieID = Convert.ToInt32(this.Request.QueryString["ID"]);
                strMovieGenre = this.Request.QueryString["Title"];
                strDate = this.Request.QueryString["Date"];
                strQuality = this.Request.QueryString["Quality"];
            }
            
            if (!IsPostBack)
            {

                // Written straight into the response ahead of the page markup, on first load only.
                Response.Write("<title>" + "RalviRio - Hollywood" + "</title>"); 

                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
                this.pnlHollywoodMain.Visible = true;
                LoadMoiesLatest();
                LoadMoviesSearch();
            }
            
        }

        private void LoadMoviesSearch()
        {
            try
            {
                Controller objController = new Controller();

                lvMovieReleaseDate.DataSource = null;
                // Binds the Date list of Hollywood movies into the release-date list.
                lvMovieReleaseDate.DataSource = objController.GetAllMovies(Session["_strDBConn"].ToString(), "Hollywood", "Date");
                lvMovieReleaseDate.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void LoadMoiesLatest()
        {

                                          
            try
            {
                Controller objController = new Controller();

                // Any filter that is not the empty string, including a null one left by Page_Load,
                // selects the filtered view in pnlAllSecond and hides the other three panels.
                if (strSearchCriteria != "" || strMovieGenre != "" || strDate != "" || strQuality != "")
                {
                    this.pnlLatest.Visible = false;
                    this.pnlPopular.Visible = false;
                    this.pnlAllFirst.Visible = false;
                    this.pnlAllSecond.Visible = true;
                    // Search text wins over every query filter. The other filters are cleared so
                    // they cannot apply later in this request.
                    if (this.txtSearch.Value.Length > 0)
                    {
                    
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = objController.GetSearchMovieList(Session["_strDBConn"].ToString(), "Hollywood", "Search", strSearchCriteria);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();
                        strMovieGenre = string.Empty;
                        strDate = string.Empty;
                        strQuality = string.Empty;
                    }
                    else if (strMovieGenre != null)
                    {
                      
                        // Genre from Title is tried before Date and Quality. Title=Action becomes
                        // %Action%, and the loop collapses any doubled % from input that already
                        // carries one.
                        strMovieGenre = string.Format("%{0}%", strMovieGenre);
                        while (strMovieGenre.Contains("%%"))
                        {
                            strMovieGenre = strMovieGenre.Replace("%%", "%");
                        }
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = objController.GetSearchMovieList(Session["_strDBConn"].ToString(), "Hollywood", "Genre", strMovieGenre);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();
                        this.txtSearch.Value = string.Empty;
                        strDate = string.Empty;
                        strQuality = string.Empty;
                    }
                    else if (strDate != null)
                    {
                       
                        // Reached only when Title is absent. Date=2019 becomes %2019%.
                        strDate = string.Format("%{0}%", strDate);
                        while (strDate.Contains("%%"))
                        {
                            strDate = strDate.Replace("%%", "%");
                        }
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = objController.GetSearchMovieList(Session["_strDBConn"].ToString(), "Hollywood", "Date", strDate);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();
                        this.txtSearch.Value = string.Empty;
                        strMovieGenre = string.Empty;
                        strQuality = string.Empty;
                    }
                    else if (strQuality != null)
                    {
                        
                        // Last in precedence, used only when Title and Date are both absent. When
                        // only ID is in the query string, none of these branches runs, and the
                        // panels are switched with lvAllMovies left unbound.
                        strQuality = string.Format("%{0}%", strQuality);
                        while (strQuality.Contains("%%"))
                        {
                            strQuality = strQuality.Replace("%%", "%");
                        }
                        lvAllMovies.DataSource = null;
                        lvAllMovies.DataSource = objController.GetSearchMovieList(Session["_strDBConn"].ToString(), "Hollywood", "Quality", strQuality);
                        lvAllMovies.DataBind();
                        lvAllMovies.Focus();
                        this.txtSearch.Value = string.Empty;
                        strMovieGenre = string.Empty;
                        strDate = string.Empty;
                    }
                }
                else if (this.pnlAllSecond.Visible)
                {
                    // Taken when there is no filter but the second panel is already visible, as
                    // after btnViewAll_Click. It rebinds the full AllMovies list.
                    this.pnlLatest.Visible = false;
                    this.pnlPopular.Visible = false;
                    this.pnlAllFirst.Visible = false;
                    this.pnlAllSecond.Visible = true;
                    lvAllMovies.DataSource = null;
                    lvAllMovies.DataSource = objController.GetAllMovies(Session["_strDBConn"].ToString(), "Hollywood", "AllMovies");
                    lvAllMovies.DataBind();
                }
                else if (this.pnlAllFirst.Visible)
                {
                    // Default view: the latest and popular lists, plus lvAllMoviesFirst, which is
                    // bound with the same Latest set.
                    lvLatestHollywood.DataSource = null;
                    lvLatestHollywood.DataSource = objController.GetAllMovies(Session["_strDBConn"].ToString(), "Hollywood", "Latest");
                    lvLatestHollywood.DataBind();

                    lvPopular.DataSource = null;
                    lvPopular.DataSource = objController.GetAllMovies(Session["_strDBConn"].ToString(), "Hollywood", "Popular");
                    lvPopular.DataBind();

                    lvAllMoviesFirst.DataSource = null;
                    lvAllMoviesFirst.DataSource = objController.GetAllMovies(Session["_strDBConn"].ToString(), "Hollywood", "Latest");
                    lvAllMoviesFirst.DataBind();
                    
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void lvAllMovies_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // Updates the pager without rebinding, then rebuilds the search criterion from the
            // text box before reloading, because fields do not survive between requests. This
            // criterion skips the %-collapsing loop used in btnSearch_Click.
            DataPager pager = (DataPager)lvAllMovies.FindControl("DataPager");
            pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            if (txtSearch.Value.Trim().Length > 0) strSearchCriteria = string.Format("%{0}%", txtSearch.Value.Trim());
            LoadMoiesLatest();
            lvAllMovies.Focus();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only input does nothing. Any exception from the search is caught and
                // dropped, so the page renders with no error shown.
                if (this.txtSearch.Value.Trim().Length > 0)
                {
                    strSearchCriteria = string.Format("%{0}%", this.txtSearch.Value.Trim());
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
        /// Page_Load runs before this handler, so the clearing here overrides any filters it read
        /// from the query string. Showing pnlAllSecond with no filters sends LoadMoiesLatest into
        /// its AllMovies branch.
        /// </summary>
        protected void btnViewAll_Click(object sender, EventArgs e)
        {
            this.pnlAllFirst.Visible = false;
            this.pnlAllSecond.Visible = true;
            strSearchCriteria = string.Empty;
            this.txtSearch.Value = string.Empty;
            strDate = string.Empty;
            strMovieGenre = string.Empty;
            strQuality = string.Empty;
            intMovieID = 0;
            
            LoadMoiesLatest();
        }
}
}
