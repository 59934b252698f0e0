<%@ Page Title="Upcoming" Language="C#" MasterPageFile="~/Administrator/Admin.Master" AutoEventWireup="true" CodeBehind="MaintainUpComing.aspx.cs" Inherits="FreePlay.Administrator.MaintainUpComing" %>

<asp:Content ID="Content2" ContentPlaceHolderID="Body" runat="server">
    <h1>Upcoming</h1>
    <p>
        <asp:Button ID="btnAddNew" runat="server" Text="Add New" OnClick="btnAddNew_Click" CausesValidation="false" />
        <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" CausesValidation="false" />
    </p>
    <p><asp:Label ID="ErrorLabel" runat="server" ForeColor="Red" /></p>

    <asp:Panel ID="pnlForm" runat="server" Visible="false">
        <p>
            Category<br />
            <asp:DropDownList ID="txtCategory" runat="server">
                <asp:ListItem Text="Select" Value="0" />
                <asp:ListItem Text="Movie" Value="Movie" />
                <asp:ListItem Text="Cartoon" Value="Cartoon" />
                <asp:ListItem Text="Game" Value="Game" />
                <asp:ListItem Text="Drama" Value="Drama" />
            </asp:DropDownList>
        </p>
        <p>
            Release date (yyyy-mm-dd)<br />
            <asp:TextBox ID="txtReleaseDate" runat="server" MaxLength="10" />
        </p>
        <p>
            Poster image<br />
            <asp:FileUpload ID="FileUploadPosterImage" runat="server" />
            <asp:HiddenField ID="hfPosterImage" runat="server" />
        </p>
        <p>
            <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
            <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
            <asp:HiddenField ID="hfUpComigID" runat="server" Value="0" />
        </p>
    </asp:Panel>

    <asp:GridView ID="dgvUpComing" runat="server" AutoGenerateColumns="false" DataKeyNames="pkUpComingID" AllowPaging="true" PageSize="10"
        OnPageIndexChanging="dgvUpComing_PageIndexChanging" OnRowDataBound="dgvUpComing_RowDataBound"
        OnSelectedIndexChanging="dgvUpComing_SelectedIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="Delete?">
                <ItemTemplate>
                    <asp:Button ID="btnSelect" runat="server" Text="Select" CausesValidation="false" />
                    <asp:HiddenField ID="hfIsRowSelected" runat="server" Value="0" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowSelectButton="true" SelectText="Edit" CausesValidation="false" />
            <asp:BoundField DataField="varCategoryName" HeaderText="Category" />
            <asp:BoundField DataField="dteReleaseDate" HeaderText="Release date" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:TemplateField HeaderText="Image">
                <ItemTemplate>
                    <img src='../Images/UpComings/<%# Eval("varImagePath") %>' alt="" width="120" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
        <EmptyDataTemplate>No upcoming items.</EmptyDataTemplate>
    </asp:GridView>
</asp:Content>
