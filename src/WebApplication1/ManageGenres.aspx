<%@ Page Language="C#" CodeBehind="ManageGenres.aspx.cs" Inherits="LORRAREN.ManageGenres" %>
<html>
<head><title>Genres</title></head>
<body>
    <form runat="server">
        <asp:Label ID="AddGenreLabel" runat="server" AssociatedControlID="GenreBox" Text="New genre:" />
        <asp:TextBox ID="GenreBox" runat="server" />
        <asp:Button ID="AddGenreButton" runat="server" Text="Add" OnClick="AddGenreButton_Click" />
        <asp:Label ID="Label_GenreExists" runat="server" Text="This genre already exists." />
        <asp:GridView ID="GenresGridView" runat="server" AutoGenerateColumns="false" DataKeyNames="GenreId" AllowPaging="true" PageSize="4"
            OnRowEditing="GenresGridView_RowEdit" OnRowDeleting="GenresGridView_RowDelete" OnPageIndexChanging="GenresGridView_PageChanged">
            <Columns>
                <asp:BoundField DataField="GenreName" HeaderText="Genre" />
                <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" />
            </Columns>
        </asp:GridView>
        <asp:PlaceHolder ID="EditPlaceHolder" runat="server">
            <h2 id="EditNadpis" runat="server"></h2>
            <asp:Label ID="EditGenreLabel" runat="server" AssociatedControlID="EditGenreBox" Text="Name:" />
            <asp:TextBox ID="EditGenreBox" runat="server" />
            <asp:HiddenField ID="EditHiddenField" runat="server" />
            <asp:Button ID="EditGenreButton" runat="server" Text="Save" OnClick="EditGenreButton_Click" />
            <asp:Label ID="EditGenreExistsLabel" runat="server" Text="This genre already exists." />
        </asp:PlaceHolder>
    </form>
</body>
</html>
