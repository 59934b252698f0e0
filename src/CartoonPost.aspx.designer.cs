namespace FreePlay
{
    public partial class CartoonPost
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
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtCartoonName;
        protected global::System.Web.UI.WebControls.Image imgPoster;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl txtDescription;
        protected global::System.Web.UI.WebControls.Panel pnlAllSecond;
        protected global::System.Web.UI.WebControls.ListView lvAllSecond;
    }
}
