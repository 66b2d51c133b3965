using System;
using System.Data;
using System.Data.SqlClient;

namespace VELVATEC
{
	/// <summary>
	/// Plain helpers over an open SQL Server connection.
	/// </summary>
	internal class SqlHelper
	{
		/// <summary>
		/// Returns the connection opened; a failure to open is thrown to the caller.
		/// </summary>
		public static SqlConnection GetConnection(string connString)
		{
			SqlConnection conn = new SqlConnection(connString);
			conn.Open();
			return conn;
		}

		public static int ExecuteNonQuery(SqlConnection conn, CommandType commandType, string commandText)
		{
			using (SqlCommand cmd = new SqlCommand(commandText, conn))
			{
				cmd.CommandType = commandType;
				return cmd.ExecuteNonQuery();
			}
		}

		public static DataSet ExecuteDataset(SqlConnection conn, CommandType commandType, string commandText)
		{
			using (SqlCommand cmd = new SqlCommand(commandText, conn))
			{
				cmd.CommandType = commandType;
				DataSet ds = new DataSet();
				new SqlDataAdapter(cmd).Fill(ds);
				return ds;
			}
		}
	}
}
