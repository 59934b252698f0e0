namespace FreePlay.Administrator
{
    public partial class MaintainGame
    {
        protected global::System.Web.UI.WebControls.GridView dgvGame;

        protected global::System.Web.UI.WebControls.Button btnAddNew;

        protected global::System.Web.UI.WebControls.Button btnDelete;

        protected global::System.Web.UI.WebControls.Panel pnlGameForm;

        protected global::System.Web.UI.WebControls.TextBox txtGameTitle;

        protected global::System.Web.UI.WebControls.TextBox txtMetaTitle;

        protected global::System.Web.UI.WebControls.TextBox txtMetaDescription;

        protected global::System.Web.UI.WebControls.TextBox txtMetaKeyword;

        protected global::System.Web.UI.WebControls.TextBox txtReleaseDate;

        protected global::System.Web.UI.WebControls.TextBox txtSystemRequirements;

        protected global::System.Web.UI.WebControls.TextBox txtOverview;

        protected global::System.Web.UI.WebControls.TextBox txtFeatures;

        protected global::System.Web.UI.WebControls.TextBox txtDownloadLink;

        protected global::System.Web.UI.WebControls.TextBox txtTrailerLink;

        protected global::System.Web.UI.WebControls.FileUpload txtPosterImage;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.HiddenField hfPosterImage;

        protected global::System.Web.UI.WebControls.FileUpload txtImage2;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator ReGexValidator2;

        protected global::System.Web.UI.WebControls.HiddenField hfImage2;

        protected global::System.Web.UI.WebControls.FileUpload txtImage3;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator ReGexValidator3;

        protected global::System.Web.UI.WebControls.HiddenField hfImage3;

        protected global::System.Web.UI.WebControls.FileUpload txtImage4;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator ReGexValidator4;

        protected global::System.Web.UI.WebControls.HiddenField hfImage4;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.WebControls.HiddenField hfGameID;

        protected global::System.Web.UI.WebControls.Label errExceptionBox;
    }
}
