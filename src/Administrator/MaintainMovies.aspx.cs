/*
 * Backs an admin page that lists movies in a paged grid and edits one movie at a time in a form
 * panel. Page_Load fills the grid on the first request. Selecting a row loads that movie into the
 * form and sets Session["OperationMode"] to "UPDATE", while Add New clears the form and sets it to
 * "INSERT". Save validates the form, stores any newly uploaded images under Images/Movies, then
 * inserts or updates through Controller according to that mode and reloads the grid. Rows are
 * marked for deletion in the browser in each row's hfIsRowSelected field, and Delete sends the
 * marked keys as one comma-separated list; every database call takes its connection string from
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
    public partial class MaintainMovies : System.Web.UI.Page
    {
        // Mono writes a multi-line TextBox's text after a line break and the writer's indentation, which browsers post back
        // as part of the text; render without indentation so that the text comes back as it was.
        protected override System.Web.UI.HtmlTextWriter CreateHtmlTextWriter(System.IO.TextWriter tw) { return new System.Web.UI.HtmlTextWriter(tw, string.Empty); }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request binds the grid; on postbacks the grid comes back from view
            // state, and the handlers that change data call LoadMoviesList themselves.
            if (!IsPostBack)
            {
                LoadMoviesList();
            }
        }

        #region "User-Define Method"

        /// <summary>
        /// Rebinds dgvMovies from Controller.GetMoviesList with the session connection string; any
        /// failure, including a missing Session["_strDBConn"] (ToString on null throws), is shown
        /// in ErrorLabel instead of propagating.
        /// </summary>
        private void LoadMoviesList()
        {
            Controller obj = new Controller();
            try
            {
                this.dgvMovies.DataSource = null;
                this.dgvMovies.DataSource = obj.GetMoviesList(Session["_strDBConn"].ToString());
                this.dgvMovies.DataBind();
            }
            catch (Exception ex)
            {
                ErrorLabel.Text = ex.Message.ToString();
            }
        }

        #endregion

        #region dgvMovies
        protected void dgvMovies_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Grid paging needs the new index set and the data bound again; without the rebind the
            // grid would keep showing the old rows.
            this.dgvMovies.PageIndex = e.NewPageIndex;
            LoadMoviesList();
        }
        protected void dgvMovies_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            // Save reads this mode to call UpdateMovies instead of AddMovies, and IsValidateInput
            // reads it to accept the stored poster name in place of a new upload.
            Session["OperationMode"] = "UPDATE";
            Controller obj = new Controller();
            MoviesInfo obj_data = new MoviesInfo();
            // The row's data key is the movie id; it is parsed with int.Parse, so a non-numeric
            // key throws here, and this handler has no try block around it.
            obj_data = obj.GetMoviesData(Session["_strDBConn"].ToString(), int.Parse(this.dgvMovies.DataKeys[e.NewSelectedIndex].Value.ToString()));
            // hfMovieID carries the id across postbacks so that Save updates this record.
            this.hfMovieID.Value = obj_data.MovieID.ToString();
            this.txtMovieCategory.Text = obj_data.MovieCategory;
            this.txtTitle.Text = obj_data.MovieName;
            this.txtRating.Text = obj_data.MovieRating;
            // The stored release date is text (Save writes the textbox text into it) and is parsed
            // back with the current culture.
            DateTime dteReleaseDate = Convert.ToDateTime(obj_data.dteReleaseDate);
            // Day and month are zero-padded to two digits to give year-MM-dd text: day 5 and month
            // 3 become "05" and "03", so the box shows the year followed by "-03-05".
            String strDay = dteReleaseDate.Day.ToString();
            if (strDay.Length == 1)
            { strDay = "0" + strDay; }
            String strMonth = dteReleaseDate.Month.ToString();
            if (strMonth.Length == 1)
            { strMonth = "0" + strMonth; }
            String strYear = dteReleaseDate.Year.ToString();
            String strReleaseDate = strYear + "-" + strMonth + "-" + strDay;
            this.txtReleaseDate.Text = strReleaseDate;
            this.txtDetails.Text = obj_data.Details;
            this.txtMetaTitle.Text = obj_data.MovieMetaTitle;
            this.txtMetaDescription.Text = obj_data.MovieMetaDescription;
            this.txtMetaKeyword.Text = obj_data.MovieMetaKeyWord;
            this.txtCast.Text = obj_data.MovieCast;
            this.txtProducer.Text = obj_data.MovieProducer;
            this.txtDirector.Text = obj_data.MovieDirector;
            this.txtLanguage.Text = obj_data.MovieLanguage;
            this.txtQuality.Text = obj_data.MovieQuality;
            this.txtDownloadLink.Text = obj_data.DownloadLink;
            this.txtTrailerLink.Text = obj_data.TrailerLink;
            // Existing image file names go into hidden fields so that Save can keep them for any
            // slot where no new file is uploaded.
            this.hfPosterImage.Value = obj_data.PosterImage;
            this.hfImage1.Value = obj_data.Image1;
            this.hfImage2.Value = obj_data.Image2;
            this.hfImage3.Value = obj_data.Image3;
            this.hfImage4.Value = obj_data.Image4;
            // Multiple selection lets several genres be selected at once; ClearSelection removes
            // whatever was left selected from a previous movie.
            this.txtGenre.SelectionMode = ListSelectionMode.Multiple;
            this.txtGenre.ClearSelection();
            // MovieGene holds the genres joined by commas, as Save builds them; each part is
            // compared with each item's Text (ListItem.ToString returns Text), and a part with a
            // leading space matches nothing.
            string[] selectedValues = obj_data.MovieGene.Split(',');
            for (int i = 0; i < selectedValues.Length; i++)
            {
                for (int j = 0; j < this.txtGenre.Items.Count; j++)
                {
                    if (selectedValues[i] == this.txtGenre.Items[j].ToString())
                    {
                        this.txtGenre.Items[j].Selected = true;
                    }
                }
            }
            // Showing the panel reveals the form, and clearing ErrorLabel removes messages from
            // the previous action.
            this.pnlForm.Visible = true;
            ErrorLabel.Text = string.Empty;
        }

        protected void dgvMovies_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and pager rows have no Select button, so only data rows get the
            // script.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button btnSelect = ((Button)e.Row.FindControl("btnSelect"));
                HiddenField hfIsRowSelected = ((HiddenField)e.Row.FindControl("hfIsRowSelected"));
                // The Select button only runs SelectDeSelectRow in the browser with the hidden
                // field's UniqueID and the numeric row state, and "return false" stops the
                // postback, so a click marks the row for DeleteSelectedRecords instead of
                // selecting it on the server.
                btnSelect.Attributes.Add("onclick", "javascript:SelectDeSelectRow('" + hfIsRowSelected.UniqueID + "', "
                    + Convert.ToInt32(e.Row.RowState) + "); return false;");
            }
        }
        #endregion

        #region "BUTTONS"

        /// <summary>
        /// Switches to insert mode and resets the form: text boxes are emptied, and both drop-downs
        /// and the genre list go back to their first item, which IsValidateInput treats as nothing
        /// chosen.
        /// </summary>
        protected void btnAddNew_Click(object sender, EventArgs e)
        {
            Session["OperationMode"] = "INSERT";
            this.txtTitle.Text = string.Empty;
            this.txtRating.Text = string.Empty;
            this.txtMovieCategory.SelectedIndex = 0;
            this.txtReleaseDate.Text = string.Empty;
            this.txtDetails.Text = string.Empty;
            this.txtMetaTitle.Text = string.Empty;
            this.txtMetaDescription.Text = string.Empty;
            this.txtMetaKeyword.Text = string.Empty;
            this.txtCast.Text = string.Empty;
            this.txtProducer.Text = string.Empty;
            this.txtDirector.Text = string.Empty;
            this.txtLanguage.Text = string.Empty;
            this.txtQuality.SelectedIndex = 0;
            this.txtGenre.SelectedIndex = 0;
            this.txtDownloadLink.Text = string.Empty;
            this.txtTrailerLink.Text = string.Empty;
            this.hfImage1.Value = string.Empty;
            this.hfImage2.Value = string.Empty;
            this.hfImage3.Value = string.Empty;
            this.hfImage4.Value = string.Empty;
            this.pnlForm.Visible = true;
            ErrorLabel.Text = string.Empty;

        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved when validation fails, because IsValidateInput has already filled
            // in ErrorLabel and shown it.
            if (IsValidateInput() == true)
            {
                try
                {
                    Save();
                    LoadMoviesList();
                    // After Save, hfMovieID holds the new id from an insert or the existing id on
                    // an update, and the success text appears only when it is above zero; empty
                    // text makes Convert.ToInt32 throw, and the catch reports that.
                    if (Convert.ToInt32(hfMovieID.Value) > 0)
                    {
                        ErrorLabel.Text = "Record Saved Successfully";
                        ErrorLabel.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from Save end up here as the label text, including the image-type
                    // check in GetImageExtension.
                    ErrorLabel.Text = ex.Message.ToString();
                    ErrorLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Builds a MoviesInfo from the form and writes it through Controller. For each of the five
        /// image slots it uploads the posted file when one was chosen, and otherwise keeps the name
        /// held in the matching hidden field. The uploads run before the database call, so a file
        /// can already be on disk when the insert or update throws.
        /// </summary>
        private void Save()
        {
            String MoviePosterImage = string.Empty;
            String MovieImage1 = string.Empty;
            String MovieImage2 = string.Empty;
            String MovieImage3 = string.Empty;
            String MovieImage4 = string.Empty;

            if (FileUploadPosterImage.FileName.Trim().Length > 0)
            {
                MoviePosterImage = UploadFile();
            }
            else
            {
                MoviePosterImage = hfPosterImage.Value.Trim();
            }

            if (FileUploadImage1.FileName.Trim().Length > 0)
            {
                MovieImage1 = UploadFile1();
            }
            else
            {
                MovieImage1 = hfImage1.Value.Trim();
            }
            if (FileUploadImage2.FileName.Trim().Length > 0)
            {
                MovieImage2 = UploadFile2();
            }
            else
            {
                MovieImage2 = hfImage2.Value.Trim();
            }
            if (FileUploadImage3.FileName.Trim().Length > 0)
            {
                MovieImage3 = UploadFile3();
            }
            else
            {
                MovieImage3 = hfImage3.Value.Trim();
            }
            if (FileUploadImage4.FileName.Trim().Length > 0)
            {
                MovieImage4 = UploadFile4();
            }
            else
            {
                MovieImage4 = hfImage4.Value.Trim();
            }
            Controller obj = new Controller();
            MoviesInfo obj_data = new MoviesInfo();
            obj_data.MovieName = this.txtTitle.Text.Trim();
            obj_data.MovieRating = this.txtRating.Text.Trim();
            obj_data.MovieCategory = this.txtMovieCategory.Text.Trim();
            obj_data.dteReleaseDate = this.txtReleaseDate.Text;
            obj_data.Details = this.txtDetails.Text.Trim();
            obj_data.MovieMetaTitle = this.txtMetaTitle.Text.Trim();
            obj_data.MovieMetaDescription = this.txtMetaDescription.Text.Trim();
            obj_data.MovieMetaKeyWord = this.txtMetaKeyword.Text.Trim();
            obj_data.MovieCast = this.txtCast.Text.Trim();
            obj_data.MovieProducer = this.txtProducer.Text.Trim();
            obj_data.MovieDirector = this.txtDirector.Text.Trim();
            obj_data.MovieLanguage = this.txtLanguage.Text.Trim();
            obj_data.MovieQuality = this.txtQuality.Text.Trim();
            // Selected genres are joined by their Value with a trailing comma, and TrimEnd then
            // removes that comma: selecting "Action" and "Drama" gives "Action,Drama".
            foreach (ListItem currentselection in this.txtGenre.Items)
            {
                if (currentselection.Selected)
                {
                    obj_data.MovieGene += currentselection.Value + ",";
                }
            }
            obj_data.MovieGene = obj_data.MovieGene.TrimEnd(',');
            obj_data.DownloadLink = this.txtDownloadLink.Text.Trim();
            obj_data.TrailerLink = this.txtTrailerLink.Text.Trim();
            obj_data.PosterImage = MoviePosterImage;
            obj_data.Image1 = MovieImage1;
            obj_data.Image2 = MovieImage2;
            obj_data.Image3 = MovieImage3;
            obj_data.Image4 = MovieImage4;
            // The mode comes from the most recent Add New or grid selection; if neither has run in
            // the session, Session["OperationMode"] is null and ToString throws.
            if (Session["OperationMode"].ToString() == "INSERT")
            {
                // AddMovies returns the new record's id, and storing it here lets btnSave_Click
                // check it before showing the success message.
                this.hfMovieID.Value = obj.AddMovies(Session["_strDBConn"].ToString(), obj_data).ToString();
            }
            else
            {
                obj_data.MovieID = Convert.ToInt32(hfMovieID.Value.ToString());
                obj.UpdateMovies(Session["_strDBConn"].ToString(), obj_data);
                // After an update the hidden fields take the names just saved, so a later save
                // with no new uploads keeps these images.
                hfImage1.Value = MovieImage1;
                hfImage2.Value = MovieImage2;
                hfImage3.Value = MovieImage3;
                hfImage4.Value = MovieImage4;
            }
        }

        /// <summary>
        /// Saves the poster upload under Images/Movies with a name made of "MVE", the time of day
        /// down to millionths of a second and the original extension: "MVE" + "142530123456" +
        /// ".jpg". It returns that name for the record.
        /// </summary>
        private string UploadFile()
        {
            String extension = GetImageExtension(this.FileUploadPosterImage);
            String strFileName = String.Format("{0}{1}{2}", "MVE", DateTime.Now.ToString("HHmmssffffff"), extension);
            this.FileUploadPosterImage.PostedFile.SaveAs(Server.MapPath("../Images/Movies/" + strFileName));
            return strFileName;
        }

        /// <summary>
        /// Works like UploadFile but uses its own prefix; each of the four extra slots has a
        /// different prefix, so files saved within the same time stamp still get different names.
        /// </summary>
        private string UploadFile1()
        {
            String extension = GetImageExtension(this.FileUploadImage1);
            String strFileName = String.Format("{0}{1}{2}", "MVEMG0", DateTime.Now.ToString("HHmmssffffff"), extension);
            this.FileUploadImage1.PostedFile.SaveAs(Server.MapPath("../Images/Movies/" + strFileName));
            return strFileName;
        }
        private string UploadFile2()
        {
            String extension = GetImageExtension(this.FileUploadImage2);
            String strFileName = String.Format("{0}{1}{2}", "MVEMG1", DateTime.Now.ToString("HHmmssffffff"), extension);
            this.FileUploadImage2.PostedFile.SaveAs(Server.MapPath("../Images/Movies/" + strFileName));
            return strFileName;
        }

        private string UploadFile3()
        {
            String extension = GetImageExtension(this.FileUploadImage3);
            String strFileName = String.Format("{0}{1}{2}", "MVEMG2", DateTime.Now.ToString("HHmmssffffff"), extension);
            this.FileUploadImage3.PostedFile.SaveAs(Server.MapPath("../Images/Movies/" + strFileName));
            return strFileName;
        }

        private string UploadFile4()
        {
            String extension = GetImageExtension(this.FileUploadImage4);
            String strFileName = String.Format("{0}{1}{2}", "MVEMG3", DateTime.Now.ToString("HHmmssffffff"), extension);
            this.FileUploadImage4.PostedFile.SaveAs(Server.MapPath("../Images/Movies/" + strFileName));
            return strFileName;
        }

        /// <summary>
        /// Takes the extension, with its leading dot, from the client's file name, and throws
        /// InvalidDataException unless MaintainCartoon.IsImageExtension accepts it; the throw
        /// happens before SaveAs, so no file is written for a rejected slot.
        /// </summary>
        internal static string GetImageExtension(FileUpload upload)
        {
            String extension = Path.GetExtension(upload.FileName.Trim());
            if (!MaintainCartoon.IsImageExtension(extension))
            {
                throw new InvalidDataException("Only image files can be uploaded");
            }
            return extension;
        }

        /// <summary>
        /// Runs every check, adds one line per failure under a heading in ErrorLabel and returns
        /// false if any check failed, so the user sees all problems at once. Text fields are only
        /// tested for empty text, so input made of spaces passes, and index 0 of each list stands
        /// for no choice.
        /// </summary>
        private Boolean IsValidateInput()
        {
            Boolean blnFlag = true;

            ErrorLabel.Text = "Following Error(s) Occured";
            ErrorLabel.Text += "<br />-----------------------------";

            if (string.IsNullOrEmpty(this.txtTitle.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Movie Title is Required";
            }
            if (this.txtMovieCategory.SelectedIndex == 0)
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Select Movie Category";
            }
            if (string.IsNullOrEmpty(this.txtReleaseDate.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Select Movie Release Date";
            }
            if (string.IsNullOrEmpty(this.txtDetails.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Movie Story Line is Required";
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
            if (string.IsNullOrEmpty(this.txtMetaKeyword.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Meta Keyword is Required";
            }
            if (string.IsNullOrEmpty(this.txtCast.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Movie Cast is Required";
            }
            if (string.IsNullOrEmpty(this.txtProducer.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Movie Producer is Required";
            }
            if (string.IsNullOrEmpty(this.txtDirector.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Movie Director is Required";
            }
            if (this.txtQuality.SelectedIndex == 0)
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Select Movie Quality";
            }
            // For the multi-select genre list, SelectedIndex is the lowest selected index, so any
            // selection that includes the first item fails this check.
            if (this.txtGenre.SelectedIndex == 0)
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Select Movie Genre";
            }
            if (string.IsNullOrEmpty(this.txtDownloadLink.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Download Link is Required";
            }
            if (string.IsNullOrEmpty(this.txtTrailerLink.Text))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Trailer Link is Required";
            }
            // A new movie needs a poster file; on update the poster name already in hfPosterImage
            // is enough.
            if (Session["OperationMode"].ToString() == "INSERT" && string.IsNullOrEmpty(this.FileUploadPosterImage.FileName))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Poster Image is Required";
            }
            if (Session["OperationMode"].ToString() == "UPDATE" && string.IsNullOrEmpty(this.FileUploadPosterImage.FileName)
                && string.IsNullOrEmpty(hfPosterImage.Value))
            {
                blnFlag = false;
                ErrorLabel.Text += "<br />Poster Image is Required";
            }

            // On failure the label is shown and given focus; on success it is hidden, and
            // btnSave_Click may show it again with the save result.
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
        /// Hides the form without saving; the operation mode and the hidden fields keep their
        /// values.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            this.pnlForm.Visible = false;
            ErrorLabel.Text = string.Empty;
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedRecords();
        }

        /// <summary>
        /// Collects the pkMovieID key of each row on the current grid page whose hfIsRowSelected is
        /// 1, building a list such as "4, 9, 12", and passes it to DeleteSelectedMovies in one
        /// call. Rows on other pages are never included, and when no row is marked only a message
        /// is set. Empty hidden-field text makes Convert.ToInt32 throw, and the catch reports it.
        /// </summary>
        private void DeleteSelectedRecords()
        {
            bool blnFirst = true;
            string strCodes = string.Empty;
            Controller objController = new Controller();

            try
            {
                foreach (GridViewRow row in this.dgvMovies.Rows)
                {
                    if (Convert.ToInt32(((HiddenField)row.FindControl("hfIsRowSelected")).Value) == 1)
                    {
                        // blnFirst keeps the ", " separator off the first key.
                        if (blnFirst)
                        {
                            strCodes = this.dgvMovies.DataKeys[row.RowIndex].Values["pkMovieID"].ToString();
                            blnFirst = false;
                        }
                        else
                        {
                            strCodes += String.Format(", {0}", this.dgvMovies.DataKeys[row.RowIndex].Values["pkMovieID"].ToString());
                        }

                    }
                }
                if (strCodes.Trim().Length > 0)
                {
                    objController.DeleteSelectedMovies(Session["_strDBConn"].ToString(), strCodes);
                    LoadMoviesList();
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


    }
}
