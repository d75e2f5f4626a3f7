/*
 * Defines the LINQ to SQL entity for dbo.Artists, following the same pattern as Album. Each setter
 * reports a real change through PropertyChanging and then PropertyChanged, so the DataContext can
 * track edits. FirstName is the only required text column, and AlbumItems combines it with
 * LastName to form the artist's display name.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace LORRAREN
{
    [Table(Name = "dbo.Artists")]
    public class Artist : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// LINQ to SQL writes these fields directly when it loads rows, because the Column
        /// attributes name them as Storage.
        /// </summary>
        private int _ArtistId;
        private string _FirstName;
        private string _LastName;
        private string _Info;
        private string _HomePage;

        public Artist()
        {
        }

        /// <summary>
        /// The identity value comes from the database and is synchronized back after an insert.
        /// Before SubmitChanges it stays 0.
        /// </summary>
        [Column(Storage = "_ArtistId", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ArtistId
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

        /// <summary>
        /// The column is NOT NULL and CanBeNull is false, so storing a null FirstName fails when
        /// changes are submitted.
        /// </summary>
        [Column(Storage = "_FirstName", DbType = "NVarChar(256) NOT NULL", CanBeNull = false)]
        public string FirstName
        {
            get
            {
                return this._FirstName;
            }
            set
            {
                if ((this._FirstName != value))
                {
                    this.SendPropertyChanging();
                    this._FirstName = value;
                    this.SendPropertyChanged("FirstName");
                }
            }
        }

        /// <summary>
        /// LastName may be null. In the display name built by AlbumItems, a null LastName leaves a
        /// trailing space after the first name.
        /// </summary>
        [Column(Storage = "_LastName", DbType = "NVarChar(256)")]
        public string LastName
        {
            get
            {
                return this._LastName;
            }
            set
            {
                if ((this._LastName != value))
                {
                    this.SendPropertyChanging();
                    this._LastName = value;
                    this.SendPropertyChanged("LastName");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves Info out of the optimistic concurrency check on update. SQL
        /// Server cannot compare NText values with equality.
        /// </summary>
        [Column(Storage = "_Info", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        public string Info
        {
            get
            {
                return this._Info;
            }
            set
            {
                if ((this._Info != value))
                {
                    this.SendPropertyChanging();
                    this._Info = value;
                    this.SendPropertyChanged("Info");
                }
            }
        }

        /// <summary>
        /// VarChar holds non-Unicode text, unlike the NVarChar name columns.
        /// </summary>
        [Column(Storage = "_HomePage", DbType = "VarChar(256)")]
        public string HomePage
        {
            get
            {
                return this._HomePage;
            }
            set
            {
                if ((this._HomePage != value))
                {
                    this.SendPropertyChanging();
                    this._HomePage = value;
                    this.SendPropertyChanged("HomePage");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Like the other entities, this passes a shared args object with an empty property
                // name.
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
        /// One static instance serves every change notification.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
