using System.Linq;

using System.Collections.Generic;




namespace LORRAREN
{
    public partial class AlbumItems
    {
        public static IEnumerable<AlbumItem> SelectPage(int startRowIndex, int maximumRows)
        {
            return Select().Skip(startRowIndex).Take(maximumRows);
        }

        public static int SelectCount()
        {
            return Select().Count();
        }

        public static void DeleteAlbum(int AlbId)
        {
           
        }
    }
}
