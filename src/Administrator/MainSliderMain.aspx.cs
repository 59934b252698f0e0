/*
 * Admin page for the main slider list: a GridView shows rows from Controller.GetSliderMainList,
 * and one hidden panel serves for both adding and editing, with the mode held in
 * Session["OperationMode"] as INSERT or UPDATE. Selecting a row loads it into the panel in UPDATE
 * mode, while Add New clears the name in INSERT mode. Save validates, uploads a new image if one
 * was chosen, and calls AddSliderMain or UpdateSliderMain. Delete reads a hidden field that
 * browser script toggles on each row and sends the chosen pkID keys as one comma-separated string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using FreePlaySystem;
using FreePlaySystem.Data;


namespace FreePlay.Administrator
{
    /// <summary>
    /// <Name>MainSliderMain</Name>
    /// </summary>
    public partial class MainSliderMain : System.Web.UI.Page
    {
        #region Grid View
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps postbacks from rebinding over user input;
            // without the login entry the grid is simply left empty.
            if (!IsPostBack && Session["_AdminLoggedIn"] != null)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            Controller objCtrl = new Controller();
            dgvSliderMain.DataSource = null;
            dgvSliderMain.DataSource = objCtrl.GetSliderMainList(Session["_strDBConn"].ToString());
            dgvSliderMain.DataBind();
        }

        protected void dgvSliderMain_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Setting PageIndex alone does not redraw the grid; LoadData rebinds it so the new
            // page shows.
            dgvSliderMain.PageIndex = e.NewPageIndex;
            LoadData();
        }

        protected void dgvSliderMain_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button btnSelect = (Button)e.Row.FindControl("btnSelect");
                HiddenField hfIsRowSelected = (HiddenField)e.Row.FindControl("hfIsRowSelected");

                // The script gets the hidden field's UniqueID and the row state as an integer, and
                // return false stops a postback, so selection lives only in hfIsRowSelected until
                // Delete is clicked.
                btnSelect.Attributes.Add("onclick", "javascript:SelectDeSelectRow('" + hfIsRowSelected.UniqueID + "', " + Convert.ToInt32(e.Row.RowState) + "); return false;");
            }

        }

        protected void dgvSliderMain_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            try
            {
                Session["OperationMode"] = "UPDATE";
                Controller objCtrl = new Controller();
                UpcomingInfo objinfo = new UpcomingInfo();
                // The key is read from DataKeys at the index being selected; int.Parse throws on a
                // non-numeric key, and the catch rethrows it unchanged.
                objinfo = objCtrl.GetSliderMainData(Session["_strDBConn"].ToString(), int.Parse(dgvSliderMain.DataKeys[e.NewSelectedIndex].Value.ToString()));
                hfID.Value = objinfo.UpComingID.ToString();
                txtName.Text = objinfo.CategoryName;
                // Keeping the current image name here lets Save reuse it when no new file is
                // uploaded.
                hfPosterImage.Value = objinfo.ImagePath;
                pnlForm.Visible = true;

                ErrorLabel.Visible = true;
                ErrorLabel.Text = string.Empty;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region Events
        protected void btnAddNew_Click(object sender, EventArgs e)
        {
            // Save later overwrites hfID with the id returned by AddSliderMain.
            Session["OperationMode"] = "INSERT";
            txtName.Text = string.Empty;
            pnlForm.Visible = true;
            ErrorLabel.Text = string.Empty;
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSelectedRecords();
        }

        private void DeleteSelectedRecords()
        {
            // The flag decides whether a comma goes before each key, so selecting keys 4, 7 and 9
            // builds "4, 7, 9".
            bool blnFirstRecord = true;
            string strCondition = string.Empty;
            Controller objCtrl = new Controller();
            try
            {
                foreach (GridViewRow row in dgvSliderMain.Rows)
                {
                    // Only a value of exactly 1 counts as selected; Convert.ToInt32 throws on a
                    // non-numeric value, and the catch below shows that message.
                    if (Convert.ToInt32(((HiddenField)row.FindControl("hfIsRowSelected")).Value) == 1)
                    {

                        if (blnFirstRecord)
                        {
                            strCondition = dgvSliderMain.DataKeys[row.RowIndex].Values["pkID"].ToString();
                            blnFirstRecord = false;
                        }
                        else
                        {
                            strCondition += string.Format(", {0}", dgvSliderMain.DataKeys[row.RowIndex].Values["pkID"].ToString());
                        }
                    }
                }

                // An empty string means no row had its hidden field set to 1, so nothing is sent
                // to the database.
                if (strCondition.Trim().Length > 0)
                {
                    objCtrl.DeleteSelectedSlider(Session["_strDBConn"].ToString(), strCondition);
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

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            pnlForm.Visible = false;
            ErrorLabel.Text = string.Empty;
            ErrorLabel.Visible = false;
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsValidateInput())
                {
                    try
                    {
                        this.Save();
                        LoadData();
                        // After an insert hfID holds the new id, and after an update it holds the
                        // edited id; the success text appears only when that value is above zero.
                        if (Convert.ToInt32(hfID.Value) > 0)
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

        private void Save()
        {
            string strPosterImagePath = string.Empty;
            // A newly chosen file wins; otherwise the image name stored from the selected row is
            // kept.
            if (FileUploadPosterImage.FileName.Trim().Length > 0)
            {
                strPosterImagePath = UploadFile();
            }
            else
            {
                strPosterImagePath = hfPosterImage.Value.Trim();
            }

            Controller objCtrl = new Controller();
            UpcomingInfo objInfo = new UpcomingInfo();
            objInfo.CategoryName = txtName.Text.Trim();
            objInfo.ImagePath = strPosterImagePath;

            // OperationMode must already be set by Add New or by selecting a row, or ToString
            // throws here.
            if (Session["OperationMode"].ToString() == "INSERT")
            {
                hfID.Value = objCtrl.AddSliderMain(Session["_strDBConn"].ToString(), objInfo).ToString();
            }
            else
            {
                objInfo.UpComingID = Convert.ToInt32(hfID.Value.ToString());
                objCtrl.UpdateSliderMain(Session["_strDBConn"].ToString(), objInfo);
            }
        }

        private string UploadFile()
        {
            string strExtension = MaintainMovies.GetImageExtension(FileUploadPosterImage);
            // The name is UPC plus the time of day to the microsecond plus the extension from
            // MaintainMovies.GetImageExtension, so a save at 14:03:22.123456 starts
            // UPC140322123456; only this file name, not its folder, is stored.
            string strFileName = string.Format("{0}{1}{2}", "UPC", DateTime.Now.ToString("HHmmssffffff"), strExtension);
            // MapPath resolves the Images/SliderMain folder one level above this page's folder.
            FileUploadPosterImage.PostedFile.SaveAs(Server.MapPath("../Images/SliderMain/" + strFileName));
            return strFileName;
        }

        private bool IsValidateInput()
        {
            bool blnResult = true;

            // The header is written on every call, but the label is shown only when a check fails.
            ErrorLabel.Text = "Following Error(s) Occured";
            ErrorLabel.Text += "<br />-----------------------------";

            if (string.IsNullOrEmpty(txtName.Text))
            {
                blnResult = false;
                ErrorLabel.Text += "<br />Name is Required";
            }

            // In INSERT mode a file must be chosen, since there is no stored image yet to fall
            // back on.
            if (Session["OperationMode"].ToString() == "INSERT")
            {
                if ((string.IsNullOrEmpty(FileUploadPosterImage.FileName)))
                {
                    blnResult = false;
                    ErrorLabel.Text += "<br />Image is Required";
                }
            }

            // In UPDATE mode an image is missing only when there is neither a new file nor a
            // stored name from the selected row.
            if (Session["OperationMode"].ToString() == "UPDATE" && (string.IsNullOrEmpty(FileUploadPosterImage.FileName) && string.IsNullOrEmpty(hfPosterImage.Value)))
            {
                blnResult = false;
                ErrorLabel.Text += "<br />Image is Required";
            }

            if (blnResult == false)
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
        #endregion  
    }
}
