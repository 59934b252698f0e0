<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="CartoonPost.aspx.cs" Inherits="FreePlay.CartoonPost" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <title id="txtPageTitle" runat="server">FreePlay - Cartoon</title>
    <meta id="txtFaceBootMetaPageUrl" runat="server" property="og:url" />
    <meta id="txtFaceBookMetaPostTitle" runat="server" property="og:title" />
    <meta id="txtFaceBookMetaPostDescription" runat="server" property="og:description" />
    <meta id="txtFaceBookMetaPostImage" runat="server" property="og:image" />
    <meta id="txtTwitterMetaPostTitle" runat="server" name="twitter:title" />
    <meta id="txtTwitterMetaPostDescription" runat="server" name="twitter:description" />
    <meta id="txtTwitterMetaPostImage" runat="server" name="twitter:image" />
    <meta id="txtGoogleMetaDescription" runat="server" name="description" />
    <meta id="txtGoogleKeywords" runat="server" name="keywords" />
</asp:Content>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 id="txtCartoonName" runat="server"></h1>
    <asp:Image ID="imgPoster" runat="server" AlternateText="Poster" Width="240" />
    <p id="txtDescription" runat="server"></p>

    <asp:Panel ID="pnlAllSecond" runat="server">
        <h2>Episodes</h2>
        <asp:ListView ID="lvAllSecond" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='<%# Eval("varEpisodeLink") %>'><%# Eval("varEpisodeTitle") %></a> (<%# Eval("strEpisodeDate") %>)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No episodes yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>
</asp:Content>
