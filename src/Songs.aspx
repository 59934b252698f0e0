<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="Songs.aspx.cs" Inherits="FreePlay.Songs" %>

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
    <h1>Songs</h1>
    <asp:Panel ID="pnlSearch" runat="server" DefaultButton="kk">
        <input type="text" id="txtSearch" runat="server" placeholder="Search albums" />
        <asp:Button ID="kk" runat="server" Text="Search" OnClick="btnSearch_Click" />
    </asp:Panel>

    <asp:Panel ID="pnlLatest" runat="server">
        <h2>Latest</h2>
        <asp:ListView ID="lvLatestSongs" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='SongsPost.aspx?ID=<%# Eval("pkAlbumID") %>'><img src='Images/Songs/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varAlbumName") %></a> (<%# Eval("varSinger") %>)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No albums yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlHindi" runat="server">
        <h2>Hindi</h2>
        <asp:Button ID="btnViewAllHindi" runat="server" Text="View All" OnClick="btnViewAllHindi_Click" />
        <asp:ListView ID="lvHindiSongs" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='SongsPost.aspx?ID=<%# Eval("pkAlbumID") %>'><img src='Images/Songs/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varAlbumName") %></a> (<%# Eval("varSinger") %>)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No albums yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlPakistani" runat="server">
        <h2>Pakistani</h2>
        <asp:Button ID="btnViewAllPak" runat="server" Text="View All" OnClick="btnViewAllPak_Click" />
        <asp:ListView ID="lvPakistaniSongs" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='SongsPost.aspx?ID=<%# Eval("pkAlbumID") %>'><img src='Images/Songs/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varAlbumName") %></a> (<%# Eval("varSinger") %>)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No albums yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlEnglish" runat="server">
        <h2>English</h2>
        <asp:Button ID="btnViewAllEnglish" runat="server" Text="View All" OnClick="btnViewAllEnglish_Click" />
        <asp:ListView ID="lvEnglishSongs" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='SongsPost.aspx?ID=<%# Eval("pkAlbumID") %>'><img src='Images/Songs/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varAlbumName") %></a> (<%# Eval("varSinger") %>)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No albums yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlOthers" runat="server">
        <h2>Others</h2>
        <asp:Button ID="btnViewAllOthers" runat="server" Text="View All" OnClick="btnViewAllOthers_Click" />
        <asp:ListView ID="lvOtherSongs" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='SongsPost.aspx?ID=<%# Eval("pkAlbumID") %>'><img src='Images/Songs/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varAlbumName") %></a> (<%# Eval("varSinger") %>)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No albums yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlAllSearch" runat="server" Visible="false">
        <h2 id="txtAlbumtype" runat="server">Songs</h2>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
        <asp:ListView ID="lvAllSongs" runat="server" OnPagePropertiesChanging="lvAllSongs_PagePropertiesChanging">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
                <asp:DataPager ID="DataPager" runat="server" PageSize="12">
                    <Fields>
                        <asp:NumericPagerField />
                    </Fields>
                </asp:DataPager>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='SongsPost.aspx?ID=<%# Eval("pkAlbumID") %>'><img src='Images/Songs/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varAlbumName") %></a> (<%# Eval("varSinger") %>)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No albums found.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <h2>Categories</h2>
    <asp:ListView ID="lvSongCategories" runat="server">
        <LayoutTemplate>
            <ul><li runat="server" id="itemPlaceholder"></li></ul>
        </LayoutTemplate>
        <ItemTemplate>
            <li><a href='Songs.aspx?Category=<%# Eval("varSongsCategory") %>'><%# Eval("varSongsCategory") %></a> (<%# Eval("intAlbumCount") %>)</li>
        </ItemTemplate>
    </asp:ListView>

    <h2>Years</h2>
    <asp:ListView ID="lvSongReleaseDate" runat="server">
        <LayoutTemplate>
            <ul><li runat="server" id="itemPlaceholder"></li></ul>
        </LayoutTemplate>
        <ItemTemplate>
            <li><a href='Songs.aspx?Date=<%# Eval("intYear") %>'><%# Eval("intYear") %></a></li>
        </ItemTemplate>
    </asp:ListView>
</asp:Content>
