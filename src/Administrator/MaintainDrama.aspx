<%@ Page Title="Dramas" Language="C#" MasterPageFile="~/Administrator/Admin.Master" AutoEventWireup="true" CodeBehind="MaintainDrama.aspx.cs" Inherits="FreePlay.Administrator.MaintainDrama" %>

<asp:Content ID="Content2" ContentPlaceHolderID="Body" runat="server">
    <h1>Dramas</h1>
    <p>
        <asp:Button ID="btnAddChannel" runat="server" Text="Add Channel" OnClick="btnAddChannel_Click" CausesValidation="false" />
        <asp:Button ID="btnAddDrama" runat="server" Text="Add Drama" OnClick="btnAddDrama_Click" CausesValidation="false" />
        <asp:Button ID="btnAddEpisode" runat="server" Text="Add Episode" OnClick="btnAddEpisode_Click" CausesValidation="false" />
        <asp:Button ID="btnDelete" runat="server" Text="Delete Selected Episodes" OnClick="btnDelete_Click" CausesValidation="false" />
    </p>
    <p><asp:Label ID="ErrorLabel" runat="server" ForeColor="Red" /></p>

    <asp:Panel ID="pnlAddChannel" runat="server" Visible="false">
        <h2>Channel</h2>
        <p>Channel Name<br /><asp:TextBox ID="txtChannelAdd" runat="server" MaxLength="200" /></p>
        <p>
            Channel Logo<br />
            <asp:FileUpload ID="txtChannelLogo" runat="server" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtChannelLogo"
                ValidationExpression="^.+\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF]|[bB][mM][pP])$" ValidationGroup="Channel"
                ErrorMessage="Only .jpg, .jpeg, .png, .gif and .bmp images are allowed" Display="Dynamic" ForeColor="Red" />
            <asp:HiddenField ID="hfChannelLogo" runat="server" />
        </p>
        <p>Existing Channels<br /><asp:ListBox ID="txtChannelList" runat="server" Rows="6" /></p>
        <p>
            <asp:Button ID="pnlAddChannelbtnSave" runat="server" Text="Save" OnClick="pnlAddChannelbtnSave_Click" ValidationGroup="Channel" />
            <asp:Button ID="pnlAddChannelbtnCancel" runat="server" Text="Cancel" OnClick="pnlAddChannelbtnCancel_Click" CausesValidation="false" />
        </p>
    </asp:Panel>
    <asp:HiddenField ID="hfChannelID" runat="server" Value="0" />

    <asp:Panel ID="pnlAddDrama" runat="server" Visible="false">
        <h2>Drama</h2>
        <p>Channel<br /><asp:DropDownList ID="txtChannelSelect" runat="server" /></p>
        <p>Drama Name<br /><asp:TextBox ID="txtDramaAdd" runat="server" MaxLength="200" /></p>
        <p>Existing Dramas<br /><asp:ListBox ID="txtExistingDramas" runat="server" Rows="6" /></p>
        <p>Meta Title<br /><asp:TextBox ID="txtMetaTitle" runat="server" /></p>
        <p>Meta Description<br /><asp:TextBox ID="txtMetaDescription" runat="server" Columns="60" /></p>
        <p>Meta Keyword<br /><asp:TextBox ID="txtMetaKeyword" runat="server" /></p>
        <p>Description<br /><asp:TextBox ID="txtDescription" runat="server" Columns="60" /></p>
        <p>
            Drama Image<br />
            <asp:FileUpload ID="txtDramaImage" runat="server" />
            <asp:HiddenField ID="hfDramaImage" runat="server" />
            <asp:RegularExpressionValidator ID="RegExValFileUploadFileType" runat="server" ControlToValidate="txtDramaImage"
                ValidationExpression="^.+\.([jJ][pP][eE]?[gG]|[pP][nN][gG]|[gG][iI][fF]|[bB][mM][pP])$" ValidationGroup="Drama"
                ErrorMessage="Only .jpg, .jpeg, .png, .gif and .bmp images are allowed" Display="Dynamic" ForeColor="Red" />
        </p>
        <p>Release Date (yyyy-mm-dd)<br /><asp:TextBox ID="txtReleaseDate" runat="server" MaxLength="10" /></p>
        <p>
            <asp:Button ID="pnlAddDramabtnSave" runat="server" Text="Save" OnClick="pnlAddDramabtnSave_Click" ValidationGroup="Drama" />
            <asp:Button ID="pnlAddDramabtnCancel" runat="server" Text="Cancel" OnClick="pnlAddDramabtnCancel_Click" CausesValidation="false" />
        </p>
    </asp:Panel>
    <asp:HiddenField ID="hfDramaID" runat="server" Value="0" />

    <asp:Panel ID="pnlAddEpisode" runat="server" Visible="false">
        <h2>Episode</h2>
        <p>Drama<br /><asp:DropDownList ID="txtDramaSelect" runat="server" /></p>
        <p>Episode Date (yyyy-mm-dd)<br /><asp:TextBox ID="txtEpisodeDate" runat="server" MaxLength="10" /></p>
        <p>Episode Number<br /><asp:TextBox ID="txtEpisodeNumber" runat="server" /></p>
        <p>Episode Embed Link<br /><asp:TextBox ID="txtEpisodeLink" runat="server" Columns="60" /></p>
        <p>Episode Meta Title<br /><asp:TextBox ID="txtEpisodeMetaTitle" runat="server" /></p>
        <p>
            <asp:Button ID="pnlAddEpisodebtnSave" runat="server" Text="Save" OnClick="pnlAddEpisodebtnSave_Click" CausesValidation="false" />
            <asp:Button ID="pnlAddEpisodebtnCancel" runat="server" Text="Cancel" OnClick="pnlAddEpisodebtnCancel_Click" CausesValidation="false" />
        </p>
    </asp:Panel>
    <asp:HiddenField ID="hfEpisodeID" runat="server" Value="0" />

    <asp:GridView ID="dgvDrama" runat="server" AutoGenerateColumns="false" DataKeyNames="pkDramaEpisodeID" AllowPaging="true" PageSize="10"
        OnPageIndexChanging="dgvDrama_PageIndexChanging" OnRowDataBound="dgvDrama_RowDataBound"
        OnSelectedIndexChanging="dgvDrama_SelectedIndexChanging" OnRowCommand="dgvDrama_RowCommand">
        <Columns>
            <asp:BoundField DataField="varChannelName" HeaderText="Channel" />
            <asp:BoundField DataField="pkDramaID" HeaderText="Drama ID" />
            <asp:BoundField DataField="pkDramaEpisodeID" HeaderText="Episode ID" />
            <asp:BoundField DataField="varDramaName" HeaderText="Drama" />
            <asp:BoundField DataField="varEpisodeNumber" HeaderText="Episode" />
            <asp:BoundField DataField="dteEpisodeDate" HeaderText="Episode Date" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:ButtonField CommandName="Drama" Text="Edit Drama" CausesValidation="false" />
            <asp:ButtonField CommandName="Episode" Text="Edit Episode" CausesValidation="false" />
            <asp:TemplateField HeaderText="Delete?">
                <ItemTemplate>
                    <asp:Button ID="btnSelect" runat="server" Text="Select" CausesValidation="false" />
                    <asp:HiddenField ID="hfIsRowSelected" runat="server" Value="0" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
        <EmptyDataTemplate>No dramas.</EmptyDataTemplate>
    </asp:GridView>
</asp:Content>
