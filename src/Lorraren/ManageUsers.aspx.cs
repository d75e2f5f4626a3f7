/*
 * Shows all membership users in a grid and deletes the user in a chosen row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Linq;

namespace LORRAREN
{
    public partial class ManageUsers : System.Web.UI.Page
    {

        private MembershipUserCollection _Users;

        protected void Page_Load(object sender, EventArgs e)
        {
            _Users = Membership.GetAllUsers();
            UserGridView.DataSource = _Users;
            // DataSource is set on every request, but binding happens only on the first load;
            // postbacks rebind only after a delete.
            if (!Page.IsPostBack)
            {
                UserGridView.DataBind();
            }
        }

        protected void Users_DeleteUser(Object sender, GridViewDeleteEventArgs e)
        {
            string currentUser = UserGridView.DataKeys[e.RowIndex].Value.ToString();
            // The row's data key holds the user name, and deleting the signed-in user signs them
            // out first.
            if(currentUser == this.User.Identity.Name)
            FormsAuthentication.SignOut();
            Membership.DeleteUser(currentUser);
            _Users = Membership.GetAllUsers();
            UserGridView.DataSource = _Users;
            UserGridView.DataBind();
        }
    }
}
