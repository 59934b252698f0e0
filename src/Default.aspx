<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="FreePlay.Default" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>FreePlay</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <a href="Default.aspx">FreePlay</a> |
            <a href="Bollywood.aspx">Bollywood</a> |
            <a href="Movies.aspx">Hollywood</a> |
            <a href="Animated.aspx">Animated</a> |
            <a href="OtherMovies.aspx">Others</a> |
            <a href="Dramas.aspx">Dramas</a> |
            <a href="Cartoons.aspx">Cartoons</a> |
            <a href="Songs.aspx">Songs</a> |
            <a href="Game.aspx">Games</a> |
            <a href="OnlineGame.aspx">Online Games</a> |
            <a href="Request.aspx">Request</a> |
            <a href="PrivacyPolicy.aspx">Privacy Policy</a>
            <asp:Button ID="btnContactUs" runat="server" Text="Contact Us" OnClick="btnContactUs_Click" />
        </div>

        <asp:ListView ID="lvSliderMain" runat="server">
            <LayoutTemplate>
                <div id="slider"><div runat="server" id="itemPlaceholder"></div></div>
            </LayoutTemplate>
            <ItemTemplate>
                <div class="slide"><img src='Images/SliderMain/<%# Eval("varImagePath") %>' alt='<%# Eval("varName") %>' /></div>
            </ItemTemplate>
        </asp:ListView>

        <h2>Movies</h2>
        <asp:LinkButton ID="lnkBollywood" runat="server" Text="Bollywood" OnClick="lnkBollywood_Click" />
        <asp:LinkButton ID="lnkHollywood" runat="server" Text="Hollywood" OnClick="lnkHollywood_Click" />
        <asp:LinkButton ID="lnkAnimated" runat="server" Text="Animated" OnClick="lnkAnimated_Click" />
        <asp:LinkButton ID="lnkOthers" runat="server" Text="Others" OnClick="lnkOthers_Click" />
        <div>Upcoming movie: <asp:Image ID="UpComingMovieImage" runat="server" AlternateText="Upcoming movie" /></div>
        <asp:ListView ID="lvLatestMovies" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='MoviesPost.aspx?ID=<%# Eval("pkMovieID") %>'><img src='Images/Movies/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varMovieName") %></a></li>
            </ItemTemplate>
            <EmptyDataTemplate>No movies yet.</EmptyDataTemplate>
        </asp:ListView>

        <h2>Cartoons</h2>
        <asp:LinkButton ID="lnkLatestCartoons" runat="server" Text="Latest" OnClick="lnkLatestCartoons_Click" />
        <asp:LinkButton ID="lnkPopularCartoons" runat="server" Text="Popular" OnClick="lnkPopularCartoons_Click" />
        <div>Upcoming cartoon: <asp:Image ID="UpcomingCartoonImage" runat="server" AlternateText="Upcoming cartoon" /></div>
        <asp:ListView ID="lvCartoons" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='CartoonPost.aspx?ID=<%# Eval("pkCartoonID") %>'><img src='Images/Cartoons/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varCartoonName") %></a></li>
            </ItemTemplate>
            <EmptyDataTemplate>No cartoons yet.</EmptyDataTemplate>
        </asp:ListView>

        <h2>Dramas</h2>
        <asp:LinkButton ID="lnkDramaLatest" runat="server" Text="Latest" OnClick="lnkDramaLatest_Click" />
        <asp:LinkButton ID="lnkDramaPopular" runat="server" Text="Popular" OnClick="lnkDramaPopular_Click" />
        <div>Upcoming drama: <asp:Image ID="UpComingDramaImage" runat="server" AlternateText="Upcoming drama" /></div>
        <asp:ListView ID="lvDramas" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='DramasPost.aspx?fID=<%# Eval("pkDramaID") %>'><img src='Images/Dramas/<%# Eval("varDramaImage") %>' alt="" width="120" /><%# Eval("varDramaName") %></a></li>
            </ItemTemplate>
            <EmptyDataTemplate>No dramas yet.</EmptyDataTemplate>
        </asp:ListView>
        <h3>Top rated dramas</h3>
        <asp:ListView ID="lvTopRatedDramas" runat="server">
            <LayoutTemplate>
                <ol><li runat="server" id="itemPlaceholder"></li></ol>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='DramasPost.aspx?fID=<%# Eval("pkDramaID") %>'><%# Eval("varDramaName") %></a> (<%# Eval("varChannelName") %>)</li>
            </ItemTemplate>
        </asp:ListView>

        <h2>Games</h2>
        <asp:LinkButton ID="btnLatestGameLink" runat="server" Text="Latest" OnClick="btnLatestGameLink_Click" />
        <asp:LinkButton ID="btnPopularGameLink" runat="server" Text="Popular" OnClick="btnPopularGameLink_Click" />
        <div>Upcoming game: <asp:Image ID="UpComingGameImage" runat="server" AlternateText="Upcoming game" /></div>
        <asp:ListView ID="lvSliderGames" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='Game.aspx?ID=<%# Eval("pkGameID") %>'><img src='Images/Games/<%# Eval("varImage1") %>' alt="" width="120" /><%# Eval("varTitle") %></a> (<%# Eval("intViewCounter") %> views)</li>
            </ItemTemplate>
            <EmptyDataTemplate>No games yet.</EmptyDataTemplate>
        </asp:ListView>

        <h2>Latest songs</h2>
        <asp:ListView ID="lvLatestSongs" runat="server">
            <LayoutTemplate>
                <ul><li runat="server" id="itemPlaceholder"></li></ul>
            </LayoutTemplate>
            <ItemTemplate>
                <li><a href='SongsPost.aspx?ID=<%# Eval("pkAlbumID") %>'><img src='Images/Songs/<%# Eval("varPosterImage") %>' alt="" width="120" /><%# Eval("varAlbumName") %></a></li>
            </ItemTemplate>
            <EmptyDataTemplate>No songs yet.</EmptyDataTemplate>
        </asp:ListView>
    </form>
</body>
</html>
