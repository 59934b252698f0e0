/*
 * Lists dramas from all channels beside a channel sidebar and a search box, switching between a
 * top-rated plus first-list view and a full second list. LoadTv rebinds the channel list, then one
 * view chosen by the search criterion and by pnlAllSecond's visibility, which persists across
 * postbacks. The fields start fresh on each request, so only btnSearch_Click sets a criterion.
 * Paging re-invokes the search while the box holds text.
 */
using FreePlaySystem;
using FreePlaySystem.Data;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FreePlay
{
    public partial class Dramas : System.Web.UI.Page
    {
        /// <summary>
        /// Reset to these defaults on each request. Of these fields, only strSearchCriteria affects
        /// which view LoadTv binds.
        /// </summary>
        string strSearchCriteria= string.Empty;
        string strDate = string.Empty;
        int intDramaID;
        int intChannelID;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request loads here. On postbacks, the handlers call LoadTv
            // themselves.
            if (!IsPostBack)
            {
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
                LoadTv();
            }
        }

        /// <summary>
        /// Always rebinds the channel list first. Then a set criterion selects the search view, a
        /// visible second panel selects the full second list, and otherwise top-rated plus the
        /// first list are bound.
        /// </summary>
        private void LoadTv()
        {
            try
            {
                Controller oController = new Controller();
                lvTv.DataSource = null;
                DataSet ods = null;
                ods = oController.GetDramaChannelList(Session["_strDBConn"].ToString());
                lvTv.DataSource = ods;
                lvTv.DataBind();

                if (strSearchCriteria != "")
                {
                    pnlTopRated.Visible = false;
                    pnlAllFirst.Visible = false;
                    pnlAllSecond.Visible = true;
                    // Tests the raw box text. The criterion is set only when the trimmed text is
                    // non-empty.
                    if (txtSearch.Value.Length > 0)
                    {
                        lvAllSecond.DataSource = null;
                        ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(),"Search",strSearchCriteria);
                        lvAllSecond.DataSource = ods;
                        lvAllSecond.DataBind();
                    }
                }
                else if (pnlAllSecond.Visible)
                {
                    lvAllSecond.DataSource = null;
                    ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(), "AllTvDramasSecond", "NO");
                    lvAllSecond.DataSource = ods;
                    lvAllSecond.DataBind();
                }
                else
                {
                    lvTopRated.DataSource = null;
                    ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(), "TopRated", "NO");
                    lvTopRated.DataSource = ods;
                    lvTopRated.DataBind();

                    lvAllFirst.DataSource = null;
                    ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(), "AllTvDramasFirst", "NO");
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
        /// Input " hero" becomes "%hero%", and any "%%" left by a leading or trailing percent sign
        /// collapses to one.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtSearch.Value.Trim().Length > 0)
                {
                    strSearchCriteria = string.Format("%{0}%", txtSearch.Value.Trim()); while (strSearchCriteria.Contains("%%")) { strSearchCriteria = strSearchCriteria.Replace("%%", "%"); }
                    LoadTv();
                }
            }
            catch (Exception)
            { throw; }
        }

        /// <summary>
        /// Shows only the second panel and clears the search, so LoadTv takes the pnlAllSecond
        /// branch.
        /// </summary>
        protected void btnViewAll_Click(object sender, EventArgs e)
        {
            try
            {
                pnlTopRated.Visible = false;
                pnlAllFirst.Visible = false;
                pnlAllSecond.Visible = true;
                strSearchCriteria = string.Empty;
                txtSearch.Value = string.Empty;
                intDramaID = 0;
                intChannelID = 0;
                strDate = string.Empty;
                LoadTv();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Hides the second panel and clears the search, so LoadTv binds the top-rated and first
        /// lists again.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                pnlTopRated.Visible = true;
                pnlAllFirst.Visible = true;
                pnlAllSecond.Visible = false;
                strSearchCriteria = string.Empty;
                txtSearch.Value = string.Empty;
                strDate = string.Empty;
                intDramaID = 0;
                intChannelID = 0;
                LoadTv();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the new page window without binding, then reloads through search or LoadTv so the
        /// rows match the current mode.
        /// </summary>
        protected void lvAllSecond_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            DataPager pager = (DataPager)lvAllSecond.FindControl("DataPager");
            pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            if (txtSearch.Value.Trim().Length > 0) btnSearch_Click(sender, e); else LoadTv();
        }

    }
}
