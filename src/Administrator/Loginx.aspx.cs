/*
 * Admin login page: on load it sends users who are already logged in to Home.aspx and stores the
 * connPROD connection string in session under _strDBConn, which the admin pages read for their
 * Controller calls. On submit, IsValidInput marks empty fields first, and only then is
 * Controller.ValidateLogin asked about the trimmed user name and password. A result above zero
 * stores the user name in _AdminLoggedIn and redirects; otherwise a label reports invalid
 * credentials, and any exception is shown as its message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using FreePlaySystem.Data;
using FreePlaySystem;
using System.Configuration;

namespace FreePlay.Administrator
{
    public partial class Loginx : System.Web.UI.Page
    {

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["_AdminLoggedIn"] != null)
            {
                Response.Redirect("Home.aspx");
            }

            // Runs on every request, postbacks included, so btnLogin_Click can always read
            // _strDBConn; if connPROD is absent from configuration, the indexer returns null and
            // this line throws.
            Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;

        }


        /// <summary>
        /// Function to check arguements are valid or not else show them in red and sets focus
        /// </summary>
        /// <returns></returns>
        public bool IsValidInput()
        {
            bool blnInput = true;

            // Both fields are checked independently, so both error labels can appear at once; when
            // both are empty, focus ends on the password box because its Focus call comes last.
            if (string.IsNullOrEmpty(txtUserName.Text))
            {
                blnInput = false;
                txtUserName.BorderColor = System.Drawing.Color.Red;
                txtUserName.Focus();
                errUserNameRequired.Visible = true;
            }
            else if (txtUserName.Text != string.Empty)
            {
                blnInput = true;
                // Restores the normal grey border and hides the error after an earlier failed
                // attempt.
                txtUserName.BorderColor = System.Drawing.ColorTranslator.FromHtml("#ccc");
                errUserNameRequired.Visible = false;
            }

            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                blnInput = false;
                txtPassword.BorderColor = System.Drawing.Color.Red;
                txtPassword.Focus();
                errPasswordRequired.Visible = true;
            }
            else if (txtPassword.Text != string.Empty)
            {
                txtPassword.BorderColor = System.Drawing.ColorTranslator.FromHtml("#ccc");
                errPasswordRequired.Visible = false;

            }
            return blnInput;
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {

            Controller objCtrl = new Controller();
            AdminInfo objAdminInfo = new AdminInfo();
            if (IsValidInput())
            {
                try
                {

                    objAdminInfo.UserName = txtUserName.Text.Trim();
                    objAdminInfo.Password = txtPassword.Text.Trim();

                    // Any value above zero counts as a valid login; zero or a negative value shows
                    // the invalid-credentials label.
                    if (objCtrl.ValidateLogin(Session["_strDBConn"].ToString(), objAdminInfo) > 0)
                    {
                        // This trimmed user name becomes the session flag that the Admin master
                        // page and MainSliderMain test for.
                        Session["_AdminLoggedIn"] = txtUserName.Text.Trim();
                        Response.Redirect("Home.aspx");
                        errEmailPasswordInvalid.Visible = false;
                    }
                    else
                    {
                        errEmailPasswordInvalid.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    errException.Visible = true;
                    errException.Text = ex.Message.ToString();
                }
            }
        }
        #endregion

    }
}
