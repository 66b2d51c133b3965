using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using VELVATEC.lib.db;
using VELVATEC.lib.dll;
using VELVATEC.lib.entity;
using XSystem.SysRegistry;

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

		/// <summary>Tells a tree's owner that a controller leaf was checked or unchecked.</summary>
		public delegate void CheckTreeNodeEvent(Controller ctrl, bool bChecked);

		public static void ShowMessage(Form owner, string text)
		{
			MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void ShowInfo(Form owner, string text)
		{
			MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static DialogResult ShowQuestion(Form owner, string text)
		{
			return MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		/// <summary>
		/// True for a non-empty run of digits.
		/// </summary>
		public static bool IsNumeric(string text)
		{
			if (text == null || text == "")
				return false;
			foreach (char c in text)
			{
				if (c < '0' || c > '9')
					return false;
			}
			return true;
		}

		/// <summary>
		/// True once the database holds as many controllers as the licence allows.
		/// </summary>
		public static bool IsMaxController()
		{
			return db.GetAllCtrllers().Tables[0].Rows.Count >= Convert.ToInt32(regInfo.PanelNumeber);
		}

		/// <summary>
		/// The program as root (image 0), a node per link (image 1) and under it a leaf per controller (image 2)
		/// whose Tag is the Controller. A link node reads "link_id (COMn)" and a leaf "ctrl_id-desc";
		/// GetLinkID and GetCtrlID read them back. bExpandAll opens every link, else only the root.
		/// </summary>
		public static void FillTreeView(ref TreeView tv, bool bExpandAll)
		{
			tv.Nodes.Clear();
			TreeNode root = tv.Nodes.Add("", Application.ProductName, 0, 0);
			foreach (DataRow link in db.GetLinks("").Tables[0].Rows)
			{
				string link_id = link["link_id"].ToString();
				TreeNode linkNode = root.Nodes.Add("", link_id + " (COM" + link["com_port"] + ")", 1, 1);
				foreach (DataRow ctrl in db.GetCtrllers(link_id).Tables[0].Rows)
				{
					Controller controller = new Controller(link_id, Convert.ToInt32(ctrl["ctrl_id"]), ctrl["ctrl_desc"].ToString());
					linkNode.Nodes.Add("", controller.ctrl_id + "-" + controller.ctrl_desc, 2, 2).Tag = controller;
				}
			}
			if (bExpandAll)
				tv.ExpandAll();
			else
				root.Expand();
		}

		public static string GetLinkID(string text)
		{
			return text.Substring(0, text.LastIndexOf(" (COM"));
		}

		public static int GetCtrlID(string text)
		{
			return Convert.ToInt32(text.Substring(0, text.IndexOf('-')));
		}

		/// <summary>
		/// Checks or unchecks everything under node; evt hears of node itself when it is a
		/// controller and of every controller below whose check changes.
		/// </summary>
		public static void CheckAllChildren(TreeNode node, bool bChecked, CheckTreeNodeEvent evt)
		{
			if (evt != null && node.Tag is Controller)
				evt((Controller)node.Tag, bChecked);
			foreach (TreeNode child in node.Nodes)
			{
				if (child.Checked != bChecked || child.Nodes.Count > 0)
				{
					child.Checked = bChecked;
					CheckAllChildren(child, bChecked, evt);
				}
			}
		}

		/// <summary>
		/// A parent is checked when all its children are. Parents are links and the root, never
		/// controllers, so evt is not called here.
		/// </summary>
		public static void CheckAllParent(TreeNode node, bool bChecked, CheckTreeNodeEvent evt = null)
		{
			if (node.Parent == null)
				return;
			if (bChecked)
			{
				foreach (TreeNode n in node.Parent.Nodes)
				{
					if (!n.Checked)
						return;
				}
			}
			node.Parent.Checked = bChecked;
			CheckAllParent(node.Parent, bChecked, evt);
		}

		/// <summary>
		/// Gives every controller under node its controller image back.
		/// </summary>
		public static void ResetTreeView(TreeNode node)
		{
			foreach (TreeNode child in node.Nodes)
			{
				if (child.Tag is Controller)
					child.ImageIndex = child.SelectedImageIndex = 2;
				ResetTreeView(child);
			}
		}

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

		/// <summary>The licence; its defaults hold while no registration was read.</summary>
		public static RegInfo regInfo = new RegInfo();

		/// <summary>The saved registration beside the exe, written by frmRegistration.</summary>
		public static readonly string RegFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VELVATEC.reg");

		/// <summary>
		/// True only when the saved release code fits its registration code, the registration reads
		/// back, it is for this PC where it allows only one, and it has not expired.
		/// </summary>
		public static bool IsSystemRegistry()
		{
			try
			{
				ReleaseInfo resInfo = new ReleaseInfo();
				resInfo.EncryptRegisteredInfo = File.ReadAllText(RegFile);
				if (!SysRegistry.GetRegisteredInfoFromEncryptCode(ref resInfo) || !SysRegistry.IsReleaseCode(resInfo.RegCode, resInfo.ReleaseCode))
					return false;
				RegInfo info = new RegInfo();
				info.RegCode = resInfo.RegCode;
				info.ReleaseCode = resInfo.ReleaseCode;
				if (!SysRegistry.GetRegInfoFromRegistrationCode(ref info))
					return false;
				if (Convert.ToBoolean(info.AllowsOnlyOnePC) && !SysRegistry.IsPCHardwareCode(info.PCHardwareCode))
					return false;
				info.RegDate = Convert.ToDateTime(resInfo.RegisteredDate);
				if (info.Status == RegInfo.RegStatus.Expiry)
					return false;
				regInfo = info;
				CompanyName = info.CompanyName;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		#endregion
	}
}
