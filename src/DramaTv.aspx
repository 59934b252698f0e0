<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="DramaTv.aspx.cs" Inherits="FreePlay.DramaTv" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <title id="txtPageTitle" runat="server">FreePlay - Drama channel</title>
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
    <h1>Dramas</h1>
    <asp:Panel ID="pnlLatest" runat="server">
        <h2>Latest</h2>
        <asp:ListView ID="lvLatest" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='DramasPost.aspx?fID=<%# Eval("pkDramaID") %>'><img src='Images/Dramas/<%# Eval("varDramaImage") %>' alt="" width="120" /><%# Eval("varDramaName") %></a> (<%# Eval("varChannelName") %>)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No dramas yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlAllFirst" runat="server">
        <h2>All dramas</h2>
        <asp:Button ID="btnViewAll" runat="server" Text="View All" OnClick="btnViewAll_Click" />
        <asp:ListView ID="lvAllFirst" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='DramasPost.aspx?fID=<%# Eval("pkDramaID") %>'><img src='Images/Dramas/<%# Eval("varDramaImage") %>' alt="" width="120" /><%# Eval("varDramaName") %></a> (<%# Eval("varChannelName") %>)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No dramas yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlAllSecond" runat="server" Visible="false">
        <h2>Dramas</h2>
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
        <asp:ListView ID="lvAllSecond" runat="server" OnPagePropertiesChanging="lvAllSecond_PagePropertiesChanging">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
                <asp:DataPager ID="DataPager" runat="server" PageSize="12">
                    <Fields>
                        <asp:NumericPagerField />
                    </Fields>
                </asp:DataPager>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='DramasPost.aspx?fID=<%# Eval("pkDramaID") %>'><img src='Images/Dramas/<%# Eval("varDramaImage") %>' alt="" width="120" /><%# Eval("varDramaName") %></a> (<%# Eval("varChannelName") %>)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No dramas found.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlSearch" runat="server" DefaultButton="kk">
        <input type="text" id="txtSearch" runat="server" placeholder="Search dramas" />
        <asp:Button ID="kk" runat="server" Text="Search" OnClick="btnSearch_Click" />
    </asp:Panel>

    <h2>Channels</h2>
    <asp:ListView ID="lvTv" runat="server">
        <LayoutTemplate>
            <ul><li runat="server" id="itemPlaceholder"></li></ul>
        </LayoutTemplate>
        <ItemTemplate>
            <li><a href='DramaTv.aspx?CID=<%# Eval("pkDramaChannelID") %>'><img src='Images/Dramas/<%# Eval("varChannelLogo") %>' alt="" width="80" /><%# Eval("varChannelName") %></a></li>
        </ItemTemplate>
        <EmptyDataTemplate>No channels yet.</EmptyDataTemplate>
    </asp:ListView>

    <h2>By year</h2>
    <asp:ListView ID="lvDramaReleaseDate" runat="server">
        <LayoutTemplate>
            <ul><li runat="server" id="itemPlaceholder"></li></ul>
        </LayoutTemplate>
        <ItemTemplate>
            <li><a href='DramaTv.aspx?Date=<%# Eval("intYear") %>'><%# Eval("intYear") %></a></li>
        </ItemTemplate>
    </asp:ListView>
</asp:Content>
