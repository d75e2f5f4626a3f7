<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GenresPage.aspx.cs" Inherits="LORRAREN.GenresPage" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Genres</title></head>
<body>
    <form id="form1" runat="server">
        <h1>Genres</h1>
        <asp:GridView ID="GenresGridView" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="4" OnPageIndexChanging="GenresGridView_PageChanged">
            <Columns>
                <asp:BoundField DataField="GenreName" HeaderText="Genre" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
