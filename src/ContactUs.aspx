<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="ContactUs.aspx.cs" Inherits="FreePlay.ContactUs" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <title id="txtPageTitle" runat="server">Free Play - Contact Us</title>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Contact Us</h1>
    <p>
        First name<br />
        <asp:TextBox ID="txtFirstName" runat="server" />
        <asp:Label ID="errFirstNameResuired" runat="server" Text="First name is required" ForeColor="Red" Visible="false" />
    </p>
    <p>
        Last name<br />
        <asp:TextBox ID="txtLastName" runat="server" />
        <asp:Label ID="errLastNameRequired" runat="server" Text="Last name is required" ForeColor="Red" Visible="false" />
    </p>
    <p>
        Email<br />
        <asp:TextBox ID="txtEmail" runat="server" />
        <asp:Label ID="errEmailRequired" runat="server" Text="Email is required" ForeColor="Red" Visible="false" />
        <asp:Label ID="errEmailInvalid" runat="server" Text="Email is invalid" ForeColor="Red" Visible="false" />
    </p>
    <p>
        Contact number<br />
        <asp:TextBox ID="txtContact" runat="server" />
        <asp:Label ID="errContactRequired" runat="server" Text="Contact number is required" ForeColor="Red" Visible="false" />
    </p>
    <p>
        Message<br />
        <asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" Rows="6" Columns="50" />
        <asp:Label ID="errMessageRequired" runat="server" Text="Message is required" ForeColor="Red" Visible="false" />
    </p>
    <p>
        <asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click" />
        <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
    </p>
</asp:Content>
