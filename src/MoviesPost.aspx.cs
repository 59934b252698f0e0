/*
 * Shows one movie's details page, chosen by the numeric "ID" query-string value. On the first
 * request it stores the connection string in session, fills the page from the movie record, then
 * bumps the view counter. A postback from the download button bumps the download counter instead.
 * Both counters use the movie ID parsed on each request and the connection string saved in session
 * by the first load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Script.Serialization;
using FreePlaySystem;
using FreePlaySystem.Data;

namespace FreePlay
{
    public partial class MoviesPost : System.Web.UI.Page
    {        
        /// <summary>
        /// Page instances are not kept between requests, so this is refilled from the query string
        /// on every load. It stays 0 when no ID is given.
        /// </summary>
        private int intMovieID;
        protected void Page_Load(object sender, EventArgs e)
        {

            

            // Parsed on every request, postbacks included, so btnDownLoad_Click has the ID. A
            // non-numeric value makes Convert.ToInt32 throw.
            if ((this.Request.QueryString["ID"] != null))
            {
                intMovieID = Convert.ToInt32(this.Request.QueryString["ID"]);
               
            }

            if (!IsPostBack)
            {
                // Set only on the first load; the postback handlers read it back from session.
                Session["_strDBConn"] = System.Configuration.ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;

                if ((this.Request.QueryString["ID"] != null))
                {
                    intMovieID = Convert.ToInt32(this.Request.QueryString["ID"]);
                    LoadMovieDetails();

                    // Runs after LoadMovieDetails, so the count returned here replaces the view
                    // count that LoadMovieDetails wrote to txtNoOfViews.
                    UpdateMovieViews();
                }
            }
        }

        private void UpdateMovieViews()
        {
            Controller objController = new Controller();
            // The controller's return value becomes the views label text.
            int intCount =  objController.UpdateMovieViews(Session["_strDBConn"].ToString(), intMovieID);
            txtNoOfViews.InnerText = intCount.ToString();
        }

        private void LoadMovieDetails()
        {
            Controller objController = new Controller();
            MoviesInfo objMoviesInfo = new MoviesInfo();
            
            // Controls are filled in order, and the empty catch ends the method at the first
            // exception. Fields after the failing step keep whatever the markup gave them.
            try
            {
                objMoviesInfo = objController.GetMoviesData(Session["_strDBConn"].ToString(), intMovieID);
                vidMovie.Src = objMoviesInfo.DownloadLink;
                download.NavigateUrl = objMoviesInfo.DownloadLink;
                // Clears any data-video-id value already on the element before the trailer value
                // from the record is set.
                youtubeTrailer.Attributes.Remove("data-video-id");
                youtubeTrailer.Attributes.Add("data-video-id", objMoviesInfo.TrailerLink);
                imgPoster.ImageUrl = string.Format("Images/Movies/{0}", objMoviesInfo.PosterImage);
                txtMovieTitle.InnerText = objMoviesInfo.MovieName;
                DateTime dtRelDate = Convert.ToDateTime(objMoviesInfo.dteReleaseDate);
                // Written as two-digit month, two-digit day and four-digit year, separated by
                // dashes.
                txtReleaseDate.InnerText = dtRelDate.ToString("MM-dd-yyyy");
                txtStoryLine.InnerText = objMoviesInfo.Details;
                txtNoOfDownloads.InnerText = objMoviesInfo.DownladCounter.ToString();
                txtNoOfViews.InnerText = objMoviesInfo.ViewsCounter.ToString();
               
                // An empty name leaves the image control's URL unchanged.
                if (objMoviesInfo.Image1.Length > 0)
                {
                    this.Image1.ImageUrl = string.Format("Images/Movies/{0}", objMoviesInfo.Image1);
                }

                if (objMoviesInfo.Image2.Length > 0)
                {
                    this.Image2.ImageUrl = string.Format("Images/Movies/{0}", objMoviesInfo.Image2);
                }

                if (objMoviesInfo.Image3.Length > 0)
                {
                    this.Image3.ImageUrl = string.Format("Images/Movies/{0}", objMoviesInfo.Image3);
                }

                if (objMoviesInfo.Image4.Length > 0)
                {
                    this.Image4.ImageUrl = string.Format("Images/Movies/{0}", objMoviesInfo.Image4);
                }

                txtPageTitle.InnerText = objMoviesInfo.MovieName;

               
                string strPageUrl = HttpContext.Current.Request.Url.AbsoluteUri;
                string strMetaTitle = objMoviesInfo.MovieMetaTitle;
                string strMetaDescription = objMoviesInfo.MovieMetaDescription;
                string strMetaKeywords = objMoviesInfo.MovieMetaKeyWord;
                string strFaceBookMetaPostImageUrl = string.Format("{0}{1}{2}{3}", "http://", HttpContext.Current.Request.Url.Authority, "/Images/Movies/", objMoviesInfo.Image1);

                txtFaceBookMetaPostDescription.Attributes.Add("content", strMetaDescription);

                txtFaceBookMetaPostImage.Attributes.Add("content", strFaceBookMetaPostImageUrl);

                txtFaceBookMetaPostTitle.Attributes.Add("content", strMetaTitle);

                txtFaceBootMetaPageUrl.Attributes.Add("content", strPageUrl);

                //twitter
                txtTwitterMetaPostDescription.Attributes.Add("content", strMetaDescription);

                // The Twitter tags reuse the description, title and image URL built for the
                // Facebook tags.
                txtTwitterMetaPostImage.Attributes.Add("content", strFaceBookMetaPostImageUrl);

                txtTwitterMetaPostTitle.Attributes.Add("content", strMetaTitle);

                //google
                txtGoogleMetaDescription.Attributes.Add("content", strMetaDescription);

                txtGoogleKeywords.Attributes.Add("content", strMetaKeywords);


                txtProducer.InnerText = objMoviesInfo.MovieProducer;
                txtDirector.InnerText = objMoviesInfo.MovieDirector;
                txtMovieCast.InnerText = objMoviesInfo.MovieCast;
                txtMovieGene.InnerText = objMoviesInfo.MovieGene;
                txtMovieQuality.InnerText = objMoviesInfo.MovieQuality;
                txtMovieLanguage.InnerText = objMoviesInfo.MovieLanguage;
                
                // Saved for later requests in the session; nothing in this page reads it back.
                Session["DownloadLink"] = objMoviesInfo.DownloadLink;
                                    
            }
            catch (Exception)
            {

                
            }     
           
            
            
        }

        /// <summary>
        /// Runs on a postback, so it relies on intMovieID parsed in Page_Load and on the connection
        /// string saved during the first load. The label shows the count the controller returns.
        /// </summary>
        protected void btnDownLoad_Click(object sender, EventArgs e)
        {
            Controller objController = new Controller();
            int intCount = objController.UpdateMovieDownloadCounter(Session["_strDBConn"].ToString(), intMovieID);
            txtNoOfDownloads.InnerText = intCount.ToString();
        }
    }
}
