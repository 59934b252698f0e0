/*
 * Shows one cartoon's detail page, chosen by the ID query value. It fills the name, description
 * and poster, binds the episode list, and writes the page title plus social and search meta tags.
 * All of this happens only on a first, non-postback request that carries an ID. That request also
 * stores the connection string in session and then increments the cartoon's view counter.
 */
using FreePlaySystem;
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FreePlay
{
    public partial class CartoonPost : System.Web.UI.Page
    {
        /// <summary>
        /// Set only on the first request; on postbacks it stays 0.
        /// </summary>
        private int intCartoonID;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["ID"] != null)
                {
                    intCartoonID = Convert.ToInt32(Request.QueryString["ID"]);
                    Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
                    LoadCatroonData();
                    // Runs after the load, so a load that throws leaves the counter unchanged;
                    // each non-postback visit with an ID counts once.
                    UpdateCartoonViewsCounter();
                }
            }
        }

        private void LoadCatroonData()
        {
            try
            {
                Controller con = new Controller();
                FreePlaySystem.Data.CartoonInfo Info = new FreePlaySystem.Data.CartoonInfo();

                Info = con.GetCartoonData(Session["_strDBConn"].ToString(), intCartoonID);
                txtCartoonName.InnerText = Info.CartoonName;
                txtDescription.InnerText = Info.Description;
                // The poster path is relative to the page: a PosterImage of "a.jpg" gives
                // Images/Cartoons/a.jpg.
                imgPoster.ImageUrl = string.Format("Images/Cartoons/{0}", Info.PosterImage);
                LoadCartoonEpisode();
                txtPageTitle.InnerText = Info.CartoonName;

                string _strMetaDescription = Info.MetaDescription.ToString();
                string _strMetaTitle = Info.MetaTitle.ToString();
                string _strMetaKeyWords = Info.MetaKeyWord.ToString();
                // Social previews need an absolute image address, so it is rebuilt from the
                // request's host, with http, and Authority also carries any non-default port.
                // AbsoluteUri keeps the query string, so the shared page URL still carries the ID.
                string _strMetaImage = "http://" + HttpContext.Current.Request.Url.Authority + "/" + "Images/Cartoons/" + Info.PosterImage;
                string _strTotalUrl = HttpContext.Current.Request.Url.AbsoluteUri;


                // Facebook and Twitter tags share the same title, description and image; only
                // Facebook gets the page URL, and Google gets the description and keywords.
                txtFaceBookMetaPostDescription.Attributes.Add("content", _strMetaDescription);
                txtFaceBookMetaPostImage.Attributes.Add("content", _strMetaImage);
                txtFaceBookMetaPostTitle.Attributes.Add("content", _strMetaTitle);
                txtFaceBootMetaPageUrl.Attributes.Add("content", _strTotalUrl);

                txtTwitterMetaPostDescription.Attributes.Add("content", _strMetaDescription);
                txtTwitterMetaPostImage.Attributes.Add("content", _strMetaImage);
                txtTwitterMetaPostTitle.Attributes.Add("content", _strMetaTitle);

                txtGoogleMetaDescription.Attributes.Add("content", _strMetaDescription);
                txtGoogleKeywords.Attributes.Add("content", _strMetaKeyWords);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void LoadCartoonEpisode()
        {
            Controller con = new Controller();
            lvAllSecond.DataSource = null;
            lvAllSecond.DataSource = con.GetCartoonEpisodeDataPreview(Session["_strDBConn"].ToString(), intCartoonID);
            lvAllSecond.DataBind();
        }

        private void UpdateCartoonViewsCounter()
        {
            Controller con = new Controller();
            con.UpdateCartoonViewsCounter(Session["_strDBConn"].ToString(), intCartoonID);
        }
    }
}
