<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="MoviesPost.aspx.cs" Inherits="FreePlay.MoviesPost" %>
<%@ Register TagPrefix="html5" Namespace="System.Web.UI.HtmlControls" Assembly="FreePlay" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <title id="txtPageTitle" runat="server">FreePlay - Movie</title>
    <meta id="txtFaceBootMetaPageUrl" runat="server" property="og:url" content="" />
    <meta id="txtFaceBookMetaPostTitle" runat="server" property="og:title" content="" />
    <meta id="txtFaceBookMetaPostDescription" runat="server" property="og:description" content="" />
    <meta id="txtFaceBookMetaPostImage" runat="server" property="og:image" content="" />
    <meta id="txtTwitterMetaPostTitle" runat="server" name="twitter:title" content="" />
    <meta id="txtTwitterMetaPostDescription" runat="server" name="twitter:description" content="" />
    <meta id="txtTwitterMetaPostImage" runat="server" name="twitter:image" content="" />
    <meta id="txtGoogleMetaDescription" runat="server" name="description" content="" />
    <meta id="txtGoogleKeywords" runat="server" name="keywords" content="" />
</asp:Content>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 id="txtMovieTitle" runat="server"></h1>
    <asp:Image ID="imgPoster" runat="server" AlternateText="Poster" Width="240" />

    <h2>Watch</h2>
    <html5:HtmlVideo ID="vidMovie" runat="server" controls="controls" width="640" />
    <p>
        <asp:HyperLink ID="download" runat="server" Text="Download link" />
        <asp:Button ID="btnDownLoad" runat="server" Text="Download" OnClick="btnDownLoad_Click" />
    </p>

    <h2>Trailer</h2>
    <div id="youtubeTrailer" runat="server"></div>

    <h2>Details</h2>
    <table>
        <tr><th>Release date</th><td><span id="txtReleaseDate" runat="server"></span></td></tr>
        <tr><th>Genre</th><td><span id="txtMovieGene" runat="server"></span></td></tr>
        <tr><th>Quality</th><td><span id="txtMovieQuality" runat="server"></span></td></tr>
        <tr><th>Language</th><td><span id="txtMovieLanguage" runat="server"></span></td></tr>
        <tr><th>Cast</th><td><span id="txtMovieCast" runat="server"></span></td></tr>
        <tr><th>Producer</th><td><span id="txtProducer" runat="server"></span></td></tr>
        <tr><th>Director</th><td><span id="txtDirector" runat="server"></span></td></tr>
        <tr><th>Views</th><td><span id="txtNoOfViews" runat="server"></span></td></tr>
        <tr><th>Downloads</th><td><span id="txtNoOfDownloads" runat="server"></span></td></tr>
    </table>
    <h3>Story line</h3>
    <p id="txtStoryLine" runat="server"></p>

    <h2>Images</h2>
    <asp:Image ID="Image1" runat="server" AlternateText="" Width="240" />
    <asp:Image ID="Image2" runat="server" AlternateText="" Width="240" />
    <asp:Image ID="Image3" runat="server" AlternateText="" Width="240" />
    <asp:Image ID="Image4" runat="server" AlternateText="" Width="240" />
</asp:Content>
