namespace LORRAREN
{
    public partial class ManageUsers
    {
        protected global::System.Web.UI.WebControls.GridView UserGridView;
    }
}
