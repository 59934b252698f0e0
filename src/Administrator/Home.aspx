<%@ Page Title="FreePlay Administrator" Language="C#" MasterPageFile="~/Administrator/Admin.Master" AutoEventWireup="true" CodeBehind="Home.aspx.cs" Inherits="FreePlay.Administrator.Home" %>

<asp:Content ID="Content2" ContentPlaceHolderID="Body" runat="server">
    <h1>FreePlay Administrator</h1>
    <p>Choose what to maintain from the menu above.</p>
</asp:Content>
