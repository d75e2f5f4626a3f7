<%@ Page Language="C#" CodeBehind="login.aspx.cs" Inherits="LORRAREN.login" %>
<html>
<head><title>Log in</title></head>
<body>
    <form runat="server">
        <asp:Login ID="Login1" runat="server" />
    </form>
</body>
</html>
