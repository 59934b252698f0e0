namespace FreePlay.Administrator
{
    public partial class MainSliderMain
    {
        protected global::System.Web.UI.WebControls.GridView dgvSliderMain;
        protected global::System.Web.UI.WebControls.Button btnAddNew;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Panel pnlForm;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadPosterImage;
        protected global::System.Web.UI.WebControls.HiddenField hfPosterImage;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegExValFileUploadFileType;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.HiddenField hfID;
        protected global::System.Web.UI.WebControls.Label ErrorLabel;
    }
}
