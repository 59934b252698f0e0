namespace FreePlay
{
    public partial class ContactUs
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPageTitle;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.Label errFirstNameResuired;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.WebControls.Label errLastNameRequired;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.Label errEmailRequired;
        protected global::System.Web.UI.WebControls.Label errEmailInvalid;
        protected global::System.Web.UI.WebControls.TextBox txtContact;
        protected global::System.Web.UI.WebControls.Label errContactRequired;
        protected global::System.Web.UI.WebControls.TextBox txtMessage;
        protected global::System.Web.UI.WebControls.Label errMessageRequired;
        protected global::System.Web.UI.WebControls.Button btnReset;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
    }
}
