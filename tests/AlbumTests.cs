/*
 * Checks the album catalogue page, the per-user album list and album deletion, seeding rows with
 * Site.Sql and clicking grid commands through Browser. The database is shared and grows across
 * tests, so rows are found by the album's place among all ids, and names and counts are checked
 * per id.
 */
using System.Linq;
using Xunit;

namespace LORRAREN.Tests
{
    [Collection("site")]
    public class AlbumTests
    {
        private readonly Site _site;

        /// <summary>
        /// xUnit builds a new instance for every test, so this seed runs each time; INSERT OR
        /// IGNORE with the fixed id 1000 keeps the later runs from failing on the rows already
        /// there.
        /// </summary>
        public AlbumTests(Site site)
        {
            _site = site;
            _site.Sql("INSERT OR IGNORE INTO Artists (ArtistId, FirstName, LastName) VALUES (1000, 'Miles', 'Davis');" +
                      "INSERT OR IGNORE INTO Genres (GenreId, GenreName) VALUES (1000, 'Cool')");
        }

        // Puts an album by Miles Davis in the genre Cool into the catalogue, and gives its id.
        private string Album(string name) =>
            _site.Sql($"INSERT INTO Albums (ArtistId, GenreId, AlbumName, Year) VALUES (1000, 1000, '{name}', 1959); SELECT last_insert_rowid();");

        /// <summary>
        /// Albums are assumed listed in id order, four a page: an album at index 9 among all ids
        /// opens page 3 and is row 1 there.
        /// </summary>
        private int Open(Browser browser, string id) =>
            browser.Open("/AlbumPage.aspx", "AlbumsGridView", _site.Sql("SELECT AlbumId FROM Albums ORDER BY AlbumId").Split('\n'), id);

        [Fact]
        public void AlbumsAreListedWithArtistAndGenreNamesPageByPage()
        {
            foreach (var name in new[] { "Milestones", "Porgy", "Relaxin", "Steamin", "Workin" })
                Album(name);
            var names = _site.Sql("SELECT AlbumName FROM Albums ORDER BY AlbumId").Split('\n');
            var browser = new Browser();
            browser.Get("/AlbumPage.aspx");
            // The first page holds the four lowest ids, whichever test added them, and each row
            // shows album, artist, genre and year in that column order.
            Assert.All(names.Take(4), name => Assert.Contains($"<td>{name}</td><td>Miles Davis</td><td>Cool</td><td>1959</td>", browser.Html));
            browser.Command("AlbumsGridView", "Page$2");
            Assert.All(names.Skip(4).Take(4), name => Assert.Contains($"<td>{name}</td><td>Miles Davis</td>", browser.Html));
            Assert.DoesNotContain("add to my albums", browser.Html);
        }

        [Fact]
        public void UserAddsAnAlbumAndRemovesItFromTheirAlbums()
        {
            var browser = AccountTests.SignUp("gina");
            var id = Album("Blue in Green");
            var row = Open(browser, id);
            Assert.Contains("add to my albums", browser.Html);
            Assert.Contains("The album has been added to your albums.", browser.Command("AlbumsGridView", "Select$" + row));
            // The second Select reopens the page with a fresh Get and must be refused for the same
            // user, while a second user may still add the same album.
            Assert.Contains("The album is already in your albums.", browser.Command("AlbumsGridView", "Select$" + Open(browser, id)));
            var other = AccountTests.SignUp("ida");
            Assert.Contains("The album has been added to your albums.", other.Command("AlbumsGridView", "Select$" + Open(other, id)));
            Assert.Contains("<td>Blue in Green</td><td>Miles Davis</td>", browser.Get("/MyAlbums.aspx"));
            // Delete$0 removes the first row of this user's list, which holds only this album; the
            // counts after it show that the other user's entry and the album itself remain.
            Assert.DoesNotContain("Blue in Green", browser.Command("MyAlbumsGridView", "Delete$0"));
            Assert.Equal("1", _site.Sql($"SELECT COUNT(*) FROM PersonalAlbums WHERE AlbumId = {id}"));
            Assert.Equal("1", _site.Sql($"SELECT COUNT(*) FROM Albums WHERE AlbumId = {id}"));
        }

        [Fact]
        public void AlbumDeletedAfterThePageWasShownIsMissing()
        {
            var browser = AccountTests.SignUp("hans");
            var id = Album("Flamenco Sketches");
            var row = Open(browser, id);
            _site.Sql($"DELETE FROM Albums WHERE AlbumId = {id}");
            Assert.Contains("The album no longer exists.", browser.Command("AlbumsGridView", "Select$" + row));
            Assert.Equal("0", _site.Sql($"SELECT COUNT(*) FROM PersonalAlbums WHERE AlbumId = {id}"));
        }

        [Fact]
        public void AlbumIsDeleted()
        {
            var browser = new Browser();
            var id = Album("So What");
            Assert.DoesNotContain("So What", browser.Command("AlbumsGridView", "Delete$" + Open(browser, id)));
            Assert.Equal("0", _site.Sql($"SELECT COUNT(*) FROM Albums WHERE AlbumId = {id}"));
        }

        [Fact]
        public void MyAlbumsSendsAnAnonymousVisitorToLogIn()
        {
            var browser = new Browser();
            browser.Get("/MyAlbums.aspx");
            Assert.Equal("/Lorraren/login.aspx", browser.Path);
        }
    }
}
