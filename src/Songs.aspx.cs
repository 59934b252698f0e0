/*
 * Code-behind for a song listing page that shows five category lists by default. It switches to a
 * single pageable list for a chosen category, a text search, or a category or date filter from the
 * query string. Page_Load reads the query string on every request, and on the first request it
 * stores the connection string in Session and binds the lists. Button and paging handlers change
 * state and then call LoadSongsInLvs again, which chooses what to bind from that state and from
 * which panels are visible. Only strCategory survives postbacks, through ViewState; the search
 * pattern, query-string category and date are rebuilt on each request.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;

using FreePlaySystem;
using FreePlaySystem.Data;


/// <summary>
/// <Name>Funtionality Songs</Name>
/// <Purpose>Songs Maintaining</Purpose>
/// </summary>
/// 

namespace FreePlay
{
    public partial class Songs : System.Web.UI.Page
    {

        #region Local Variables

        /// <summary>
        /// Kept in ViewState so a chosen category survives postbacks, and reads as an empty string
        /// when never set. The view-all buttons set it; search and back clear it.
        /// </summary>
        string strCategory { get { return (string)ViewState["strCategory"] ?? string.Empty; } set { ViewState["strCategory"] = value; } }
        /// <summary>
        /// The plain fields below reset on every request. strSearchCriteria is set only by
        /// btnSearch_Click or the paging handler before they call LoadSongsInLvs, and a non-empty
        /// value forces the search branch there.
        /// </summary>
        string strSearchCriteria = string.Empty;
        int intSongID;
        string strSongSearchCat = string.Empty;
        string strDate = string.Empty;
        #endregion

        #region Controls

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too, so query-string filters are reapplied on each request unless
            // a handler clears them first. A missing key leaves its field null rather than empty,
            // and LoadSongsInLvs treats null as a filter being present in its first test.
            if (Request.QueryString["ID"] != null || Request.QueryString["Date"] != null || Request.QueryString["Category"] != null)
            {
                // Convert.ToInt32 returns 0 for a null ID and throws FormatException for
                // non-numeric text.
                intSongID = Convert.ToInt32(Request.QueryString["ID"]);
                strSongSearchCat = Request.QueryString["Category"];
                strDate = Request.QueryString["Date"];
            }

            if (!IsPostBack)
            {
                // Every later data call reads the connection string from Session, so this must run
                // before the first load; it is set only on the first request.
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString; //Live....
                LoadSongsInLvs();
                LoadSongsSearch();
            }
        }

        /// <summary>
        /// Fills the category and release-date filter lists from the same source with different
        /// arguments; called only on the first request.
        /// </summary>
        private void LoadSongsSearch()
        {
            try
            {
                Controller objCtrl = new Controller();
                lvSongCategories.DataSource = null;
                lvSongCategories.DataSource = objCtrl.GetAllSongsType(Session["_strDBConn"].ToString(), "Song", "Category");
                lvSongCategories.DataBind();

                lvSongReleaseDate.DataSource = null;
                lvSongReleaseDate.DataSource = objCtrl.GetAllSongsType(Session["_strDBConn"].ToString(), "Song", "Date");
                lvSongReleaseDate.DataBind();
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void LoadSongsInLvs()
        {
            try
            {
                Controller objCtrl = new Controller();

                // Search mode is chosen when a text pattern exists, or when no category is chosen
                // and the query string supplied a category or date. Example: ?Category=Pop on
                // first load leaves strSearchCriteria and strCategory empty with strSongSearchCat
                // "Pop", so this branch runs.
                if (strSearchCriteria != "" || (strCategory == "" && (strSongSearchCat != "" || strDate != "")))
                {
                    pnlLatest.Visible = false;
                    pnlHindi.Visible = false;
                    pnlPakistani.Visible = false;
                    pnlEnglish.Visible = false;
                    pnlOthers.Visible = false;
                    pnlAllSearch.Visible = true;

                    // Text search takes precedence, and the other two filters are cleared for the
                    // rest of this request.
                    if (txtSearch.Value.Length > 0)
                    {
                        lvAllSongs.DataSource = null;
                        lvAllSongs.DataSource = objCtrl.GetAllSongsType(Session["_strDBConn"].ToString(), strSearchCriteria, "Textbox");
                        lvAllSongs.DataBind();

                        strSongSearchCat = string.Empty;
                        strDate = string.Empty;
                    }
                    else if (strSongSearchCat != null)
                    {
                        lvAllSongs.DataSource = null;
                        lvAllSongs.DataSource = objCtrl.GetAllSongsTypeSearch(Session["_strDBConn"].ToString(), strSongSearchCat, "Category", "Song");
                        lvAllSongs.DataBind();

                        txtSearch.Value = string.Empty;
                        strDate = string.Empty;
                    }
                    else if (strDate != null)
                    {
                        // Example: "2015" becomes "%2015%", while "%2015" becomes "%%2015%" and
                        // the loop collapses it to "%2015%".
                        strDate = string.Format("%{0}%", strDate);
                        while (strDate.Contains("%%"))
                        {
                            strDate = strDate.Replace("%%", "%");
                        }
                        lvAllSongs.DataSource = null;
                        lvAllSongs.DataSource = objCtrl.GetAllSongsTypeSearch(Session["_strDBConn"].ToString(), strDate, "Date", "Song");
                        lvAllSongs.DataBind();

                        txtSearch.Value = string.Empty;
                        strSongSearchCat = string.Empty;
                    }
                }
                else
                {
                    // Panel visibility is restored from view state, so after a view-all click
                    // later postbacks keep listing strCategory here, for example when paging
                    // through the Pakistani list.
                    if (pnlAllSearch.Visible == true)
                    {
                        lvAllSongs.DataSource = null;
                        lvAllSongs.DataSource = objCtrl.GetAllSongsType(Session["_strDBConn"].ToString(), strCategory, "Search");
                        lvAllSongs.DataBind();
                    }
                    else
                    {
                        //LATEST
                        lvLatestSongs.DataSource = null;
                        // Default view: each of the five lists gets its own fixed pair of
                        // arguments.
                        lvLatestSongs.DataSource = objCtrl.GetAllSongsType(Session["_strDBConn"].ToString(), "Latest", "Latest");
                        lvLatestSongs.DataBind();

                        // HINDI
                        lvHindiSongs.DataSource = null;
                        lvHindiSongs.DataSource = objCtrl.GetAllSongsType(Session["_strDBConn"].ToString(), "Indian", "Hindi");
                        lvHindiSongs.DataBind();
                        //PAKISTANI
                        lvPakistaniSongs.DataSource = null;
                        lvPakistaniSongs.DataSource = objCtrl.GetAllSongsType(Session["_strDBConn"].ToString(), "Pakistani", "Pakistani");
                        lvPakistaniSongs.DataBind();

                        //ENGLISH
                        lvEnglishSongs.DataSource = null;
                        lvEnglishSongs.DataSource = objCtrl.GetAllSongsType(Session["_strDBConn"].ToString(), "English", "English");
                        lvEnglishSongs.DataBind();

                        //OTHERS
                        lvOtherSongs.DataSource = null;
                        lvOtherSongs.DataSource = objCtrl.GetAllSongsType(Session["_strDBConn"].ToString(), "Others", "Others");
                        lvOtherSongs.DataBind();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void lvAllSongs_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // Expects a pager with ID DataPager inside lvAllSongs, or pager is null and the next
            // call throws NullReferenceException. Passing false defers binding to the
            // LoadSongsInLvs call below.
            DataPager pager = (DataPager)(lvAllSongs.FindControl("DataPager"));
            pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            // strSearchCriteria does not survive postbacks, so it is rebuilt from the textbox when
            // no category is chosen, and repeated percent signs are not collapsed here. With an
            // empty box it becomes "%%", which is non-empty and still selects search mode.
            if (strCategory == "") strSearchCriteria = string.Format("%{0}%", txtSearch.Value.Trim());

            LoadSongsInLvs();
        }

        protected void btnViewAllHindi_Click(object sender, EventArgs e)
        {
            try
            {
                // Showing only pnlAllSearch with a non-empty strCategory routes LoadSongsInLvs to
                // its single-category list.
                pnlLatest.Visible = false;
                pnlHindi.Visible = false;
                pnlPakistani.Visible = false;
                pnlEnglish.Visible = false;
                pnlOthers.Visible = false;
                pnlAllSearch.Visible = true;
                // The stored value "Indian" is what LoadSongsInLvs passes on, while the heading
                // reads HINDI.
                strCategory = "Indian";
                txtAlbumtype.InnerText = "HINDI";
                LoadSongsInLvs();
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void btnViewAllPak_Click(object sender, EventArgs e)
        {
            pnlLatest.Visible = false;
            pnlHindi.Visible = false;
            pnlPakistani.Visible = false;
            pnlEnglish.Visible = false;
            pnlOthers.Visible = false;
            pnlAllSearch.Visible = true;
            // Same flow as the Hindi handler, for the Pakistani category.
            strCategory = "Pakistani";
            txtAlbumtype.InnerText = "PAKISTANI";
            LoadSongsInLvs();
        }

        protected void btnViewAllEnglish_Click(object sender, EventArgs e)
        {
            pnlLatest.Visible = false;
            pnlHindi.Visible = false;
            pnlPakistani.Visible = false;
            pnlEnglish.Visible = false;
            pnlOthers.Visible = false;
            pnlAllSearch.Visible = true;
            strCategory = "English";
            txtAlbumtype.InnerText = "ENGLISH";
            LoadSongsInLvs();
        }

        protected void btnViewAllOthers_Click(object sender, EventArgs e)
        {
            pnlLatest.Visible = false;
            pnlHindi.Visible = false;
            pnlPakistani.Visible = false;
            pnlEnglish.Visible = false;
            pnlOthers.Visible = false;
            pnlAllSearch.Visible = true;
            strCategory = "Others";
            txtAlbumtype.InnerText = "OTHERS";
            LoadSongsInLvs();
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            pnlLatest.Visible = true;
            pnlHindi.Visible = true;
            pnlPakistani.Visible = true;
            pnlEnglish.Visible = true;
            pnlOthers.Visible = true;
            pnlAllSearch.Visible = false;
            // Clearing these before the reload overrides the query-string values Page_Load just
            // read, so the five default lists are bound again.
            strCategory = string.Empty;
            strSongSearchCat = string.Empty;
            strDate = string.Empty;
            txtSearch.Value = string.Empty;
            LoadSongsInLvs();
        }

        #endregion

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Any exception from the search is caught and discarded, so the page renders without
            // new results.
            try
            {
                // Blank or whitespace-only input does nothing.
                if (txtSearch.Value.Trim().Length > 0)
                {
                    strSearchCriteria = string.Format("%{0}%", txtSearch.Value.Trim());
                    // Clearing the category lets later paging rebuild the pattern from the
                    // textbox. Example: input "%love" gives "%%love%", which the loop collapses to
                    // "%love%".
                    strCategory = string.Empty;
                    while (strSearchCriteria.Contains("%%"))
                    {
                        strSearchCriteria = strSearchCriteria.Replace("%%", "%");
                    }
                    LoadSongsInLvs();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
