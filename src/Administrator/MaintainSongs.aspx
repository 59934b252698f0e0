<%@ Page Title="Songs" Language="C#" MasterPageFile="~/Administrator/Admin.Master" AutoEventWireup="true" CodeBehind="MaintainSongs.aspx.cs" Inherits="FreePlay.Administrator.MaintainSongs" %>

<asp:Content ID="Content2" ContentPlaceHolderID="Body" runat="server">
    <h1>Songs</h1>
    <p>
        <asp:Button ID="btnAddNew" runat="server" Text="Add Album" OnClick="btnAddNew_Click" CausesValidation="false" />
        <asp:Button ID="btnAddSong" runat="server" Text="Add Song" OnClick="btnAddSong_Click" CausesValidation="false" />
        <asp:Button ID="btnDelete" runat="server" Text="Delete Selected Songs" OnClick="btnDelete_Click" CausesValidation="false" />
    </p>
    <p><asp:Label ID="ErrorLabel" runat="server" ForeColor="Red" /></p>

    <asp:Panel ID="pnlAddAlbum" runat="server" Visible="false">
        <h2>Album</h2>
        <p>Album Name<br /><asp:TextBox ID="txtAlbumName" runat="server" MaxLength="200" /></p>
        <p>Songs Title<br /><asp:TextBox ID="txtSongTitle" runat="server" MaxLength="200" /></p>
        <p>
            Category<br />
            <asp:DropDownList ID="txtSongCategory" runat="server">
                <asp:ListItem>Select</asp:ListItem>
                <asp:ListItem>Indian</asp:ListItem>
                <asp:ListItem>Pakistani</asp:ListItem>
                <asp:ListItem>English</asp:ListItem>
                <asp:ListItem>Others</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>Meta Title<br /><asp:TextBox ID="txtMetaTitle" runat="server" /></p>
        <p>Meta Description<br /><asp:TextBox ID="txtMetaDescription" runat="server" Columns="60" /></p>
        <p>Meta Keyword<br /><asp:TextBox ID="txtMetaKeyword" runat="server" /></p>
        <p>Music Director<br /><asp:TextBox ID="txtDirector" runat="server" /></p>
        <p>Lyricist<br /><asp:TextBox ID="txtLyricist" runat="server" /></p>
        <p>Singer<br /><asp:TextBox ID="txtSinger" runat="server" /></p>
        <p>Release Date (yyyy-mm-dd)<br /><asp:TextBox ID="txtReleaseDate" runat="server" MaxLength="10" /></p>
        <p>
            Poster Image<br />
            <asp:FileUpload ID="txtPosterImage" runat="server" />
            <asp:HiddenField ID="hfPosterImage" runat="server" />
        </p>
        <p>
            <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
            <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
        </p>
    </asp:Panel>

    <asp:Panel ID="pnlAddSong" runat="server" Visible="false">
        <h2>Song</h2>
        <p>Album<br /><asp:DropDownList ID="txtSelectAlbum" runat="server" /></p>
        <p>Song Name<br /><asp:TextBox ID="txtSongName" runat="server" MaxLength="200" /></p>
        <p>Online Play Link (120-Kbps)<br /><asp:TextBox ID="txtPlayLink120" runat="server" Columns="60" /></p>
        <p>Online Play Link (320-Kbps)<br /><asp:TextBox ID="txtPlayLink320" runat="server" Columns="60" /></p>
        <p>
            <asp:Button ID="btnSaveSong" runat="server" Text="Save" OnClick="btnSaveSong_Click" />
            <asp:Button ID="btnCancelSong" runat="server" Text="Cancel" OnClick="btnCancelSong_Click" CausesValidation="false" />
        </p>
    </asp:Panel>
    <asp:HiddenField ID="hfSongsID" runat="server" Value="0" />
    <asp:HiddenField ID="hfSID" runat="server" Value="0" />

    <asp:GridView ID="dgvSongs" runat="server" AutoGenerateColumns="false" DataKeyNames="pkSID" AllowPaging="true" PageSize="10"
        OnPageIndexChanging="dgvSongs_PageIndexChanging" OnRowDataBound="dgvSongs_RowDataBound"
        OnSelectedIndexChanging="dgvSongs_SelectedIndexChanging" OnRowCommand="dgvSongs_RowCommand">
        <Columns>
            <asp:BoundField DataField="pkAlbumID" HeaderText="Album ID" />
            <asp:BoundField DataField="pkSID" HeaderText="Song ID" />
            <asp:BoundField DataField="varAlbumName" HeaderText="Album" />
            <asp:BoundField DataField="varSongsCategory" HeaderText="Category" />
            <asp:BoundField DataField="varSongName" HeaderText="Song" />
            <asp:ButtonField CommandName="Album" Text="Edit Album" CausesValidation="false" />
            <asp:ButtonField CommandName="Song" Text="Edit Song" CausesValidation="false" />
            <asp:TemplateField HeaderText="Delete?">
                <ItemTemplate>
                    <asp:Button ID="btnSelect" runat="server" Text="Select" CausesValidation="false" />
                    <asp:HiddenField ID="hfIsRowSelected" runat="server" Value="0" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
        <EmptyDataTemplate>No albums.</EmptyDataTemplate>
    </asp:GridView>
</asp:Content>
