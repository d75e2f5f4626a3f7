/*
 * Defines the LINQ to SQL DataContext for the ASPNETDB database, with one typed table property for
 * each entity class. The parameterless constructor reads the "ASPNETDBConnectionString" entry from
 * configuration, and the other constructors take a connection or connection string directly. Every
 * constructor then calls the OnCreated partial hook. Pages and helpers create a new context for
 * each operation or request and query through these tables.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace LORRAREN
{
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="ASPNETDB")]
	public partial class DataClassesDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// The attribute mapping is built once and shared by every context, so the Table and Column
		/// attributes are not reread for each instance.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    /// <summary>
    /// This partial method has no body here. The compiler removes calls to it unless another part
    /// of this partial class supplies one.
    /// </summary>
    partial void OnCreated();
    #endregion
		
		public DataClassesDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["ASPNETDBConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public DataClassesDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DataClassesDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DataClassesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DataClassesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<Genre> Genres
		{
			get
			{
				// GetTable returns the context's table for Genre. Queries on it are translated to
				// SQL and change tracking goes through this context.
				return this.GetTable<Genre>();
			}
		}
		
		public System.Data.Linq.Table<PersonalAlbum> PersonalAlbums
		{
			get
			{
				return this.GetTable<PersonalAlbum>();
			}
		}
		
		public System.Data.Linq.Table<Artist> Artists
		{
			get
			{
				return this.GetTable<Artist>();
			}
		}
		
		public System.Data.Linq.Table<Album> Albums
		{
			get
			{
				return this.GetTable<Album>();
			}
		}

	}
	 
}
