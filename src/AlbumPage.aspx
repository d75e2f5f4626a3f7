<%@ Page Language="C#" CodeBehind="AlbumPage.aspx.cs" Inherits="LORRAREN.AlbumPage" %>
<html>
<head><title>Albums</title></head>
<body>
    <form runat="server">
        <asp:ObjectDataSource ID="AlbumsDataSource" runat="server" TypeName="LORRAREN.AlbumItems" EnablePaging="true"
            SelectMethod="SelectPage" SelectCountMethod="SelectCount" DeleteMethod="DeleteAlbum" />
        <asp:GridView ID="AlbumsGridView" runat="server" DataSourceID="AlbumsDataSource" DataKeyNames="AlbumId" AutoGenerateColumns="false"
            AllowPaging="true" PageSize="4" OnSelectedIndexChanging="GridView_RowSelect">
            <Columns>
                <asp:BoundField DataField="AlbumName" HeaderText="Album" />
                <asp:BoundField DataField="ArtistName" HeaderText="Artist" />
                <asp:BoundField DataField="GenreName" HeaderText="Genre" />
                <asp:BoundField DataField="Year" HeaderText="Year" />
                <asp:CommandField ShowSelectButton="true" SelectText="add to my albums" />
                <asp:CommandField ShowDeleteButton="true" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="LabelSuccess" runat="server" Text="The album has been added to your albums." />
        <asp:Label ID="LabelAlready" runat="server" Text="The album is already in your albums." />
        <asp:Label ID="LabelMissing" runat="server" Text="The album no longer exists." />
    </form>
</body>
</html>
