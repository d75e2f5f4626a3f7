/*
 * Returns album rows with the artist's full name and the genre name attached, and also supports
 * paging, counting and deleting an album by its id. Each public method creates its own
 * DataClassesDataContext. SelectPage and SelectCount both call Select, which builds the whole list
 * in memory, so paging and counting run over that list.
 */
using System.Linq;

using System.Collections.Generic;




namespace LORRAREN
{
    public partial class AlbumItems
    {
        public static IEnumerable<AlbumItem> Select()
        {
            DataClassesDataContext data = new DataClassesDataContext();
            // Passing data.Albums as the source selects every album. The internal overload can
            // also take a filtered query.
            return Select<AlbumItem>(data, data.Albums);
        }

        internal static List<T> Select<T>(DataClassesDataContext data, IQueryable<Album> albums) where T : AlbumItem, new()
        {
            // Join…into followed by DefaultIfEmpty gives a left outer join, so albums without a
            // matching artist or genre are still returned with nulls. The int? cast lets the
            // nullable foreign key be compared with the int key.
            var rows = from album in albums
                       join artist in data.Artists on album.ArtistId equals (int?)artist.ArtistId into artists
                       from artist in artists.DefaultIfEmpty()
                       join genre in data.Genres on album.GenreId equals (int?)genre.GenreId into genres
                       from genre in genres.DefaultIfEmpty()
                       select new { album, artist, genre };
            // AsEnumerable moves the projection to the client, where the names are built. For
            // example, FirstName "Jan" and LastName null give "Jan ", because concatenating null
            // adds nothing.
            return rows.AsEnumerable().Select(row => new T
            {
                AlbumId = row.album.AlbumId,
                ArtistId = row.album.ArtistId,
                GenreId = row.album.GenreId,
                AlbumName = row.album.AlbumName,
                Year = row.album.Year,
                PicturePresent = row.album.PicturePresent,
                ArtistName = row.artist == null ? null : row.artist.FirstName + " " + row.artist.LastName,
                GenreName = row.genre == null ? null : row.genre.GenreName
            }).ToList();
        }

        public static IEnumerable<AlbumItem> SelectPage(int startRowIndex, int maximumRows)
        {
            // With startRowIndex 20 and maximumRows 10, this returns items 20 to 29 of the full
            // list, or fewer if the list ends sooner.
            return Select().Skip(startRowIndex).Take(maximumRows);
        }

        public static int SelectCount()
        {
            return Select().Count();
        }

        public static void DeleteAlbum(int AlbumId)
        {
            DataClassesDataContext data = new DataClassesDataContext();
            // Every row with the given id is queued for deletion. If no row matches, SubmitChanges
            // has nothing to delete.
            data.Albums.DeleteAllOnSubmit(data.Albums.Where(a => a.AlbumId == AlbumId));
            data.SubmitChanges();
        }
    }
}
