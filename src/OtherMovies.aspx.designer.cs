namespace FreePlay
{
    public partial class OtherMovies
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
        protected global::System.Web.UI.WebControls.Panel pnlBollywoodMain;
        protected global::System.Web.UI.WebControls.Panel pnlLatest;
        protected global::System.Web.UI.WebControls.ListView lvLatestHollywood;
        protected global::System.Web.UI.WebControls.Panel pnlPopular;
        protected global::System.Web.UI.WebControls.ListView lvPopular;
        protected global::System.Web.UI.WebControls.Button btnViewAll;
        protected global::System.Web.UI.WebControls.Panel pnlAllSecond;
        protected global::System.Web.UI.WebControls.ListView lvAllMovies;
        protected global::System.Web.UI.WebControls.Panel pnlAllFirst;
        protected global::System.Web.UI.WebControls.ListView lvAllMoviesFirst;
        protected global::System.Web.UI.WebControls.Panel pnlSearch;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtSearch;
        protected global::System.Web.UI.WebControls.Button kk;
        protected global::System.Web.UI.WebControls.ListView lvMovieReleaseDate;
    }
}
