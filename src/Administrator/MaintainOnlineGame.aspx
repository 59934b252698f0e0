<%@ Page Title="Online Games - FreePlay Administrator" Language="C#" MasterPageFile="~/Administrator/Admin.Master" AutoEventWireup="true" CodeBehind="MaintainOnlineGame.aspx.cs" Inherits="FreePlay.Administrator.MaintainOnlineGame" ValidateRequest="false" %>

<asp:Content ID="Content2" ContentPlaceHolderID="Body" runat="server">
    <h1>Online Games</h1>
    <asp:GridView ID="dgvOnlineGame" runat="server" AutoGenerateColumns="false" DataKeyNames="pkGameID" AllowPaging="true" PageSize="10"
        OnPageIndexChanging="dgvOnlineGame_PageIndexChanging" OnRowDataBound="dgvOnlineGame_RowDataBound" OnDataBound="dgvOnlineGame_DataBound"
        OnSelectedIndexChanging="dgvOnlineGame_SelectedIndexChanging">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnSelect" runat="server" Text="Select" CausesValidation="false" />
                    <asp:HiddenField ID="hfIsRowSelected" runat="server" Value="0" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="varTitle" HeaderText="Title" />
            <asp:BoundField DataField="dtAddedDate" HeaderText="Added" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:BoundField DataField="varPosterImage" HeaderText="Poster" />
            <asp:BoundField DataField="intViewsCounter" HeaderText="Views" />
            <asp:CommandField ShowSelectButton="true" SelectText="Edit" CausesValidation="false" />
        </Columns>
    </asp:GridView>
    <p>
        <asp:Button ID="btnAddNew" runat="server" Text="Add New" OnClick="btnAddNew_Click" CausesValidation="false" />
        <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" CausesValidation="false" />
    </p>
    <asp:Label ID="ErrorLabel" runat="server" ForeColor="Red" />
    <asp:Panel ID="pnlAddOnlineGame" runat="server" Visible="false">
        <table>
            <tr><td>Title</td><td><asp:TextBox ID="txtTitle" runat="server" Columns="60" /></td></tr>
            <tr><td>Meta Title</td><td><asp:TextBox ID="txtMetaTitle" runat="server" Columns="60" /></td></tr>
            <tr><td>Meta Description</td><td><asp:TextBox ID="txtMetaDescription" runat="server" TextMode="MultiLine" Rows="2" Columns="60" /></td></tr>
            <tr><td>Description</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></td></tr>
            <tr><td>Game Code</td><td><asp:TextBox ID="txtCode" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
            <tr><td>Script Library</td><td><asp:TextBox ID="txtJSLibrary" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></td></tr>
            <tr><td>Poster Image</td><td>
                <asp:HiddenField ID="hfPosterImage" runat="server" />
                <asp:FileUpload ID="txtImage" runat="server" />
                <asp:RegularExpressionValidator ID="ReGexValidator1" runat="server" ControlToValidate="txtImage"
                    ValidationExpression="^.*\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF])$" ErrorMessage="Only .jpg, .jpeg, .png and .gif files are allowed" ForeColor="Red" /></td></tr>
        </table>
        <p>
            <asp:Button ID="submit" runat="server" Text="Save" OnClick="submit_Click" />
            <asp:Button ID="clear" runat="server" Text="Cancel" OnClick="clear_Click" CausesValidation="false" />
        </p>
        <asp:HiddenField ID="hfOnlineGameID" runat="server" Value="0" />
    </asp:Panel>
</asp:Content>
