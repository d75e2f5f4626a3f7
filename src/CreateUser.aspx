<%@ Page Language="C#" CodeBehind="CreateUser.aspx.cs" Inherits="LORRAREN.CreateUser" %>
<html>
<head><title>Sign up</title></head>
<body>
    <form runat="server">
        <asp:CreateUserWizard ID="CreateUserWizard1" runat="server" OnCreatedUser="CreateUserWizard1_CreatedUser">
            <WizardSteps>
                <asp:CreateUserWizardStep ID="CreateUserWizardStep1" runat="server" />
                <asp:CompleteWizardStep ID="CompleteWizardStep1" runat="server" />
            </WizardSteps>
        </asp:CreateUserWizard>
    </form>
</body>
</html>
