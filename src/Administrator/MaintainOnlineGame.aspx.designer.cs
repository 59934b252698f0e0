namespace FreePlay.Administrator
{
    public partial class MaintainOnlineGame
    {
        protected global::System.Web.UI.WebControls.GridView dgvOnlineGame;
        protected global::System.Web.UI.WebControls.Button btnAddNew;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Panel pnlAddOnlineGame;
        protected global::System.Web.UI.WebControls.TextBox txtTitle;
        protected global::System.Web.UI.WebControls.TextBox txtMetaTitle;
        protected global::System.Web.UI.WebControls.TextBox txtMetaDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.TextBox txtCode;
        protected global::System.Web.UI.WebControls.TextBox txtJSLibrary;
        protected global::System.Web.UI.WebControls.HiddenField hfPosterImage;
        protected global::System.Web.UI.WebControls.FileUpload txtImage;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator ReGexValidator1;
        protected global::System.Web.UI.WebControls.Button submit;
        protected global::System.Web.UI.WebControls.Button clear;
        protected global::System.Web.UI.WebControls.HiddenField hfOnlineGameID;
        protected global::System.Web.UI.WebControls.Label ErrorLabel;
    }
}
