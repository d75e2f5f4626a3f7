<%@ Page Language="C#" %>
<html>
<head><title>My albums</title></head>
<body>
    <form runat="server">
        <asp:ObjectDataSource ID="MyAlbumsDataSource" runat="server" TypeName="LORRAREN.MyAlbumItems" EnablePaging="true"
            SelectMethod="SelectPage" SelectCountMethod="SelectCount" DeleteMethod="DeleteAlbum" />
        <asp:GridView ID="MyAlbumsGridView" runat="server" DataSourceID="MyAlbumsDataSource" DataKeyNames="AlbumId" AutoGenerateColumns="false"
            AllowPaging="true" PageSize="4">
            <Columns>
                <asp:BoundField DataField="AlbumName" HeaderText="Album" />
                <asp:BoundField DataField="ArtistName" HeaderText="Artist" />
                <asp:BoundField DataField="GenreName" HeaderText="Genre" />
                <asp:BoundField DataField="Year" HeaderText="Year" />
                <asp:CommandField ShowDeleteButton="true" DeleteText="remove" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
