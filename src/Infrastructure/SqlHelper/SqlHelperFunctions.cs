using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Configuration;

namespace Gambling.Infrastructure.SqlHelper
{
	/// <summary>
	/// Thin ADO.NET helpers that pass database errors on to the caller.
	/// </summary>
	public class SqlHelperFunctions
	{

		/// <summary>
		/// Takes ownership of cmd: it is bound to a new connection and disposed before return. On
		/// any error the exception is passed on to the caller.
		/// </summary>
		public DataTable GetData(SqlCommand cmd)
		{
			DataTable dt = new DataTable();
			
			SqlConnection SqlConnection = new SqlConnection(ConfigurationManager.ConnectionStrings["BrineRia_TrunkConnectionString"].ConnectionString);
			cmd.Connection = SqlConnection;
			
			SqlDataAdapter sda = new SqlDataAdapter();
			// Overwrites any CommandType the caller set, so stored procedure commands run as text.
			cmd.CommandType = CommandType.Text;
			
			try
			{
				SqlConnection.Open();
				sda.SelectCommand = cmd;
				sda.Fill(dt);
				return dt;
			}
			finally
			{
				SqlConnection.Close();
				cmd.Dispose();
				sda.Dispose();
			}


		}

		/// <summary>
		/// The caller owns and must open the connection; this method never opens or closes it. A
		/// failure is thrown to the caller. useTransaction is never read.
		/// </summary>
		public int ExecuteNonQuery(ref SqlConnection _SqlConnection, string _SQL, Boolean useTransaction)
		{
			int operationResult = 0;

			
			try
			{
				SqlCommand _SqlCommand = new SqlCommand(_SQL, _SqlConnection);
				operationResult = _SqlCommand.ExecuteNonQuery();
				_SqlCommand.Dispose();
			}
			catch (Exception Ex)
			{
				Console.WriteLine(Ex.Message);
				throw;
			}
			
			return operationResult;
		}


		
        	
	}
}
