<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Loginx.aspx.cs" Inherits="FreePlay.Administrator.Loginx" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>FreePlay Administrator - Log in</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Administrator log in</h1>
        <p>
            User name<br />
            <asp:TextBox ID="txtUserName" runat="server" />
            <asp:Label ID="errUserNameRequired" runat="server" Text="User name is required" ForeColor="Red" Visible="false" />
        </p>
        <p>
            Password<br />
            <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
            <asp:Label ID="errPasswordRequired" runat="server" Text="Password is required" ForeColor="Red" Visible="false" />
        </p>
        <asp:Label ID="errEmailPasswordInvalid" runat="server" Text="Invalid user name or password" ForeColor="Red" Visible="false" />
        <asp:Label ID="errException" runat="server" ForeColor="Red" Visible="false" />
        <p><asp:Button ID="btnLogin" runat="server" Text="Log in" OnClick="btnLogin_Click" /></p>
    </form>
</body>
</html>
