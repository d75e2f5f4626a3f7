/*
 * Maps one row of the dbo.PersonalAlbums table for LINQ to SQL, linking an album id to a user
 * Guid. The two columns together form the composite primary key. Each setter raises
 * PropertyChanging before storing and PropertyChanged after, and only when the new value differs
 * from the stored one. Change tracking therefore sees real edits and not repeated assignments of
 * the same value.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace LORRAREN
{
    [Table(Name = "dbo.PersonalAlbums")]
    public class PersonalAlbum : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _AlbumId;
        private Guid _UserId;

        public PersonalAlbum()
        {
        }

        [Column(Storage = "_AlbumId", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int AlbumId
        {
            get
            {
                return this._AlbumId;
            }
            set
            {
                if ((this._AlbumId != value))
                {
                    this.SendPropertyChanging();
                    this._AlbumId = value;
                    this.SendPropertyChanged("AlbumId");
                }
            }
        }

        [Column(Storage = "_UserId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if ((this._UserId != value))
                {
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // All changing notifications share one static args object with an empty property
                // name, so listeners learn that the entity is about to change but not which
                // property.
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

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
