<%@ Page Title="Games - FreePlay Administrator" Language="C#" MasterPageFile="~/Administrator/Admin.Master" AutoEventWireup="true" CodeBehind="MaintainGame.aspx.cs" Inherits="FreePlay.Administrator.MaintainGame" %>

<asp:Content ID="Content2" ContentPlaceHolderID="Body" runat="server">
    <h1>Games</h1>
    <asp:GridView ID="dgvGame" runat="server" AutoGenerateColumns="false" DataKeyNames="pkGameID" AllowPaging="true" PageSize="10"
        OnPageIndexChanging="dgvGame_PageIndexChanging" OnRowDataBound="dgvGame_RowDataBound" OnSelectedIndexChanging="dgvGame_SelectedIndexChanging">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnSelect" runat="server" Text="Select" CausesValidation="false" />
                    <asp:HiddenField ID="hfIsRowSelected" runat="server" Value="0" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="varTitle" HeaderText="Title" />
            <asp:BoundField DataField="dtReleaseDate" HeaderText="Release Date" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:BoundField DataField="varImage1" HeaderText="Poster" />
            <asp:BoundField DataField="intViewCounter" HeaderText="Views" />
            <asp:CommandField ShowSelectButton="true" SelectText="Edit" CausesValidation="false" />
        </Columns>
    </asp:GridView>
    <p>
        <asp:Button ID="btnAddNew" runat="server" Text="Add New" OnClick="btnAddNew_Click" CausesValidation="false" />
        <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" CausesValidation="false" />
    </p>
    <asp:Label ID="errExceptionBox" runat="server" ForeColor="Red" />
    <asp:Panel ID="pnlGameForm" runat="server" Visible="false">
        <table>
            <tr><td>Title</td><td><asp:TextBox ID="txtGameTitle" runat="server" Columns="60" /></td></tr>
            <tr><td>Meta Title</td><td><asp:TextBox ID="txtMetaTitle" runat="server" Columns="60" /></td></tr>
            <tr><td>Meta Description</td><td><asp:TextBox ID="txtMetaDescription" runat="server" TextMode="MultiLine" Rows="2" Columns="60" /></td></tr>
            <tr><td>Meta Keyword</td><td><asp:TextBox ID="txtMetaKeyword" runat="server" Columns="60" /></td></tr>
            <tr><td>Release Date</td><td><asp:TextBox ID="txtReleaseDate" runat="server" /> (yyyy-mm-dd)</td></tr>
            <tr><td>System Requirements</td><td><asp:TextBox ID="txtSystemRequirements" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></td></tr>
            <tr><td>Overview</td><td><asp:TextBox ID="txtOverview" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></td></tr>
            <tr><td>Features</td><td><asp:TextBox ID="txtFeatures" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></td></tr>
            <tr><td>Download Link</td><td><asp:TextBox ID="txtDownloadLink" runat="server" Columns="60" /></td></tr>
            <tr><td>Trailer Link</td><td><asp:TextBox ID="txtTrailerLink" runat="server" Columns="60" /></td></tr>
            <tr><td>Poster Image</td><td>
                <asp:FileUpload ID="txtPosterImage" runat="server" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtPosterImage"
                    ValidationExpression="^.*\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF])$" ErrorMessage="Only .jpg, .jpeg, .png and .gif files are allowed" ForeColor="Red" />
                <asp:HiddenField ID="hfPosterImage" runat="server" /></td></tr>
            <tr><td>Image 2</td><td>
                <asp:FileUpload ID="txtImage2" runat="server" />
                <asp:RegularExpressionValidator ID="ReGexValidator2" runat="server" ControlToValidate="txtImage2"
                    ValidationExpression="^.*\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF])$" ErrorMessage="Only .jpg, .jpeg, .png and .gif files are allowed" ForeColor="Red" />
                <asp:HiddenField ID="hfImage2" runat="server" /></td></tr>
            <tr><td>Image 3</td><td>
                <asp:FileUpload ID="txtImage3" runat="server" />
                <asp:RegularExpressionValidator ID="ReGexValidator3" runat="server" ControlToValidate="txtImage3"
                    ValidationExpression="^.*\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF])$" ErrorMessage="Only .jpg, .jpeg, .png and .gif files are allowed" ForeColor="Red" />
                <asp:HiddenField ID="hfImage3" runat="server" /></td></tr>
            <tr><td>Image 4</td><td>
                <asp:FileUpload ID="txtImage4" runat="server" />
                <asp:RegularExpressionValidator ID="ReGexValidator4" runat="server" ControlToValidate="txtImage4"
                    ValidationExpression="^.*\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF])$" ErrorMessage="Only .jpg, .jpeg, .png and .gif files are allowed" ForeColor="Red" />
                <asp:HiddenField ID="hfImage4" runat="server" /></td></tr>
        </table>
        <p>
            <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
            <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
        </p>
        <asp:HiddenField ID="hfGameID" runat="server" Value="0" />
    </asp:Panel>
</asp:Content>
