/*
 * A LINQ to SQL DataContext for the database named in the Database attribute, exposing six tables
 * through properties that each call GetTable. Every constructor passes the shared attribute-based
 * mapping source unless the caller supplies one. The parameterless constructor reads its
 * connection string from application configuration.
 */
using System.Data.Linq;
using System.Configuration;
using System.Web.Configuration;

namespace Gambling.Models
{
    [System.Data.Linq.Mapping.DatabaseAttribute(Name="newcbo_brineria")]
    public class BrineRiaLTSDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One static AttributeMappingSource is shared by all instances, so the mapping read from
		/// the entity attributes can be reused across contexts instead of being rebuilt for each
		/// one.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new System.Data.Linq.Mapping.AttributeMappingSource();
		
		/// <summary>
		/// The connection string "newcbo_brineriaConnectionString" must exist in the configuration,
		/// or reading it throws NullReferenceException.
		/// </summary>
		public BrineRiaLTSDataContext() : 
				base(System.Configuration.ConfigurationManager.ConnectionStrings["newcbo_brineriaConnectionString"].ConnectionString, mappingSource)
		{
		}
		
		public BrineRiaLTSDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public BrineRiaLTSDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// The mappingSource parameter hides the static field, so these two overloads use the
		/// caller's mapping and not the shared one.
		/// </summary>
		public BrineRiaLTSDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public BrineRiaLTSDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Each property calls GetTable on every access. Queries and inserts made through these
		/// tables share this context's connection and change tracking.
		/// </summary>
		public System.Data.Linq.Table<LotBet> LotBets
		{
			get
			{
				return this.GetTable<LotBet>();
			}
		}
		
		public System.Data.Linq.Table<LotBetDetail> LotBetDetails
		{
			get
			{
				return this.GetTable<LotBetDetail>();
			}
		}
		
		public System.Data.Linq.Table<LotLotto> LotLottos
		{
			get
			{
				return this.GetTable<LotLotto>();
			}
		}
		
		public System.Data.Linq.Table<LotResult> LotResults
		{
			get
			{
				return this.GetTable<LotResult>();
			}
		}
		
		public System.Data.Linq.Table<BanUser> BanUsers
		{
			get
			{
				return this.GetTable<BanUser>();
			}
		}
		
		public System.Data.Linq.Table<aspnet_User> aspnet_Users
		{
			get
			{
				return this.GetTable<aspnet_User>();
			}
		}
	}
}
