/*
 * Code-behind for a contact form that checks five text boxes on submit and reports each failure
 * next to its field. IsValidInput checks every field in turn rather than stopping at the first
 * failure. It marks a failing box red and shows its error label, or restores the gray border and
 * hides the label when the field passes. A valid submit writes an alert script to the response and
 * then clears the form through Reset, which also restores every border and hides every error
 * label.
 */
using System;
using System.Configuration;
using System.Web.UI;
using System.Text.RegularExpressions;
using System.Drawing;

namespace FreePlay
{
    public partial class ContactUs : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, so the session holds the connection
            // string once this page has loaded.
            Session["_strDBConn"] = ConfigurationManager.ConnectionStrings["connPROD"].ConnectionString;
        }

        protected void btnReset_Click(object sender, EventArgs e)
        {
            Reset();
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (IsValidInput())
            {
                // The script is written straight into the response, so the alert runs when the
                // browser renders the page; Reset then empties the fields in the page that is sent
                // back.
                Response.Write("<script>alert('success')</script>");
                Reset();
            }
        }

        private bool IsValidEmailFormat(string s)
        {
            return Regex.IsMatch(s, @"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$");
        }

        private bool IsValidInput()
        {
            bool IsValid = true;
            Color _clrGray = Color.FromName("#ccc");
            Color _clrRed = Color.FromName("#f30f0f");
            // Each failing field calls Focus; ASP.NET keeps only the last control set, so the last
            // failing field checked gets focus.
            if (string.IsNullOrEmpty(txtFirstName.Text))
            {
                IsValid = false;
                txtFirstName.BorderColor = _clrRed;
                errFirstNameResuired.Visible = true;
                txtFirstName.Focus();
            }
            if (txtFirstName.Text != string.Empty)
            {
                txtFirstName.BorderColor = _clrGray;
                errFirstNameResuired.Visible = false;
            }
            if (string.IsNullOrEmpty(txtLastName.Text))
            {
                IsValid = false;
                txtLastName.BorderColor = _clrRed;
                errLastNameRequired.Visible = true;
                txtLastName.Focus();
            }
            if (txtLastName.Text != string.Empty)
            {
                txtLastName.BorderColor = _clrGray;
                errLastNameRequired.Visible = false;
            }
            errEmailRequired.Visible = errEmailInvalid.Visible = false; txtEmail.BorderColor = _clrGray; // clear the email errors of an earlier submit
            if (string.IsNullOrEmpty(txtEmail.Text))
            {
                IsValid = false;
                txtEmail.BorderColor = _clrRed;
                txtEmail.Focus();
                errEmailRequired.Visible = true;
            }
            // The format check uses the trimmed text; when it fails, the required label is hidden
            // so that only the invalid-format label shows.
            if (txtEmail.Text.Trim().Length > 0)
            {
                if (!IsValidEmailFormat(txtEmail.Text.Trim()))
                {
                    IsValid = false;
                    errEmailInvalid.Visible = true;
                    errEmailRequired.Visible = false;
                    txtEmail.BorderColor = _clrRed;
                    txtEmail.Focus();
                }
            }
            if (string.IsNullOrEmpty(txtContact.Text))
            {
                IsValid = false;
                txtContact.BorderColor = _clrRed;
                errContactRequired.Visible = true;
                txtContact.Focus();
            }
            if (txtContact.Text != string.Empty)
            {
                txtContact.BorderColor = _clrGray;
                errContactRequired.Visible = false;
            }
            if (string.IsNullOrEmpty(txtMessage.Text))
            {
                IsValid = false;
                txtMessage.BorderColor = _clrRed;
                errMessageRequired.Visible = true;
                txtMessage.Focus();
            }
            if (txtMessage.Text != string.Empty)
            {
                txtMessage.BorderColor = _clrGray;
                errMessageRequired.Visible = false;
            }
            if (!IsValid)
            {
                IsValid = false;
            }
            return IsValid;
        }

        private void Reset()
        {
            Color _byDefault = Color.FromName("#ccc");
            txtEmail.Text = string.Empty;
            txtFirstName.Text = string.Empty;
            txtLastName.Text = string.Empty;
            txtMessage.Text = string.Empty;
            txtContact.Text = string.Empty;
            txtContact.BorderColor = _byDefault;
            txtEmail.BorderColor = _byDefault;
            txtFirstName.BorderColor = _byDefault;
            txtLastName.BorderColor = _byDefault;
            txtMessage.BorderColor = _byDefault;
            errContactRequired.Visible = false;
            errEmailInvalid.Visible = false;
            errEmailRequired.Visible = false;
            errFirstNameResuired.Visible = false;
            errLastNameRequired.Visible = false;
            errMessageRequired.Visible = false;
        }
    }
}
