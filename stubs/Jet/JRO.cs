// Stands in for JRO (Jet and Replication Objects, msjro.dll): JetEngine.CompactDatabase, which Global.CompactAccessDB
// uses to copy a database into a new file with a new password. Works on the Jet stand-in's SQLite files (OleDb.cs).
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
	public class JetEngine
	{
		/// <summary>
		/// Copies the source database (opened with its password) into the destination file, which must not exist,
		/// and gives the copy the destination's password.
		/// </summary>
		public void CompactDatabase(string SourceConnection, string Destconnection)
		{
			string pwd;
			string file = OleDbConnection.FileName(Destconnection, out pwd);
			using (OleDbConnection src = new OleDbConnection(SourceConnection))
			{
				src.Open();
				using (SqliteCommand cmd = new SqliteCommand("vacuum into @file", src.conn))
				{
					cmd.Parameters.AddWithValue("@file", file);
					cmd.ExecuteNonQuery();
				}
			}
			using (SqliteConnection dest = OleDbConnection.OpenFile(file))
			using (SqliteCommand cmd = new SqliteCommand("drop table if exists MSysPassword; create table MSysPassword(pwd text); insert into MSysPassword values(@pwd)", dest))
			{
				cmd.Parameters.AddWithValue("@pwd", pwd);
				cmd.ExecuteNonQuery();
			}
		}
	}
}
