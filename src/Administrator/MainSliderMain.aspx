<%@ Page Title="Main Slider" Language="C#" MasterPageFile="~/Administrator/Admin.Master" AutoEventWireup="true" CodeBehind="MainSliderMain.aspx.cs" Inherits="FreePlay.Administrator.MainSliderMain" %>

<asp:Content ID="Content2" ContentPlaceHolderID="Body" runat="server">
    <h1>Main Slider</h1>
    <p>
        <asp:Button ID="btnAddNew" runat="server" Text="Add New" OnClick="btnAddNew_Click" CausesValidation="false" />
        <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" CausesValidation="false" />
    </p>
    <p><asp:Label ID="ErrorLabel" runat="server" ForeColor="Red" /></p>

    <asp:Panel ID="pnlForm" runat="server" Visible="false">
        <p>
            Name<br />
            <asp:TextBox ID="txtName" runat="server" MaxLength="200" />
        </p>
        <p>
            Image<br />
            <asp:FileUpload ID="FileUploadPosterImage" runat="server" />
            <asp:RegularExpressionValidator ID="RegExValFileUploadFileType" runat="server" ControlToValidate="FileUploadPosterImage"
                ValidationExpression="^.+\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF]|[bB][mM][pP])$"
                ErrorMessage="Only .jpg, .jpeg, .png, .gif and .bmp images are allowed" Display="Dynamic" ForeColor="Red" />
            <asp:HiddenField ID="hfPosterImage" runat="server" />
        </p>
        <p>
            <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
            <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false" />
            <asp:HiddenField ID="hfID" runat="server" Value="0" />
        </p>
    </asp:Panel>

    <asp:GridView ID="dgvSliderMain" runat="server" AutoGenerateColumns="false" DataKeyNames="pkID" AllowPaging="true" PageSize="10"
        OnPageIndexChanging="dgvSliderMain_PageIndexChanging" OnRowDataBound="dgvSliderMain_RowDataBound"
        OnSelectedIndexChanging="dgvSliderMain_SelectedIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="Delete?">
                <ItemTemplate>
                    <asp:Button ID="btnSelect" runat="server" Text="Select" CausesValidation="false" />
                    <asp:HiddenField ID="hfIsRowSelected" runat="server" Value="0" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowSelectButton="true" SelectText="Edit" CausesValidation="false" />
            <asp:BoundField DataField="varName" HeaderText="Name" />
            <asp:TemplateField HeaderText="Image">
                <ItemTemplate>
                    <img src='../Images/SliderMain/<%# Eval("varImagePath") %>' alt="" width="120" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
        <EmptyDataTemplate>No slides.</EmptyDataTemplate>
    </asp:GridView>
</asp:Content>
