/*
 * Handles a request form. The first load writes a title tag and stores the connection string in
 * session. Reset clears the inputs. Submit validates name, title and type, then copies the fields
 * into a RequestInfo that is passed to Controller.AddRequest.
 */
namespace FreePlay
{
    using FreePlaySystem;
    using System;
    using System.Configuration;
    using FreePlaySystem.Data;
    public partial class Request : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Written during Page_Load, so the tag goes out ahead of the page's rendered
                // markup.
                Response.Write("<title>Free Play - Request</title>");
                // btnSubmit_ServerClick reads this session value on a later postback.
                Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
            }
        }


        /// <summary>
        /// event for reset button
        /// </summary>
        protected void btnReset_ServerClick(object sender, EventArgs e)
        {
            try
            {
                txtName.Value = string.Empty;
                txtEmail.Value = string.Empty;
                // Index 0 is the entry that IsInputValidate treats as no type chosen.
                txtSelectType.SelectedIndex = 0;
                txtTitle.Value = string.Empty;
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// event for submit button button
        /// </summary>
        protected void btnSubmit_ServerClick(object sender, EventArgs e)
        {
            // When validation fails, nothing is saved, and ErrorLabel lists every problem found.
            if (IsInputValidate() == true)
            {
                Controller objController = new Controller();
                RequestInfo objDBRequestInfo = new RequestInfo();
                // Name and Email are trimmed, while Title and both select values are stored as
                // they are.
                objDBRequestInfo.Name = txtName.Value.Trim();
                objDBRequestInfo.Email = txtEmail.Value.Trim();
                objDBRequestInfo.Type = txtSelectType.Value;
                objDBRequestInfo.Other = txtSelectOther.Value;
                objDBRequestInfo.Title = txtTitle.Value;
                objController.AddRequest(Session["_strDBConn"].ToString(), objDBRequestInfo);
            }
        }

        /// <summary>
        /// Validation Method
        /// </summary>
        private bool IsInputValidate()
        {

            // Every check runs, so all failures are listed together under the header lines set
            // here.
            bool Result = true;
            ErrorLabel.Text = "Following Error(s) Occured";
            ErrorLabel.Text += "<br />-----------------------------";

            if (string.IsNullOrEmpty(txtName.Value))
            {
                Result = false;
                ErrorLabel.Text += "<br /> Name is Required";
                // Only the name check moves the focus, to the name field.
                txtName.Focus();
            }
            if (string.IsNullOrEmpty(txtTitle.Value))
            {
                Result = false;
                ErrorLabel.Text += "<br /> Title is Required";
            }
            if (txtSelectType.SelectedIndex == 0)
            {
                Result = false;
                ErrorLabel.Text += "<br /> Select Type";
            }
            // The label is hidden again after a valid submit, so errors from an earlier attempt no
            // longer show.
            if (!Result)
            {
                ErrorLabel.Visible = true;
            }
            else
            {
                ErrorLabel.Visible = false;
            }
            return Result;

        }
    }
}
