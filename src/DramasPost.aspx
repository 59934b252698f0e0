<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="DramasPost.aspx.cs" Inherits="FreePlay.DramasPost" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <title id="txtPageTitle" runat="server">FreePlay - Drama</title>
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
    <h1 id="txtDramaTitle" runat="server"></h1>
    <asp:Image ID="DramaPosterImage" runat="server" AlternateText="Poster" Width="240" />
    <h2>Story line</h2>
    <p id="txtStoryLine" runat="server"></p>

    <asp:Panel ID="pnlEpisodes" runat="server">
        <h2>Episodes</h2>
        <asp:ListView ID="lvEpisodes" runat="server" OnPagePropertiesChanging="lvEpisodes_PagePropertiesChanging">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li>
                    Episode <%# Eval("varEpisodeNumber") %>, <%# Eval("dteEpisodeDate", "{0:yyyy-MM-dd}") %><br />
                    <iframe src='<%# Eval("varEpisodeEmbedLink") %>' width="560" height="315" allowfullscreen></iframe><br />
                    <a href='<%# Eval("varEpisodeEmbedLink") %>'><%# Eval("varEpisodeEmbedLink") %></a>
                </li>
            </ItemTemplate>
            <EmptyDataTemplate>No episodes yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>
</asp:Content>
