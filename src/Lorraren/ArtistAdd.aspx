<%@ Page Language="C#" CodeBehind="ArtistAdd.aspx.cs" Inherits="LORRAREN.NewArtist" %>
<%@ Register TagPrefix="lorraren" TagName="AddArtist" Src="AddArtist.ascx" %>
<html>
<head><title>New artist</title></head>
<body>
    <form runat="server">
        <lorraren:AddArtist ID="AddArtist1" runat="server" />
    </form>
</body>
</html>
