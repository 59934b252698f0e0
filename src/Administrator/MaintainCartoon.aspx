<%@ Page Title="Cartoons" Language="C#" MasterPageFile="~/Administrator/Admin.Master" AutoEventWireup="true" CodeBehind="MaintainCartoon.aspx.cs" Inherits="FreePlay.Administrator.MaintainCartoon" %>

<asp:Content ID="Content2" ContentPlaceHolderID="Body" runat="server">
    <h1>Cartoons</h1>
    <p>
        <asp:Button ID="btnAddNewCartoon" runat="server" Text="Add Cartoon" OnClick="btnAddNewCartoon_Click" CausesValidation="false" />
        <asp:Button ID="btnAddEpisode" runat="server" Text="Add Episode" OnClick="btnAddEpisode_Click" CausesValidation="false" />
        <asp:Button ID="btnDelete" runat="server" Text="Delete Selected Episodes" OnClick="btnDelete_Click" CausesValidation="false" />
    </p>
    <p><asp:Label ID="ErrorLabel" runat="server" ForeColor="Red" /></p>

    <asp:Panel ID="pnlAddCartoon" runat="server" Visible="false">
        <h2>Cartoon</h2>
        <p>Cartoon Title<br /><asp:TextBox ID="txtCartoonTitle" runat="server" MaxLength="200" /></p>
        <p>Meta Title<br /><asp:TextBox ID="txtMetaTitle" runat="server" /></p>
        <p>Meta Description<br /><asp:TextBox ID="txtMetaDescription" runat="server" Columns="60" /></p>
        <p>Meta Keyword<br /><asp:TextBox ID="txtMetaKeyword" runat="server" /></p>
        <p>
            Cartoon Image<br />
            <asp:FileUpload ID="txtImage" runat="server" />
            <asp:HiddenField ID="hfPosterImage" runat="server" />
            <asp:RegularExpressionValidator ID="ReGexValidator1" runat="server" ControlToValidate="txtImage"
                ValidationExpression="^.+\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF]|[bB][mM][pP])$" ValidationGroup="Cartoon"
                ErrorMessage="Only .jpg, .jpeg, .png, .gif and .bmp images are allowed" Display="Dynamic" ForeColor="Red" />
        </p>
        <p>Description<br /><asp:TextBox ID="txtDescription" runat="server" Columns="60" /></p>
        <p>
            <asp:Button ID="btnAddCartoonSave" runat="server" Text="Save" OnClick="btnAddCartoonSave_Click" ValidationGroup="Cartoon" />
            <asp:Button ID="btnAddCartoonCancel" runat="server" Text="Cancel" OnClick="btnAddCartoonCancel_Click" CausesValidation="false" />
        </p>
    </asp:Panel>

    <asp:Panel ID="pnlAddEpisode" runat="server" Visible="false">
        <h2>Episode</h2>
        <p>Cartoon<br /><asp:DropDownList ID="txtSelectCartoon" runat="server" /></p>
        <p>Episode Title<br /><asp:TextBox ID="txtEpisodeTitle" runat="server" MaxLength="200" /></p>
        <p>Meta Title<br /><asp:TextBox ID="txtEpisodeMetaTitle" runat="server" /></p>
        <p>Meta Description<br /><asp:TextBox ID="txtEpisodeMetaDescription" runat="server" Columns="60" /></p>
        <p>Meta Keyword<br /><asp:TextBox ID="txtEpisodeMetaKeyword" runat="server" /></p>
        <p>Episode Date (yyyy-mm-dd)<br /><asp:TextBox ID="txtEpisodeDate" runat="server" MaxLength="10" /></p>
        <p>Episode Link<br /><asp:TextBox ID="txtEpisodeLink" runat="server" Columns="60" /></p>
        <p>
            <asp:Button ID="btnAddEpisodeSave" runat="server" Text="Save" OnClick="btnAddEpisodeSave_Click" CausesValidation="false" />
            <asp:Button ID="btnAddEpisodeCancel" runat="server" Text="Cancel" OnClick="btnAddEpisodeCancel_Click" CausesValidation="false" />
        </p>
    </asp:Panel>
    <asp:HiddenField ID="hfCartoonID" runat="server" Value="0" />
    <asp:HiddenField ID="hfEpisodeID" runat="server" Value="0" />

    <asp:GridView ID="dgvCartoon" runat="server" AutoGenerateColumns="false" DataKeyNames="pkEpisodeID" AllowPaging="true" PageSize="10"
        OnPageIndexChanging="dgvCartoon_PageIndexChanging" OnRowDataBound="dgvCartoon_RowDataBound"
        OnSelectedIndexChanging="dgvCartoon_SelectedIndexChanging" OnRowCommand="dgvCartoon_RowCommand">
        <Columns>
            <asp:BoundField DataField="pkCartoonID" HeaderText="Cartoon ID" />
            <asp:BoundField DataField="pkEpisodeID" HeaderText="Episode ID" />
            <asp:BoundField DataField="varCartoonName" HeaderText="Cartoon" />
            <asp:BoundField DataField="varEpisodeTitle" HeaderText="Episode" />
            <asp:BoundField DataField="dteEpisodeDate" HeaderText="Episode Date" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:ButtonField CommandName="Cartoon" Text="Edit Cartoon" CausesValidation="false" />
            <asp:ButtonField CommandName="Episode" Text="Edit Episode" CausesValidation="false" />
            <asp:TemplateField HeaderText="Delete?">
                <ItemTemplate>
                    <asp:Button ID="btnSelect" runat="server" Text="Select" CausesValidation="false" />
                    <asp:HiddenField ID="hfIsRowSelected" runat="server" Value="0" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
        <EmptyDataTemplate>No cartoons.</EmptyDataTemplate>
    </asp:GridView>
</asp:Content>
