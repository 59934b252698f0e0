/*
 * Runs the admin page for song albums and their individual song entries, with two edit panels
 * sharing one grid and one error label. The grid lists rows from Controller.GetSongsList. The
 * Album row command fills pnlAddAlbum for an update, Add New clears it for an insert, and Save
 * validates, uploads any poster and writes through Controller. Song entries go the same way
 * through pnlAddSong, SaveSong and the Song row command. Session keys OperationMode and
 * SongOperationMode carry INSERT or UPDATE from the action that opens a panel to the later save
 * postback, and Session["_strDBConn"] gives every Controller call its connection string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FreePlaySystem;
using FreePlaySystem.Data;
using System.IO;
namespace FreePlay.Administrator
{
    public partial class MaintainSongs : System.Web.UI.Page
    {
        /// <summary>
        /// The grid is bound only on the first request; after that, the handlers that change its
        /// data or page rebind it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                LoadSongsList();
            }
        }
        /// <summary>
        /// Checks the album panel and builds one error list in ErrorLabel, adding an HTML line for
        /// each failed rule, so every problem is reported at once instead of stopping at the first;
        /// returns false if any rule failed.
        /// </summary>
        private bool IsValidateInput()
        {

            bool mFlag = true;
            ErrorLabel.Text = "Following Error(s) Occured";
            ErrorLabel.Text = ErrorLabel.Text + "<br />-----------------------------";
            if (string.IsNullOrEmpty(txtSongTitle.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Songs Title is Required";
            }

            // Index 0 is the category list's placeholder entry, so it counts as no category
            // chosen.
            if (txtSongCategory.SelectedIndex == 0)
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Select Songs Category";
            }
            if (string.IsNullOrEmpty(txtMetaTitle.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Meta Title is Required";
            }
            if (string.IsNullOrEmpty(txtMetaDescription.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Meta Description is Required";
            }
            if (string.IsNullOrEmpty(txtMetaKeyword.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Meta Keyword is Required";
            }
            if (string.IsNullOrEmpty(txtDirector.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Music Director is Required";
            }
            if (string.IsNullOrEmpty(txtLyricist.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Music Lyricist is Required";
            }
            if (string.IsNullOrEmpty(txtSinger.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Singer is Required";
            }
            if (string.IsNullOrEmpty(txtAlbumName.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Album Name is Required";
            }

            // In UPDATE mode a poster already stored for the record, held in hfPosterImage,
            // satisfies the rule, so a new upload is optional; in INSERT mode an upload is
            // required. Session["OperationMode"] must already be set by Add New or the Album
            // command, since ToString on a missing key throws.
            if (Session["OperationMode"].ToString() == "UPDATE" && string.IsNullOrEmpty(txtPosterImage.FileName) && string.IsNullOrEmpty(hfPosterImage.Value))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Poster Image is Required";
            }

            if (Session["OperationMode"].ToString() == "INSERT" && txtPosterImage.FileName.Length == 0)
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Poster Image  is Required";
            }

            // The extension check runs only when a file was chosen, and
            // MaintainCartoon.IsImageExtension decides it from the extension of the trimmed name,
            // e.g. ".png" for "poster.png".
            if (txtPosterImage.FileName.Trim().Length > 0 && !MaintainCartoon.IsImageExtension(Path.GetExtension(txtPosterImage.FileName.Trim())))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Poster Image must be an image file";
            }
            if (string.IsNullOrEmpty(txtReleaseDate.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Select Song Release Date";
            }
            // SetFocus moves focus to the error list when the page renders.
            if (mFlag == false)
            {
                ErrorLabel.Visible = true;
                Page.SetFocus(ErrorLabel);
            }
            else
            {
                ErrorLabel.Visible = false;
            }

            return mFlag;
        }

        /// <summary>
        /// Hides the album panel without clearing its fields; the next Add New or Album command
        /// refills them.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            pnlAddAlbum.Visible = false;
            ErrorLabel.Visible = false;
        }
        /// <summary>
        /// Starts an album insert: the INSERT flag makes validation demand an upload and makes Save
        /// call AddSongs.
        /// </summary>
        protected void btnAddNew_Click(object sender, EventArgs e)
        {
            Session["OperationMode"] = "INSERT";
            pnlAddAlbum.Visible = true;
            ErrorLabel.Visible = true;
            // -1 clears the selection, so the list falls back to its first entry, the one
            // validation treats as unset.
            txtSongCategory.SelectedIndex = -1;
            txtSongTitle.Text = "";
            txtMetaTitle.Text = "";
            txtMetaKeyword.Text = "";
            txtMetaDescription.Text = "";
            txtDirector.Text = "";
            txtLyricist.Text = "";
            txtSinger.Text = "";
            txtAlbumName.Text = "";
            txtReleaseDate.Text = string.Empty;

        }



        /// <summary>
        /// Rebinds the grid from Controller.GetSongsList at the current PageIndex; a failure writes
        /// its message into ErrorLabel but leaves the label's visibility unchanged.
        /// </summary>
        private void LoadSongsList()
        {
            Controller objController = new Controller();
            try
            {
                dgvSongs.DataSource = null;
                dgvSongs.DataSource = objController.GetSongsList(Session["_strDBConn"].ToString());
                dgvSongs.DataBind();
            }
            catch (Exception ex)
            {
                ErrorLabel.Text = ex.Message.ToString();
            }
        }

        /// <summary>
        /// Validates, then calls Save, then reloads the grid so the new or changed row shows. The
        /// success text appears only when hfSongsID holds a positive id, which Save writes on
        /// insert and the Album command writes on update; any exception from these steps is shown
        /// as its message instead.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValidateInput())
            {
                try
                {
                    Save();
                    LoadSongsList();

                    if (Convert.ToInt32(hfSongsID.Value) > 0)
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
        /// Saves the posted poster into Images/Songs, one folder above this page, and returns only
        /// the file name, which Save stores on the record. The name is "SNG", then the time of day
        /// down to millionths of a second, then the original extension, so an upload at
        /// 14:05:09.1234567 of poster.JPG becomes SNG140509123456.JPG.
        /// </summary>
        private string UploadFile()
        {
            string strExtension = Path.GetExtension(txtPosterImage.FileName.Trim());
            string strFileName = string.Format("{0}{1}{2}", "SNG", DateTime.Now.ToString("HHmmssffffff"), strExtension);
            txtPosterImage.PostedFile.SaveAs(Server.MapPath("../Images/Songs/" + strFileName));

            return strFileName;
        }
        /// <summary>
        /// Builds a SongsInfo from the album panel and either inserts it, storing the new id in
        /// hfSongsID, or updates the record whose id hfSongsID already holds. A fresh upload
        /// replaces the poster; with no upload the name kept in hfPosterImage is written back, so
        /// an update without a file keeps the old poster. Call it only after IsValidateInput has
        /// passed.
        /// </summary>
        private void Save()
        {
            string PosterImagePath = string.Empty;
            if (txtPosterImage.FileName.Trim().Length > 0)
            {
                PosterImagePath = UploadFile();
            }
            else
            {
                PosterImagePath = hfPosterImage.Value.Trim();
            }
            Controller objController = new Controller();
            SongsInfo objSongs = new SongsInfo();


            objSongs.SongsTittle = txtSongTitle.Text.Trim();
            // A drop-down list's Text returns its selected value.
            objSongs.SongsCategory = txtSongCategory.Text.Trim();
            objSongs.SongsMetaTittle = txtMetaTitle.Text.Trim();
            objSongs.SongsMetaKeyWord = txtMetaKeyword.Text.Trim();
            objSongs.SongsDescription = txtMetaDescription.Text.Trim();
            objSongs.SongsMusicDirector = txtDirector.Text.Trim();
            objSongs.SongsLyricist = txtLyricist.Text.Trim();
            objSongs.SongsSinger = txtSinger.Text.Trim();
            objSongs.SongsPosterImage = PosterImagePath;
            // The release date goes through as typed, without being parsed here.
            objSongs.dteReleaseDate = txtReleaseDate.Text;
            objSongs.AblumName = txtAlbumName.Text.Trim();

            if (Session["OperationMode"].ToString() == "INSERT")
            {
                hfSongsID.Value = objController.AddSongs(Session["_strDBConn"].ToString(), objSongs).ToString();
            }
            else
            {
                objSongs.SongsID = Convert.ToInt32(hfSongsID.Value.ToString());
                objController.UpdateSongs(Session["_strDBConn"].ToString(), objSongs);
            }
        }

        /// <summary>
        /// Changing page needs a rebind, since the grid is bound from code and keeps no data source
        /// between postbacks.
        /// </summary>
        protected void dgvSongs_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            dgvSongs.PageIndex = e.NewPageIndex;
            LoadSongsList();
        }

        protected void dgvSongs_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {

        }

        /// <summary>
        /// Wires each data row's select button to the client function SelectDeSelectRow, passing
        /// the row's hfIsRowSelected UniqueID and its numeric RowState. The trailing return false
        /// stops the button from posting back, so selection toggles in the browser, and the server
        /// reads it only when Delete posts the hidden fields.
        /// </summary>
        protected void dgvSongs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button oButton = (Button)e.Row.FindControl("btnSelect");
                HiddenField hfIsRowSelected = (HiddenField)e.Row.FindControl("hfIsRowSelected");
                oButton.Attributes.Add("onclick", "javascript:SelectDeSelectRow('" + hfIsRowSelected.UniqueID + "', " + Convert.ToInt32(e.Row.RowState) + "); return false;");

            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedRecords();
        }
        /// <summary>
        /// Collects the pkSID data key of each row whose hfIsRowSelected value is 1 into one
        /// comma-separated string, e.g. "4, 9, 12" for three marked rows, and passes it to
        /// DeleteSelectedSongs. Only rows on the current grid page are visited. With nothing marked
        /// the controller is not called and a prompt is written instead; any exception, such as a
        /// non-numeric hidden value, has its message written to ErrorLabel.
        /// </summary>
        private void DeleteSelectedRecords()
        {
            Boolean blnFirst = true;
            string strSongsIds = string.Empty;
            Controller objController = new Controller();

            try
            {
                foreach (GridViewRow gr in dgvSongs.Rows)
                {
                    if (Convert.ToInt32(((HiddenField)gr.FindControl("hfIsRowSelected")).Value) == 1)
                    {
                        // blnFirst keeps the separator off the front of the list.
                        if (blnFirst == true)
                        {
                            strSongsIds = dgvSongs.DataKeys[gr.RowIndex].Values["pkSID"].ToString();

                            blnFirst = false;
                        }
                        else
                        {
                            strSongsIds += ", " + dgvSongs.DataKeys[gr.RowIndex].Values["pkSID"].ToString();
                        }
                    }

                }

                if (strSongsIds.Trim().Length > 0)
                {
                    objController.DeleteSelectedSongs(Session["_strDBConn"].ToString(), strSongsIds);
                    LoadSongsList();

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

        /// <summary>
        /// Opens the song panel for an insert. The album list is rebound from GetAlbumList with
        /// varAlbumName as its text, and "Select" goes in at index 0, which IsValidateSongInput
        /// treats as no album chosen. The catch rethrows the exception unchanged.
        /// </summary>
        protected void btnAddSong_Click(object sender, EventArgs e)
        {
            try
            {
                Session["SongOperationMode"] = "INSERT";
                Controller objController = new Controller();
                txtSelectAlbum.DataSource = null;
                txtSelectAlbum.DataSource = objController.GetAlbumList(Session["_strDBConn"].ToString());
                txtSelectAlbum.DataTextField = "varAlbumName";
                txtSelectAlbum.DataBind();
                txtSelectAlbum.Items.Insert(0,"Select");
                pnlAddSong.Visible = true;
                ErrorLabel.Visible = true;
                ErrorLabel.Text = string.Empty;
                txtSelectAlbum.SelectedIndex = 0;
                txtSongName.Text = string.Empty;
                txtPlayLink120.Text = string.Empty;
                txtPlayLink320.Text = string.Empty;

            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as btnSave_Click for the song panel: validate, SaveSong, reload
        /// the grid, and report success only when hfSID holds a positive id.
        /// </summary>
        protected void btnSaveSong_Click(object sender, EventArgs e)
        {
            if (IsValidateSongInput())
            {
                try
                {
                    SaveSong();
                    LoadSongsList();

                    if (Convert.ToInt32(hfSID.Value) > 0)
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
        /// Builds a SongPostInfo from the song panel and inserts or updates it according to
        /// Session["SongOperationMode"]. The album is linked by the selected item's display text,
        /// not a key, and the Song row command finds it again by that same text.
        /// </summary>
        private void SaveSong()
        {
            Controller objController = new Controller();
            SongPostInfo objSongs = new SongPostInfo();


            objSongs.SongName = txtSongName.Text.Trim();
            objSongs.SongsOnlinePlayLink320 = txtPlayLink320.Text.Trim();
            objSongs.SongsOnlinePlayLink120 = txtPlayLink120.Text.Trim();
            objSongs.AblumName = txtSelectAlbum.SelectedItem.Text;
            if (Session["SongOperationMode"].ToString() == "INSERT")
            {
                hfSID.Value = objController.AddSongPost(Session["_strDBConn"].ToString(), objSongs).ToString();
            }
            else
            {
                objSongs.SongID = Convert.ToInt32(hfSID.Value.ToString());
                objController.UpdateSongPost(Session["_strDBConn"].ToString(), objSongs);
            }
        }
        /// <summary>
        /// Uses the same pattern as IsValidateInput: each failed rule adds a line to ErrorLabel,
        /// and the result is false if any rule failed. The play links are checked only for
        /// emptiness, not for form.
        /// </summary>
        private bool IsValidateSongInput()
        {

            bool mFlag = true;
            ErrorLabel.Text = "Following Error(s) Occured";
            ErrorLabel.Text = ErrorLabel.Text + "<br />-----------------------------";
            if (string.IsNullOrEmpty(txtSongName.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Songs Name is Required";
            }

            if (txtSelectAlbum.SelectedIndex == 0)
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Select Songs Album";
            }

            if (string.IsNullOrEmpty(txtPlayLink320.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Online Play Link (320-Kbps) is Required";
            }
            if (string.IsNullOrEmpty(txtPlayLink120.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Online Play Link (120-Kbps) is Required";
            }
            if (mFlag == false)
            {
                ErrorLabel.Visible = true;
                Page.SetFocus(ErrorLabel);
            }
            else
            {
                ErrorLabel.Visible = false;
            }

            return mFlag;
        }

        /// <summary>
        /// Hides the song panel and clears the error text; the field values stay until Add Song or
        /// the Song command resets them.
        /// </summary>
        protected void btnCancelSong_Click(object sender, EventArgs e)
        {
            try
            {
                pnlAddSong.Visible = false;
                ErrorLabel.Text = string.Empty;

            }
            catch (Exception)
            {

                throw;
            }
        }




        /// <summary>
        /// Handles the grid's row buttons, whose CommandArgument is the row's index within the
        /// current page. Album fills the album panel to update the song whose id is in the row's
        /// first cell. Song rebuilds the album list and fills the song panel from the id in the
        /// second cell. Any other command only clears the error text.
        /// </summary>
        protected void dgvSongs_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Page") return; // the pager's command carries a page number, not a row index

            int RowInd = Convert.ToInt32(e.CommandArgument);
            GridViewRow selectedRow = dgvSongs.Rows[RowInd];


            Controller objController = new Controller();
            if (e.CommandName == "Album")
            {
                Session["OperationMode"] = "UPDATE";
                pnlAddAlbum.Visible = true;
                SongsInfo objSong = new SongsInfo();

                // Cells[0].Text must parse as an integer; int.Parse throws otherwise, and this
                // handler has no catch.
                objSong = objController.GetSongsData(Session["_strDBConn"].ToString(), int.Parse(selectedRow.Cells[0].Text));


                hfSongsID.Value = objSong.SongsID.ToString();
                txtSongCategory.Text = objSong.SongsCategory;
                txtSongTitle.Text = objSong.SongsTittle;
                txtMetaTitle.Text = objSong.SongsMetaTittle;
                txtMetaKeyword.Text = objSong.SongsMetaKeyWord;
                txtMetaDescription.Text = objSong.SongsDescription;
                txtDirector.Text = objSong.SongsMusicDirector;
                txtLyricist.Text = objSong.SongsLyricist;
                txtSinger.Text = objSong.SongsSinger;
                txtAlbumName.Text = objSong.AblumName;
                
                hfPosterImage.Value = objSong.SongsPosterImage;
                // Rebuilds the date as yyyy-MM-dd by hand. Adding the int 0 to a one-digit string
                // concatenates, so day 7 gives "07" and month 3 gives "03", while the year is used
                // as is. Convert.ToDateTime parses the stored value with the server's current
                // culture.
                System.DateTime dteReleaseDate = Convert.ToDateTime(objSong.dteReleaseDate);
                string strDay = dteReleaseDate.Day.ToString();
                if (strDay.Length == 1)
                {
                    strDay = 0 + strDay;
                }
                string strMonth = dteReleaseDate.Month.ToString();
                if (strMonth.Length == 1)
                {
                    strMonth = 0 + strMonth;
                }
                string strYear = dteReleaseDate.Year.ToString();
                string strReleaseDate = strYear + "-" + strMonth + "-" + strDay;
                 txtReleaseDate.Text = strReleaseDate;
            }
            else if (e.CommandName == "Song" && selectedRow.Cells[1].Text != "&nbsp;") // an album without songs has no song to edit
            {
                SongPostInfo objSong = new SongPostInfo();
                Session["SongOperationMode"] = "UPDATE";
                pnlAddSong.Visible = true;
                
                txtSelectAlbum.DataSource = null;
                txtSelectAlbum.DataSource = objController.GetAlbumList(Session["_strDBConn"].ToString());
                txtSelectAlbum.DataTextField = "varAlbumName";
                txtSelectAlbum.DataBind();
                // This placeholder has an empty value, unlike the one in btnAddSong_Click;
                // validation checks only the index, so both behave the same.
                txtSelectAlbum.Items.Insert(0, new ListItem("Select", string.Empty));
                
                objSong = objController.GetSongPostData(Session["_strDBConn"].ToString(), int.Parse(selectedRow.Cells[1].Text));
                hfSID.Value = objSong.SongID.ToString();
                // FindByText needs an item whose text matches the stored album name exactly.
                txtSelectAlbum.Items.FindByText(objSong.AblumName).Selected = true;
                txtSongName.Text = objSong.SongName;
                txtPlayLink120.Text = objSong.SongsOnlinePlayLink120;
                txtPlayLink320.Text = objSong.SongsOnlinePlayLink320;
                
            }
             
            // Runs for every command except Page, clearing any earlier message.
            ErrorLabel.Text = string.Empty;
        }
    }
}
