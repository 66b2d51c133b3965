/*
 * Starts the desktop application. It sets up a log file next to the executable and, when run from
 * a bin\Debug or bin\Release folder, points DataDirectory at the project folder. It then runs
 * modal steps in order: SetupWizard if no database is configured, language loading, opening
 * Global.db, the registration dialog when Global.IsSystemRegistry() is false, LoginForm, and, only
 * after an OK login, MDIParMain. If the first open of Global.db fails, the wizard runs again and
 * the same sequence is tried once more. Global.db is closed after the main window exits.
 */
using System;
using System.Windows.Forms;
using System.IO;
using VELVATEC.lib.tools;
using VELVATEC.form;

namespace VELVATEC
{
	/// <summary>
	/// Summary description for Program.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		static void Main() 
		{
			//设置数据库的驱动程序
			string curDirectory = AppDomain.CurrentDomain.BaseDirectory;
			//日志写到程序旁的 VELVATEC.log
			log4net.Config.BasicConfigurator.Configure(new log4net.Appender.FileAppender(new log4net.Layout.PatternLayout("%date %-5level %logger - %message%newline"), Path.Combine(curDirectory, "VELVATEC.log")));

			if(curDirectory.EndsWith(@"\bin\Debug\") || curDirectory.EndsWith(@"\bin\Release\"))
			{
				// With a trailing separator, GetParent returns the Debug or Release folder itself,
				// so the two Parent steps climb past it and bin. For example, C:\proj\bin\Debug\
				// becomes C:\proj.
				curDirectory = Directory.GetParent(curDirectory).Parent.Parent.FullName;
				AppDomain.CurrentDomain.SetData("DataDirectory",curDirectory);
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			SetupWizard wizard;
			//第一次运行，需要重新输入数据库参数
			if(Global.Database == "")
			{
					wizard = new SetupWizard();
					Application.Run(wizard);
					if(wizard.DialogResult == DialogResult.Cancel)
						return;
			}
			// The language number and resource path must be set before OpenLangDB, which loads
			// with them.
			LangLoader.nLang = Global.nLanguage;
			LangLoader.ResPathName = "VELVATEC.res.GlobalRes";//用于确定文件位置
			LangLoader.OpenLangDB();
				if (Global.db.Open()) 
				{
					if(!Global.IsSystemRegistry())
					{
						using (frmRegistration frmLicenseActivation = new frmRegistration())
						if(frmLicenseActivation.ShowDialog() == DialogResult.Abort) 
							return;
					}
					LoginForm loginform =new LoginForm();
					Application.Run(loginform);
					if(loginform.DialogResult == DialogResult.OK)
					{
						Application.Run(new MDIParMain());
					}
					Global.db.Close();
				}
				else
				{
					// This is the single retry: the wizard runs again, and if the database still
					// fails to open, Main returns without a login.
					wizard = new SetupWizard();
					Application.Run(wizard);
					if(wizard.DialogResult == DialogResult.Cancel)
						return;
					if(Global.db.Open())
					{
						if(!Global.IsSystemRegistry())
						{
							using (frmRegistration frmLicenseActivation = new frmRegistration())
							if (frmLicenseActivation.ShowDialog() == DialogResult.Abort) 
								return;
						}
						LoginForm loginform =new LoginForm();
						Application.Run(loginform);
						if(loginform.DialogResult== DialogResult.OK)
						{
							Application.Run(new MDIParMain());
						}
						Global.db.Close();
					}				
				}
		}
	}//end class Program
}
