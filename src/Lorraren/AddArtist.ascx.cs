/*
 * Adds an artist record through a LINQ to SQL data context. Page_Load hides every status label on
 * each request, so only the label the button handler picks in that postback appears: exists,
 * required, or success after the insert is saved and the inputs are cleared.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;

namespace LORRAREN
{
    public partial class AddArtist : System.Web.UI.UserControl
    {




        private DataClassesDataContext _db = new DataClassesDataContext();
        protected void Page_Load(object sender, EventArgs e)
        {
            LabelExists.Visible = false;
            LabelRequired.Visible = false;
            LabelSuccess.Visible = false;
        }

        private void clearInput()
        {
            TextBoxFirstName.Text = "";
            TextBoxLastName.Text = "";
            TextBoxInfo.Text = "";
            TextBoxHomepage.Text = "";
        }

        protected void Button_Click(object sender, EventArgs e)
        {
            // Needs an exact match on both names, and this duplicate test runs before the
            // required-field test.
            int isexist = _db.Artists
                                .Where(art => art.FirstName == TextBoxFirstName.Text
                                              && art.LastName == TextBoxLastName.Text)
                                .Count();
            if (isexist == 0)
            {
                // The single | accepts a record when either name is filled, for example a first
                // name alone.
                if (TextBoxFirstName.Text != "" | TextBoxLastName.Text != "")
                {
                    Artist newartist = new Artist();
                    newartist.FirstName = TextBoxFirstName.Text;
                    newartist.LastName = TextBoxLastName.Text;
                    newartist.Info = TextBoxInfo.Text;
                    newartist.HomePage = TextBoxHomepage.Text;
                    _db.Artists.InsertOnSubmit(newartist);
                    _db.SubmitChanges();
                    // Clearing after the save leaves the form empty for the next entry.
                    clearInput();
                    LabelSuccess.Visible = true;
                }
                else
                {
                    LabelRequired.Visible = true;
                }
            }
            else
            {
                LabelExists.Visible = true;
            }
        }
    }
}
