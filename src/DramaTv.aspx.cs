/*
 * Shows dramas filtered by channel, date, an fID value or a search term, beside a channel list and
 * a release-date list that are bound on first load. The filter fields start fresh on every
 * request. Each handler therefore rebuilds them from the query string, the session entry ChanelID
 * or the search box before calling LoadTopDramas. LoadTopDramas picks one of three views from
 * those fields and from pnlAllSecond's visibility: a filtered second list, the full second list
 * for a channel, or the latest and first lists together. Panel visibility is set by the view-all
 * and back handlers, persists across postbacks and steers later loads.
 */
using FreePlaySystem;
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FreePlay
{
    public partial class DramaTv : System.Web.UI.Page
    {
        /// <summary>
        /// LoadTopDramas reads these filter fields. A new page instance serves each request, so
        /// they return to these defaults every time.
        /// </summary>
        string strSearchCriteria = string.Empty;
        string strDate = string.Empty;
        int intDramaID;
        int intChannelID;
        int intFID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request binds here. Postbacks rebind through the button and paging
            // handlers.
            if (!IsPostBack)
            {
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
                // Convert.ToInt32 turns a missing value into 0. With only Date present, for
                // example, both the channel and fID are 0.
                if (Request.QueryString["CID"] != null || Request.QueryString["Date"] != null || Request.QueryString["fID"] !=null)
                {
                    intChannelID = Convert.ToInt32(Request.QueryString["CID"]);
                    strDate = Request.QueryString["Date"];
                    intFID = Convert.ToInt32(Request.QueryString["fID"]);
                    LoadTopDramas();
                }
                // Stored as the fallback channel for the paging and button handlers when a request
                // has no CID.
                if (Request.QueryString["CID"] != null)
                {
                    Session["ChanelID"] = Request.QueryString["CID"];
                }
                LoadTv();
            }
        }

        /// <summary>
        /// Binds the channel list and the date list whatever filter applies, and passes null as the
        /// second argument of the date query.
        /// </summary>
        private void LoadTv()
        {
            Controller oController = new Controller();
            lvTv.DataSource = null;
            DataSet ods;
            ods = oController.GetDramaChannelList(Session["_strDBConn"].ToString());
            lvTv.DataSource = ods;
            lvTv.DataBind();

            lvDramaReleaseDate.DataSource = null;
            ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(), "Date",null);
            lvDramaReleaseDate.DataSource = ods;
            lvDramaReleaseDate.DataBind();
        }

        /// <summary>
        /// A non-empty search criterion, date or fID forces the filtered view. Otherwise
        /// pnlAllSecond's current visibility decides between the full second list and the
        /// latest-plus-first lists. Within the filtered view, the search box is checked first, then
        /// the date, then fID.
        /// </summary>
        private void LoadTopDramas()
        {
            try
            {
                Controller oController = new Controller();
                if (strSearchCriteria != "" || (strDate != "" && strDate != null) || intFID != 0)
                {
                    pnlLatest.Visible = false;
                    pnlAllFirst.Visible = false;
                    pnlAllSecond.Visible = true;
                    // Tests the raw text box rather than strSearchCriteria. btnSearch_Click sets
                    // the criterion only when the trimmed text is non-empty.
                    if (txtSearch.Value.Length > 0)
                    {
                        lvAllSecond.DataSource = null;
                        DataSet ods = null;
                        ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(), "Search", strSearchCriteria);
                        lvAllSecond.DataSource = ods;
                        lvAllSecond.DataBind();
                    }
                    else if (strDate != null)
                    {
                        // Date "2019" becomes "%2019%". A value already starting with %, such as
                        // "%05", becomes "%%05%", and the loop collapses it to "%05%".
                        strDate = string.Format("%{0}%", strDate);
                        while (strDate.Contains("%%"))
                        {
                            strDate = strDate.Replace("%%", "%");
                        }
                        lvAllSecond.DataSource = null;
                        DataSet ods = null;
                        ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(), "Date", strDate);
                        lvAllSecond.DataSource = ods;
                        lvAllSecond.DataBind();
                    }
                    else if(intFID !=0)
                    {
                        lvAllSecond.DataSource = null;
                        DataSet ods = null;
                        ods = oController.GetDramaChannel(Session["_strDBConn"].ToString(), "AllSecond",intFID);
                        lvAllSecond.DataSource = ods;
                        lvAllSecond.DataBind();
                    }
                }
                else if (pnlAllSecond.Visible)
                {

                    lvAllSecond.DataSource = null;
                    DataSet ods = null;
                    ods = oController.GetDramaChannel(Session["_strDBConn"].ToString(), "AllSecond", intChannelID);
                    lvAllSecond.DataSource = ods;
                    lvAllSecond.DataBind();
                }
                else
                {


                    // Default two-list view for the resolved channel. It is used on first load and
                    // after Back.
                    lvLatest.DataSource = null;
                    DataSet ods = null;
                    ods = oController.GetDramaChannel(Session["_strDBConn"].ToString(), "Latest", intChannelID);
                    lvLatest.DataSource = ods;
                    lvLatest.DataBind();
                

                    lvAllFirst.DataSource = null;
                    ods = oController.GetDramaChannel(Session["_strDBConn"].ToString(), "AllFirst", intChannelID);
                    lvAllFirst.DataSource = ods;
                    lvAllFirst.DataBind();
                }


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Shows the second panel, clears search and date, and takes the channel from CID, then
        /// fID, then the session value. intFID stays 0 on a postback, so LoadTopDramas takes the
        /// pnlAllSecond branch; a URL with fID=7 and no CID loads AllSecond for 7.
        /// </summary>
        protected void btnViewAll_Click(object sender, EventArgs e)
        {
            try
            {
                    pnlLatest.Visible = false;
                    pnlAllFirst.Visible = false;
                    pnlAllSecond.Visible = true;
                    strSearchCriteria = string.Empty;
                    txtSearch.Value = string.Empty;
                    intDramaID = 0;
              
                    if (Request.QueryString["CID"] != null)
                    {
                        intChannelID = Convert.ToInt32(Request.QueryString["CID"]);
                    }
                    else if (Request.QueryString["fID"] != null)
                    {
                        intChannelID = Convert.ToInt32(Request.QueryString["fID"]);
                    }
                    else
                    {
                        intChannelID = Convert.ToInt32(Session["ChanelID"]);
                    }

                    strDate = string.Empty;
                    LoadTopDramas();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Restores the two-panel view. With pnlAllSecond hidden and no filters set, LoadTopDramas
        /// binds Latest and AllFirst for the resolved channel.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            pnlLatest.Visible = true;
            pnlAllFirst.Visible = true;
            pnlAllSecond.Visible = false;
            strSearchCriteria = string.Empty;
            txtSearch.Value = string.Empty;

            if (Request.QueryString["CID"] != null)
            {
                intChannelID = Convert.ToInt32(Request.QueryString["CID"]);
            }
            else if (Request.QueryString["fID"] != null)
            {
                intChannelID = Convert.ToInt32(Request.QueryString["fID"]);
            }
            else
            {
                intChannelID = Convert.ToInt32(Session["ChanelID"]);
            }
            LoadTopDramas();
        }

        /// <summary>
        /// Moves the pager without rebinding, then restores the filters a postback would otherwise
        /// lose. It reruns the search while the box holds text and the normal load otherwise.
        /// </summary>
        protected void lvAllSecond_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            DataPager pager = (DataPager)lvAllSecond.FindControl("DataPager");
            pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            // The session value is used only when CID is absent, and a missing session value
            // converts to 0.
            intChannelID = Convert.ToInt32(Request.QueryString["CID"] ?? Session["ChanelID"]);
            strDate = Request.QueryString["Date"];
            intFID = Convert.ToInt32(Request.QueryString["fID"]);
            if (txtSearch.Value.Trim().Length > 0) btnSearch_Click(sender, e); else LoadTopDramas();
        }

        /// <summary>
        /// Blank or whitespace-only input does nothing. Input "  love " becomes "%love%" before the
        /// filtered load.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtSearch.Value.Trim().Length > 0)
                {
                    strSearchCriteria = string.Format("%{0}%", txtSearch.Value.Trim()); while (strSearchCriteria.Contains("%%")) { strSearchCriteria = strSearchCriteria.Replace("%%", "%"); }
                    LoadTopDramas();
                }
            }
            catch (Exception)
            { throw; }
        }
    }
}
