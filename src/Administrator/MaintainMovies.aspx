<%@ Page Title="Movies - FreePlay Administrator" Language="C#" MasterPageFile="~/Administrator/Admin.Master" AutoEventWireup="true" CodeBehind="MaintainMovies.aspx.cs" Inherits="FreePlay.Administrator.MaintainMovies" %>

<asp:Content ID="Content2" ContentPlaceHolderID="Body" runat="server">
    <h1>Movies</h1>
    <asp:GridView ID="dgvMovies" runat="server" AutoGenerateColumns="false" DataKeyNames="pkMovieID" AllowPaging="true" PageSize="10"
        OnPageIndexChanging="dgvMovies_PageIndexChanging" OnRowDataBound="dgvMovies_RowDataBound" OnSelectedIndexChanging="dgvMovies_SelectedIndexChanging">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnSelect" runat="server" Text="Select" CausesValidation="false" />
                    <asp:HiddenField ID="hfIsRowSelected" runat="server" Value="0" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="varMovieName" HeaderText="Title" />
            <asp:BoundField DataField="varMovieCategory" HeaderText="Category" />
            <asp:BoundField DataField="dteReleaseDate" HeaderText="Release Date" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:BoundField DataField="varMovieQuality" HeaderText="Quality" />
            <asp:BoundField DataField="varMovieGenre" HeaderText="Genre" />
            <asp:BoundField DataField="varPosterImage" HeaderText="Poster" />
            <asp:CommandField ShowSelectButton="true" SelectText="Edit" CausesValidation="false" />
        </Columns>
    </asp:GridView>
    <p>
        <asp:Button ID="btnAddNew" runat="server" Text="Add New" OnClick="btnAddNew_Click" CausesValidation="false" />
        <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" CausesValidation="false" />
    </p>
    <asp:Label ID="ErrorLabel" runat="server" ForeColor="Red" />
    <asp:Panel ID="pnlForm" runat="server" Visible="false">
        <table>
            <tr><td>Title</td><td><asp:TextBox ID="txtTitle" runat="server" /></td></tr>
            <tr><td>Rating</td><td><asp:TextBox ID="txtRating" runat="server" /></td></tr>
            <tr><td>Category</td><td>
                <asp:DropDownList ID="txtMovieCategory" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Bollywood</asp:ListItem>
                    <asp:ListItem>Hollywood</asp:ListItem>
                    <asp:ListItem>Animated</asp:ListItem>
                    <asp:ListItem>Others</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>Release Date</td><td><asp:TextBox ID="txtReleaseDate" runat="server" /> (yyyy-mm-dd)</td></tr>
            <tr><td>Story Line</td><td><asp:TextBox ID="txtDetails" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></td></tr>
            <tr><td>Meta Title</td><td><asp:TextBox ID="txtMetaTitle" runat="server" Columns="60" /></td></tr>
            <tr><td>Meta Description</td><td><asp:TextBox ID="txtMetaDescription" runat="server" TextMode="MultiLine" Rows="2" Columns="60" /></td></tr>
            <tr><td>Meta Keyword</td><td><asp:TextBox ID="txtMetaKeyword" runat="server" Columns="60" /></td></tr>
            <tr><td>Cast</td><td><asp:TextBox ID="txtCast" runat="server" Columns="60" /></td></tr>
            <tr><td>Producer</td><td><asp:TextBox ID="txtProducer" runat="server" /></td></tr>
            <tr><td>Director</td><td><asp:TextBox ID="txtDirector" runat="server" /></td></tr>
            <tr><td>Language</td><td><asp:TextBox ID="txtLanguage" runat="server" /></td></tr>
            <tr><td>Quality</td><td>
                <asp:DropDownList ID="txtQuality" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>HD</asp:ListItem>
                    <asp:ListItem>DVDRip</asp:ListItem>
                    <asp:ListItem>CAM</asp:ListItem>
                </asp:DropDownList></td></tr>
            <tr><td>Genre</td><td>
                <asp:ListBox ID="txtGenre" runat="server" SelectionMode="Multiple" Rows="9">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Action</asp:ListItem>
                    <asp:ListItem>Adventure</asp:ListItem>
                    <asp:ListItem>Comedy</asp:ListItem>
                    <asp:ListItem>Drama</asp:ListItem>
                    <asp:ListItem>Horror</asp:ListItem>
                    <asp:ListItem>Romance</asp:ListItem>
                    <asp:ListItem>Thriller</asp:ListItem>
                    <asp:ListItem>Animation</asp:ListItem>
                </asp:ListBox></td></tr>
            <tr><td>Download Link</td><td><asp:TextBox ID="txtDownloadLink" runat="server" Columns="60" /></td></tr>
            <tr><td>Trailer Link</td><td><asp:TextBox ID="txtTrailerLink" runat="server" Columns="60" /></td></tr>
            <tr><td>Poster Image</td><td>
                <asp:FileUpload ID="FileUploadPosterImage" runat="server" />
                <asp:HiddenField ID="hfPosterImage" runat="server" />
                <asp:RegularExpressionValidator ID="RegExValFileUploadFileType" runat="server" ControlToValidate="FileUploadPosterImage"
                    ValidationExpression="^.*\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF])$" ErrorMessage="Only .jpg, .jpeg, .png and .gif files are allowed" ForeColor="Red" /></td></tr>
            <tr><td>Image 1</td><td><asp:FileUpload ID="FileUploadImage1" runat="server" /><asp:HiddenField ID="hfImage1" runat="server" /></td></tr>
            <tr><td>Image 2</td><td><asp:FileUpload ID="FileUploadImage2" runat="server" /><asp:HiddenField ID="hfImage2" runat="server" /></td></tr>
            <tr><td>Image 3</td><td><asp:FileUpload ID="FileUploadImage3" runat="server" /><asp:HiddenField ID="hfImage3" runat="server" /></td></tr>
            <tr><td>Image 4</td><td><asp:FileUpload ID="FileUploadImage4" runat="server" /><asp:HiddenField ID="hfImage4" runat="server" /></td></tr>
        </table>
        <p>
            <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
            <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
        </p>
        <asp:HiddenField ID="hfMovieID" runat="server" Value="0" />
    </asp:Panel>
</asp:Content>
