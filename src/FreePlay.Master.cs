/*
 * Master page that stores the connection string in session on every request. It binds the game
 * slider from GetSliderPreview with the Slider argument on first load only, and its contact button
 * redirects to ContactUs.aspx.
 */
using FreePlaySystem;
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FreePlay
{
    public partial class FreePlay : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
            if (!IsPostBack)
            {
                LoadSliderGames();
            }
        }

        /// <summary>
        /// Postbacks skip this call, so the slider is not re-queried on them.
        /// </summary>
        private void LoadSliderGames()
        {
            Controller oController = new Controller();
            try
            {
                lvSliderGames.DataSource = null;
                DataSet ods = null;
                ods = oController.GetSliderPreview(Session["_strDBConn"].ToString(), "Slider");
                lvSliderGames.DataSource = ods;
                lvSliderGames.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected void btnContactUs_Click(object sender, EventArgs e)
        {
            Response.Redirect("ContactUs.aspx");
        }
    }
}
