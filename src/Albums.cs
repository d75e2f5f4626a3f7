/*
 * Lists albums with paging and a count. Select's return type is IEnumerable, so Skip, Take and
 * Count bind to the in-memory Enumerable operators.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORRAREN
{
    public class Albums
    {
        public static IEnumerable<Album> Select()
        {
            DataClassesDataContext data = new DataClassesDataContext();
            // The table is returned unexecuted, so the query runs each time it is enumerated.
            return data.Albums;
        }

        public static IEnumerable<Album> SelectPage(int startRowIndex, int maximumRows)
        {
            // Because the result is typed IEnumerable, Skip and Take read every row from the
            // database and then page through them on the client.
            return Select().Skip(startRowIndex).Take(maximumRows);
        }

        public static int SelectCount()
        {
            return Select().Count();
        }
    }
}
