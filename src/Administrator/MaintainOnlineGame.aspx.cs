/*
 * Backs an admin page that lists online games in a paged grid and edits one game at a time in a
 * form panel. Selecting a grid row loads the game into the form and sets Session["OperationMode"]
 * to "UPDATE", while Add New empties the text fields and sets "INSERT". Submit validates the form,
 * uploads a new poster if one was chosen, then adds or updates through Controller and reloads the
 * grid. Rows are marked for deletion in the browser in each row's hfIsRowSelected field, and
 * Delete sends their pkGameID keys as one comma-separated list; the connection string comes from
 * Session["_strDBConn"].
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.IO;
using FreePlaySystem;
using FreePlaySystem.Data;

namespace FreePlay.Administrator
{
    public partial class MaintainOnlineGame : System.Web.UI.Page
    {
        // Mono writes a multi-line TextBox's text after a line break and the writer's indentation, which browsers post back
        // as part of the text; render without indentation so that the text comes back as it was.
        protected override System.Web.UI.HtmlTextWriter CreateHtmlTextWriter(System.IO.TextWriter tw) { return new System.Web.UI.HtmlTextWriter(tw, string.Empty); }

        protected void Page_Load(object sender, EventArgs e)
        {

            // The grid is bound only on the first request; handlers that change data bind it again
            // themselves.
            if (!IsPostBack)
            {
                LoadOnlineGameList();
            }
        }

        #region " User-Defined Method(s) "
        /// <summary>
        /// Saves only after IsValidateInput passes. The success message depends on hfOnlineGameID
        /// holding an id above zero, which Save sets on insert and the grid selection sets for
        /// update. Any exception from Save, such as a rejected image type, is shown in ErrorLabel.
        /// </summary>
        protected void submit_Click(object sender, EventArgs e)
        {
            if (IsValidateInput() == true)
            {
                try
                {
                    Save();
                    LoadOnlineGameList();
                    if (Convert.ToInt32(hfOnlineGameID.Value) > 0)
                    {
                        ErrorLabel.Text = "Record Saved Successfully";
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
        /// Hides the form and the error label without saving.
        /// </summary>
        protected void clear_Click(object sender, EventArgs e)
        {
            this.pnlAddOnlineGame.Visible = false;
            ErrorLabel.Visible = false;
        }
        /// <summary>
        /// Method to load online game information in the gridview
        /// </summary>
        private void LoadOnlineGameList()
        {
            // Any failure, including a missing connection string in the session, is shown in
            // ErrorLabel instead of being thrown.
            Controller obj = new Controller();
            try
            {
                this.dgvOnlineGame.DataSource = null;
                this.dgvOnlineGame.DataSource = obj.GetOnlineGameList(Session["_strDBConn"].ToString());
                this.dgvOnlineGame.DataBind();
            }
            catch (Exception ex)
            {
                ErrorLabel.Text = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Saves the poster under Images/OnlineGame as "OLNGME" plus the time of day down to
        /// millionths of a second plus the uploaded extension. GetImageExtension runs first, so a
        /// name that is not an image throws before anything is written.
        /// </summary>
        private string UploadFile()
        {
            String extension = GetImageExtension(this.txtImage);
            String strFileName = String.Format("{0}{1}{2}", "OLNGME", DateTime.Now.ToString("HHmmssffffff"), extension);
            this.txtImage.PostedFile.SaveAs(Server.MapPath("../Images/OnlineGame/" + strFileName));
            return strFileName;
        }

        /// <summary>
        /// Returns the extension with its leading dot, as Path.GetExtension gives it, once
        /// MaintainCartoon.IsImageExtension accepts it; otherwise it throws InvalidDataException,
        /// which submit_Click shows.
        /// </summary>
        private static string GetImageExtension(FileUpload upload)
        {
            String extension = Path.GetExtension(upload.FileName.Trim());
            if (!MaintainCartoon.IsImageExtension(extension))
            {
                throw new InvalidDataException("Only image files can be uploaded");
            }
            return extension;
        }

        /// <summary>
        /// Uses the uploaded file when one was posted, or else the poster name kept in
        /// hfPosterImage from the grid selection. In insert mode the id that AddOnlineGame returns
        /// goes into hfOnlineGameID, and in update mode that field supplies the id. Add New or a
        /// grid selection must have set Session["OperationMode"] first, or ToString on null throws.
        /// </summary>
        private void Save()
        {
            String OnlineGamePosterImage = string.Empty;

            if (txtImage.FileName.Trim().Length > 0)
            {
                OnlineGamePosterImage = UploadFile();
            }
            else
            {
                OnlineGamePosterImage = hfPosterImage.Value.Trim();
            }
            Controller obj = new Controller();
            OnlineGameInfo obj_data = new OnlineGameInfo();
            obj_data.OnlineGameTitle = this.txtTitle.Text.Trim();
            obj_data.OnlineGameMetaTitle = this.txtMetaTitle.Text.Trim();
            obj_data.OnlineGameMetaDescription = this.txtMetaDescription.Text.Trim();
            obj_data.OnlineGameDescription = this.txtDescription.Text.Trim();
            obj_data.OnlineGameCode = this.txtCode.Text.Trim();
            obj_data.OnlineGameJsLibarary = this.txtJSLibrary.Text.Trim();
            obj_data.OnlineGamePosterImage = OnlineGamePosterImage;
            if (Session["OperationMode"].ToString() == "INSERT")
            {
                this.hfOnlineGameID.Value = obj.AddOnlineGame(Session["_strDBConn"].ToString(), obj_data).ToString();
            }
            else
            {
                obj_data.OnlineGameID = Convert.ToInt32(hfOnlineGameID.Value.ToString());
                obj.UpdateOnlineGame(Session["_strDBConn"].ToString(), obj_data);
            }
        }
        /// <summary>
        /// Runs every check and lists each failure under a heading in ErrorLabel, so all problems
        /// show at once; fields are only tested for empty text, so spaces pass.
        /// </summary>
        private Boolean IsValidateInput()
        {
            Boolean blnFlag = true;

            ErrorLabel.Text = "Following Error(s) Occured";
            ErrorLabel.Text += "<br />-----------------------------";

            if (string.IsNullOrEmpty(this.txtTitle.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Online Game Title is Required";
            }
            if (string.IsNullOrEmpty(this.txtMetaTitle.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Meta Title is Required";
            }
            if (string.IsNullOrEmpty(this.txtMetaDescription.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Meta Description is Required";
            }
            if (string.IsNullOrEmpty(this.txtDescription.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Online Game Description is Required";
            }
            if (string.IsNullOrEmpty(this.txtCode.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Online Code is Required";
            }
            if (string.IsNullOrEmpty(this.txtJSLibrary.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Online Game JS LIBRARY is Required";
            }
            // On update the poster is required only when there is neither a new file nor a stored
            // name; on insert a new file is required in every case.
            if (Session["OperationMode"].ToString() == "UPDATE" && string.IsNullOrEmpty(this.txtImage.FileName)
                && string.IsNullOrEmpty(hfPosterImage.Value))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Poster Image is Required";
            }
            if (Session["OperationMode"].ToString() == "INSERT" && this.txtImage.FileName.Length == 0)
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Poster Image  is Required";
            }


            if (blnFlag == false)
            {
                this.ErrorLabel.Visible = true;
                this.Page.SetFocus(this.ErrorLabel);

            }
            else
            {
                this.ErrorLabel.Visible = false;
            }

            return blnFlag;
        }
        /// <summary>
        /// Switches to insert mode and empties the six text fields. hfPosterImage and
        /// hfOnlineGameID keep their values: insert-mode validation requires a new file, and Save
        /// overwrites the id with the one AddOnlineGame returns.
        /// </summary>
        protected void btnAddNew_Click(object sender, EventArgs e)
        {
            Session["OperationMode"] = "INSERT";
            this.pnlAddOnlineGame.Visible = true;
            ErrorLabel.Visible = true;
            this.txtTitle.Text = "";
            this.txtMetaTitle.Text = "";
            this.txtMetaDescription.Text = "";
            this.txtDescription.Text = "";
            this.txtCode.Text = "";
            this.txtJSLibrary.Text = "";
        }

        /// <summary>
        /// Sets the new page and binds the data again; without the rebind the old rows would stay.
        /// </summary>
        protected void dgvOnlineGame_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.dgvOnlineGame.PageIndex = e.NewPageIndex;
            LoadOnlineGameList();
        }
        protected void dgvOnlineGame_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            Session["OperationMode"] = "UPDATE";
            Controller obj = new Controller();
            OnlineGameInfo obj_data = new OnlineGameInfo();
            // Parses the row's data key as the game id and loads that game. Filling the hidden id
            // and poster name lets Save update this record and keep the poster when no new file is
            // chosen.
            obj_data = obj.GetOnlineGameData(Session["_strDBConn"].ToString(), int.Parse(this.dgvOnlineGame.DataKeys[e.NewSelectedIndex].Value.ToString()));
            hfOnlineGameID.Value = obj_data.OnlineGameID.ToString();
            this.txtTitle.Text = obj_data.OnlineGameTitle;
            this.txtMetaTitle.Text = obj_data.OnlineGameMetaTitle;
            this.txtMetaDescription.Text = obj_data.OnlineGameMetaDescription;
            this.txtDescription.Text = obj_data.OnlineGameDescription;
            this.txtCode.Text = obj_data.OnlineGameCode;
            this.txtJSLibrary.Text = obj_data.OnlineGameJsLibarary;
            this.hfPosterImage.Value = obj_data.OnlineGamePosterImage;
            this.pnlAddOnlineGame.Visible = true;
            ErrorLabel.Text = string.Empty;
        }
        protected void dgvOnlineGame_DataBound(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only data rows have the Select button. Its click runs SelectDeSelectRow in the browser
        /// with the row's hidden field and row state, and "return false" stops the postback, so it
        /// marks the row for deletion instead of selecting it.
        /// </summary>
        protected void dgvOnlineGame_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button btnSelect = ((Button)e.Row.FindControl("btnSelect"));
                HiddenField hfIsRowSelected = ((HiddenField)e.Row.FindControl("hfIsRowSelected"));
                btnSelect.Attributes.Add("onclick", "javascript:SelectDeSelectRow('" + hfIsRowSelected.UniqueID + "', "
                    + Convert.ToInt32(e.Row.RowState) + "); return false;");
            }
        }

        /// <summary>
        /// Joins the pkGameID keys of rows on the current page whose hfIsRowSelected equals 1,
        /// giving a list such as "3, 8". It deletes them in one Controller call and binds the grid
        /// again; with no row marked it only shows a message.
        /// </summary>
        private void DeleteSelectedRecords()
        {
            bool blnFirst = true;
            string strCodes = string.Empty;
            Controller objController = new Controller();

            try
            {
                foreach (GridViewRow row in this.dgvOnlineGame.Rows)
                {
                    if (Convert.ToInt32(((HiddenField)row.FindControl("hfIsRowSelected")).Value) == 1)
                    {
                        if (blnFirst)
                        {
                            strCodes = this.dgvOnlineGame.DataKeys[row.RowIndex].Values["pkGameID"].ToString();
                            blnFirst = false;
                        }
                        else
                        {
                            strCodes += String.Format(", {0}", this.dgvOnlineGame.DataKeys[row.RowIndex].Values["pkGameID"].ToString());
                        }

                    }
                }
                if (strCodes.Trim().Length > 0)
                {
                    objController.DeleteSelectedOnlineGame(Session["_strDBConn"].ToString(), strCodes);
                    LoadOnlineGameList();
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

        #endregion

        /// <summary>
        /// DeleteSelectedRecords reports its own errors in ErrorLabel, so this handler needs no try
        /// block.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedRecords();
        }
    }
}
