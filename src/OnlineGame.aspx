<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="OnlineGame.aspx.cs" Inherits="FreePlay.OnlineGame" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <title id="txtPageTitle" runat="server">Online Games</title>
    <asp:Literal ID="txtJSLibrary" runat="server" />
    <meta id="txtFaceBootMetaPageUrl" runat="server" property="og:url" />
    <meta id="txtFaceBookMetaPostTitle" runat="server" property="og:title" />
    <meta id="txtFaceBookMetaPostDescription" runat="server" property="og:description" />
    <meta id="txtFaceBookMetaPostImage" runat="server" property="og:image" />
    <meta id="txtTwitterMetaPostTitle" runat="server" name="twitter:title" />
    <meta id="txtTwitterMetaPostDescription" runat="server" name="twitter:description" />
    <meta id="txtTwitterMetaPostImage" runat="server" name="twitter:image" />
    <meta id="txtGoogleMetaDescription" runat="server" name="description" />
</asp:Content>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="pnlAllGame" runat="server">
        <asp:Panel ID="pnlPopularGame" runat="server">
            <h2>Popular Online Games</h2>
            <asp:ListView ID="lvPopularGame" runat="server">
                <LayoutTemplate>
                    <ul><li runat="server" id="itemPlaceholder"></li></ul>
                </LayoutTemplate>
                <ItemTemplate>
                    <li><a href='OnlineGame.aspx?ID=<%# Eval("pkGameID") %>'><img src='Images/OnlineGame/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varTitle") %></a> (<%# Eval("intViewsCounter") %> views)</li>
                </ItemTemplate>
            </asp:ListView>
        </asp:Panel>

        <asp:Panel ID="pnlAllGameView" runat="server">
            <h2 id="txtAllGameHeading" runat="server">All Online Games</h2>
            <asp:Button ID="btnViewAll" runat="server" Text="View All" OnClick="btnViewAll_Click" />
            <asp:ListView ID="lvAllGames" runat="server" OnPagePropertiesChanging="lvAllGames_PagePropertiesChanging">
                <LayoutTemplate>
                    <ul><li runat="server" id="itemPlaceholder"></li></ul>
                    <asp:DataPager ID="DataPager" runat="server" PageSize="12" Visible="false">
                        <Fields><asp:NumericPagerField /></Fields>
                    </asp:DataPager>
                </LayoutTemplate>
                <ItemTemplate>
                    <li><a href='OnlineGame.aspx?ID=<%# Eval("pkGameID") %>'><img src='Images/OnlineGame/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varTitle") %></a></li>
                </ItemTemplate>
            </asp:ListView>
        </asp:Panel>

        <h3>Search</h3>
        <asp:TextBox ID="txtSearch" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />

        <h3>By year</h3>
        <asp:ListView ID="lvGameYearFilter" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='OnlineGame.aspx?Date=<%# Eval("intYear") %>'><%# Eval("intYear") %></a></li>
            </ItemTemplate>
        </asp:ListView>

        <h3>Latest Online Games</h3>
        <asp:ListView ID="lvLatestGame" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='OnlineGame.aspx?ID=<%# Eval("pkGameID") %>'><%# Eval("varTitle") %></a></li>
            </ItemTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlGamePostPage" runat="server" Visible="false">
        <h1 id="txtGameTitle" runat="server"></h1>
        <asp:Image ID="txtPosterImage" runat="server" AlternateText="Poster" Width="300" />
        <p>Views: <span id="txtViews" runat="server"></span></p>
        <div><asp:Literal ID="txtGameDetail" runat="server" /></div>
        <div id="txtGameCode" runat="server"></div>
        <h3>Latest Online Games</h3>
        <asp:ListView ID="lvPostPageLetestGame" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='OnlineGame.aspx?ID=<%# Eval("pkGameID") %>'><img src='Images/OnlineGame/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varTitle") %></a></li>
            </ItemTemplate>
        </asp:ListView>
    </asp:Panel>
</asp:Content>
