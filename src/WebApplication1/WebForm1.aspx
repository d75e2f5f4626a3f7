<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="LORRAREN.WebForm1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>LORRAREN</title></head>
<body>
    <form id="form1" runat="server">
        <h1>LORRAREN</h1>
    </form>
</body>
</html>
