/*
 * Admin page for listing, adding, editing and deleting game records through Controller, using the
 * connection string kept in Session["_strDBConn"]. The grid is bound on the first request and
 * rebound after paging, saving or deleting. Selecting a row fills the form and sets
 * Session["OperationMode"] to "UPDATE", while Add New clears the form and sets "INSERT". Save
 * validates the form, stores any uploaded images under Images/Games with generated names, and then
 * adds or updates according to that mode. Each row's Select button calls the client function
 * SelectDeSelectRow with that row's hfIsRowSelected field, and DeleteSelectedRecords treats a
 * value of 1 there as selected.
 */
using FreePlaySystem;
using FreePlaySystem.Data;
using System;
using System.Drawing;
using System.IO;
using System.Web.UI.WebControls;

namespace FreePlay.Administrator
{
    public partial class MaintainGame : System.Web.UI.Page
    {
        // Mono writes a multi-line TextBox's text after a line break and the writer's indentation, which browsers post back
        // as part of the text; render without indentation so that the text comes back as it was.
        protected override System.Web.UI.HtmlTextWriter CreateHtmlTextWriter(System.IO.TextWriter tw) { return new System.Web.UI.HtmlTextWriter(tw, string.Empty); }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Bind only on the first request; postbacks rebuild the grid from view state, and the
            // handlers below rebind it themselves after paging, saving or deleting.
            if (!IsPostBack)
                LoadGameList();
        }

        /// <summary>
        /// Highlights every grid row whose hfIsRowSelected field holds 1, which is the same flag
        /// DeleteSelectedRecords uses to pick rows.
        /// </summary>
        private void RenderGrid()
        {
            foreach (GridViewRow dgItem in dgvGame.Rows)
            {
                if (Convert.ToInt32(((HiddenField)dgItem.FindControl("hfIsRowSelected")).Value) == 1)
                {
                    dgItem.BackColor = Color.FromName("#FF9999");
                }
            }
        }
        /// <summary>
        /// Fetches the whole game list with the session connection string and binds it, so the
        /// grid's own PageIndex picks which page is shown. Any failure is written to the message
        /// label instead of being thrown to the caller.
        /// </summary>
        private void LoadGameList()
        {
            Controller Ctrl = new Controller();
            try
            {
                dgvGame.DataSource = null;
                dgvGame.DataSource = Ctrl.GetGameList(Session["_strDBConn"].ToString());
                dgvGame.DataBind();
            }
            catch (Exception ex)
            {
                errExceptionBox.Text = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Checks every required field and marks each empty one with a red border and a line in the
        /// label, so all problems are reported in one pass rather than stopping at the first. The
        /// label text is built as HTML, with &lt;br/&gt; separators under a fixed heading, and is
        /// only made visible when something failed.
        /// </summary>
        private bool IsValidInput()
        {
            bool IsPageValid = true;

            errExceptionBox.Text = "Following Error(s) Occured:";
            errExceptionBox.Text += "<br/>-----------------------";

            if (string.IsNullOrEmpty(txtGameTitle.Text))
            {
                IsPageValid = false;
                txtGameTitle.BorderColor = Color.Red;
                errExceptionBox.Text += "<br/> Game Name Is Reuired";
            }

            if (string.IsNullOrEmpty(txtMetaTitle.Text))
            {
                IsPageValid = false;
                txtMetaTitle.BorderColor = Color.Red;
                errExceptionBox.Text += "<br/> Meta Title Is Required";
            }
            if (string.IsNullOrEmpty(txtMetaDescription.Text))
            {
                IsPageValid = false;
                txtMetaDescription.BorderColor = Color.Red;
                errExceptionBox.Text += "<br/> Meta Description Is Required";
            }
            if (string.IsNullOrEmpty(txtMetaKeyword.Text))
            {
                IsPageValid = false;
                txtMetaKeyword.BorderColor = Color.Red;
                errExceptionBox.Text += "<br/> Meta Keyword Is Required";
            }
            if (string.IsNullOrEmpty(txtReleaseDate.Text))
            {
                IsPageValid = false;
                txtReleaseDate.BorderColor = Color.Red;
                errExceptionBox.Text += "<br/> Release Date Is Required";
            }
            if (string.IsNullOrEmpty(txtSystemRequirements.Text))
            {
                IsPageValid = false;
                txtSystemRequirements.BorderColor = Color.Red;
                errExceptionBox.Text += "<br/> System Requirements Is Required";
            }
            if (string.IsNullOrEmpty(txtOverview.Text))
            {
                IsPageValid = false;
                txtOverview.BorderColor = Color.Red;
                errExceptionBox.Text += "<br/> Overview Is Required";
            }
            if (string.IsNullOrEmpty(txtFeatures.Text))
            {
                IsPageValid = false;
                txtFeatures.BorderColor = Color.Red;
                errExceptionBox.Text += "<br/> Features Are Required";
            }
            // The poster is required only when inserting. On update, an empty upload keeps the
            // existing image name held in hfPosterImage (see Save). The trailer link and images 2
            // to 4 are optional.
            if ((Session["OperationMode"].ToString() == "INSERT") && (string.IsNullOrEmpty(txtPosterImage.FileName)))
            {
                IsPageValid = false;
                errExceptionBox.Text += "<br />Poster Image is Required";
            }
            if (string.IsNullOrEmpty(txtDownloadLink.Text))
            {
                IsPageValid = false;
                txtDownloadLink.BorderColor = Color.Red;
                errExceptionBox.Text += "<br/> Download Link Is Required";
            }
            if (IsPageValid == false)
            {
                errExceptionBox.Visible = true;
                errExceptionBox.Focus();
            }
            else
            {
                errExceptionBox.Visible = false;
            }

            return IsPageValid;
        }
        /// <summary>
        /// Paging needs a rebind because the grid is bound in code. Setting PageIndex first makes
        /// that rebind show the requested page.
        /// </summary>
        protected void dgvGame_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            dgvGame.PageIndex = e.NewPageIndex;
            LoadGameList();
        }
        /// <summary>
        /// Gives each data row's Select button a client-side click handler. The handler passes the
        /// row's hidden-field UniqueID and its RowState as an integer to SelectDeSelectRow, then
        /// returns false so the click does not post back. Deletion later reads whatever value that
        /// script leaves in the field.
        /// </summary>
        protected void dgvGame_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button selectButton = (Button)e.Row.FindControl("btnSelect");
                HiddenField hfRowStatus = (HiddenField)e.Row.FindControl("hfIsRowSelected");
                selectButton.Attributes.Add("onclick", "javascript:SelectDeSelectRow('" + hfRowStatus.UniqueID + "', " + Convert.ToInt32(e.Row.RowState) + "); return false;");
            }
        }
        /// <summary>
        /// Loads the chosen game and fills the form for editing. Existing image names go into
        /// hidden fields so Save can keep them when no new file is uploaded. Setting OperationMode
        /// to "UPDATE" is what makes Save call UpdateGame with hfGameID.
        /// </summary>
        protected void dgvGame_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            Session["OperationMode"] = "UPDATE";

            Controller Ctrl = new Controller();
            GameInfo objGameInfo = new GameInfo();
            // The data key of the row being selected is parsed as the game ID.
            objGameInfo = Ctrl.GetGameData(Session["_strDBConn"].ToString(),
                int.Parse(dgvGame.DataKeys[e.NewSelectedIndex].Value.ToString()));
            hfGameID.Value = objGameInfo.GameID.ToString();
            hfPosterImage.Value = objGameInfo.Image1.ToString();
            hfImage2.Value = objGameInfo.Image2.ToString();
            hfImage3.Value = objGameInfo.Image3.ToString();
            hfImage4.Value = objGameInfo.Image4.ToString();
            txtGameTitle.Text = objGameInfo.Title.ToString();
            txtMetaTitle.Text = objGameInfo.MetaTitle.ToString();
            txtMetaDescription.Text = objGameInfo.MetaDescription.ToString();
            txtMetaKeyword.Text = objGameInfo.MetaKeyword.ToString();
            // The release date is written as year-month-day with a two-digit month and day, the
            // form the date box holds; for example, day 7 and month 3 become "07" and "03". The
            // year is not padded.
            DateTime dteReleaseDate = Convert.ToDateTime(objGameInfo.ReleaseDate);
            string strYear, strMonth, strDay, strReleaseDate;
            strDay = dteReleaseDate.Day.ToString();
            if (strDay.Length == 1) strDay = '0' + strDay;
            strMonth = dteReleaseDate.Month.ToString();
            if (strMonth.Length == 1) strMonth = '0' + strMonth;
            strYear = dteReleaseDate.Year.ToString();
            strReleaseDate = strYear + "-" + strMonth + "-" + strDay;
            txtReleaseDate.Text = strReleaseDate;
            txtSystemRequirements.Text = objGameInfo.SystemRequirements.ToString();
            txtOverview.Text = objGameInfo.Overview.ToString();
            txtFeatures.Text = objGameInfo.Features.ToString();
            txtDownloadLink.Text = objGameInfo.DownloadLink.ToString();
            txtTrailerLink.Text = objGameInfo.TrailerLink.ToString();
            errExceptionBox.Text = string.Empty;
            pnlGameForm.Visible = true;
        }

        /// <summary>
        /// Saves the poster upload under Images/Games, resolved relative to this page's folder. The
        /// file is named "GME" plus the time of day down to millionths of a second plus the
        /// extension from MaintainMovies.GetImageExtension; for example, 14:05:09.123456 gives
        /// GME140509123456 followed by that extension. Only the name is returned, and that name is
        /// what the record stores.
        /// </summary>
        private String UploadFilePosterImage()
        {
            string strExtension = MaintainMovies.GetImageExtension(txtPosterImage);

            string strFileName = string.Format("{0}{1}{2}", "GME",
                            DateTime.Now.ToString("HHmmssffffff"), strExtension);
            txtPosterImage.PostedFile.SaveAs(Server.MapPath("../Images/Games/" + strFileName));

            return strFileName;
        }

        /// <summary>
        /// Same naming and folder as UploadFilePosterImage, applied to the second image control.
        /// </summary>
        private String UploadFile2()
        {
            string strExtension = MaintainMovies.GetImageExtension(txtImage2);

            string strFileName = string.Format("{0}{1}{2}", "GME",
                            DateTime.Now.ToString("HHmmssffffff"), strExtension);
            txtImage2.PostedFile.SaveAs(Server.MapPath("../Images/Games/" + strFileName));

            return strFileName;
        }

        /// <summary>
        /// Same naming and folder as UploadFilePosterImage, applied to the third image control.
        /// </summary>
        private String UploadFile3()
        {
            string strExtension = MaintainMovies.GetImageExtension(txtImage3);

            string strFileName = string.Format("{0}{1}{2}", "GME",
                            DateTime.Now.ToString("HHmmssffffff"), strExtension);
            txtImage3.PostedFile.SaveAs(Server.MapPath("../Images/Games/" + strFileName));

            return strFileName;
        }

        /// <summary>
        /// Same naming and folder as UploadFilePosterImage, applied to the fourth image control.
        /// </summary>
        private String UploadFile4()
        {
            string strExtension = MaintainMovies.GetImageExtension(txtImage4);

            string strFileName = string.Format("{0}{1}{2}", "GME",
                            DateTime.Now.ToString("HHmmssffffff"), strExtension);
            txtImage4.PostedFile.SaveAs(Server.MapPath("../Images/Games/" + strFileName));

            return strFileName;
        }

        /// <summary>
        /// Builds a GameInfo from the form and either adds or updates it, depending on
        /// Session["OperationMode"]. Each image slot takes the new upload's generated name when a
        /// file was chosen. Otherwise it takes the value in its hidden field, which is the stored
        /// name after a row was selected.
        /// </summary>
        private void Save()
        {
            string imagepath = string.Empty, imagepath2 = string.Empty, imagepath3 = string.Empty, imagepath4 = string.Empty;

            if (txtPosterImage.FileName.Trim().Length > 0)
                imagepath = UploadFilePosterImage();
            else
                imagepath = hfPosterImage.Value.Trim();


            if (txtImage2.FileName.Trim().Length > 0)
                imagepath2 = UploadFile2();
            else
                imagepath2 = hfImage2.Value.Trim();

            if (txtImage3.FileName.Trim().Length > 0)
                imagepath3 = UploadFile3();
            else
                imagepath3 = hfImage3.Value.Trim();

            if (txtImage4.FileName.Trim().Length > 0)
                imagepath4 = UploadFile4();
            else
                imagepath4 = hfImage4.Value.Trim();

            Controller Ctrl = new Controller();
            GameInfo objGameInfo = new GameInfo();
            objGameInfo.Title = txtGameTitle.Text.Trim();
            objGameInfo.MetaTitle = txtMetaTitle.Text.Trim();
            objGameInfo.MetaDescription = txtMetaDescription.Text.Trim();
            objGameInfo.MetaKeyword = txtMetaKeyword.Text.Trim();
            // Release date, overview and features are stored as typed; the other text fields are
            // trimmed.
            objGameInfo.ReleaseDate = txtReleaseDate.Text.ToString();
            objGameInfo.SystemRequirements = txtSystemRequirements.Text.Trim();
            objGameInfo.Overview = txtOverview.Text.ToString();
            objGameInfo.Features = txtFeatures.Text.ToString();
            objGameInfo.DownloadLink = txtDownloadLink.Text.Trim();
            objGameInfo.TrailerLink = txtTrailerLink.Text.Trim();
            objGameInfo.Image1 = imagepath;
            objGameInfo.Image2 = imagepath2;
            objGameInfo.Image3 = imagepath3;
            objGameInfo.Image4 = imagepath4;

            // On insert, the ID returned by AddGame is kept in hfGameID, which btnSave_Click then
            // checks before reporting success.
            if (Session["OperationMode"].ToString() == "INSERT")
                hfGameID.Value = Ctrl.AddGame(Session["_strDBConn"].ToString(), objGameInfo).ToString();

            // The update targets the ID that dgvGame_SelectedIndexChanging put into hfGameID.
            if (Session["OperationMode"].ToString() == "UPDATE")
            {
                objGameInfo.GameID = Convert.ToInt32(hfGameID.Value.ToString());
                Ctrl.UpdateGame(Session["_strDBConn"].ToString(), objGameInfo);
            }
        }

        /// <summary>
        /// Collects the pkGameID data key of each row whose hfIsRowSelected is 1 into a
        /// comma-separated list such as "12, 15, 20", then passes it to DeleteSelectedGames in a
        /// single call. The first ID is written bare and later ones get a ", " prefix, which is
        /// what Is1stRecord tracks.
        /// </summary>
        private void DeleteSelectedRecords()
        {
            bool Is1stRecord = true;
            String PKGameIDs = string.Empty;

            Controller Ctrl = new Controller();
            try
            {
                foreach (GridViewRow dgItem in dgvGame.Rows)
                {
                    if (Convert.ToInt32(((HiddenField)dgItem.FindControl("hfIsRowSelected")).Value) == 1)
                    {
                        if (Is1stRecord == true)
                        {
                            PKGameIDs =
                                dgvGame.DataKeys[dgItem.RowIndex].Values["pkGameID"]
                                .ToString();
                            Is1stRecord = false;
                        }
                        else
                            PKGameIDs +=
                                string.Format(", {0}",
                                dgvGame.DataKeys[dgItem.RowIndex].Values["pkGameID"]
                                .ToString());
                    }
                }
                // With nothing selected, no delete call is made and the label asks for a
                // selection. Errors from the loop or from the delete are also shown in the label.
                if (PKGameIDs.Trim().Length > 0)
                {
                    Ctrl.DeleteSelectedGames(Session["_strDBConn"].ToString(), PKGameIDs);
                    LoadGameList();
                }
                else
                    errExceptionBox.Text = "Please Select Record(s) to Delete";
            }
            catch (Exception ex)
            {
                errExceptionBox.Text = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Switches the form to insert mode and clears the text fields and the hidden names of
        /// images 2 to 4. This keeps Save from carrying those over from a previously selected game.
        /// </summary>
        protected void btnAddNew_Click(object sender, EventArgs e)
        {
            Session["OperationMode"] = "INSERT";
            txtGameTitle.Text = string.Empty;
            txtMetaTitle.Text = string.Empty;
            txtMetaDescription.Text = string.Empty;
            txtMetaKeyword.Text = string.Empty;
            txtSystemRequirements.Text = string.Empty;
            txtOverview.Text = string.Empty;
            txtFeatures.Text = string.Empty;
            txtDownloadLink.Text = string.Empty;
            txtTrailerLink.Text = string.Empty;
            hfImage2.Value = string.Empty;
            hfImage3.Value = string.Empty;
            hfImage4.Value = string.Empty;
            pnlGameForm.Visible = true;
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedRecords();
        }
        /// <summary>
        /// Hides the form and the message label without saving; the operation mode is left as it
        /// was.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            pnlGameForm.Visible = false;
            errExceptionBox.Visible = false;
        }
        /// <summary>
        /// Saves only after validation passes, then rebinds so the grid shows the change. The
        /// success text replaces the label only when hfGameID holds a positive ID. Exceptions from
        /// saving or converting that ID are shown in the label.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValidInput())
            {
                try
                {
                    Save();
                    LoadGameList();
                    if (Convert.ToInt32(hfGameID.Value) > 0)
                        errExceptionBox.Text = "Record Saved Successfully";
                    errExceptionBox.Visible = true;
                }
                catch (Exception ex)
                {
                    errExceptionBox.Text = ex.Message.ToString();
                    errExceptionBox.Visible = true;
                }
            }
        }


    }
}
