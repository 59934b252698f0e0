/*
 * Admin landing page that Loginx.aspx redirects to after login; its code-behind does nothing on
 * load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FreePlay.Administrator
{
    public partial class Home : System.Web.UI.Page
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
        }
        
        #endregion

       
    }
}
