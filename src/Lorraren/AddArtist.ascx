<%@ Control Language="C#" CodeBehind="AddArtist.ascx.cs" Inherits="LORRAREN.AddArtist" %>
<asp:Label ID="LabelFirstName" runat="server" AssociatedControlID="TextBoxFirstName" Text="First name:" />
<asp:TextBox ID="TextBoxFirstName" runat="server" />
<asp:Label ID="LabelLastName" runat="server" AssociatedControlID="TextBoxLastName" Text="Last name:" />
<asp:TextBox ID="TextBoxLastName" runat="server" />
<asp:Label ID="LabelHomePageName" runat="server" AssociatedControlID="TextBoxHomepage" Text="Home page:" />
<asp:TextBox ID="TextBoxHomepage" runat="server" />
<asp:Label ID="LabelInfo" runat="server" AssociatedControlID="TextBoxInfo" Text="About:" />
<asp:TextBox ID="TextBoxInfo" runat="server" TextMode="MultiLine" />
<asp:Button ID="Button" runat="server" Text="Add artist" OnClick="Button_Click" />
<asp:Label ID="LabelSuccess" runat="server" Text="The artist has been added." />
<asp:Label ID="LabelExists" runat="server" Text="This artist already exists." />
<asp:Label ID="LabelRequired" runat="server" Text="Enter a first or a last name." />
