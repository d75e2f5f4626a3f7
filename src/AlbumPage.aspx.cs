/*
 * Lets a signed-in member in the "user" role add an album from the grid to their personal list.
 * Page_Load hides all three status labels on every request and shows grid column 4 only to that
 * role. Selecting a row then checks that the album exists and is not already linked to the current
 * member before inserting a PersonalAlbum row, and shows one label for the outcome.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace LORRAREN
{
    public partial class AlbumPage : System.Web.UI.Page
    {
        /// <summary>
        /// A single data context per page instance serves both counting queries and the insert in
        /// the selection handler.
        /// </summary>
        DataClassesDataContext _db = new DataClassesDataContext();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The labels are reset on every postback so only the label set by the latest selection
            // stays visible.
            LabelMissing.Visible = false;
            LabelAlready.Visible = false;
            LabelSuccess.Visible = false;

            if (User.IsInRole("user"))
                AlbumsGridView.Columns[4].Visible = true;

            else
                AlbumsGridView.Columns[4].Visible = false;
        }

        protected void GridView_RowSelect(object sender, GridViewSelectEventArgs e)
        {
            if (User.IsInRole("user"))
            {
                // The selected row's data key is the album id.
                int itemID = (int)AlbumsGridView.DataKeys[e.NewSelectedIndex].Value;
                Guid userId = (Guid)Membership.GetUser().ProviderUserKey;
                int albumCount = _db.Albums.Where(a => a.AlbumId == itemID).Count();
                int myAlbumCount = _db.PersonalAlbums.Where(a => a.AlbumId == itemID && a.UserId == userId).Count();

                // Only a count of exactly one proceeds; zero shows the missing label.
                if (albumCount == 1)
                {
                    // A zero count of existing links keeps the same album from being added twice
                    // for one member.
                    if (myAlbumCount == 0)
                    {
                        PersonalAlbum personal = new PersonalAlbum();
                        personal.AlbumId = itemID;

                        personal.UserId = userId;

                        _db.PersonalAlbums.InsertOnSubmit(personal);
                        _db.SubmitChanges();

                        LabelSuccess.Visible = true;

                    }


                    else
                    {
                        LabelAlready.Visible = true;
                    }
                }

                else
                {

                    LabelMissing.Visible = true;
                }
            }

        }
    }
}
