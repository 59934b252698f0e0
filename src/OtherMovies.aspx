<%@ Page Language="C#" MasterPageFile="~/FreePlay.Master" AutoEventWireup="true" CodeBehind="OtherMovies.aspx.cs" Inherits="FreePlay.OtherMovies" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <title id="txtPageTitle" runat="server">FreePlay - Other Movies</title>
    <meta id="txtFaceBootMetaPageUrl" runat="server" property="og:url" content="" />
    <meta id="txtFaceBookMetaPostTitle" runat="server" property="og:title" content="FreePlay - Other Movies" />
    <meta id="txtFaceBookMetaPostDescription" runat="server" property="og:description" content="Other movies on FreePlay" />
    <meta id="txtFaceBookMetaPostImage" runat="server" property="og:image" content="" />
    <meta id="txtTwitterMetaPostTitle" runat="server" name="twitter:title" content="FreePlay - Other Movies" />
    <meta id="txtTwitterMetaPostDescription" runat="server" name="twitter:description" content="Other movies on FreePlay" />
    <meta id="txtTwitterMetaPostImage" runat="server" name="twitter:image" content="" />
    <meta id="txtGoogleMetaDescription" runat="server" name="description" content="Other movies on FreePlay" />
    <meta id="txtGoogleKeywords" runat="server" name="keywords" content="Other, movies, FreePlay" />
</asp:Content>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="pnlBollywoodMain" runat="server">
        <h1>Other Movies</h1>

        <asp:Panel ID="pnlSearch" runat="server">
            <input type="text" id="txtSearch" runat="server" placeholder="Search movies" />
            <asp:Button ID="kk" runat="server" Text="Search" OnClick="btnSearch_Click" />
            <h3>Genres</h3>
            <ul>
                    <li><a href="OtherMovies.aspx?Title=Action">Action</a></li>
                    <li><a href="OtherMovies.aspx?Title=Adventure">Adventure</a></li>
                    <li><a href="OtherMovies.aspx?Title=Comedy">Comedy</a></li>
                    <li><a href="OtherMovies.aspx?Title=Drama">Drama</a></li>
                    <li><a href="OtherMovies.aspx?Title=Horror">Horror</a></li>
                    <li><a href="OtherMovies.aspx?Title=Romance">Romance</a></li>
                    <li><a href="OtherMovies.aspx?Title=Thriller">Thriller</a></li>
                    <li><a href="OtherMovies.aspx?Title=Animation">Animation</a></li>
            </ul>
            <h3>Quality</h3>
            <ul>
                    <li><a href="OtherMovies.aspx?Quality=HD">HD</a></li>
                    <li><a href="OtherMovies.aspx?Quality=DVDRip">DVDRip</a></li>
                    <li><a href="OtherMovies.aspx?Quality=CAM">CAM</a></li>
            </ul>
            <h3>Years</h3>
            <asp:ListView ID="lvMovieReleaseDate" runat="server">
                <LayoutTemplate>
                    <ul><li runat="server" id="itemPlaceholder"></li></ul>
                </LayoutTemplate>
                <ItemTemplate>
                    <li><a href='OtherMovies.aspx?Date=<%# Eval("intYear") %>'><%# Eval("intYear") %></a></li>
                </ItemTemplate>
            </asp:ListView>
        </asp:Panel>

        <asp:Panel ID="pnlLatest" runat="server">
            <h2>Latest</h2>
            <asp:ListView ID="lvLatestHollywood" runat="server">
                <LayoutTemplate>
                    <ul><li runat="server" id="itemPlaceholder"></li></ul>
                </LayoutTemplate>
                <ItemTemplate>
                    <li><a href='MoviesPost.aspx?ID=<%# Eval("pkMovieID") %>'><img src='Images/Movies/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varMovieName") %></a> (<%# Eval("varMovieQuality") %>)</li>
                </ItemTemplate>
                <EmptyDataTemplate>No movies yet.</EmptyDataTemplate>
            </asp:ListView>
        </asp:Panel>

        <asp:Panel ID="pnlPopular" runat="server">
            <h2>Popular</h2>
            <asp:ListView ID="lvPopular" runat="server">
                <LayoutTemplate>
                    <ol><li runat="server" id="itemPlaceholder"></li></ol>
                </LayoutTemplate>
                <ItemTemplate>
                    <li><a href='MoviesPost.aspx?ID=<%# Eval("pkMovieID") %>'><img src='Images/Movies/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varMovieName") %></a> (<%# Eval("intViewsCounter") %> views)</li>
                </ItemTemplate>
                <EmptyDataTemplate>No movies yet.</EmptyDataTemplate>
            </asp:ListView>
        </asp:Panel>

        <h2>All Other Movies</h2>
        <asp:Button ID="btnViewAll" runat="server" Text="View All" OnClick="btnViewAll_Click" />

        <asp:Panel ID="pnlAllSecond" runat="server" Visible="false">
            <asp:ListView ID="lvAllMovies" runat="server" OnPagePropertiesChanging="lvAllMovies_PagePropertiesChanging">
                <LayoutTemplate>
                    <ul><li runat="server" id="itemPlaceholder"></li></ul>
                    <asp:DataPager ID="DataPager" runat="server" PageSize="12">
                        <Fields>
                            <asp:NumericPagerField ButtonCount="10" />
                        </Fields>
                    </asp:DataPager>
                </LayoutTemplate>
                <ItemTemplate>
                    <li><a href='MoviesPost.aspx?ID=<%# Eval("pkMovieID") %>'><img src='Images/Movies/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varMovieName") %></a> (<%# Eval("varMovieGenre") %>; <%# Eval("varMovieQuality") %>; <%# Eval("dteReleaseDate", "{0:yyyy}") %>)</li>
                </ItemTemplate>
                <EmptyDataTemplate>No movies found.</EmptyDataTemplate>
            </asp:ListView>
        </asp:Panel>

        <asp:Panel ID="pnlAllFirst" runat="server">
            <asp:ListView ID="lvAllMoviesFirst" runat="server">
                <LayoutTemplate>
                    <ul><li runat="server" id="itemPlaceholder"></li></ul>
                </LayoutTemplate>
                <ItemTemplate>
                    <li><a href='MoviesPost.aspx?ID=<%# Eval("pkMovieID") %>'><img src='Images/Movies/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varMovieName") %></a> (<%# Eval("varMovieGenre") %>; <%# Eval("varMovieQuality") %>; <%# Eval("dteReleaseDate", "{0:yyyy}") %>)</li>
                </ItemTemplate>
                <EmptyDataTemplate>No movies yet.</EmptyDataTemplate>
            </asp:ListView>
        </asp:Panel>
    </asp:Panel>
</asp:Content>
