<%@ Page Title="Free Play - Request" Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="Request.aspx.cs" Inherits="FreePlay.Request" %>
<%@ Register TagPrefix="html5" Namespace="System.Web.UI.HtmlControls" Assembly="FreePlay" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Request</h1>
    <p>
        Name<br />
        <input type="text" id="txtName" runat="server" />
    </p>
    <p>
        Email (optional)<br />
        <html5:HtmlInputGenericControl ID="txtEmail" runat="server" />
    </p>
    <p>
        Type<br />
        <select id="txtSelectType" runat="server">
            <option>Select</option>
            <option>Movie</option>
            <option>Drama</option>
            <option>Cartoon</option>
            <option>Song</option>
            <option>Game</option>
            <option>Online Game</option>
        </select>
    </p>
    <p>
        Other (optional)<br />
        <select id="txtSelectOther" runat="server">
            <option value="">None</option>
            <option>Bollywood</option>
            <option>Hollywood</option>
            <option>Animated</option>
            <option>Indian</option>
            <option>Pakistani</option>
            <option>English</option>
            <option>Others</option>
        </select>
    </p>
    <p>
        Title<br />
        <input type="text" id="txtTitle" runat="server" />
    </p>
    <p>
        <button type="button" id="btnReset" runat="server" onserverclick="btnReset_ServerClick">Reset</button>
        <button type="button" id="btnSubmit" runat="server" onserverclick="btnSubmit_ServerClick">Submit</button>
    </p>
    <asp:Label ID="ErrorLabel" runat="server" ForeColor="Red" Visible="false" />
</asp:Content>
