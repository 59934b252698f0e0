namespace FreePlay
{
    public partial class Request
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtName;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txtEmail;
        protected global::System.Web.UI.HtmlControls.HtmlSelect txtSelectType;
        protected global::System.Web.UI.HtmlControls.HtmlSelect txtSelectOther;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtTitle;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnReset;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnSubmit;
        protected global::System.Web.UI.WebControls.Label ErrorLabel;
    }
}
