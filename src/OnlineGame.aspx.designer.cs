namespace FreePlay
{
    public partial class OnlineGame
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtPageTitle;
        protected global::System.Web.UI.WebControls.Literal txtJSLibrary;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtFaceBootMetaPageUrl;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtFaceBookMetaPostTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtFaceBookMetaPostDescription;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtFaceBookMetaPostImage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtTwitterMetaPostTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtTwitterMetaPostDescription;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtTwitterMetaPostImage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtGoogleMetaDescription;
        protected global::System.Web.UI.WebControls.Panel pnlAllGame;
        protected global::System.Web.UI.WebControls.Panel pnlPopularGame;
        protected global::System.Web.UI.WebControls.ListView lvPopularGame;
        protected global::System.Web.UI.WebControls.Panel pnlAllGameView;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtAllGameHeading;
        protected global::System.Web.UI.WebControls.Button btnViewAll;
        protected global::System.Web.UI.WebControls.ListView lvAllGames;
        protected global::System.Web.UI.WebControls.TextBox txtSearch;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.ListView lvGameYearFilter;
        protected global::System.Web.UI.WebControls.ListView lvLatestGame;
        protected global::System.Web.UI.WebControls.Panel pnlGamePostPage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtGameCode;
        protected global::System.Web.UI.WebControls.Image txtPosterImage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtGameTitle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtViews;
        protected global::System.Web.UI.WebControls.Literal txtGameDetail;
        protected global::System.Web.UI.WebControls.ListView lvPostPageLetestGame;
    }
}
