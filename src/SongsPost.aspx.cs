/*
 * Public page that shows one song album chosen by the ID query-string value. On the first request
 * it fills the detail labels and poster from Controller.GetSongsData and binds lvSongs from
 * GetSongsPostList for the same id. It also writes Facebook, Twitter and keyword meta content from
 * the album's meta fields. Nothing is loaded on postback or when ID is absent.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;

using FreePlaySystem;
using FreePlaySystem.Data;

namespace FreePlay
{
    public partial class SongsPost : System.Web.UI.Page
    {

        #region Local Variables
        /// <summary>
        /// Set from the query string in Page_Load and read by both loaders, so it must be assigned
        /// before either one is called.
        /// </summary>
        int intSongID;
        #endregion
        #region Controls

        #endregion
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Stored in session here because this page does not go through Loginx.aspx, and
                // both loaders read it from there.
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
                // Response.Write during Page_Load sends this title tag ahead of the page's
                // rendered markup.
                Response.Write("<title>Free Play - Post Page</title>");
                if (Request.QueryString["ID"] != null)
                {
                    // Convert.ToInt32 throws on a non-numeric ID, and nothing on this page catches
                    // that.
                    intSongID = Convert.ToInt32(Request.QueryString["ID"]);
                    LoadSongDetails();
                    LoadSongsInLvs();
                }
            }
        }

        private void LoadSongsInLvs()
        {
            try
            {
                Controller objCtrl = new Controller();
                lvSongs.DataSource = null;
                lvSongs.DataSource = objCtrl.GetSongsPostList(Session["_strDBConn"].ToString(), intSongID);
                lvSongs.DataBind();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void LoadSongDetails()
        {
            Controller objCtrl = new Controller();
            SongsInfo objinfo = new SongsInfo();

            try
            {

                objinfo = objCtrl.GetSongsData(Session["_strDBConn"].ToString(), intSongID);
                txtSongTitle.InnerText = objinfo.AblumName;
                DateTime dtRelDate = Convert.ToDateTime(objinfo.dteReleaseDate);
                // The release value is converted to a DateTime and shown as month-day-year with
                // dashes.
                txtReleaseDate.InnerText = dtRelDate.ToString("MM-dd-yyyy");
                txtSinger.InnerText = objinfo.SongsSinger;
                txtDirector.InnerText = objinfo.SongsMusicDirector;
                txtLyricist.InnerText = objinfo.SongsLyricist;
                // The poster uses a path relative to the site, while the meta image below needs an
                // absolute URL for sharing services.
                ImgPoster.ImageUrl = string.Format("Images/Songs/{0}", objinfo.SongsPosterImage);

                //================================================ Facebook Twitter and Google Meta Tags ==============================================================
                string strPageUrl = System.Web.HttpContext.Current.Request.Url.AbsoluteUri;

                string strMetaTitle = objinfo.SongsMetaTittle;

                string strMetaKeywords = objinfo.SongsMetaKeyWord;

                // The absolute image URL combines a fixed http scheme, the request's host and
                // port, the Images/Songs folder and the poster file name.
                string strImageURL = string.Format("{0}{1}{2}{3}", "http://", System.Web.HttpContext.Current.Request.Url.Authority, "/Images/Songs/", objinfo.SongsPosterImage);

                //==== FaceBook Account
                txtFaceBookMetaPostImage.Attributes.Add("content", strImageURL);
                txtFaceBookMetaPostTitle.Attributes.Add("content", strMetaTitle);
                // The page URL is the full requested address, ID query string included, so a
                // shared link opens this same album.
                txtFaceBootMetaPageUrl.Attributes.Add("content", strPageUrl);

                //==== Twiter Account
                txtTwitterMetaPostImage.Attributes.Add("content", strImageURL);
                txtTwitterMetaPostTitle.Attributes.Add("content", strMetaTitle);

                //===== Elements For Search Engine Ranking
                txtGoogleKeywords.Attributes.Add("content", strMetaKeywords);
                //=====================================================================================================================================================
            }
            catch (Exception)
            {

                throw;
            }
        }

        #endregion

    }
}
