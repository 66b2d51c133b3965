using System;
using System.IO;
using VELVATEC.lib.db;
using VELVATEC.lib.dll;

namespace VELVATEC
{
	/// <summary>
	/// The program's settings, its one database service and the helpers that every form shares.
	/// The settings are read from VELVATEC.ini beside the exe before the database service is built,
	/// since DBService's constructor reads them.
	/// </summary>
	internal class Global
	{
		#region 系统设置

		private static readonly string SettingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VELVATEC.ini");

		/// <summary>0 = Microsoft Access, 1 = SQL Server.</summary>
		public static int DBType = 0;
		public static string ServerName = "";
		/// <summary>Empty until the first run has chosen a database.</summary>
		public static string Database = "";
		public static string Uid = "";
		public static string Pwd = "";
		/// <summary>0 GB, 1 BIG5, 2 English, 3 other.</summary>
		public static int nLanguage = 2;
		/// <summary>0 = normal: the COM ports are opened.</summary>
		public static int RunMode = 0;
		public static bool ActRetry = false;
		public static int RetryTime = 3;
		public static bool SkipErrorFormat = false;

		public static DBService db;

		static Global()
		{
			ReadSetting();
			db = new DBService();
		}

		private static void ReadSetting()
		{
			if (File.Exists(SettingFile))
			{
				foreach (string line in File.ReadAllLines(SettingFile))
				{
					int pos = line.IndexOf('=');
					if (pos < 0)
						continue;
					string value = line.Substring(pos + 1);
					switch (line.Substring(0, pos))
					{
						case "DBType": DBType = Convert.ToInt32(value); break;
						case "ServerName": ServerName = value; break;
						case "Database": Database = value; break;
						case "Uid": Uid = value; break;
						case "Pwd": Pwd = value; break;
						case "Language": nLanguage = Convert.ToInt32(value); break;
						case "RunMode": RunMode = Convert.ToInt32(value); break;
						case "ActRetry": ActRetry = Convert.ToBoolean(value); break;
						case "RetryTime": RetryTime = Convert.ToInt32(value); break;
						case "SkipErrorFormat": SkipErrorFormat = Convert.ToBoolean(value); break;
					}
				}
			}
			SetRetry();
		}

		public static void SaveSetting()
		{
			File.WriteAllLines(SettingFile, new string[] {
				"DBType=" + DBType, "ServerName=" + ServerName, "Database=" + Database, "Uid=" + Uid, "Pwd=" + Pwd,
				"Language=" + nLanguage, "RunMode=" + RunMode, "ActRetry=" + ActRetry, "RetryTime=" + RetryTime,
				"SkipErrorFormat=" + SkipErrorFormat });
			SetRetry();
		}

		/// <summary>
		/// Every command is tried once, and RetryTime more times when retry is turned on.
		/// </summary>
		private static void SetRetry()
		{
			VELVATECComm.nRetry = ActRetry ? RetryTime + 1 : 1;
		}

		/// <summary>
		/// Opens and closes a connection to the given database; Global keeps its settings.
		/// </summary>
		public static bool TestDBConnection(int type, string server, string database, string uid, string pwd)
		{
			int dbType = DBType;
			try
			{
				// DBService.Setup and Open go by Global.DBType, which is put back after the test
				DBService test = new DBService(type, server, database, uid, pwd);
				bool ok = test.Open();
				test.Close();
				return ok;
			}
			finally
			{
				DBType = dbType;
			}
		}

		/// <summary>
		/// Writes dest (replacing it) as a copy of the source database that opens with pwd.
		/// </summary>
		public static void CompactAccessDB(string srcConnString, string dest, string pwd)
		{
			File.Delete(dest);
			new JRO.JetEngine().CompactDatabase(srcConnString, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dest + ";Jet OLEDB:Database Password=" + pwd);
		}

		#endregion

		#region 控制器

		/// <summary>
		/// Sends a controller's op mode, global password, alarm parameters and lock open time on the
		/// port already opened; true only when every one is accepted, false for no controller.
		/// </summary>
		public static bool SendBasParam(lib.entity.Controller ctrl)
		{
			return ctrl != null && VELVATECComm.SetCardPwdOpMode(ctrl) && VELVATECComm.SetGlobalPwd(ctrl)
				&& VELVATECComm.SetAlarmParam(ctrl) && VELVATECComm.SetLockOpenTime(ctrl);
		}

		#endregion

		#region 界面

		/// <summary>
		/// A count of minutes as hours:minutes, as the reports print work time.
		/// </summary>
		public static string GetTimeStringFromMinutes(int minutes)
		{
			return string.Format("{0}:{1:00}", minutes / 60, minutes % 60);
		}

		#endregion

		#region 注册

		/// <summary>The registered company; empty until a registration is read.</summary>
		public static string CompanyName = "";

		#endregion
	}
}
