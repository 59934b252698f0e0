namespace FreePlay
{
    public partial class SongsPost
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
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtSongTitle;
        protected global::System.Web.UI.WebControls.Image ImgPoster;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtReleaseDate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtSinger;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtDirector;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtLyricist;
        protected global::System.Web.UI.WebControls.ListView lvSongs;
    }
}
