using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;
using VELVATEC.lib.dll;
using VELVATEC.lib.tools;

namespace VELVATEC.Tests
{
    /// <summary>
    /// What each test starts from: a fresh copy of the database template GEM_DB.dat opened as Global.db,
    /// a controllers file of its own for the 8030.dll stand-in and the English language texts. Afterwards
    /// the test's windows are closed and the settings and VELVATEC.ini are as they were.
    /// </summary>
    public class FreshSetting : IDisposable
    {
        protected static readonly string Template = Path.Combine(Application.StartupPath, "GEM_DB.dat");
        protected static readonly string Ini = Path.Combine(Application.StartupPath, "VELVATEC.ini");
        protected readonly string database = Path.GetTempFileName();
        protected readonly string device = Path.GetTempFileName();
        private readonly string oldIni = File.Exists(Ini) ? File.ReadAllText(Ini) : null;
        private readonly string oldDatabase = Global.Database, oldPwd = Global.Pwd;
        private readonly int oldLanguage = Global.nLanguage, oldRunMode = Global.RunMode, oldRetryTime = Global.RetryTime;
        private readonly bool oldActRetry = Global.ActRetry;

        public FreshSetting()
        {
            File.Copy(Template, database, true);
            Global.Database = database;
            Global.db.Setup(0, "", database, "", "");
            Assert.True(Global.db.Open());
            Environment.SetEnvironmentVariable("VELVATEC_8030_FILE", device);
            File.WriteAllLines(device, new[] { "port 1", "ctrl 1 1", "ctrl 1 2" });
            VELVATECComm.nRetry = 1;
            Global.nLanguage = 2;
            LangLoader.nLang = 2;
        }

        public virtual void Dispose()
        {
            foreach (Form f in new ArrayList(Application.OpenForms))
                f.Dispose();
            Global.db.Close();
            Global.Database = oldDatabase;
            Global.Pwd = oldPwd;
            Global.nLanguage = oldLanguage;
            Global.RunMode = oldRunMode;
            Global.ActRetry = oldActRetry;
            Global.RetryTime = oldRetryTime;
            Global.db.Setup(0, "", oldDatabase, "", "");
            LangLoader.nLang = 2;
            if (oldIni == null)
                File.Delete(Ini);
            else
                File.WriteAllText(Ini, oldIni);
            File.Delete(database);
            File.Delete(device);
        }
    }
}
