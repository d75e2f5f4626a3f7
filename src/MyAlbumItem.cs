/*
 * Declares MyAlbumItem as an AlbumItem that adds no members.
 */
namespace LORRAREN
{
    public class MyAlbumItem : AlbumItem
    {
    }
}
