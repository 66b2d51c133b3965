using System;
using System.Data;
using System.Data.OleDb;

namespace VELVATEC
{
	/// <summary>
	/// Plain helpers over an open Access (Jet OLE DB) connection.
	/// </summary>
	internal class AccessHelper
	{
		/// <summary>
		/// Returns the connection opened; a failure to open is thrown to the caller.
		/// </summary>
		public static OleDbConnection GetConnection(string connString)
		{
			OleDbConnection conn = new OleDbConnection(connString);
			conn.Open();
			return conn;
		}

		public static int ExecuteNonQuery(OleDbConnection conn, CommandType commandType, string commandText)
		{
			using (OleDbCommand cmd = new OleDbCommand(commandText, conn))
			{
				cmd.CommandType = commandType;
				return cmd.ExecuteNonQuery();
			}
		}

		public static DataSet ExecuteDataset(OleDbConnection conn, CommandType commandType, string commandText)
		{
			using (OleDbCommand cmd = new OleDbCommand(commandText, conn))
			{
				cmd.CommandType = commandType;
				DataSet ds = new DataSet();
				new OleDbDataAdapter(cmd).Fill(ds);
				return ds;
			}
		}
	}
}
