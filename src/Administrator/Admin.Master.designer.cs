namespace FreePlay.Administrator
{
    public partial class Admin
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Head;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.LinkButton btnLogout;
        protected global::System.Web.UI.WebControls.LinkButton lnkMovies;
        protected global::System.Web.UI.WebControls.LinkButton lnkDramas;
        protected global::System.Web.UI.WebControls.LinkButton lnkCartoon;
        protected global::System.Web.UI.WebControls.LinkButton lnkGames;
        protected global::System.Web.UI.WebControls.LinkButton lnkSongs;
        protected global::System.Web.UI.WebControls.LinkButton lnkOnlineGame;
        protected global::System.Web.UI.WebControls.LinkButton lnkMainSlider;
        protected global::System.Web.UI.WebControls.LinkButton lnkUpComings;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Body;
    }
}
