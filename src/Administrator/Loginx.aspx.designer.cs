namespace FreePlay.Administrator
{
    public partial class Loginx
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtUserName;
        protected global::System.Web.UI.WebControls.Label errUserNameRequired;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.Label errPasswordRequired;
        protected global::System.Web.UI.WebControls.Label errEmailPasswordInvalid;
        protected global::System.Web.UI.WebControls.Button btnLogin;
        protected global::System.Web.UI.WebControls.Label errException;
    }
}
