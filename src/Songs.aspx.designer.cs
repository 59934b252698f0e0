namespace FreePlay
{
    public partial class Songs
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPageTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtFaceBootMetaPageUrl;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtFaceBookMetaPostTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtFaceBookMetaPostDescription;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtFaceBookMetaPostImage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtTwitterMetaPostTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtTwitterMetaPostDescription;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtTwitterMetaPostImage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtGoogleMetaDescription;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtGoogleKeywords;
        protected global::System.Web.UI.WebControls.Panel pnlLatest;
        protected global::System.Web.UI.WebControls.ListView lvLatestSongs;
        protected global::System.Web.UI.WebControls.Panel pnlHindi;
        protected global::System.Web.UI.WebControls.Button btnViewAllHindi;
        protected global::System.Web.UI.WebControls.ListView lvHindiSongs;
        protected global::System.Web.UI.WebControls.Panel pnlPakistani;
        protected global::System.Web.UI.WebControls.Button btnViewAllPak;
        protected global::System.Web.UI.WebControls.ListView lvPakistaniSongs;
        protected global::System.Web.UI.WebControls.Panel pnlEnglish;
        protected global::System.Web.UI.WebControls.Button btnViewAllEnglish;
        protected global::System.Web.UI.WebControls.ListView lvEnglishSongs;
        protected global::System.Web.UI.WebControls.Panel pnlOthers;
        protected global::System.Web.UI.WebControls.Button btnViewAllOthers;
        protected global::System.Web.UI.WebControls.ListView lvOtherSongs;
        protected global::System.Web.UI.WebControls.Panel pnlAllSearch;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtAlbumtype;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.ListView lvAllSongs;
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtSearch;
        protected global::System.Web.UI.WebControls.Button kk;
        protected global::System.Web.UI.WebControls.ListView lvSongCategories;
        protected global::System.Web.UI.WebControls.ListView lvSongReleaseDate;
    }
}
