/*
 * Defines the LINQ to SQL entity for dbo.Genres, which has an identity key and a name. Its setters
 * raise PropertyChanging and PropertyChanged only when the value really changes, and that is how
 * the DataContext notices the renames made in ManageGenres. AlbumItems joins albums to this table
 * on GenreId to get the genre name.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace LORRAREN
{
    [Table(Name = "dbo.Genres")]
    public class Genre : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _GenreId;
        private string _GenreName;

        public Genre()
        {
        }

        /// <summary>
        /// The key is generated by the database and read back on insert, so a new Genre has id 0
        /// until SubmitChanges.
        /// </summary>
        [Column(Storage = "_GenreId", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int GenreId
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

        /// <summary>
        /// NVarChar(50) limits names to 50 characters. ManageGenres does not check length before it
        /// submits.
        /// </summary>
        [Column(Storage = "_GenreName", DbType = "NVarChar(50)")]
        public string GenreName
        {
            get
            {
                return this._GenreName;
            }
            set
            {
                // If the value is equal, the entity stays clean, so SubmitChanges issues no update
                // for it.
                if ((this._GenreName != value))
                {
                    this.SendPropertyChanging();
                    this._GenreName = value;
                    this.SendPropertyChanged("GenreName");
                }
            }
        }


        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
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
        /// A single static args instance is shared by all change notifications.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }

}
