namespace FreePlay.Administrator
{
    public partial class MaintainMovies
    {
        protected global::System.Web.UI.WebControls.GridView dgvMovies;
        protected global::System.Web.UI.WebControls.Button btnAddNew;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Panel pnlForm;
        protected global::System.Web.UI.WebControls.TextBox txtTitle;
        protected global::System.Web.UI.WebControls.TextBox txtRating;
        protected global::System.Web.UI.WebControls.DropDownList txtMovieCategory;
        protected global::System.Web.UI.WebControls.TextBox txtReleaseDate;
        protected global::System.Web.UI.WebControls.TextBox txtDetails;
        protected global::System.Web.UI.WebControls.TextBox txtMetaTitle;
        protected global::System.Web.UI.WebControls.TextBox txtMetaDescription;
        protected global::System.Web.UI.WebControls.TextBox txtMetaKeyword;
        protected global::System.Web.UI.WebControls.TextBox txtCast;
        protected global::System.Web.UI.WebControls.TextBox txtProducer;
        protected global::System.Web.UI.WebControls.TextBox txtDirector;
        protected global::System.Web.UI.WebControls.TextBox txtLanguage;
        protected global::System.Web.UI.WebControls.DropDownList txtQuality;
        protected global::System.Web.UI.WebControls.ListBox txtGenre;
        protected global::System.Web.UI.WebControls.TextBox txtDownloadLink;
        protected global::System.Web.UI.WebControls.TextBox txtTrailerLink;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadPosterImage;
        protected global::System.Web.UI.WebControls.HiddenField hfPosterImage;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegExValFileUploadFileType;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadImage1;
        protected global::System.Web.UI.WebControls.HiddenField hfImage1;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadImage2;
        protected global::System.Web.UI.WebControls.HiddenField hfImage2;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadImage3;
        protected global::System.Web.UI.WebControls.HiddenField hfImage3;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadImage4;
        protected global::System.Web.UI.WebControls.HiddenField hfImage4;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.HiddenField hfMovieID;
        protected global::System.Web.UI.WebControls.Label ErrorLabel;
    }
}
