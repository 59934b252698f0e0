namespace FreePlay.Administrator
{
    public partial class MaintainCartoon
    {
        protected global::System.Web.UI.WebControls.GridView dgvCartoon;

        protected global::System.Web.UI.WebControls.Button btnAddNewCartoon;

        protected global::System.Web.UI.WebControls.Button btnAddEpisode;

        protected global::System.Web.UI.WebControls.Button btnDelete;

        protected global::System.Web.UI.WebControls.Panel pnlAddCartoon;

        protected global::System.Web.UI.WebControls.TextBox txtCartoonTitle;

        protected global::System.Web.UI.WebControls.TextBox txtMetaTitle;

        protected global::System.Web.UI.WebControls.TextBox txtMetaDescription;

        protected global::System.Web.UI.WebControls.TextBox txtMetaKeyword;

        protected global::System.Web.UI.WebControls.FileUpload txtImage;

        protected global::System.Web.UI.WebControls.HiddenField hfPosterImage;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator ReGexValidator1;

        protected global::System.Web.UI.WebControls.TextBox txtDescription;

        protected global::System.Web.UI.WebControls.Button btnAddCartoonCancel;

        protected global::System.Web.UI.WebControls.Button btnAddCartoonSave;

        protected global::System.Web.UI.WebControls.Panel pnlAddEpisode;

        protected global::System.Web.UI.WebControls.DropDownList txtSelectCartoon;

        protected global::System.Web.UI.WebControls.TextBox txtEpisodeTitle;

        protected global::System.Web.UI.WebControls.TextBox txtEpisodeMetaTitle;

        protected global::System.Web.UI.WebControls.TextBox txtEpisodeMetaDescription;

        protected global::System.Web.UI.WebControls.TextBox txtEpisodeMetaKeyword;

        protected global::System.Web.UI.WebControls.TextBox txtEpisodeDate;

        protected global::System.Web.UI.WebControls.TextBox txtEpisodeLink;

        protected global::System.Web.UI.WebControls.Button btnAddEpisodeCancel;

        protected global::System.Web.UI.WebControls.Button btnAddEpisodeSave;

        protected global::System.Web.UI.WebControls.HiddenField hfCartoonID;

        protected global::System.Web.UI.WebControls.HiddenField hfEpisodeID;

        protected global::System.Web.UI.WebControls.Label ErrorLabel;
    }
}
