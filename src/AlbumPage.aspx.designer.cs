namespace LORRAREN
{
    public partial class AlbumPage
    {
        protected global::System.Web.UI.WebControls.Label LabelSuccess;

        protected global::System.Web.UI.WebControls.Label LabelAlready;

        protected global::System.Web.UI.WebControls.Label LabelMissing;

        protected global::System.Web.UI.WebControls.GridView AlbumsGridView;

        protected global::System.Web.UI.WebControls.ObjectDataSource AlbumsDataSource;
    }
}
