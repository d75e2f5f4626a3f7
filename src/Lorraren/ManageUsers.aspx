<%@ Page Language="C#" CodeBehind="ManageUsers.aspx.cs" Inherits="LORRAREN.ManageUsers" %>
<html>
<head><title>Users</title></head>
<body>
    <form runat="server">
        <asp:GridView ID="UserGridView" runat="server" AutoGenerateColumns="false" DataKeyNames="UserName" OnRowDeleting="Users_DeleteUser">
            <Columns>
                <asp:BoundField DataField="UserName" HeaderText="User" />
                <asp:BoundField DataField="Email" HeaderText="E-mail" />
                <asp:CommandField ShowDeleteButton="true" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
