<%@ Page Language="C#" CodeBehind="EditUser.aspx.cs" Inherits="LORRAREN.EditUser" %>
<html>
<head><title>Your account</title></head>
<body>
    <form runat="server">
        <asp:ChangePassword ID="ChangePassword1" runat="server" />
        <asp:Label ID="MailLabel" runat="server" AssociatedControlID="Email" Text="E-mail:" />
        <asp:TextBox ID="Email" runat="server" />
        <asp:Button ID="SubmitNewMail" runat="server" Text="Save e-mail" OnClick="SubmitNewMail_Click" />
    </form>
</body>
</html>
