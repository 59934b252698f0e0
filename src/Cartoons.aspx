<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="Cartoons.aspx.cs" Inherits="FreePlay.Cartoons" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <title id="txtPageTitle" runat="server">FreePlay - Cartoons</title>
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
    <h1>Cartoons</h1>
    <asp:Panel ID="pnlSearch" runat="server" DefaultButton="kk">
        <input type="text" id="txtSearch" runat="server" placeholder="Search cartoons" />
        <asp:Button ID="kk" runat="server" Text="Search" OnClick="btnSearch_Click" />
    </asp:Panel>

    <asp:Panel ID="pnlTopRated" runat="server">
        <h2>Top rated</h2>
        <asp:ListView ID="lvTopRated" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='CartoonPost.aspx?ID=<%# Eval("pkCartoonID") %>'><img src='Images/Cartoons/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varCartoonName") %></a> (<%# Eval("intViews") %> views)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No cartoons yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlAllFirst" runat="server">
        <h2>All cartoons</h2>
        <asp:Button ID="btnViewAll" runat="server" Text="View All" OnClick="btnViewAll_Click" />
        <asp:ListView ID="lvAllFirst" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='CartoonPost.aspx?ID=<%# Eval("pkCartoonID") %>'><img src='Images/Cartoons/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varCartoonName") %></a> (<%# Eval("intEpisodeCount") %> episodes)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No cartoons yet.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>

    <asp:Panel ID="pnlAllSecond" runat="server" Visible="false">
        <h2>Cartoons</h2>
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
                <li><a href='CartoonPost.aspx?ID=<%# Eval("pkCartoonID") %>'><img src='Images/Cartoons/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varCartoonName") %></a> (<%# Eval("intEpisodeCount") %> episodes)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No cartoons found.</EmptyDataTemplate>
        </asp:ListView>
    </asp:Panel>
</asp:Content>
