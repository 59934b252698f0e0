/*
 * Lists drama and episode rows in a grid, and lets an administrator add or edit channels, dramas
 * and episodes through three panels, or delete the episodes ticked in the grid. Each Add button
 * fills its panel's lists through Controller and sets a session mode key to INSERT. The grid's
 * Drama and Episode row commands load a stored record into a panel and set the mode to UPDATE.
 * Each Save handler validates, saves through Controller by that mode, then rebinds the grid. Every
 * data call takes the connection string from Session["_strDBConn"], and hidden fields carry record
 * IDs and stored image names between postbacks, so a Save must follow the click that set its mode
 * key.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FreePlaySystem;
using FreePlaySystem.Data;
using System.IO;

namespace FreePlay.Administrator
{
    public partial class MaintainDrama : System.Web.UI.Page
    {

        /// <summary>
        /// Binds only on the first request; on postbacks the grid is rebuilt from view state, and
        /// rebinding here would replace the rows whose hidden selection flags the delete handler
        /// reads.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadDataInGrid(); // bind the grid data
            }
        }


        #region Functions
        /// <summary>
        /// Fetches the grid rows through Controller.GetDramaDataList and binds them, keeping the
        /// current PageIndex; it is called again after each save, delete and page change so the
        /// grid shows the new state.
        /// </summary>
        private void LoadDataInGrid()
        {

            Controller objController = new Controller();

            try
            {
                // bind the grid
                dgvDrama.DataSource = null;
                dgvDrama.DataSource = objController.GetDramaDataList(Session["_strDBConn"].ToString());
                dgvDrama.DataBind();

            }
            catch (Exception ex)
            {
                // A missing session connection string also lands here, because
                // Session[...].ToString() throws inside the try; the label's visibility is left as
                // it was.
                ErrorLabel.Text = ex.Message.ToString();
            }

        }

        #endregion Functions

        /// <summary>
        /// Prepares the channel panel for a new channel: sets the mode key, clears the name box and
        /// fills the list of existing channels, whose data must expose the columns pkDramaChannelID
        /// and varChannelName.
        /// </summary>
        protected void btnAddChannel_Click(object sender, EventArgs e)
        {
            try
            {
                Session["ChannelOperationMode"] = "INSERT";
                txtChannelAdd.Text = string.Empty;
                Controller objController = new Controller();
                txtChannelList.DataSource = null;
                txtChannelList.DataSource = objController.GetChannelList(Session["_strDBConn"].ToString());
                txtChannelList.DataValueField = "pkDramaChannelID";
                txtChannelList.DataTextField = "varChannelName";
                txtChannelList.DataBind();

                pnlAddChannel.Visible = true;
                // Shows whatever text the label still holds from an earlier action.
                ErrorLabel.Visible = true;
            }
            catch (Exception ex)
            {
                ErrorLabel.Text = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Prepares the drama panel for a new drama: channel dropdown with a placeholder, a
        /// reference list of existing dramas, and empty text boxes.
        /// </summary>
        protected void btnAddDrama_Click(object sender, EventArgs e)
        {
            try
            {
                Session["OperationMode"] = "INSERT";
                Controller objController = new Controller();
                txtChannelSelect.DataSource = null;
                txtChannelSelect.DataSource = objController.GetChannelList(Session["_strDBConn"].ToString());
                txtChannelSelect.DataValueField = "pkDramaChannelID";
                txtChannelSelect.DataTextField = "varChannelName";
                // Clears any earlier selection before the items are rebound.
                txtChannelSelect.SelectedIndex = -1;
                txtChannelSelect.DataBind();
                // The placeholder is built from text only, so its value reads back as "Select";
                // validation rejects it by index, not by value.
                txtChannelSelect.Items.Insert(0, new ListItem("Select"));

                txtExistingDramas.DataSource = null;
                txtExistingDramas.DataSource = objController.GetDramaList(Session["_strDBConn"].ToString());
                txtExistingDramas.DataValueField = "pkDramaID";
                txtExistingDramas.DataTextField = "varDramaName";
                txtExistingDramas.DataBind();

                // Selects the placeholder so that IsValidateDramaInput fails until a real channel
                // is chosen.
                txtChannelSelect.SelectedIndex = 0;
                txtDramaAdd.Text = string.Empty;
                txtMetaTitle.Text = string.Empty;
                txtMetaDescription.Text = string.Empty;
                txtMetaKeyword.Text = string.Empty;
                txtDescription.Text = string.Empty;
                txtReleaseDate.Text = string.Empty;

                // Exceptions from the data calls above are caught without a message, and in that
                // case this line is not reached, so the panel does not open.
                pnlAddDrama.Visible = true;
                ErrorLabel.Visible = true;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Prepares the episode panel for a new episode; there is no try here, so a failing data
        /// call surfaces as a page error.
        /// </summary>
        protected void btnAddEpisode_Click(object sender, EventArgs e)
        {
            Session["EpisodeOperationMode"] = "INSERT";

            Controller objController = new Controller();
            txtDramaSelect.DataSource = null;
            txtDramaSelect.DataSource = objController.GetDramaList(Session["_strDBConn"].ToString());
            txtDramaSelect.DataValueField = "pkDramaID";
            txtDramaSelect.DataTextField = "varDramaName";
            txtDramaSelect.SelectedIndex = -1;
            txtDramaSelect.DataBind();
            // The placeholder has an empty value and sits at index 0, which IsValidateEpisodeInput
            // rejects.
            txtDramaSelect.Items.Insert(0, new ListItem("Select", string.Empty));
            txtEpisodeDate.Text = string.Empty;
            txtEpisodeNumber.Text = string.Empty;
            txtEpisodeLink.Text = string.Empty;
            txtEpisodeMetaTitle.Text = string.Empty;

            pnlAddEpisode.Visible = true;
            ErrorLabel.Visible = true;
        }

        /// <summary>
        /// Saves only after validation passes; the success message appears only when hfChannelID
        /// holds a number above 0, and an empty hidden field makes Convert.ToInt32 throw, which the
        /// catch reports.
        /// </summary>
        protected void pnlAddChannelbtnSave_Click(object sender, EventArgs e)
        {

            if (IsValidateChannelInput())
            {

                try
                {
                    //call save mwthod
                    SaveChannel();
                    LoadDataInGrid();

                    //show error label
                    if (Convert.ToInt32(hfChannelID.Value) > 0)
                    {
                        ErrorLabel.Text = "Record saved successfully";
                        ErrorLabel.Visible = true;
                    }


                }
                catch (Exception ex)
                {
                    ErrorLabel.Text = ex.Message.ToString();
                    ErrorLabel.Visible = true;
                }

            }
        }

        /// <summary>
        /// Uses a newly chosen logo if one was posted, otherwise the name already stored in
        /// hfChannelLogo, then inserts or updates by the session mode.
        /// </summary>
        private void SaveChannel()
        {
            string strPhotoName = string.Empty;

            if (txtChannelLogo.FileName.Trim().Length > 0)
            {
                strPhotoName = UploadLogo();
            }
            else
            {
                strPhotoName = hfChannelLogo.Value.Trim();
            }

            Controller objController = new Controller();

            DramaChannelInfo objDramaChannel = new DramaChannelInfo();

            objDramaChannel.ChannelName = txtChannelAdd.Text.Trim();
            objDramaChannel.ChannelLogo = strPhotoName;

            if (Session["ChannelOperationMode"].ToString() == "INSERT")
            {
                // The new channel's ID is kept in the hidden field so the caller can test it for
                // the success message.
                hfChannelID.Value = objController.AddDramaChannel(Session["_strDBConn"].ToString(), objDramaChannel).ToString();
            }
            else
            {
                // The update path takes the channel ID from hfChannelID, so that field must hold
                // the record's ID beforehand.
                objDramaChannel.DramaChannelID = Convert.ToInt32(hfChannelID.Value.ToString());

                objController.UpdateDramaChannel(Session["_strDBConn"].ToString(), objDramaChannel);
            }

        }

        /// <summary>
        /// Saves the posted logo under a time-based name, e.g. at 14:05:09.1234567 the name is
        /// "DRMA140509123456" plus the extension, and returns only the file name for storing with
        /// the channel.
        /// </summary>
        private string UploadLogo()
        {
            string strDocExt = MaintainMovies.GetImageExtension(txtChannelLogo);
            string newfile = string.Format("{0}{1}{2}", "DRMA", DateTime.Now.ToString("HHmmssffffff"), strDocExt);
            txtChannelLogo.PostedFile.SaveAs(Server.MapPath("../Images/Dramas/" + newfile));
            return newfile;
        }

        /// <summary>
        /// Builds an HTML error list in ErrorLabel: a header, then one "&lt;br /&gt;" line per
        /// failed check. A logo file is needed on INSERT; on UPDATE a stored logo name also
        /// satisfies the check. It returns false and focuses the label on any failure, and it hides
        /// the label on success while leaving the header text in place.
        /// </summary>
        private bool IsValidateChannelInput()
        {
            bool blnResult = true;

            ErrorLabel.Text = "Following Error(s) Occured";
            ErrorLabel.Text += "<br />-----------------------------";

            if (string.IsNullOrEmpty(txtChannelAdd.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br />Channel Title is Required";
            }

            // Session["ChannelOperationMode"] must be set by btnAddChannel_Click first; if it is
            // missing, ToString throws here, outside the save handler's try.
            if (Session["ChannelOperationMode"].ToString() == "INSERT" && string.IsNullOrEmpty(txtChannelLogo.FileName))
            {
                blnResult = false;
                ErrorLabel.Text += "<br />Channerl Logo is Required";
            }

            if (Session["ChannelOperationMode"].ToString() == "UPDATE" && string.IsNullOrEmpty(txtChannelLogo.FileName) && string.IsNullOrEmpty(hfChannelLogo.Value))
            {
                blnResult = false;
                ErrorLabel.Text += "<br />Channerl Logo is Required";
            }

            if (!blnResult)
            {
                ErrorLabel.Visible = true;
                Page.SetFocus(ErrorLabel);
            }
            else
            {
                ErrorLabel.Visible = false;
            }

            return blnResult;
        }

        /// <summary>
        /// Hides the panel and clears the message; the typed values stay in the controls' view
        /// state.
        /// </summary>
        protected void pnlAddChannelbtnCancel_Click(object sender, EventArgs e)
        {
            pnlAddChannel.Visible = false;

            ErrorLabel.Text = string.Empty;
            ErrorLabel.Visible = false;
        }

        /// <summary>
        /// The grid is bound by hand, so after the page index changes the data must be bound again
        /// to show that page.
        /// </summary>
        protected void dgvDrama_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            dgvDrama.PageIndex = e.NewPageIndex;
            LoadDataInGrid();
        }

        protected void dgvDrama_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {

        }

        /// <summary>
        /// Sets up each data row's select button to run the client function SelectDeSelectRow with
        /// its hidden flag's UniqueID and its row state as a number (0 for a normal row, 1 for an
        /// alternating row). The trailing "return false" stops the button from posting back.
        /// </summary>
        protected void dgvDrama_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button select = (Button)e.Row.FindControl("btnSelect");
                HiddenField hf = (HiddenField)e.Row.FindControl("hfIsRowSelected");
                select.Attributes.Add("onclick", "javascript:SelectDeSelectRow('" + hf.UniqueID + "', " + Convert.ToInt32(e.Row.RowState) + "); return false;");
            }
        }

        /// <summary>
        /// Same flow as the channel save: validate, save, rebind, then report success only when
        /// hfDramaID parses above 0.
        /// </summary>
        protected void pnlAddDramabtnSave_Click(object sender, EventArgs e)
        {

            if (IsValidateDramaInput())
            {

                try
                {
                    //call save mwthod
                    SaveDrama();
                    LoadDataInGrid();

                    //show error label
                    if (Convert.ToInt32(hfDramaID.Value) > 0)
                    {
                        ErrorLabel.Text = "Record saved successfully";
                        ErrorLabel.Visible = true;
                    }

                }
                catch (Exception ex)
                {
                    ErrorLabel.Text = ex.Message.ToString();
                    ErrorLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Picks the image the same way as SaveChannel, copies the panel's fields into a DramaInfo,
        /// and inserts or updates according to Session["OperationMode"].
        /// </summary>
        private void SaveDrama()
        {
            string strPhotoName = string.Empty;

            if (txtDramaImage.FileName.Trim().Length > 0)
            {
                strPhotoName = UploadDramaImage();
            }
            else
            {
                strPhotoName = hfDramaImage.Value.Trim();
            }

            Controller objController = new Controller();

            DramaInfo objMaintainDrama = new DramaInfo();

            // Validation has already ruled out index 0, so SelectedValue is a pkDramaChannelID;
            // the placeholder's value "Select" would make Convert.ToInt32 throw.
            objMaintainDrama.fkDramaChannelID = Convert.ToInt32(txtChannelSelect.SelectedValue);
            objMaintainDrama.DramaName = txtDramaAdd.Text.Trim();
            objMaintainDrama.DramaMetaTitle = txtMetaTitle.Text.Trim();
            objMaintainDrama.DramaMetaDescription = txtMetaDescription.Text.Trim();
            objMaintainDrama.DramaMetaKeyWord = txtMetaKeyword.Text;
            objMaintainDrama.Description = txtDescription.Text;
            // The release date is passed on as the typed text; the edit path fills this box as
            // yyyy-MM-dd.
            objMaintainDrama.dteReleaseDate = txtReleaseDate.Text;
            objMaintainDrama.DramaImage = strPhotoName;

            if (Session["OperationMode"].ToString() == "INSERT")
            {
                // The returned ID is kept for the caller's success check.
                hfDramaID.Value = objController.AddDrama(Session["_strDBConn"].ToString(), objMaintainDrama).ToString();
            }
            else
            {
                objMaintainDrama.DramaID = Convert.ToInt32(hfDramaID.Value.ToString());

                objController.UpdateDrama(Session["_strDBConn"].ToString(), objMaintainDrama);
            }

        }

        /// <summary>
        /// Same naming scheme and folder as UploadLogo, so drama images and channel logos share
        /// Images/Dramas and the "DRMA" prefix.
        /// </summary>
        private string UploadDramaImage()
        {
            string strDocExt = MaintainMovies.GetImageExtension(txtDramaImage);
            string newfile = string.Format("{0}{1}{2}", "DRMA", DateTime.Now.ToString("HHmmssffffff"), strDocExt);
            txtDramaImage.PostedFile.SaveAs(Server.MapPath("../Images/Dramas/" + newfile));
            return newfile;
        }

        /// <summary>
        /// Same error-list pattern as the channel check, without moving focus; channel, name, the
        /// three meta fields and the description are required, while an empty release date passes.
        /// </summary>
        private bool IsValidateDramaInput()
        {
            bool blnResult = true;

            ErrorLabel.Text = "Following Error(s) Occured:";
            ErrorLabel.Text += "<br />--------------------------------------------";

            // Index 0 is the placeholder and -1 means nothing is selected, so both count as no
            // channel.
            if (txtChannelSelect.SelectedIndex <= 0)
            {
                blnResult = false;
                ErrorLabel.Text += "<br /> Select  Channel";
            }

            if (String.IsNullOrEmpty(txtDramaAdd.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br /> Drama Name is required.";
            }

            if (String.IsNullOrEmpty(txtMetaDescription.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br /> Meta Description is Required";
            }
            if (String.IsNullOrEmpty(txtMetaTitle.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br /> Meta title is Required";
            }
            if (String.IsNullOrEmpty(txtMetaKeyword.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br /> Meta Keyword is Required";
            }

            if (String.IsNullOrEmpty(txtDescription.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br />Description is required";
            }

            // Session["OperationMode"] must already be set by btnAddDrama_Click or the Drama row
            // command, or ToString throws here.
            if (Session["OperationMode"].ToString() == "INSERT" && string.IsNullOrEmpty(txtDramaImage.FileName))
            {
                blnResult = false;
                ErrorLabel.Text += "<br />Drama Image is Required";
            }

            // On update, the image stored in hfDramaImage counts as an image.
            if (Session["OperationMode"].ToString() == "UPDATE" && string.IsNullOrEmpty(txtDramaImage.FileName) && string.IsNullOrEmpty(hfDramaImage.Value))
            {
                blnResult = false;
                ErrorLabel.Text += "<br />Drama Image is Required";
            }


            if (!blnResult)
            {
                ErrorLabel.Visible = true;
            }
            else
            {
                ErrorLabel.Visible = false;
            }

            return blnResult;
        }

        /// <summary>
        /// Hides the drama panel and clears the message.
        /// </summary>
        protected void pnlAddDramabtnCancel_Click(object sender, EventArgs e)
        {
            pnlAddDrama.Visible = false;

            ErrorLabel.Visible = false;
            ErrorLabel.Text = string.Empty;
        }

        /// <summary>
        /// Hides the episode panel and clears the message.
        /// </summary>
        protected void pnlAddEpisodebtnCancel_Click(object sender, EventArgs e)
        {
            pnlAddEpisode.Visible = false;

            ErrorLabel.Visible = false;
            ErrorLabel.Text = string.Empty;
        }

        /// <summary>
        /// Same flow as the other saves, keyed on hfEpisodeID for the success message.
        /// </summary>
        protected void pnlAddEpisodebtnSave_Click(object sender, EventArgs e)
        {
            if (IsValidateEpisodeInput())
            {

                try
                {
                    //call save mwthod
                    SaveEpisode();
                    LoadDataInGrid();

                    //show error label
                    if (Convert.ToInt32(hfEpisodeID.Value) > 0)
                    {
                        ErrorLabel.Text = "Record saved successfully";
                        ErrorLabel.Visible = true;
                    }


                }
                catch (Exception ex)
                {
                    ErrorLabel.Text = ex.Message.ToString();
                    ErrorLabel.Visible = true;
                }

            }
        }

        /// <summary>
        /// Has no upload step; the channel key is sent as 0 on both insert and update, and the
        /// episode is tied to the drama chosen in the dropdown.
        /// </summary>
        private void SaveEpisode()
        {
            Controller objController = new Controller();

            DramaEpisodeInfo objDramaEpisode = new DramaEpisodeInfo();

            objDramaEpisode.fkDramaChannelID = 0;
            // The placeholder's empty value would make Convert.ToInt32 throw, which is why
            // validation rejects index 0.
            objDramaEpisode.fkDramaID = Convert.ToInt32(txtDramaSelect.SelectedValue);
            objDramaEpisode.dteEpisodeDate = txtEpisodeDate.Text.Trim();
            objDramaEpisode.EpisodeNumber = txtEpisodeNumber.Text.Trim();
            objDramaEpisode.EpisodeEmbedLink = txtEpisodeLink.Text.Trim();
            objDramaEpisode.EpisodeMetaTitle = txtEpisodeMetaTitle.Text.Trim();

            // Session["EpisodeOperationMode"] is set by btnAddEpisode_Click or the Episode row
            // command.
            if (Session["EpisodeOperationMode"].ToString() == "INSERT")
            {
                hfEpisodeID.Value = objController.AddDramaEpisode(Session["_strDBConn"].ToString(), objDramaEpisode).ToString();
            }
            else
            {
                objDramaEpisode.DramaEpisodeID = Convert.ToInt32(hfEpisodeID.Value.ToString());

                objController.UpdateDramaEpisode(Session["_strDBConn"].ToString(), objDramaEpisode);
            }

        }

        /// <summary>
        /// Requires a drama and all four text fields; only emptiness is checked, and the date and
        /// number go on to SaveEpisode as typed text.
        /// </summary>
        private bool IsValidateEpisodeInput()
        {
            bool blnResult = true;

            ErrorLabel.Text = "Following Error(s) Occured:";
            ErrorLabel.Text += "<br />--------------------------------------------";

            if (txtDramaSelect.SelectedIndex <= 0)
            {
                blnResult = false;
                ErrorLabel.Text += "<br /> Select  Drama";
            }

            if (String.IsNullOrEmpty(txtEpisodeDate.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br /> Episode Date is required.";
            }

            if (String.IsNullOrEmpty(txtEpisodeNumber.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br /> Episode Number is Required";
            }
            if (String.IsNullOrEmpty(txtEpisodeLink.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br /> Episode Link is Required";
            }
            if (String.IsNullOrEmpty(txtEpisodeMetaTitle.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br /> Episode Meta Title is Required";
            }

            if (!blnResult)
            {
                ErrorLabel.Visible = true;
            }
            else
            {
                ErrorLabel.Visible = false;
            }

            return blnResult;
        }

        /// <summary>
        /// Loads a row's drama or episode into its panel for editing. Judged by how the handler
        /// uses them, cell 1 holds the drama ID and cell 2 holds the episode ID.
        /// </summary>
        protected void dgvDrama_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Page") return; // the pager's command carries a page number, not a row index

            // dgvDrama.Rows holds only the rows of the current page, so the argument is a position
            // within this page.
            int RowIndex = Convert.ToInt32(e.CommandArgument.ToString());
            GridViewRow Row = dgvDrama.Rows[RowIndex];

            if (e.CommandName == "Drama")
            {
                Session["OperationMode"] = "UPDATE";
                Controller objController = new Controller();
                DramaInfo objMaintainDrama = new DramaInfo();

                //Fill Drama Channel 
                txtChannelSelect.DataSource = null;
                txtChannelSelect.DataSource = objController.GetChannelList(Session["_strDBConn"].ToString());
                txtChannelSelect.DataValueField = "pkDramaChannelID";
                txtChannelSelect.DataTextField = "varChannelName";
                txtChannelSelect.DataBind();
                // Here the placeholder has an empty value, unlike the add path, but it is still at
                // index 0.
                txtChannelSelect.Items.Insert(0, new ListItem("Select", string.Empty));

                // int.Parse throws if the cell text is not a number; this handler has no try.
                objMaintainDrama = objController.GetDramaData(Session["_strDBConn"].ToString(), int.Parse(Row.Cells[1].Text));
                hfDramaID.Value = objMaintainDrama.DramaID.ToString();
                txtDramaAdd.Text = objMaintainDrama.DramaName;
                // The channel is matched by its displayed name, so the first item with that text
                // is selected, and a name missing from the list makes FindByText return null and
                // this line throw.
                txtChannelSelect.Items.FindByText(objMaintainDrama.ChannelName).Selected = true;
                txtMetaTitle.Text = objMaintainDrama.DramaMetaTitle;
                txtMetaDescription.Text = objMaintainDrama.DramaMetaDescription;
                txtMetaKeyword.Text = objMaintainDrama.DramaMetaKeyWord;
                txtDescription.Text = objMaintainDrama.Description;
                hfDramaImage.Value = objMaintainDrama.DramaImage;
                // Zero-pads day and month: a date of 3 March 2021 gives "3" → "03" and "3" → "03",
                // so the box reads "2021-03-03"; 0 + string concatenates as text.
                DateTime dteReleaseDate = Convert.ToDateTime(objMaintainDrama.dteReleaseDate);
                string strDay = dteReleaseDate.Day.ToString();
                if (strDay.Length == 1)
                    strDay = 0 + strDay;
                string strMonth = dteReleaseDate.Month.ToString();
                if (strMonth.Length == 1)
                    strMonth = 0 + strMonth;
                string strYear = dteReleaseDate.Year.ToString();

                string strReleaseDate = strYear + "-" + strMonth + "-" + strDay;
                txtReleaseDate.Text = strReleaseDate;

                pnlAddDrama.Visible = true;
                ErrorLabel.Visible = true;
            }
            else if (e.CommandName == "Episode" && Row.Cells[2].Text != "&nbsp;") // a drama without episodes has no episode to edit
            {
                Session["EpisodeOperationMode"] = "UPDATE";
                Controller objController = new Controller();
                DramaEpisodeInfo objDramaEpisode = new DramaEpisodeInfo();

                //Fill Drama
                txtDramaSelect.DataSource = null;
                txtDramaSelect.DataSource = objController.GetDramaList(Session["_strDBConn"].ToString());
                txtDramaSelect.DataValueField = "pkDramaID";
                txtDramaSelect.DataTextField = "varDramaName";
                txtDramaSelect.DataBind();
                txtDramaSelect.Items.Insert(0, new ListItem("Select", string.Empty));

                objDramaEpisode = objController.GetDramaEpisodeData(Session["_strDBConn"].ToString(), int.Parse(Row.Cells[2].Text));
                hfEpisodeID.Value = objDramaEpisode.DramaEpisodeID.ToString();
                // As with channels, the drama is selected by its name, and a name missing from the
                // list makes this line throw.
                txtDramaSelect.Items.FindByText(objDramaEpisode.DramaName).Selected = true;
                txtEpisodeNumber.Text = objDramaEpisode.EpisodeNumber;
                txtEpisodeLink.Text = objDramaEpisode.EpisodeEmbedLink;
                txtEpisodeMetaTitle.Text = objDramaEpisode.EpisodeMetaTitle;

                // Uses the same yyyy-MM-dd padding as the release date above.
                DateTime dteEpisodeDate = Convert.ToDateTime(objDramaEpisode.dteEpisodeDate);
                string strDay = dteEpisodeDate.Day.ToString();
                if (strDay.Length == 1)
                    strDay = 0 + strDay;
                string strMonth = dteEpisodeDate.Month.ToString();
                if (strMonth.Length == 1)
                    strMonth = 0 + strMonth;
                string strYear = dteEpisodeDate.Year.ToString();

                string strEpisodeDate = strYear + "-" + strMonth + "-" + strDay;
                txtEpisodeDate.Text = strEpisodeDate;

                pnlAddEpisode.Visible = true;
                ErrorLabel.Visible = true;
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedRecords();
        }

        /// <summary>
        /// Collects the episode keys of rows on the current page whose hidden flag is "1", joins
        /// them as e.g. "12, 15, 20" and deletes them in one Controller call. The grid's data keys
        /// must include pkDramaEpisodeID.
        /// </summary>
        private void DeleteSelectedRecords()
        {
            bool firstRecord = true;
            string strDramaEpisodeIDs = string.Empty;
            Controller objController = new Controller();

            try
            {
                //checking records selected for delete
                foreach (GridViewRow row in dgvDrama.Rows)
                {
                    // An empty hidden value makes Convert.ToInt32 throw, and the catch below
                    // reports it.
                    if (Convert.ToInt32(((HiddenField)row.FindControl("hfIsRowSelected")).Value) == 1)
                    {
                        if (firstRecord)
                        {
                            strDramaEpisodeIDs = dgvDrama.DataKeys[row.RowIndex].Values["pkDramaEpisodeID"].ToString();
                            firstRecord = false;

                        }
                        else
                        {
                            strDramaEpisodeIDs +=
                                string.Format(", {0}", dgvDrama.DataKeys[row.RowIndex].Values["pkDramaEpisodeID"].ToString());
                        }
                    }
                }

                // With nothing selected the delete call is skipped and a message is set, though
                // the label's visibility is left as it was.
                if (strDramaEpisodeIDs.Trim().Length > 0)
                {
                    objController.DeleteSelectedDramaEpisodes(Session["_strDBConn"].ToString(), strDramaEpisodeIDs);
                    LoadDataInGrid();

                }

                else
                {
                    ErrorLabel.Text = "Please select Record(s) to delete";
                }


            }
            catch (Exception ex)
            {
                ErrorLabel.Text = ex.Message.ToString();
            }
        }
    }
}
