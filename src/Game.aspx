<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="Game.aspx.cs" Inherits="FreePlay.Game" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <title id="txtPageTitle" runat="server">Games</title>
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
    <asp:Panel ID="pnlGames" runat="server">
        <asp:Panel ID="pnlLatestGames" runat="server">
            <h2 id="txtLastestGameHeading" runat="server">Latest Games</h2>
            <asp:ListView ID="lvLatestGame" runat="server" OnPagePropertiesChanging="lvLatestGame_PagePropertiesChanging">
                <LayoutTemplate>
                    <ul><li runat="server" id="itemPlaceholder"></li></ul>
                    <asp:DataPager ID="DataPager" runat="server" Visible="false">
                        <Fields><asp:NumericPagerField /></Fields>
                    </asp:DataPager>
                </LayoutTemplate>
                <ItemTemplate>
                    <li><a href='Game.aspx?ID=<%# Eval("pkGameID") %>'><img src='Images/Games/<%# Eval("varImage1") %>' alt="" width="120" /><%# Eval("varTitle") %></a></li>
                </ItemTemplate>
            </asp:ListView>
        </asp:Panel>

        <asp:Panel ID="pnlPopularGames" runat="server">
            <h2>Popular Games</h2>
            <asp:ListView ID="lvPopularGames" runat="server">
                <LayoutTemplate>
                    <ul><li runat="server" id="itemPlaceholder"></li></ul>
                </LayoutTemplate>
                <ItemTemplate>
                    <li><a href='Game.aspx?ID=<%# Eval("pkGameID") %>'><img src='Images/Games/<%# Eval("varImage1") %>' alt="" width="120" /><%# Eval("varTitle") %></a> (<%# Eval("intViewCounter") %> views)</li>
                </ItemTemplate>
            </asp:ListView>
        </asp:Panel>

        <asp:Panel ID="pnlAllGame" runat="server">
            <h2 id="txtAllGamesHeading" runat="server">All Games</h2>
            <asp:Button ID="btnViewAll" runat="server" Text="View All" OnClick="btnViewAll_Click" />
            <asp:ListView ID="lvAllGameListPreview" runat="server">
                <LayoutTemplate>
                    <ul><li runat="server" id="itemPlaceholder"></li></ul>
                </LayoutTemplate>
                <ItemTemplate>
                    <li><a href='Game.aspx?ID=<%# Eval("pkGameID") %>'><img src='Images/Games/<%# Eval("varImage1") %>' alt="" width="120" /><%# Eval("varTitle") %></a></li>
                </ItemTemplate>
                <EmptyDataTemplate>No games found.</EmptyDataTemplate>
            </asp:ListView>
        </asp:Panel>

        <h3>Search</h3>
        <asp:TextBox ID="txtSearch" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />

        <h3>By year</h3>
        <asp:ListView ID="lvGameReleaseDate" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='Game.aspx?Date=<%# Eval("intYear") %>'><%# Eval("intYear") %></a></li>
            </ItemTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlGamePostPage" runat="server" Visible="false">
        <h1 id="txtGameTitle" runat="server"></h1>
        <img id="txtPosterImage" runat="server" alt="Poster" width="300" />
        <p>
            Release date: <span id="txtReleaseDate" runat="server"></span> |
            Views: <span id="txtViews" runat="server"></span> |
            Downloads: <span id="txtDownloads" runat="server"></span>
        </p>
        <h2>Overview</h2>
        <div><asp:Literal ID="txtOverview" runat="server" /></div>
        <h2>Features</h2>
        <div><asp:Literal ID="txtFeatures" runat="server" /></div>
        <h2>System requirements</h2>
        <div><asp:Literal ID="txtSystemRequirements" runat="server" /></div>
        <h2>Images</h2>
        <img id="txtImage2" runat="server" alt="" width="300" />
        <img id="txtImage3" runat="server" alt="" width="300" />
        <img id="txtImage4" runat="server" alt="" width="300" />
        <h2>Trailer</h2>
        <div id="trailerVideo" runat="server"></div>
        <p><a id="btnDownload" runat="server">Download</a></p>
    </asp:Panel>
</asp:Content>
