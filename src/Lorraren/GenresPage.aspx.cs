/*
 * Lists genres sorted by name in a paged grid. Each request reloads the list and binds it, and the
 * page-change handler then moves the grid index and rebinds that same data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

namespace LORRAREN
{
    public partial class GenresPage : System.Web.UI.Page
    {
        private DataClassesDataContext _db = new DataClassesDataContext();

        private IEnumerable<Genre> _data;

        protected void Page_Load(object sender, EventArgs e)
        {
            _data =
                (from genre in _db.Genres
                orderby genre.GenreName
                select genre).ToList();

            GenresGridView.DataSource = _data;
            GenresGridView.DataBind();
        }

        protected void GenresGridView_PageChanged(object sender, GridViewPageEventArgs e)
        {
            // Setting the index before rebinding makes the grid show the requested page.
            GenresGridView.PageIndex = e.NewPageIndex;
            GenresGridView.DataBind();
        }
    }
}
