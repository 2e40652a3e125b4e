<%@ Page Language="C#" AutoEventWireup="true" Inherits="CrystalReportsManagementSystem.LoginFrm" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Login</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Image ID="logo" runat="server" AlternateText="Crystal Reports Management System" />
        <p>
            <asp:Label ID="lblUserCode" runat="server" AssociatedControlID="txtUserCode" Text="用户名" />
            <asp:TextBox ID="txtUserCode" runat="server" />
        </p>
        <p>
            <asp:Label ID="lblPassword" runat="server" AssociatedControlID="txtPassword" Text="密码" />
            <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        </p>
        <asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
        <asp:Button ID="btnCancel" runat="server" Text="取消" OnClick="btnCancel_Click" />
    </form>
</body>
</html>
