namespace FreePlay
{
    public partial class Game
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
        protected global::System.Web.UI.WebControls.Panel pnlGames;
        protected global::System.Web.UI.WebControls.Panel pnlLatestGames;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtLastestGameHeading;
        protected global::System.Web.UI.WebControls.ListView lvLatestGame;
        protected global::System.Web.UI.WebControls.Panel pnlPopularGames;
        protected global::System.Web.UI.WebControls.ListView lvPopularGames;
        protected global::System.Web.UI.WebControls.Panel pnlAllGame;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtAllGamesHeading;
        protected global::System.Web.UI.WebControls.Button btnViewAll;
        protected global::System.Web.UI.WebControls.ListView lvAllGameListPreview;
        protected global::System.Web.UI.WebControls.TextBox txtSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.ListView lvGameReleaseDate;
        protected global::System.Web.UI.WebControls.Panel pnlGamePostPage;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor btnDownload;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl trailerVideo;
        protected global::System.Web.UI.HtmlControls.HtmlImage txtPosterImage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtGameTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtReleaseDate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtDownloads;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtViews;
        protected global::System.Web.UI.WebControls.Literal txtOverview;
        protected global::System.Web.UI.WebControls.Literal txtSystemRequirements;
        protected global::System.Web.UI.WebControls.Literal txtFeatures;
        protected global::System.Web.UI.HtmlControls.HtmlImage txtImage2;
        protected global::System.Web.UI.HtmlControls.HtmlImage txtImage3;
        protected global::System.Web.UI.HtmlControls.HtmlImage txtImage4;
    }
}
