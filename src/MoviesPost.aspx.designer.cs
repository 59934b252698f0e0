namespace FreePlay
{
    public partial class MoviesPost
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
        protected global::System.Web.UI.HtmlControls.HtmlVideo vidMovie;
        protected global::System.Web.UI.WebControls.HyperLink download;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl youtubeTrailer;
        protected global::System.Web.UI.WebControls.Image imgPoster;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtMovieTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtReleaseDate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtNoOfDownloads;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtNoOfViews;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtProducer;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtDirector;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtMovieCast;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtMovieQuality;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtMovieGene;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtMovieLanguage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtStoryLine;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.Image Image4;
    }
}
