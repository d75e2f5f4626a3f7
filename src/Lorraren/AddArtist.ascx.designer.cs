namespace LORRAREN
{
    public partial class AddArtist
    {
        protected global::System.Web.UI.WebControls.Label LabelSuccess;

        protected global::System.Web.UI.WebControls.Label LabelLastName;

        protected global::System.Web.UI.WebControls.TextBox TextBoxLastName;

        protected global::System.Web.UI.WebControls.Label LabelFirstName;

        protected global::System.Web.UI.WebControls.TextBox TextBoxFirstName;

        protected global::System.Web.UI.WebControls.Label LabelHomePageName;

        protected global::System.Web.UI.WebControls.TextBox TextBoxHomepage;

        protected global::System.Web.UI.WebControls.Label LabelInfo;

        protected global::System.Web.UI.WebControls.TextBox TextBoxInfo;

        protected global::System.Web.UI.WebControls.Label LabelExists;

        protected global::System.Web.UI.WebControls.Label LabelRequired;

        protected global::System.Web.UI.WebControls.Button Button;
    }
}
