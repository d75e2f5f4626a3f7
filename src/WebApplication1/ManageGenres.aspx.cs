/*
 * Page for listing, adding, renaming and deleting genres in a grid. Each request gets a new page
 * object, with its own DataContext and a name-sorted list of genres that Page_Load binds before
 * any event handler runs. A handler that changes data submits the change, reloads the list and
 * binds again. Renaming takes two postbacks: the row edit stores the genre id in a hidden field
 * and shows the edit panel, and the edit button looks up that id to save the new name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
 
 


namespace LORRAREN
{
    public class ManageGenres : System.Web.UI.Page
    {
        protected Label AddGenreLabel;
        protected TextBox GenreBox;
        protected Button AddGenreButton;
        protected Label Label_GenreExists;
        protected PlaceHolder EditPlaceHolder;
        protected HtmlGenericControl EditNadpis;
        protected Label EditGenreLabel;
        protected TextBox EditGenreBox;
        protected Button EditGenreButton;
        protected Label EditGenreExistsLabel;
        protected HiddenField EditHiddenField;
        protected GridView GenresGridView;

        /// <summary>
        /// Page instances are rebuilt for each request, so this context lasts only for one request.
        /// </summary>
        DataClassesDataContext _db = new DataClassesDataContext();
        IEnumerable<Genre> _data;

        protected void LoadData()
        {
            // ToList takes a snapshot, so later database changes appear only after LoadData runs
            // again.
            _data = (from genre in _db.Genres orderby genre.GenreName select genre).ToList();
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is bound on every load, including postbacks, because handlers run after
            // this and expect data to be there.
            LoadData();
            GenresGridView.DataSource = _data;
            GenresGridView.DataBind();
            // The warning labels are reset on each request, so a message appears only in the
            // response to the action that raised it.
            Label_GenreExists.Visible = false;
            EditGenreExistsLabel.Visible = false;


            if (!Page.IsPostBack)
            {
                EditPlaceHolder.Visible = false;
            }
        }


        protected void GenresGridView_RowDelete(object sender, GridViewDeleteEventArgs e)
        {
            // DataKeys holds the key of the clicked row. First throws if that genre no longer
            // exists.
            int GenreId = (int)GenresGridView.DataKeys[e.RowIndex].Value;
            Genre _genre = _db.Genres.Where(g => g.GenreId == GenreId).First();

            _db.Genres.DeleteOnSubmit(_genre);
            _db.SubmitChanges();

            LoadData();
            GenresGridView.DataSource = _data;
            GenresGridView.DataBind();
        }

        protected void GenresGridView_RowEdit(object sender, GridViewEditEventArgs e)
        {
            // The hidden id is cleared before the lookup, so an earlier value cannot carry over.
            EditHiddenField.Value = "";

            int GenreId = (int)GenresGridView.DataKeys[e.NewEditIndex].Value;
            Genre _genre = _db.Genres.Where(g => g.GenreId == GenreId).First();
 
            if (_genre != null)
            {
                EditPlaceHolder.Visible = true;
                EditNadpis.InnerText = "Úprava žánru " + _genre.GenreName;
                // The id is stored as a string. EditGenreButton_Click later matches it against
                // GenreId.ToString().
                EditHiddenField.Value = GenreId.ToString();
                EditGenreExistsLabel.Visible = false;
                EditGenreBox.Text = _genre.GenreName;

            }
        }


        protected void GenresGridView_PageChanged(object sender, GridViewPageEventArgs e)
        {
            GenresGridView.PageIndex = e.NewPageIndex;
            // This rebinds the DataSource that Page_Load set earlier in the same request.
            GenresGridView.DataBind();
        }

        protected void AddGenreButton_Click(object sender, EventArgs e)
        {
            // An empty textbox is silently ignored.
            if (GenreBox.Text != "")
            {
                // The duplicate check runs in SQL with exact equality, so case sensitivity follows
                // the database collation. For example, adding "Rock" when "Rock" already exists
                // gives a count of 1 and shows the warning.
                int _genreCount = _db.Genres.Where(g => g.GenreName == GenreBox.Text).Count();

                if (_genreCount == 0)
                {
                    Genre _genre = new Genre();
                    _genre.GenreName = GenreBox.Text;
                    _db.Genres.InsertOnSubmit(_genre);
                    _db.SubmitChanges();
                    LoadData();
                    GenresGridView.DataSource = _data;
                    GenresGridView.DataBind();
                    GenreBox.Text = "";
                }
                else
                {
                    Label_GenreExists.Visible = true;
                }

            }
        }

        protected void EditGenreButton_Click(object sender, EventArgs e)
        {
            // The genre being edited also counts in this check, so saving its name unchanged gives
            // a count of 1 and shows the exists warning.
            int _genreCount = _db.Genres.Where(g => g.GenreName == EditGenreBox.Text).Count();

            if (_genreCount == 0)
            {
                // The comparison is done as strings, so a hidden value of "7" selects the genre
                // whose id is 7.
                Genre _genre = _db.Genres.Where(g => g.GenreId.ToString() == EditHiddenField.Value).First();
                if (_genre != null)
                {
                    _genre.GenreName = EditGenreBox.Text;
                    _db.SubmitChanges();
                    EditPlaceHolder.Visible = false;
                }
                LoadData();
                GenresGridView.DataSource = _data;
                GenresGridView.DataBind();

                // The panel is hidden again after the reload, so a successful save always closes
                // the editor.
                EditPlaceHolder.Visible = false;

            }
            else
            {
                EditGenreExistsLabel.Visible = true;
            }


        }
    }
}
