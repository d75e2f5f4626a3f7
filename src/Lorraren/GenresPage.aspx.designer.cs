namespace LORRAREN
{
    public partial class GenresPage
    {
        protected global::System.Web.UI.WebControls.GridView GenresGridView;
    }
}
