namespace LORRAREN
{
    public partial class login
    {
        protected global::System.Web.UI.WebControls.Login Login1;
    }
}
