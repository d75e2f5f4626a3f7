/*
 * Posts the artist form on ArtistAdd.aspx and checks both the message shown and the Artists rows
 * stored.
 */
using Xunit;

namespace LORRAREN.Tests
{
    [Collection("site")]
    public class ArtistTests
    {
        private readonly Site _site;

        public ArtistTests(Site site)
        {
            _site = site;
        }

        /// <summary>
        /// Fills the four text boxes and sends the button's own name, as a click would, and returns
        /// the response page.
        /// </summary>
        private static string Add(Browser browser, string firstName, string lastName) =>
            browser.Post(("AddArtist1$TextBoxFirstName", firstName), ("AddArtist1$TextBoxLastName", lastName),
                ("AddArtist1$TextBoxHomepage", "http://example.com/"), ("AddArtist1$TextBoxInfo", "Singer"), ("AddArtist1$Button", "Add artist"));

        [Fact]
        public void ArtistIsAddedAndTheSameNameAgainRefused()
        {
            var browser = new Browser();
            browser.Get("/Lorraren/ArtistAdd.aspx");
            Assert.Contains("The artist has been added.", Add(browser, "Nina", "Simone"));
            // The page after a successful add must not show the name again.
            Assert.DoesNotContain("Nina", browser.Html);
            // sqlite3 joins the columns with '|' in the order selected.
            Assert.Equal("Nina|Simone|Singer|http://example.com/", _site.Sql("SELECT FirstName, LastName, Info, HomePage FROM Artists WHERE FirstName = 'Nina'"));
            Assert.Contains("This artist already exists.", Add(browser, "Nina", "Simone"));
            Assert.Equal("1", _site.Sql("SELECT COUNT(*) FROM Artists WHERE FirstName = 'Nina'"));
        }

        [Fact]
        public void BothNamesEmptyAreRefusedAsRequired()
        {
            var browser = new Browser();
            browser.Get("/Lorraren/ArtistAdd.aspx");
            Assert.Contains("Enter a first or a last name.", Add(browser, "", ""));
            // The refused post must store no row with an empty first name.
            Assert.Equal("0", _site.Sql("SELECT COUNT(*) FROM Artists WHERE FirstName = ''"));
        }
    }
}
