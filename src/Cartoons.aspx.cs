/*
 * Code-behind for a page that lists cartoons from a Controller, using the connection string that
 * the first request puts in session. LoadCatroonInLvs is the single binding routine: a non-empty
 * search pattern shows only the second list, and otherwise the visible panel decides whether the
 * full list or the top-rated and first lists are bound. The search, paging, view-all and back
 * handlers set the pattern and panel visibility before calling it.
 */
using FreePlaySystem;
using System;
using System.Configuration;
using System.Web.UI.WebControls;

namespace FreePlay
{
    public partial class Cartoons : System.Web.UI.Page
    {
        private int intCartoonID;
        /// <summary>
        /// Kept in ViewState so the pattern survives postbacks, which lets the paging handler
        /// rebind search results without rebuilding it; an unset entry reads as empty.
        /// </summary>
        private string strSearchCriteria { get { return (string)ViewState["strSearchCriteria"] ?? string.Empty; } set { ViewState["strSearchCriteria"] = value; } }
        private string strDate = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
                LoadCatroonInLvs();
            }
        }

        private void LoadCatroonInLvs()
        {
            try
            {
                Controller con = new Controller();
                if (strSearchCriteria != "")
                {
                    // Hide Panels
                    pnlTopRated.Visible = false;
                    pnlAllFirst.Visible = false;
                    // Show Panel
                    pnlAllSecond.Visible = true;
                    // Switching panels needs only the stored pattern, but binding also needs text
                    // in the box, so a cleared box with a stored pattern shows the second panel
                    // without rebinding it.
                    if (txtSearch.Value.Length > 0)
                    {
                        lvAllSecond.DataSource = null;
                        lvAllSecond.DataSource = con.GetAllCartoonsSearch(Session["_strDBConn"].ToString(), strSearchCriteria, "Search");
                        lvAllSecond.DataBind();
                    }
                }
                else
                {
                    if (pnlAllSecond.Visible)
                    {
                        lvAllSecond.DataSource = null;
                        lvAllSecond.DataSource = con.GetAllCartoons(Session["_strDBConn"].ToString(), "Latest", "AllInAll");
                        lvAllSecond.DataBind();
                    }
                    else
                    {
                        lvTopRated.DataSource = null;
                        lvTopRated.DataSource = con.GetAllCartoons(Session["_strDBConn"].ToString(), "Latest", "Top");
                        lvTopRated.DataBind();

                        lvAllFirst.DataSource = null;
                        lvAllFirst.DataSource = con.GetAllCartoons(Session["_strDBConn"].ToString(), "Latest", "All");
                        lvAllFirst.DataBind();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtSearch.Value.Trim().Length > 0)
                {
                    // Example: " bat " becomes "%bat%", and "bat%" becomes "%bat%%" and then
                    // "%bat%".
                    strSearchCriteria = string.Format("%{0}%", txtSearch.Value.Trim());
                    while (strSearchCriteria.Contains("%%"))
                    {
                        strSearchCriteria = strSearchCriteria.Replace("%%", "%");
                    }
                    LoadCatroonInLvs();
                }
            }
            catch (Exception)
            {
            }
        }

        protected void lvAllSecond_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            DataPager pager = (DataPager)lvAllSecond.FindControl("DataPager");
            // Sets the new page first; false leaves the binding to LoadCatroonInLvs.
            pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            LoadCatroonInLvs();
        }

        protected void btnViewAll_Click(object sender, EventArgs e)
        {
            // Hide Panel
            pnlTopRated.Visible = false;
            pnlAllFirst.Visible = false;
            // Show Panel
            pnlAllSecond.Visible = true;
            // Clear Controls
            strSearchCriteria = string.Empty;
            txtSearch.Value = string.Empty;
            intCartoonID = 0;
            LoadCatroonInLvs();
        }

        /// <summary>
        /// Restores the default panels and clears the pattern, so LoadCatroonInLvs takes the
        /// no-search path with pnlAllSecond hidden and binds the top-rated and first lists.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Load default Panel
            pnlTopRated.Visible = true;
            pnlAllFirst.Visible = true;
            pnlAllSecond.Visible = false;
            // Clear Controls
            strSearchCriteria = string.Empty;
            txtSearch.Value = string.Empty;
            intCartoonID = 0;
            LoadCatroonInLvs();
        }
    }
}
