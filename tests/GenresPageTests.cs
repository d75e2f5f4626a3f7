/*
 * Checks that the start page opens and that GenresPage.aspx lists all genres sorted and four a
 * page.
 */
using System.Linq;
using Xunit;

namespace LORRAREN.Tests
{
    [Collection("site")]
    public class GenresPageTests
    {
        private readonly Site _site;

        public GenresPageTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void WebForm1Opens()
        {
            Assert.Contains("<h1>LORRAREN</h1>", new Browser().Get("/WebApplication1/WebForm1.aspx"));
        }

        [Fact]
        public void GenresAreListedSortedAndPaged()
        {
            foreach (var name in new[] { "Ska", "Blues", "Rock", "Jazz", "Pop" })
                _site.Sql($"INSERT INTO Genres (GenreName) VALUES ('{name}')");
            var browser = new Browser();
            // Ordinal order sorts by character code, so capitalised names come before lowercase
            // ones; the page's grid must match it, page 1 holding the first four.
            var all = _site.Sql("SELECT GenreName FROM Genres").Split('\n').OrderBy(n => n, System.StringComparer.Ordinal).ToList();
            browser.Get("/Lorraren/GenresPage.aspx");
            Assert.Equal(all.Take(4), browser.Cells());
            browser.Command("GenresGridView", "Page$2");
            Assert.Equal(all.Skip(4).Take(4), browser.Cells());
        }
    }
}
