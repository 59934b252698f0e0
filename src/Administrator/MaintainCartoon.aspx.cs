/*
 * Code-behind for an admin page that lists cartoons and their episodes in a paged grid. From it,
 * an administrator can add or edit a cartoon, add or edit an episode, and delete selected
 * episodes. Every database call goes through a new Controller and passes the connection string
 * held in Session["_strDBConn"]. Row commands fill a panel from the database and set
 * Session["OperationMode"] or Session["EpisodeOperationMode"] to UPDATE, while the add buttons
 * clear the panel and set INSERT. The save handlers validate, read that mode to choose add or
 * update, keep the resulting ID in a hidden field and rebind the grid, so a mode must be set
 * before any save.
 */
using FreePlaySystem;
using FreePlaySystem.Data;
using System;
using System.Web;
using System.Web.UI;

namespace FreePlay.Administrator
{
    public partial class MaintainCartoon : System.Web.UI.Page
    {
        #region Load / Common Methods
        /// <summary>
        /// The grid is bound only on the first request, so on postbacks its Rows and their hidden
        /// fields still reflect what was posted when the row-command and delete handlers run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                LoadDataInGrid();
            }
        }

        /// <summary>
        /// Fetches the whole cartoon list on every call and leaves paging to the GridView's current
        /// PageIndex. Any exception, including a missing connection-string session entry, is shown
        /// in ErrorLabel instead of being raised.
        /// </summary>
        private void LoadDataInGrid()
        {
            Controller objController = new Controller();
            try
            {
                this.dgvCartoon.DataSource = null;
                this.dgvCartoon.DataSource = objController.GetCartoonDataList(Session["_strDBConn"].ToString());
                this.dgvCartoon.DataBind();
            }
            catch (Exception ex)
            {
                ErrorLabel.Text = ex.Message.ToString();
            }
        }

        protected void dgvCartoon_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            // PageIndex has to be set before rebinding, otherwise the old page is rendered again.
            this.dgvCartoon.PageIndex = e.NewPageIndex;
            LoadDataInGrid();
        }

        protected void dgvCartoon_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Page") return; // the pager's command carries a page number, not a row index
            // CommandArgument is the row's index within the visible page, so "2" selects Rows[2],
            // the third row shown.
            System.Int32 RowIndex = System.Convert.ToInt32(e.CommandArgument.ToString());
            System.Web.UI.WebControls.GridViewRow SelectedRow = this.dgvCartoon.Rows[RowIndex];
            Controller objController = new Controller();
            
            if (e.CommandName == "Cartoon")
            {
                Session["OperationMode"] = "UPDATE";
                CartoonInfo objCartoon = new CartoonInfo();
                // The first cell's text is parsed as the cartoon ID to load.
                objCartoon = objController.GetCartoonData(Session["_strDBConn"].ToString(),int.Parse(SelectedRow.Cells[0].Text));

                // Keeping the ID lets SaveCartoon update this record, and keeping the poster name
                // lets a save without a new upload keep the current image.
                hfCartoonID.Value = objCartoon.CartoonID.ToString();
                this.txtCartoonTitle.Text = objCartoon.CartoonName;
                this.txtMetaTitle.Text = objCartoon.MetaTitle;
                this.txtMetaDescription.Text = objCartoon.MetaDescription;
                this.txtMetaKeyword.Text = objCartoon.MetaKeyWord;
                this.txtDescription.Text = objCartoon.Description;
                hfPosterImage.Value = objCartoon.PosterImage;

                pnlAddCartoon.Visible = true;
                ErrorLabel.Text = string.Empty;
                ErrorLabel.Visible = true;
            }
            else if(e.CommandName == "Episode" && SelectedRow.Cells[1].Text != "0") // a cartoon without episodes has episode id 0
            {
                Session["EpisodeOperationMode"] = "UPDATE";
                //Cartoon episode data
                CartoonEpisodeInfo objCartoonEpisode = new CartoonEpisodeInfo();
                //Bind cartoon Name
                this.txtSelectCartoon.DataSource = null;
                // The list must be bound before FindByText below can find an item, and unlike the
                // add-episode path no "Select" placeholder is inserted.
                this.txtSelectCartoon.DataSource = objController.GetCartoonList(Session["_strDBConn"].ToString());
                this.txtSelectCartoon.DataValueField = "pkCartoonID";
                this.txtSelectCartoon.DataTextField = "varCartoonName";
                this.txtSelectCartoon.DataBind();

                // The second cell's text is parsed as the episode ID.
                objCartoonEpisode = objController.GetCartoonEpisodeData(Session["_strDBConn"].ToString(), int.Parse(SelectedRow.Cells[1].Text));
                hfEpisodeID.Value = objCartoonEpisode.EpisodeID.ToString();
                // The episode's cartoon is matched by its displayed name, so the selection depends
                // on the text values bound from varCartoonName.
                txtSelectCartoon.Items.FindByText(objCartoonEpisode.CartoonName).Selected = true;
                this.txtEpisodeTitle.Text = objCartoonEpisode.EpisodeTitle;
                this.txtEpisodeMetaTitle.Text = objCartoonEpisode.MetaTitle;
                this.txtEpisodeMetaDescription.Text = objCartoonEpisode.MetaDescription;
                this.txtEpisodeMetaKeyword.Text = objCartoonEpisode.MetaKeyWord;
                this.txtEpisodeLink.Text = objCartoonEpisode.EpisodeLink;
                // The date is rebuilt as zero-padded year-month-day text, so day 7 and month 9
                // become "07" and "09", giving "yyyy-09-07" with the four-digit year first.
                DateTime dteEpisodeDate = System.Convert.ToDateTime(objCartoonEpisode.dteEpisodeDate);
                string strDay = dteEpisodeDate.Day.ToString();
                if (strDay.Length == 1)
                { strDay = "0" + strDay; }
                string strMonth = dteEpisodeDate.Month.ToString();
                if (strMonth.Length == 1)
                { strMonth = "0" + strMonth; }
                string strYear = dteEpisodeDate.Year.ToString();
                string strEpisodeDate = strYear + "-" + strMonth + "-" + strDay;
                this.txtEpisodeDate.Text = strEpisodeDate;

                pnlAddEpisode.Visible = true;
                ErrorLabel.Text = string.Empty;
                ErrorLabel.Visible = true;
            }

        }

        /// <summary>
        /// For each data row, the Select button runs the client function SelectDeSelectRow with the
        /// row's hidden field UniqueID and its row state as an integer (0 for Normal, 1 for
        /// Alternate). Returning false stops the postback, so selection is kept only in
        /// hfIsRowSelected until DeleteSelectedRecords reads it.
        /// </summary>
        protected void dgvCartoon_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
            {
                System.Web.UI.WebControls.Button btnSelect = ((System.Web.UI.WebControls.Button)(e.Row.FindControl("btnSelect")));
                System.Web.UI.WebControls.HiddenField hfSelect = ((System.Web.UI.WebControls.HiddenField)(e.Row.FindControl("hfIsRowSelected")));
                btnSelect.Attributes.Add("onclick", "javascript:SelectDeSelectRow('" + hfSelect.UniqueID + "'"
                    + ", " + Convert.ToInt32(e.Row.RowState).ToString() + "); return false;");
            }
        }

        #endregion Load / Common Methods
        #region Add / Edit Cartoon
        protected void btnAddNewCartoon_Click(object sender, System.EventArgs e)
        {
            // INSERT makes SaveCartoon call AddCartoon instead of UpdateCartoon.
            Session["OperationMode"] = "INSERT";
            txtCartoonTitle.Text = string.Empty;
            txtMetaTitle.Text = string.Empty;
            txtMetaDescription.Text = string.Empty;
            txtMetaKeyword.Text = string.Empty;
            txtDescription.Text = string.Empty;

            pnlAddCartoon.Visible = true;
            ErrorLabel.Text = string.Empty;
            ErrorLabel.Visible = true;
           
        }

        protected void btnAddCartoonCancel_Click(object sender, System.EventArgs e)
	    {
            pnlAddCartoon.Visible = false;
            ErrorLabel.Text = string.Empty;
            ErrorLabel.Visible = false;
		}

        /// <summary>
        /// Saves and rebinds only when validation passes. The success text appears only when
        /// hfCartoonID holds a positive number, which after an insert is the ID returned by
        /// AddCartoon. Any exception raised during the save replaces the message.
        /// </summary>
        protected void btnAddCartoonSave_Click(object sender, System.EventArgs e)
	    {
		    if (IsValidateInput())
            {
                try
                {
                    SaveCartoon();
                    LoadDataInGrid();
                    if (Convert.ToInt32(hfCartoonID.Value) > 0)
                    {
                        this.ErrorLabel.Text = "Record saved successfully";
                        this.ErrorLabel.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    this.ErrorLabel.Text = ex.Message.ToString();
                    this.ErrorLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Uses a newly uploaded image when a file was posted, and otherwise keeps the poster name
        /// held in hfPosterImage. That name is stored as PosterImage.
        /// </summary>
        private void SaveCartoon()
        {
            string strImagePath = string.Empty;

            if(this.txtImage.FileName.Trim().Length > 0)
            {
                strImagePath = UploadImage();
            }
            else
            {
                strImagePath = hfPosterImage.Value.Trim();
            }
            
            Controller objController = new Controller();           
            CartoonInfo objCartoon = new CartoonInfo();
            objCartoon.CartoonName = this.txtCartoonTitle.Text.Trim();
            objCartoon.MetaTitle = this.txtMetaTitle.Text.Trim();
            objCartoon.MetaDescription = this.txtMetaDescription.Text.Trim();
            objCartoon.MetaKeyWord = this.txtMetaKeyword.Text;
            objCartoon.Description = this.txtDescription.Text;
            objCartoon.PosterImage =  strImagePath;

            // The mode string is compared exactly, so any value other than INSERT leads to an
            // update of the record in hfCartoonID.
            if (Session["OperationMode"].ToString() == "INSERT")
            {
                hfCartoonID.Value = objController.AddCartoon(Session["_strDBConn"].ToString(),objCartoon).ToString();
            }
            else
            {
                objCartoon.CartoonID = Convert.ToInt32(hfCartoonID.Value.ToString());
                objController.UpdateCartoon(Session["_strDBConn"].ToString(),objCartoon);
            }
        }

        /// <summary>
        /// Throws before writing anything if the extension is not one the installed image decoders
        /// claim. The stored name is "CARTOONS", then the time of day down to microseconds, then
        /// the extension, so 14:03:27.123456 with ".png" gives "CARTOONS140327123456.png". The file
        /// is written to Images/Cartoons one level above the page folder, and only the name is
        /// returned.
        /// </summary>
        private string UploadImage()
        {
            string strFileExtension = System.IO.Path.GetExtension(this.txtImage.FileName.Trim());
            if (!IsImageExtension(strFileExtension))
            {
                throw new InvalidOperationException("Cartoon Image must be an image file");
            }
            string newFileName = string.Format("{0}{1}{2}",
                "CARTOONS", DateTime.Now.ToString("HHmmssffffff"), strFileExtension);
            txtImage.PostedFile.SaveAs(Server.MapPath("../Images/Cartoons/" + newFileName));
            return newFileName;
        }

        /// <summary>
        /// Checks the extension against the wildcard lists of the GDI+ decoders, such as
        /// "*.BMP;*.DIB;*.RLE". Each list is split on ';' and compared without regard to case, so
        /// ".png" becomes "*.png" and matches "*.PNG". The extension must include the leading dot,
        /// as Path.GetExtension returns it, and null or empty gives false.
        /// </summary>
        internal static bool IsImageExtension(string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return false;
            }
            string pattern = "*" + extension;
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders())
            {
                foreach (string codecExtension in codec.FilenameExtension.Split(';'))
                {
                    if (string.Equals(codecExtension.Trim(), pattern, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks every rule instead of stopping at the first failure and appends each message to
        /// the header. When all checks pass the label is hidden, so the header never shows.
        /// </summary>
        private bool IsValidateInput()
        {
            bool IsValid = true;
            this.ErrorLabel.Text = "Following Error(s) Occured";
            this.ErrorLabel.Text += "<br />-----------------------------";

            if(string.IsNullOrEmpty(this.txtCartoonTitle.Text))
            {
                IsValid = false;
                this.ErrorLabel.Text += "<br />Cartoon Title is Required";
            }

            if(string.IsNullOrEmpty(txtDescription.Text))
            {
                IsValid = false;
                this.ErrorLabel.Text += "<br />Description is required";
            }

            // On INSERT an uploaded file is required. On UPDATE the next check asks for a file
            // only when hfCartoonID is empty.
            if(Session["OperationMode"].ToString() == "INSERT" && string.IsNullOrEmpty(this.txtImage.FileName))
            {
                IsValid = false;
                this.ErrorLabel.Text += "<br />Cartoon Image is Required";
            }

            if (Session["OperationMode"].ToString() == "UPDATE" && string.IsNullOrEmpty(this.txtImage.FileName)
                && string.IsNullOrEmpty(hfCartoonID.Value))
            {
                IsValid = false;
                this.ErrorLabel.Text += "<br />Cartoon Image is Required";
            }

            if (IsValid== false)
            {
                this.ErrorLabel.Visible = true;
                // Moves focus to the label so the collected messages are in view.
                this.Page.SetFocus(ErrorLabel);
            }
            else
            {
                this.ErrorLabel.Visible = false;
            }

            return IsValid;
        }

        #endregion Add / Edit Cartoon
        #region Add / Edit Cartoon episode
        protected void btnAddEpisode_Click(object sender, System.EventArgs e)
        {
            // INSERT makes SaveEpisode call AddCartoonEpisode.
            Session["EpisodeOperationMode"] = "INSERT";
           
                Controller objController = new Controller();
                this.txtSelectCartoon.DataSource = null;
                this.txtSelectCartoon.DataSource = objController.GetCartoonList(Session["_strDBConn"].ToString());
                this.txtSelectCartoon.DataValueField = "pkCartoonID";
                this.txtSelectCartoon.DataTextField = "varCartoonName";
                this.txtSelectCartoon.DataBind();
                // The placeholder goes in after binding so it is first and selected by default,
                // and IsValidateEpisodeInput rejects it as a choice.
                this.txtSelectCartoon.Items.Insert(0, "Select");
                this.txtSelectCartoon.SelectedIndex = 0;
                this.txtEpisodeTitle.Text = string.Empty;
                this.txtEpisodeMetaTitle.Text = string.Empty;
                this.txtEpisodeMetaDescription.Text = string.Empty;
                this.txtEpisodeMetaKeyword.Text = string.Empty;
                this.txtEpisodeDate.Text = string.Empty;
                this.txtEpisodeLink.Text = string.Empty;

                pnlAddEpisode.Visible = true;
                ErrorLabel.Visible = true;
                ErrorLabel.Text = string.Empty;
            }

        protected void btnAddEpisodeCancel_Click(object sender, System.EventArgs e)
        {
            pnlAddEpisode.Visible = false;
            ErrorLabel.Text = string.Empty;
            ErrorLabel.Visible = false;
        }

        /// <summary>
        /// Follows the same flow as the cartoon save: validate, save, rebind, then report success
        /// only when hfEpisodeID holds a positive ID.
        /// </summary>
        protected void btnAddEpisodeSave_Click(object sender, System.EventArgs e)
        {
            if (IsValidateEpisodeInput())
            {
                try
                {
                    SaveEpisode();
                    LoadDataInGrid();
                    if (Convert.ToInt32(hfEpisodeID.Value) > 0)
                    {
                        this.ErrorLabel.Text = "Record saved successfully";
                        this.ErrorLabel.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    this.ErrorLabel.Text = ex.Message.ToString();
                    this.ErrorLabel.Visible = true;
                }
            }
        }

        private void SaveEpisode()
        {
            Controller objController = new Controller();
            CartoonEpisodeInfo objCartoonEpisode = new CartoonEpisodeInfo();
            // The selected value is the bound pkCartoonID. The "Select" placeholder would not
            // convert, and validation rejects it before this runs.
            objCartoonEpisode.fkCartoonID = Convert.ToInt32(txtSelectCartoon.SelectedValue);
            objCartoonEpisode.EpisodeTitle = this.txtEpisodeTitle.Text.Trim();
            objCartoonEpisode.MetaTitle = this.txtEpisodeMetaTitle.Text.Trim();
            objCartoonEpisode.MetaDescription = this.txtEpisodeMetaDescription.Text.Trim();
            objCartoonEpisode.MetaKeyWord = this.txtEpisodeMetaKeyword.Text.Trim();
            objCartoonEpisode.EpisodeLink = this.txtEpisodeLink.Text.Trim();
            // The date text is passed on as typed, without trimming or parsing here.
            objCartoonEpisode.dteEpisodeDate = this.txtEpisodeDate.Text;

            // Any mode other than INSERT updates the episode whose ID is kept in hfEpisodeID.
            if (Session["EpisodeOperationMode"].ToString() == "INSERT")
            {
                hfEpisodeID.Value = objController.AddCartoonEpisode(Session["_strDBConn"].ToString(),objCartoonEpisode).ToString();
            }
            else
            {
                objCartoonEpisode.EpisodeID = Convert.ToInt32(hfEpisodeID.Value.ToString());
                objController.UpdateCartoonEpisode(Session["_strDBConn"].ToString(),objCartoonEpisode);
            }
        }

        /// <summary>
        /// Episode title and date are not checked here, and only the cartoon choice, meta fields
        /// and link are required.
        /// </summary>
        private bool IsValidateEpisodeInput()
        {
            bool IsValid = true;
            this.ErrorLabel.Text = "Following Error(s) Occured";
            this.ErrorLabel.Text += "<br />-----------------------------";

            // SelectedIndex is -1 when the list has no items. "Select" is the placeholder's value
            // because Items.Insert with a string uses it as both text and value.
            if (txtSelectCartoon.SelectedIndex == -1 || txtSelectCartoon.SelectedValue == "Select")
            {
                IsValid = false;
                this.ErrorLabel.Text += "<br />Select Cartoon";
            }

            if (string.IsNullOrEmpty(this.txtEpisodeMetaDescription.Text))
            {
                IsValid = false;
                this.ErrorLabel.Text += "<br /> Meta Description is Required";
            }

            if (string.IsNullOrEmpty(this.txtEpisodeMetaTitle.Text))
            {
                IsValid = false;
                this.ErrorLabel.Text += "<br /> Meta title is Required";
            }

            if (string.IsNullOrEmpty(this.txtEpisodeMetaKeyword.Text))
            {
                IsValid = false;
                this.ErrorLabel.Text += "<br /> Meta Keyword is Required";
            }

            if (string.IsNullOrEmpty(txtEpisodeLink.Text))
            {
                IsValid = false;
                this.ErrorLabel.Text += "<br />Episode Link is Required";
            }

            if (IsValid == false)
            {
                this.ErrorLabel.Visible = true;
                this.Page.SetFocus(ErrorLabel);
            }
            else
            {
                this.ErrorLabel.Visible = false;
            }

            return IsValid;
        }

        #endregion Add / Edit Cartoon episode
        #region Delete

        protected void dgvCartoon_SelectedIndexChanging(object sender, System.Web.UI.WebControls.GridViewSelectEventArgs e)
        {

        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedRecords();
        }

        /// <summary>
        /// Collects the pkEpisodeID data keys of rows whose hidden flag is 1 into one
        /// comma-separated string, so rows with IDs 4 and 9 give "4, 9". It sends them in a single
        /// delete call and then rebinds. Only rows on the current page are in Rows, so selections
        /// on other pages are not included.
        /// </summary>
        private void DeleteSelectedRecords()
        {
            
            bool bFirst = true;
            String strEpisodeCodes = string.Empty;
            Controller objController = new Controller();

            try
            {
                foreach (System.Web.UI.WebControls.GridViewRow gvr in dgvCartoon.Rows)
                {
                    // Each hidden field value must convert to an integer, and only 1 counts as
                    // selected.
                    if (Convert.ToInt32(((System.Web.UI.WebControls.HiddenField)(gvr.FindControl("hfIsRowSelected"))).Value) == 1)
                    {
                        // bFirst keeps the separator off the first ID.
                        if (bFirst)
                        {
                            strEpisodeCodes = this.dgvCartoon.DataKeys[gvr.RowIndex].Values["pkEpisodeID"].ToString();
                            bFirst = false;
                        }
                        else
                        {
                            strEpisodeCodes += String.Format(", {0}", this.dgvCartoon.DataKeys[gvr.RowIndex].Values["pkEpisodeID"].ToString());
                        }
                    }
                }

                if (strEpisodeCodes.Trim().Length > 0)
                {
                    objController.DeleteSelectedCartoonEpisodes(Session["_strDBConn"].ToString(),strEpisodeCodes);
                    LoadDataInGrid();
                }
                else
                {
                    // Shown when no row was flagged, and nothing is deleted.
                    this.ErrorLabel.Text = "Please select Record(s) to delete";
                }
            }
            catch (Exception ex)
            {
                this.ErrorLabel.Text = ex.Message.ToString();
            }
        }
        #endregion Delete
    }
}
