<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="SongsPost.aspx.cs" Inherits="FreePlay.SongsPost" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <title id="txtPageTitle" runat="server">FreePlay - Songs</title>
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
    <h1 id="txtSongTitle" runat="server"></h1>
    <asp:Image ID="ImgPoster" runat="server" AlternateText="Poster" Width="240" />
    <p>Released: <span id="txtReleaseDate" runat="server"></span></p>
    <p>Singer: <span id="txtSinger" runat="server"></span></p>
    <p>Music director: <span id="txtDirector" runat="server"></span></p>
    <p>Lyricist: <span id="txtLyricist" runat="server"></span></p>

    <h2>Songs</h2>
    <asp:ListView ID="lvSongs" runat="server">
        <LayoutTemplate>
            <ol><li runat="server" id="itemPlaceholder"></li></ol>
        </LayoutTemplate>
        <ItemTemplate>
            <li><%# Eval("varSongName") %>: <a href='<%# Eval("varPlayLink120") %>'>Play 120</a> | <a href='<%# Eval("varPlayLink320") %>'>Play 320</a></li>
        </ItemTemplate>
        <EmptyDataTemplate>No songs yet.</EmptyDataTemplate>
    </asp:ListView>
</asp:Content>
