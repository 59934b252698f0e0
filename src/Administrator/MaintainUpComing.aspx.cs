/*
 * Runs the admin page for upcoming entries, each a category, release date and poster image, listed
 * in dgvUpComing and edited in pnlForm. Selecting a grid row loads a record into the form in
 * UPDATE mode, Add New opens the form in INSERT mode, and Save validates, uploads a new poster if
 * one was chosen, and inserts or updates through Controller. Session["OperationMode"] carries the
 * mode from the opening action to the save postback, and Session["_strDBConn"] feeds every
 * Controller call. Several handlers catch exceptions and do nothing, so a failure there shows no
 * message.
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
    public partial class MaintainUpComing : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The list loads on the first request only when Session["_AdminLoggedIn"] is set;
            // otherwise the grid stays empty.
            if (!Page.IsPostBack && Session["_AdminLoggedIn"] != null)
            {
                LoadData();

            }
        }
        private void LoadData()
        {
            Controller objController = new Controller();
            dgvUpComing.DataSource = null;
            dgvUpComing.DataSource = objController.GetUpCominglist(Session["_strDBConn"].ToString());
            dgvUpComing.DataBind();
        }

        /// <summary>
        /// Starts an insert: clears the date and resets the category to the placeholder at index 0,
        /// which validation treats as unset; the INSERT flag makes a poster upload required.
        /// </summary>
        protected void btnAddNew_Click(object sender, EventArgs e)
        {
            try
            {
                Session["OperationMode"] = "INSERT";
                txtReleaseDate.Text = string.Empty;
              txtCategory.SelectedIndex= 0;               
                pnlForm.Visible = true;
                ErrorLabel.Text = string.Empty;
            }
            catch (Exception)
            {

                
            }
        }

        /// <summary>
        /// Hides the form and its messages; field values stay until the next Add New or row
        /// selection.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                pnlForm.Visible = false;
                ErrorLabel.Text = string.Empty;
                ErrorLabel.Visible = false;
            }
            catch (Exception)
            {

                
            }
        }

        /// <summary>
        /// Follows the same steps as the songs page: validate, Save, reload, and show success only
        /// when hfUpComigID holds a positive id. Errors from Save or the reload are shown; the
        /// outer catch is empty, so an exception raised during validation, such as from a missing
        /// OperationMode, shows nothing.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsValidateInput())
                {
                    try
                    {
                        Save();
                        LoadData();

                        if (Convert.ToInt32(hfUpComigID.Value) > 0)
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
            catch (Exception)
            {

                
            }
        }
        /// <summary>
        /// Writes the form through AddUpComing or UpdateUpComing depending on the mode. A fresh
        /// upload replaces the poster; otherwise the name kept in hfPosterImage is stored again.
        /// The category is saved as the selected item's text and the date as trimmed text.
        /// </summary>
        private void Save()
        {
            string PosterImagePath = string.Empty;
            if (FileUploadPosterImage.FileName.Trim().Length > 0)
            {
                PosterImagePath = UploadFile();
            }
            else
            {
                PosterImagePath = hfPosterImage.Value.Trim();
            }
            Controller objController = new Controller();
            UpcomingInfo objUpcoming = new UpcomingInfo();
            objUpcoming.CategoryName = txtCategory.SelectedItem.Text.Trim();
            objUpcoming.ReleaseDate = txtReleaseDate.Text.Trim();
            objUpcoming.ImagePath = PosterImagePath;


            if (Session["OperationMode"].ToString() == "INSERT")
            {
                hfUpComigID.Value = objController.AddUpComing(Session["_strDBConn"].ToString(), objUpcoming).ToString();
            }
            else
            {
                objUpcoming.UpComingID = Convert.ToInt32(hfUpComigID.Value.ToString());
                objController.UpdateUpComing(Session["_strDBConn"].ToString(), objUpcoming);
            }
        }
        /// <summary>
        /// Saves the upload under Images/UpComings and returns the generated name: "UPC", the time
        /// of day as HHmmssffffff, and the original extension, e.g. UPC093015000001.jpg for a .jpg
        /// file.
        /// </summary>
        private string UploadFile()
        {
            string strExtension = Path.GetExtension(FileUploadPosterImage.FileName.Trim());
            string strFileName = string.Format("{0}{1}{2}", "UPC", DateTime.Now.ToString("HHmmssffffff"), strExtension);
            FileUploadPosterImage.PostedFile.SaveAs(Server.MapPath("../Images/UpComings/" + strFileName));

            return strFileName;
        }
        /// <summary>
        /// Collects every failed rule into ErrorLabel as one HTML list and returns false if any
        /// rule failed. A poster upload is required on insert; on update the stored name in
        /// hfPosterImage is enough.
        /// </summary>
        private bool IsValidateInput()
        {

            bool mFlag = true;
            ErrorLabel.Text = "Following Error(s) Occured";
            ErrorLabel.Text = ErrorLabel.Text + "<br />-----------------------------";
            if (txtCategory.SelectedIndex == 0)
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Select Movie Category";
            }
            if (string.IsNullOrEmpty(txtReleaseDate.Text))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Select Movie Release Date";
            }

            if (Session["OperationMode"].ToString() == "INSERT" && string.IsNullOrEmpty(FileUploadPosterImage.FileName))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Poster Image is Required";
            }

            if (Session["OperationMode"].ToString() == "UPDATE" && string.IsNullOrEmpty(FileUploadPosterImage.FileName) && string.IsNullOrEmpty(hfPosterImage.Value))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Poster Image is Required";
            }

            if (FileUploadPosterImage.FileName.Trim().Length > 0 && !MaintainCartoon.IsImageExtension(Path.GetExtension(FileUploadPosterImage.FileName.Trim())))
            {
                mFlag = false;
                ErrorLabel.Text = ErrorLabel.Text + "<br />Poster Image must be an image file";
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
        /// Rebinds after setting the new page, since the grid keeps no data source between
        /// postbacks.
        /// </summary>
        protected void dgvUpComing_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            dgvUpComing.PageIndex = e.NewPageIndex;
            LoadData();
        }

        /// <summary>
        /// Uses the same client-side selection wiring as the songs grid: the button toggles
        /// hfIsRowSelected in the browser, and return false keeps it from posting back.
        /// </summary>
        protected void dgvUpComing_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button oButton = (Button)e.Row.FindControl("btnSelect");
                HiddenField hfIsRowSelected = (HiddenField)e.Row.FindControl("hfIsRowSelected");
                oButton.Attributes.Add("onclick", "javascript:SelectDeSelectRow('" + hfIsRowSelected.UniqueID + "', " + Convert.ToInt32(e.Row.RowState) + "); return false;");

            }
        }

        /// <summary>
        /// Loads the record keyed by the chosen row's first data key into the form and switches to
        /// UPDATE mode. The category is matched by text after ClearSelection, so an unknown name
        /// leaves no explicit choice. The date is rebuilt as yyyy-MM-dd with one-digit parts
        /// padded, e.g. day 4 becomes "04". Any exception stops the load without a message.
        /// </summary>
        protected void dgvUpComing_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            try
            {
                Session["OperationMode"] = "UPDATE";
                Controller objController = new Controller();
                UpcomingInfo objUpcoming = new UpcomingInfo();
                objUpcoming = objController.GetUpComingData(Session["_strDBConn"].ToString(), int.Parse(dgvUpComing.DataKeys[e.NewSelectedIndex].Value.ToString()));

                hfUpComigID.Value = objUpcoming.UpComingID.ToString();
                txtCategory.ClearSelection();
                ListItem categoryItem = txtCategory.Items.FindByText(objUpcoming.CategoryName);
                if (categoryItem != null)
                {
                    categoryItem.Selected = true;
                }
                System.DateTime dteReleaseDate = Convert.ToDateTime(objUpcoming.ReleaseDate);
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
               
                hfPosterImage.Value = objUpcoming.ImagePath;
                pnlForm.Visible = true;
                ErrorLabel.Visible = true;
                ErrorLabel.Text = string.Empty;
            }
            catch (Exception)
            {
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedRecords();
        }
        /// <summary>
        /// Joins the pkUpComingID key of each marked row on the current page into a list such as
        /// "3, 8" and deletes those rows in one DeleteSelectedUpComings call. With nothing marked
        /// it only writes a prompt, and any exception's message goes to ErrorLabel.
        /// </summary>
        private void DeleteSelectedRecords()
        {
            Boolean blnFirst = true;
            string strUpComingIDs = string.Empty;
            Controller objController = new Controller();

            try
            {
                foreach (GridViewRow gr in dgvUpComing.Rows)
                {
                    if (Convert.ToInt32(((HiddenField)gr.FindControl("hfIsRowSelected")).Value) == 1)
                    {
                        if (blnFirst == true)
                        {
                            strUpComingIDs = dgvUpComing.DataKeys[gr.RowIndex].Values["pkUpComingID"].ToString();

                            blnFirst = false;
                        }
                        else
                        {
                            strUpComingIDs += ", " + dgvUpComing.DataKeys[gr.RowIndex].Values["pkUpComingID"].ToString();
                        }
                    }

                }

                if (strUpComingIDs.Trim().Length > 0)
                {
                    objController.DeleteSelectedUpComings(Session["_strDBConn"].ToString(), strUpComingIDs);
                    LoadData();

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
