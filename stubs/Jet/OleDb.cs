// Stands in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0 through System.Data.OleDb), which Mono lacks:
// the types DBService, LangDBServer and AccessHelper use. The "Data Source" file is a SQLite file opened
// through Mono.Data.Sqlite; the Jet database password is kept in its table MSysPassword, and the Jet SQL
// the program sends (#date# literals, SET table.column=) is turned into SQLite SQL.
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : IDisposable
	{
		internal SqliteConnection conn;
		private readonly string connectionString;

		public OleDbConnection(string connectionString)
		{
			this.connectionString = connectionString;
		}

		/// <summary>
		/// Opens the file named by Data Source (never creates one, as Jet does not) and checks the
		/// database password: a database that has one opens only with it.
		/// </summary>
		public void Open()
		{
			string pwd;
			conn = OpenFile(FileName(connectionString, out pwd));
			string stored = "";
			if (Convert.ToInt32(Scalar(conn, "select count(*) from sqlite_master where name='MSysPassword'")) > 0)
				stored = Convert.ToString(Scalar(conn, "select pwd from MSysPassword"));
			if (stored != "" && stored != pwd)
			{
				Close();
				throw new InvalidOperationException("Not a valid password.");
			}
		}

		public void Close()
		{
			if (conn != null)
				conn.Close();
		}

		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// The file named by a Jet connection string; its password is returned in pwd.
		/// </summary>
		internal static string FileName(string connectionString, out string pwd)
		{
			DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
			jet.ConnectionString = connectionString;
			object value;
			pwd = jet.TryGetValue("Jet OLEDB:Database Password", out value) ? (string)value : "";
			return ((string)jet["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
		}

		internal static SqliteConnection OpenFile(string file)
		{
			SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
			sqlite.DataSource = file;
			sqlite.FailIfMissing = true;
			SqliteConnection conn = new SqliteConnection(sqlite.ConnectionString);
			conn.Open();
			return conn;
		}

		internal static object Scalar(SqliteConnection conn, string sql)
		{
			using (SqliteCommand cmd = new SqliteCommand(sql, conn))
				return cmd.ExecuteScalar();
		}
	}

	public sealed class OleDbCommand : IDisposable
	{
		internal readonly SqliteCommand cmd;

		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			cmd = new SqliteCommand(ToSqlite(commandText), connection.conn);
		}

		public CommandType CommandType
		{
			get { return cmd.CommandType; }
			set { cmd.CommandType = value; }
		}

		public int ExecuteNonQuery()
		{
			return cmd.ExecuteNonQuery();
		}

		public void Dispose()
		{
			cmd.Dispose();
		}

		/// <summary>
		/// Jet SQL to SQLite SQL: a #date# literal (outside quoted text) becomes 'yyyy-MM-dd HH:mm:ss', read as Jet
		/// reads it (US order or ISO first, else the local order), and "set table.column=" loses the table name.
		/// </summary>
		internal static string ToSqlite(string sql)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < sql.Length; i++)
			{
				char c = sql[i];
				int end = sql.IndexOf(c, i + 1);
				if ((c == '\'' || c == '#') && end > 0)
				{
					string text = sql.Substring(i, end - i + 1);
					sb.Append(c == '#' ? "'" + ReadDate(text.Trim('#')).ToString("yyyy-MM-dd HH:mm:ss") + "'" : text);
					i = end;
				}
				else
					sb.Append(c);
			}
			return Regex.Replace(sb.ToString(), @"(?i)\bset\s+\w+\.(?=\w+\s*=)", "set ");
		}

		private static DateTime ReadDate(string text)
		{
			DateTime date;
			return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.Parse(text, CultureInfo.CurrentCulture);
		}
	}

	public sealed class OleDbDataAdapter
	{
		internal readonly SqliteDataAdapter da;

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			da = new SqliteDataAdapter(selectCommand.cmd);
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
			: this(new OleDbCommand(selectCommandText, selectConnection))
		{
		}

		public int Fill(DataSet dataSet)
		{
			return da.Fill(dataSet);
		}

		public int Update(DataTable dataTable)
		{
			return da.Update(dataTable);
		}
	}

	/// <summary>
	/// Gives the adapter the INSERT, UPDATE and DELETE commands of its select's table, found by its key.
	/// </summary>
	public sealed class OleDbCommandBuilder
	{
		public OleDbCommandBuilder(OleDbDataAdapter adapter)
		{
			new SqliteCommandBuilder(adapter.da);
		}
	}
}
