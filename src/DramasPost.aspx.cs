/*
 * Shows one drama's detail page, driven by the fID query value: title, storyline, poster, episode
 * list, and social and search meta tags. Everything is filled on first load only, and only when
 * CID, Date or fID is present. The data comes from one GetDramaData call and one GetDramaChannel
 * call with the Episode argument.
 */
using FreePlaySystem;
using FreePlaySystem.Data;
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FreePlay
{
    public partial class DramasPost : System.Web.UI.Page
    {
        int intDramaID;
        int intChannelID;
        int intFID;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
                // Any one of the three keys triggers loading, but only fID picks the drama. A
                // missing fID converts to 0.
                if (Request.QueryString["CID"] != null || Request.QueryString["Date"] != null || Request.QueryString["fID"] != null)
                {
                    intChannelID = Convert.ToInt32(Request.QueryString["CID"]);
                    intFID = Convert.ToInt32(Request.QueryString["fID"]);
                    LoadDramaEpisodes();
                }
            }
        }

        private void LoadDramaEpisodes()
        {
            try
            {
                Controller oController = new Controller();
                // The new DramaInfo is replaced at once by the object GetDramaData returns.
                DramaInfo objDrama = new DramaInfo();
                objDrama = oController.GetDramaData(Session["_strDBConn"].ToString(), intFID);
                txtDramaTitle.InnerText = objDrama.DramaName;
                txtStoryLine.InnerText = objDrama.Description;
                // The poster uses a relative path under Images/Dramas.
                DramaPosterImage.ImageUrl = string.Format("Images/Dramas/{0}", objDrama.DramaImage);
                lvEpisodes.DataSource = null;
                DataSet ods = null;
                ods = oController.GetDramaChannel(Session["_strDBConn"].ToString(), "Episode", intFID);
                lvEpisodes.DataSource = ods;
                lvEpisodes.DataBind();

                txtPageTitle.InnerText = objDrama.DramaName;
                string strDescription = objDrama.DramaMetaDescription;
                string strDTitle = objDrama.DramaMetaTitle;
                string strDkeyWord = objDrama.DramaMetaKeyWord;
                string strCurrentUrl = HttpContext.Current.Request.Url.AbsoluteUri;
                string dImage = string.Format("{0}{1}{2}{3}", "http://", HttpContext.Current.Request.Url.Authority, "/Images/Dramas/", objDrama.DramaImage);
                // The same description, image and title go to the matching Facebook and Twitter
                // tags. The Google tags receive the keywords and the description.
                txtFaceBookMetaPostDescription.Attributes.Add("content", strDescription);
                txtFaceBookMetaPostImage.Attributes.Add("content", dImage);
                txtFaceBookMetaPostTitle.Attributes.Add("content", strDTitle);
                txtFaceBootMetaPageUrl.Attributes.Add("content", strCurrentUrl);
                txtTwitterMetaPostDescription.Attributes.Add("content", strDescription);
                txtTwitterMetaPostImage.Attributes.Add("content", dImage);
                txtTwitterMetaPostTitle.Attributes.Add("content", strDTitle);
                txtGoogleKeywords.Attributes.Add("content", strDkeyWord);
                txtGoogleMetaDescription.Attributes.Add("content", strDescription);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The body is empty, so paging events on the episode list cause no rebinding here.
        /// </summary>
        protected void lvEpisodes_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
        }
    }
}
