namespace FreePlay.Administrator
{
    public partial class MaintainDrama
    {
        protected global::System.Web.UI.WebControls.GridView dgvDrama;
        protected global::System.Web.UI.WebControls.Button btnAddChannel;
        protected global::System.Web.UI.WebControls.Button btnAddDrama;
        protected global::System.Web.UI.WebControls.Button btnAddEpisode;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Panel pnlAddChannel;
        protected global::System.Web.UI.WebControls.TextBox txtChannelAdd;
        protected global::System.Web.UI.WebControls.FileUpload txtChannelLogo;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.HiddenField hfChannelLogo;
        protected global::System.Web.UI.WebControls.ListBox txtChannelList;
        protected global::System.Web.UI.WebControls.Button pnlAddChannelbtnCancel;
        protected global::System.Web.UI.WebControls.Button pnlAddChannelbtnSave;
        protected global::System.Web.UI.WebControls.HiddenField hfChannelID;
        protected global::System.Web.UI.WebControls.Panel pnlAddDrama;
        protected global::System.Web.UI.WebControls.DropDownList txtChannelSelect;
        protected global::System.Web.UI.WebControls.TextBox txtDramaAdd;
        protected global::System.Web.UI.WebControls.ListBox txtExistingDramas;
        protected global::System.Web.UI.WebControls.TextBox txtMetaTitle;
        protected global::System.Web.UI.WebControls.TextBox txtMetaDescription;
        protected global::System.Web.UI.WebControls.TextBox txtMetaKeyword;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.FileUpload txtDramaImage;
        protected global::System.Web.UI.WebControls.HiddenField hfDramaImage;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegExValFileUploadFileType;
        protected global::System.Web.UI.WebControls.TextBox txtReleaseDate;
        protected global::System.Web.UI.WebControls.Button pnlAddDramabtnCancel;
        protected global::System.Web.UI.WebControls.Button pnlAddDramabtnSave;
        protected global::System.Web.UI.WebControls.HiddenField hfDramaID;
        protected global::System.Web.UI.WebControls.Panel pnlAddEpisode;
        protected global::System.Web.UI.WebControls.DropDownList txtDramaSelect;
        protected global::System.Web.UI.WebControls.TextBox txtEpisodeDate;
        protected global::System.Web.UI.WebControls.TextBox txtEpisodeNumber;
        protected global::System.Web.UI.WebControls.TextBox txtEpisodeLink;
        protected global::System.Web.UI.WebControls.TextBox txtEpisodeMetaTitle;
        protected global::System.Web.UI.WebControls.Button pnlAddEpisodebtnCancel;
        protected global::System.Web.UI.WebControls.Button pnlAddEpisodebtnSave;
        protected global::System.Web.UI.WebControls.HiddenField hfEpisodeID;
        protected global::System.Web.UI.WebControls.Label ErrorLabel;
    }
}
