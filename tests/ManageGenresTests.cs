/*
 * Exercises ManageGenres.aspx: adding, renaming, deleting and paging genres, confirming each
 * change with counts read through Site.Sql. Genres from every test stay in the shared database, so
 * rows are found by a name's place in the sorted list of all names.
 */
using System.Linq;
using Xunit;

namespace LORRAREN.Tests
{
    [Collection("site")]
    public class ManageGenresTests
    {
        private readonly Site _site;

        public ManageGenresTests(Site site)
        {
            _site = site;
        }

        private string Count(string name) => _site.Sql($"SELECT COUNT(*) FROM Genres WHERE GenreName = '{name}'");

        /// <summary>
        /// Assumes the grid sorts genres by name as SQLite's ORDER BY does, four a page; row is the
        /// name's position on the page that Open leaves loaded, so index 6 gives page 2 and row 2.
        /// </summary>
        private Browser Open(string name, out int row)
        {
            var browser = new Browser();
            row = browser.Open("/WebApplication1/ManageGenres.aspx", "GenresGridView", _site.Sql("SELECT GenreName FROM Genres ORDER BY GenreName").Split('\n'), name);
            return browser;
        }

        [Fact]
        public void GenreIsAddedAndListed()
        {
            var browser = new Browser();
            browser.Get("/WebApplication1/ManageGenres.aspx");
            browser.Post(("GenreBox", "Acid jazz"), ("AddGenreButton", "Add"));
            Assert.Equal("1", Count("Acid jazz"));
            // Indexing Cells by row assumes each grid row has exactly one plain cell.
            Assert.Equal("Acid jazz", Open("Acid jazz", out var row).Cells()[row]);
        }

        [Fact]
        public void EmptyNameAddsNothingAndATakenNameIsRefused()
        {
            _site.Sql("INSERT INTO Genres (GenreName) VALUES ('Bossa')");
            // The count is taken after the seed insert, so both posts must leave the total
            // unchanged: the empty name adds nothing and the taken name is refused.
            var before = _site.Sql("SELECT COUNT(*) FROM Genres");
            var browser = new Browser();
            browser.Get("/WebApplication1/ManageGenres.aspx");
            Assert.DoesNotContain("already exists", browser.Post(("GenreBox", ""), ("AddGenreButton", "Add")));
            Assert.Contains("This genre already exists.", browser.Post(("GenreBox", "Bossa"), ("AddGenreButton", "Add")));
            Assert.Equal(before, _site.Sql("SELECT COUNT(*) FROM Genres"));
        }

        [Fact]
        public void GenreIsRenamedAndARenameToATakenNameIsRefused()
        {
            _site.Sql("INSERT INTO Genres (GenreName) VALUES ('Ambient'), ('Afro')");
            var browser = Open("Ambient", out var row);
            Assert.Contains("value=\"Ambient\"", browser.Command("GenresGridView", "Edit$" + row));
            // The next post reuses the refusal page's form, so the row must still be in edit mode
            // there.
            Assert.Contains("This genre already exists.", browser.Post(("EditGenreBox", "Afro"), ("EditGenreButton", "Save")));
            browser.Post(("EditGenreBox", "Ambient house"), ("EditGenreButton", "Save"));
            Assert.Equal("0", Count("Ambient"));
            Assert.Equal("1", Count("Ambient house"));
            Assert.Equal("1", Count("Afro"));
        }

        [Fact]
        public void GenreIsDeleted()
        {
            _site.Sql("INSERT INTO Genres (GenreName) VALUES ('Acid')");
            Open("Acid", out var row).Command("GenresGridView", "Delete$" + row);
            Assert.Equal("0", Count("Acid"));
        }

        [Fact]
        public void SecondPageIsReached()
        {
            _site.Sql("INSERT INTO Genres (GenreName) VALUES ('Zouk'), ('Zydeco'), ('Yodel'), ('Xote'), ('Wonky')");
            var names = _site.Sql("SELECT GenreName FROM Genres ORDER BY GenreName").Split('\n');
            var browser = new Browser();
            browser.Get("/WebApplication1/ManageGenres.aspx");
            browser.Command("GenresGridView", "Page$2");
            Assert.Equal(names.Skip(4).Take(4), browser.Cells());
        }
    }
}
