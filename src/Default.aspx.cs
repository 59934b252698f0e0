/*
 * Builds the home page. Every request stores the production connection string in session, sets
 * four upcoming-item images, and binds the slider, game, movie, cartoon, drama and song lists
 * through one Controller. Link-button handlers then rebind a single list with a different category
 * or ordering argument, replacing what Page_Load bound earlier in the same request. Every data
 * call reads Session["_strDBConn"], so Page_Load's assignment must come before any of them.
 * Page_Load has no IsPostBack check, so each postback runs the full set of queries before its
 * handler runs.
 */
using FreePlaySystem;
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FreePlay
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// A new page instance serves each request, so this Controller is shared by the load
        /// methods and handlers of one request only.
        /// </summary>
        Controller oController = new Controller();

        /// <summary>
        /// Runs on the first load and on every postback, before any click handler. The session key
        /// and all list bindings are therefore refreshed on each request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
            LoadUpcomingImages();
            LoadData();
        }

        /// <summary>
        /// Binds seven lists in a fixed sequence, each by clearing, fetching, assigning and
        /// binding. The cartoon list is left to LoadCartoonData so the latest-cartoons handler can
        /// reuse the same binding.
        /// </summary>
        public void LoadData()
        {
            try
            {
                DataSet ods = null;
                lvSliderMain.DataSource = null;
                // The ods variable is reused. Each fetch replaces the reference only for the list
                // bound right after it.
                ods = oController.GetSliderMainImages(Session["_strDBConn"].ToString());
                lvSliderMain.DataSource = ods;
                lvSliderMain.DataBind();
                lvSliderGames.DataSource = null;
                ods = oController.GetDefaultPageGamePreview(Session["_strDBConn"].ToString(), "Latest");
                lvSliderGames.DataSource = ods;
                lvSliderGames.DataBind();
                lvLatestMovies.DataSource = null;
                // The movie list defaults to the Bollywood category. For that reason
                // lnkBollywood_Click reruns this whole method instead of binding one list.
                ods = oController.GetAllMovies(Session["_strDBConn"].ToString(), "Bollywood", "Latest");
                lvLatestMovies.DataSource = ods;
                lvLatestMovies.DataBind();
                LoadCartoonData();
                lvDramas.DataSource = null;
                // These are the same two queries that lnkDramaLatest_Click and
                // lnkDramaPopular_Click send to lvDramas. Here the top-rated one goes to its own
                // list.
                ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(), "AllTvDramasFirst", "NO");
                lvDramas.DataSource = ods;
                lvDramas.DataBind();
                lvTopRatedDramas.DataSource = null;
                ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(), "TopRated", "NO");
                lvTopRatedDramas.DataSource = ods;
                lvTopRatedDramas.DataBind();

                lvLatestSongs.DataSource = null;
                ods = oController.GetAllSongsType(Session["_strDBConn"].ToString(),"Latest", "Latest");
                lvLatestSongs.DataSource = ods;
                lvLatestSongs.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each call returns a string that is appended to Images/UpComings/. A returned "a.jpg"
        /// gives the URL "Images/UpComings/a.jpg", and an empty result gives the folder path alone.
        /// </summary>
        private void LoadUpcomingImages()
        {
            try
            {
                string strImagesUrl = oController.GetUpComingImages(Session["_strDBConn"].ToString(), "Movie");
                UpComingMovieImage.ImageUrl = string.Format("Images/UpComings/{0}", strImagesUrl);
                strImagesUrl = oController.GetUpComingImages(Session["_strDBConn"].ToString(), "Cartoon");
                UpcomingCartoonImage.ImageUrl = string.Format("Images/UpComings/{0}", strImagesUrl);
                strImagesUrl = oController.GetUpComingImages(Session["_strDBConn"].ToString(), "Game");
                UpComingGameImage.ImageUrl = string.Format("Images/UpComings/{0}", strImagesUrl);
                strImagesUrl = oController.GetUpComingImages(Session["_strDBConn"].ToString(), "Drama");
                UpComingDramaImage.ImageUrl = string.Format("Images/UpComings/{0}", strImagesUrl);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Rebinds only the game slider, with the same Latest argument Page_Load has already used
        /// in this request.
        /// </summary>
        protected void btnLatestGameLink_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet ods = null;
                lvSliderGames.DataSource = null;
                ods = oController.GetDefaultPageGamePreview(Session["_strDBConn"].ToString(), "Latest");
                lvSliderGames.DataSource = ods;
                lvSliderGames.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Switches the game slider to the Popular argument. On the next postback, Page_Load resets
        /// the slider to Latest before any handler runs.
        /// </summary>
        protected void btnPopularGameLink_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet ods = null;
                lvSliderGames.DataSource = null;
                ods = oController.GetDefaultPageGamePreview(Session["_strDBConn"].ToString(), "Popular");
                lvSliderGames.DataSource = ods;
                lvSliderGames.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reloads every list, not just the movie list, because the Bollywood movie query exists
        /// only in LoadData.
        /// </summary>
        protected void lnkBollywood_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// The Hollywood, Animated and Others handlers differ only in the category string passed to
        /// GetAllMovies. All three keep Latest as the ordering argument.
        /// </summary>
        protected void lnkHollywood_Click(object sender, EventArgs e)
        {
            DataSet ods = null;
            lvLatestMovies.DataSource = null;
            ods = oController.GetAllMovies(Session["_strDBConn"].ToString(), "Hollywood", "Latest");
            lvLatestMovies.DataSource = ods;
            lvLatestMovies.DataBind();
        }

        protected void lnkAnimated_Click(object sender, EventArgs e)
        {
            DataSet ods = null;
            lvLatestMovies.DataSource = null;
            ods = oController.GetAllMovies(Session["_strDBConn"].ToString(), "Animated", "Latest");
            lvLatestMovies.DataSource = ods;
            lvLatestMovies.DataBind();
        }

        protected void lnkOthers_Click(object sender, EventArgs e)
        {
            DataSet ods = null;
            lvLatestMovies.DataSource = null;
            ods = oController.GetAllMovies(Session["_strDBConn"].ToString(), "Others", "Latest");
            lvLatestMovies.DataSource = ods;
            lvLatestMovies.DataBind();
        }

        /// <summary>
        /// Rebinds the cartoons with the same Latest/Latest arguments Page_Load already used, then
        /// moves input focus to the list.
        /// </summary>
        protected void lnkLatestCartoons_Click(object sender, EventArgs e)
        {
            LoadCartoonData();
            lvCartoons.Focus();
        }

        /// <summary>
        /// Keeps Latest as the first argument and passes Top as the second, where the default
        /// binding passes Latest.
        /// </summary>
        protected void lnkPopularCartoons_Click(object sender, EventArgs e)
        {
            DataSet ods = null;
            lvCartoons.DataSource = null;
            ods = oController.GetAllCartoons(Session["_strDBConn"].ToString(), "Latest", "Top");
            lvCartoons.DataSource = ods;
            lvCartoons.DataBind();
        }

        /// <summary>
        /// Public and shared by LoadData and lnkLatestCartoons_Click, so both bind lvCartoons with
        /// identical arguments.
        /// </summary>
        public void LoadCartoonData()
        {
            DataSet ods = null;
            lvCartoons.DataSource = null;
            ods = oController.GetAllCartoons(Session["_strDBConn"].ToString(), "Latest", "Latest");
            lvCartoons.DataSource = ods;
            lvCartoons.DataBind();
        }
        /// <summary>
        /// Matches the drama query in LoadData, so this handler restores lvDramas after the popular
        /// handler has changed it.
        /// </summary>
        protected void lnkDramaLatest_Click(object sender, EventArgs e)
        {
            DataSet ods = null;
            lvDramas.DataSource = null;
            ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(), "AllTvDramasFirst", "NO");
            lvDramas.DataSource = ods;
            lvDramas.DataBind();
        }

        protected void lnkDramaPopular_Click(object sender, EventArgs e)
        {
            DataSet ods = null;
            lvDramas.DataSource = null;
            ods = oController.GetAllTopDramas(Session["_strDBConn"].ToString(), "TopRated", "NO");
            lvDramas.DataSource = ods;
            lvDramas.DataBind();
        }

        /// <summary>
        /// Leaves the page through Response.Redirect, so nothing else in this request is rebound
        /// afterward.
        /// </summary>
        protected void btnContactUs_Click(object sender, EventArgs e)
        {
            Response.Redirect("ContactUs.aspx");
        }
    }
}
