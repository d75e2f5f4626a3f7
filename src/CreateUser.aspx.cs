/*
 * When the wizard reports a newly created account, adds that account to the "user" role.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;

namespace LORRAREN
{
    /// <summary>
    /// Summary description for CreateUser
    /// </summary>
    public partial class CreateUser : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void CreateUserWizard1_CreatedUser(object sender, EventArgs e)
        {
            // Fetches the new account from the collection returned by the name search, indexed by
            // that same name.
            MembershipUser user = Membership.FindUsersByName(CreateUserWizard1.UserName)[CreateUserWizard1.UserName];
            Roles.AddUserToRole(user.UserName, "user");
        }


    }
}
