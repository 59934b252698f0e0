<%@ Page Title="Free Play - Privacy Policy" Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="PrivacyPolicy.aspx.cs" Inherits="FreePlay.PrivacyPolicy" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Privacy Policy</h1>
    <p>FreePlay does not ask you to sign up and keeps no account of its visitors.</p>
    <p>When you send a request, we store the name, email address, type and title you typed, only to find the title you asked for.
        We do not sell or share this information.</p>
    <p>The site uses a session cookie while you browse; it is removed when you close your browser.</p>
    <p>Questions about this policy: use <a href="ContactUs.aspx">Contact Us</a>.</p>
</asp:Content>
