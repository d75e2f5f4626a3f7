/*
 * AlbumItem adds display-only artist and genre names to Album. These properties have no Column
 * mapping and raise no change events, so they are neither tracked nor saved.
 */
namespace LORRAREN
{
    public class AlbumItem: Album
    {
        private string _ArtistName;
        private string _GenreName;

        public string ArtistName 
        {
            get { return _ArtistName; }
            set
            {
                // The guard skips equal strings, but even an unequal value only updates the field.
                if (_ArtistName != value)
                    this._ArtistName = value;
            }
        }

        public string GenreName
        {
            get { return _GenreName; }
            set
            {
                if (_GenreName != value)
                    this._GenreName = value;
            }
        }
    }
}
