/*
 * Master page for the admin area: on each load it sends any visitor without the _AdminLoggedIn
 * session entry to Loginx.aspx. Its link handlers each redirect to one maintenance page. Logout
 * clears the whole session before redirecting, so the next load of any page using this master
 * fails the check and returns to the login page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FreePlay.Administrator
{
    public partial class Admin : System.Web.UI.MasterPage
    {
       
        
        #region Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the presence of the entry is tested, not its value; Loginx.aspx stores the
            // trimmed user name here after a successful login.
            if (Session["_AdminLoggedIn"] == null)
            {
                Response.Redirect("Loginx.aspx");
            }
        }

        #endregion
        #region Events
        protected void Movies_Click(Object sender, EventArgs e)
        {
            Response.Redirect("MaintainMovies.aspx");
        }

        protected void Dramas_Click(object sender, EventArgs e)
        {
            Response.Redirect("MaintainDrama.aspx");
        }

        protected void lnkGames_Click(object sender, EventArgs e)
        {
            Response.Redirect("MaintainGame.aspx");
        }

        protected void lnkSongs_Click(object sender, EventArgs e)
        {
            Response.Redirect("MaintainSongs.aspx");
        }

        protected void lnkCartoon_Click(object sender, EventArgs e)
        {
            Response.Redirect("MaintainCartoon.aspx");
        }

        protected void lnkOnlineGame_Click(object sender, EventArgs e)
        {
            Response.Redirect("MaintainOnlineGame.aspx");
        }

        protected void btnLogout_Click(object sender, EventArgs e)
        {
            // RemoveAll also drops _strDBConn along with the login flag; Loginx.aspx sets the
            // connection string again on its next load.
            Session.RemoveAll();
            Response.Redirect("Loginx.aspx");
        }
        #endregion

        protected void lnkUpComings_Click(object sender, EventArgs e)
        {
            Response.Redirect("MaintainUpComing.aspx");
        }

        protected void lnkMainSlider_Click(object sender, EventArgs e)
        {
            Response.Redirect("MainSliderMain.aspx");
        }
    }

}
