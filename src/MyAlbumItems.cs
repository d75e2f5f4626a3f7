/*
 * Returns the current member's personal albums, in full, as a page or as a count, and removes one
 * album from that list. Each call builds its own data context and reads the member's id from
 * Membership, so a signed-in user is needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Linq;
using System.Data.Linq;
using System.Data.SqlClient;

namespace LORRAREN
{
    public partial class MyAlbumItems
    {
        public static IEnumerable<MyAlbumItem> Select()
        {
            DataClassesDataContext data = new DataClassesDataContext();
            Guid userId = (Guid)Membership.GetUser().ProviderUserKey;
            // The albums are filtered to those with a PersonalAlbums link for this member, then
            // the query is passed to AlbumItems.Select.
            return AlbumItems.Select<MyAlbumItem>(data, data.Albums.Where(a => data.PersonalAlbums.Any(p => p.AlbumId == a.AlbumId && p.UserId == userId)));
        }

        public static IEnumerable<MyAlbumItem> SelectPage(int startRowIndex, int maximumRows)
        {
            // The full query runs again for each page; for example, startRowIndex 20 and
            // maximumRows 10 yield the 21st to 30th rows.
            return MyAlbumItems.Select().Skip(startRowIndex).Take(maximumRows);
        }

        public static int SelectCount()
        {
            return MyAlbumItems.Select().Count();
        }

        public static void DeleteAlbum(int AlbumId)
        {
            DataClassesDataContext data = new DataClassesDataContext();
            Guid userId = (Guid)Membership.GetUser().ProviderUserKey;
            // Only this member's link rows for the album are removed, and the album itself
            // remains.
            data.PersonalAlbums.DeleteAllOnSubmit(data.PersonalAlbums.Where(p => p.AlbumId == AlbumId && p.UserId == userId));
            data.SubmitChanges();
        }
    }
}
