/*
 * Defines the LINQ to SQL entity for rows of dbo.Albums, whose column attributes tell the
 * DataContext how each property maps to the table. Every setter follows the same pattern: it
 * compares the new value with the stored one, raises PropertyChanging, stores the value and then
 * raises PropertyChanged with the property name. The DataContext's change tracker uses these
 * events to learn which entities are dirty before SubmitChanges. The artist, genre, year and
 * picture columns are nullable, so each of them may hold null.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace LORRAREN
{
    /// <summary>
    /// The table name links this class to the Albums table that DataClassesDataContext exposes
    /// through GetTable&lt;Album&gt;.
    /// </summary>
    [Table(Name = "dbo.Albums")]
    public class Album : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Column attributes name these backing fields as Storage, so when LINQ to SQL loads rows
        /// it writes the fields directly and no change events fire.
        /// </summary>
        private int _AlbumId;
        private int? _ArtistId;
        private int? _GenreId;
        private string _AlbumName;
        private int? _Year;
        private bool? _PicturePresent;

        public Album()
        {
        }

        /// <summary>
        /// The database assigns the identity value. AutoSync.OnInsert reads that value back after
        /// an insert, so a new Album has AlbumId 0 until SubmitChanges runs.
        /// </summary>
        [Column(Storage = "_AlbumId", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int AlbumId
        {
            get
            {
                return this._AlbumId;
            }
            set
            {
                // A set with an equal value raises no events. For the nullable properties, null
                // compared with null is equal, so that case is skipped as well.
                if ((this._AlbumId != value))
                {
                    // Changing is raised before the field changes, so a listener still sees the
                    // old value.
                    this.SendPropertyChanging();
                    this._AlbumId = value;
                    this.SendPropertyChanged("AlbumId");
                }
            }
        }

        /// <summary>
        /// AlbumItems joins on this value to find the artist. A null or unmatched id produces a
        /// null artist name.
        /// </summary>
        [Column(Storage = "_ArtistId", DbType = "Int")]
        public int? ArtistId
        {
            get
            {
                return this._ArtistId;
            }
            set
            {
                if ((this._ArtistId != value))
                {
                    this.SendPropertyChanging();
                    this._ArtistId = value;
                    this.SendPropertyChanged("ArtistId");
                }
            }
        }

        [Column(Storage = "_GenreId", DbType = "Int")]
        public int? GenreId
        {
            get
            {
                return this._GenreId;
            }
            set
            {
                if ((this._GenreId != value))
                {
                    this.SendPropertyChanging();
                    this._GenreId = value;
                    this.SendPropertyChanged("GenreId");
                }
            }
        }

        [Column(Storage = "_AlbumName", DbType = "NVarChar(256)")]
        public string AlbumName
        {
            get
            {
                return this._AlbumName;
            }
            set
            {
                // String != compares by value, so assigning an equal string raises no events.
                if ((this._AlbumName != value))
                {
                    this.SendPropertyChanging();
                    this._AlbumName = value;
                    this.SendPropertyChanged("AlbumName");
                }
            }
        }

        [Column(Storage = "_Year", DbType = "Int")]
        public int? Year
        {
            get
            {
                return this._Year;
            }
            set
            {
                if ((this._Year != value))
                {
                    this.SendPropertyChanging();
                    this._Year = value;
                    this.SendPropertyChanged("Year");
                }
            }
        }

        [Column(Storage = "_PicturePresent", DbType = "Bit")]
        public bool? PicturePresent
        {
            get
            {
                return this._PicturePresent;
            }
            set
            {
                if ((this._PicturePresent != value))
                {
                    this.SendPropertyChanging();
                    this._PicturePresent = value;
                    this.SendPropertyChanged("PicturePresent");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // The null check avoids a NullReferenceException when no one has subscribed.
            if ((this.PropertyChanging != null))
            {
                // The event args carry an empty property name rather than the name of the property
                // that is changing.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// A single static instance is shared by every change notification, so none of them
        /// allocates new args.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
