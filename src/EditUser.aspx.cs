/*
 * Lets a signed-in user view and change their e-mail address through ASP.NET Membership. The first
 * load fills the textbox with the stored address, and the button writes the edited text back
 * through Membership.UpdateUser. Anonymous requests leave the field empty, and the button does
 * nothing for them.
 */
using System;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace LORRAREN
{
    public class EditUser : System.Web.UI.Page
    {
        protected ChangePassword ChangePassword1;
        protected Label MailLabel;
        protected TextBox Email;
        protected Button SubmitNewMail;

        protected void Page_Load(object sender, EventArgs e)
        {
           

            // The field is filled only on the first load, so a postback keeps the text the user
            // typed instead of overwriting it.
            if (!Page.IsPostBack)
            {
                if (User.Identity.IsAuthenticated)
                {
                    // FindUsersByName returns a collection, which is indexed here by the exact
                    // user name.
                    Email.Text = Membership.FindUsersByName(User.Identity.Name)[User.Identity.Name].Email;
                }
            }
        }


        protected void SubmitNewMail_Click(object sender, EventArgs e)
        {
            if (User.Identity.IsAuthenticated)
            {
                MembershipUser user = Membership.FindUsersByName(User.Identity.Name)[User.Identity.Name];
                user.Email = Email.Text;
                // Only the e-mail change is persisted. The password is handled separately by the
                // ChangePassword control.
                Membership.UpdateUser(user);               
                
            }
        }
    }

}
