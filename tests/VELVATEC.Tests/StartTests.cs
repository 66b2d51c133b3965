/*
 * Drives the program's own windows in the order Program chains them: the setup wizard that writes
 * the settings file and makes a database, then the registration window, then the login. It then
 * checks the main window's menu, where each item must open one MDI child and each report item must
 * export the database's records as tab-separated text. The tests build on FreshSetting, and
 * several first delete the settings or registration file so that the path under test is taken.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using XSystem.SysRegistry;
using VELVATEC.form;
using VELVATEC.lib.entity;
using VELVATEC.lib.tools;

namespace VELVATEC.Tests
{
    /// <summary>
    /// The start chain as Program runs it (setup wizard, licence, login) and the main window's menu
    /// and reports.
    /// </summary>
    public class StartTests : FreshSetting
    {

        /// <summary>
        /// Only second-level items are searched, meaning the drop-downs of each top-level menu;
        /// every top-level item must be a ToolStripMenuItem for the Cast, and exactly one drop-down
        /// item may carry the name.
        /// </summary>
        private static ToolStripMenuItem Item(MDIParMain main, string name)
        {
            return (ToolStripMenuItem)Ui.Get<MenuStrip>(main, "menuStrip").Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == name);
        }

        /// <summary>Clicks the menu item and returns the child window it opened.</summary>
        private static Form Open(MDIParMain main, string item)
        {
            // Except against this snapshot yields the window the click added; Single fails if the
            // click opened nothing, reused an open child or opened more than one.
            Form[] before = main.MdiChildren;
            Ui.Run(() => Item(main, item).PerformClick());
            return main.MdiChildren.Except(before).Single();
        }

        [Fact]
        public void FirstRunWizardMakesADatabaseFromTheTemplateSavesTheSettingsAndProgramOpensIt()
        {
            // A fresh GUID name gives a path that does not exist yet, so the wizard must create
            // the database; the finally block removes it.
            string newDb = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
            // With the settings file gone, the database name cleared and the connection closed,
            // nothing from the earlier setup is left for the wizard to pick up.
            File.Delete(Ini);
            Global.Database = "";
            Global.db.Close();
            try
            {
                SetupWizard wizard = Ui.Open(new SetupWizard());
                Assert.Equal("DataBase", Ui.Get<TabControl>(wizard, "tabControl").SelectedTab.Name);
                Ui.Set(wizard, "txtPwd", "s3cret");
                // "make a new database?" Yes, then the save dialog names it
                Ui.Run(() => Ui.Get<Button>(wizard, "BtnSelFile").PerformClick(), DialogResult.Yes, d => Ui.SaveAs(d, newDb));
                Assert.Equal(newDb, Ui.Get<TextBox>(wizard, "txtDataBase").Text);
                Ui.Click(wizard, "toolSave");
                Assert.Equal(DialogResult.OK, wizard.DialogResult);

                // The settings file is expected to hold plain Key=value lines for the chosen
                // database path and the password typed above.
                Assert.Contains("Database=" + newDb, File.ReadAllLines(Ini));
                Assert.Contains("Pwd=s3cret", File.ReadAllLines(Ini));
                // Program's next steps: the database opens, and it is a copy of the template
                Assert.True(Global.db.Open());
                // The new database is a copy of the template, so the template's admin user with
                // password admin can log in to it.
                Assert.NotNull(Global.db.GetUser("admin", "admin"));
                Assert.False(Global.TestDBConnection(0, "", newDb, "", ""));

                SetupWizard cancelled = Ui.Open(new SetupWizard());
                cancelled.Close();
                Assert.Equal(DialogResult.Cancel, cancelled.DialogResult);
            }
            finally
            {
                File.Delete(newDb);
            }
        }

        [Fact]
        public void RegistrationShowsThisPCsCodeRefusesAMadeUpReleaseCodeAndAbortsWhenClosed()
        {
            File.Delete(Global.RegFile);
            Assert.False(Global.IsSystemRegistry());

            frmRegistration form = Ui.Open(new frmRegistration());
            // The code the window shows is expected to decode to this PC's MAC address and to list
            // only the one subsystem.
            RegInfo shown = new RegInfo();
            shown.RegCode = Ui.Get<TextBox>(form, "txtRegCode").Text;
            Assert.True(SysRegistry.GetRegInfoFromRegistrationCode(ref shown));
            Assert.Equal(SysRegistry.GetHWMacAddress(), shown.PCHardwareCode);
            Assert.Equal(new[] { RegInfo.SubSystem.VELVATECManagement }, shown.GetSusSystems().ToArray());

            // A made-up release code brings up only the invalid-registration message, and no
            // registration file is written.
            Ui.Set(form, "txtReleaseCode", "ABCDEFGHIJKLMNOPQR");
            Assert.Equal(new[] { LangLoader.LoadString("Message.Registration_Invalid") }, Ui.Run(() => Ui.Get<Button>(form, "btnRegister").PerformClick()));
            Assert.False(File.Exists(Global.RegFile));
            Ui.Get<Button>(form, "btnExit").PerformClick();
            Assert.Equal(DialogResult.Abort, form.DialogResult);

            // a saved registration whose release code does not fit is no registration either
            ReleaseInfo saved = new ReleaseInfo();
            // The saved file carries the window's real registration code and today's date in both
            // date fields, so only the release code is wrong, and IsSystemRegistry must still
            // answer false.
            saved.RegCode = shown.RegCode;
            saved.ReleaseCode = "ABCDEFGHIJKLMNOPQR";
            saved.RegisteredDate = saved.SoftwareCurrentDate = DateTime.Now.ToString("yyyy-MM-dd");
            SysRegistry.SaveRegisteredInfoEncryptCodeToFile(saved, Global.RegFile);
            try
            {
                Assert.False(Global.IsSystemRegistry());
            }
            finally
            {
                File.Delete(Global.RegFile);
            }
        }

        [Fact]
        public void ProgramQuitsFromTheRegistrationWindowAfterItsMessageAndDisposesTheWindow()
        {
            // With no registration file, Main is expected to show the registration window, which
            // the callback below answers.
            File.Delete(Global.RegFile);
            Form registration = null;
            List<string> texts = null;
            // Main is private and static, so it is found by reflection and invoked with no
            // arguments; the call runs the start chain and returns only when Main does.
            Ui.Run(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null), fill: f =>
            {
                registration = f;
                // Register is clicked with the release box left empty and then Exit is clicked, so
                // Main is expected to quit rather than go on to the login.
                texts = Ui.Run(() => Ui.Get<Button>(f, "btnRegister").PerformClick(), DialogResult.OK);
                Ui.Get<Button>(f, "btnExit").PerformClick();
            });
            Assert.IsType<frmRegistration>(registration);
            Assert.Equal(new[] { LangLoader.LoadString("Message.Registration_Invalid") }, texts);
            // left undisposed, the window and the message it owned are finalized as Mono exits, and that fails
            Assert.True(registration.IsDisposed);
        }

        [Fact]
        public void LoginAcceptsTheFirstUserAndRefusesAnEmptyUserOrAWrongPassword()
        {
            // Three tries on one window: an empty user name is refused first even with a password
            // typed, then the right user with a wrong password; neither try may close the window
            // with OK.
            LoginForm form = Ui.Open(new LoginForm());
            Ui.Set(form, "txtPwd", "admin");
            Assert.Equal(new[] { LangLoader.LoadString("Message.Login_UserEmpty") }, Ui.Run(() => Ui.Get<Button>(form, "btnOK").PerformClick()));
            Ui.Set(form, "txtUser", "admin");
            Ui.Set(form, "txtPwd", "wrong");
            Assert.Equal(new[] { LangLoader.LoadString("Message.Login_Failed") }, Ui.Run(() => Ui.Get<Button>(form, "btnOK").PerformClick()));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);

            Ui.Set(form, "txtPwd", "admin");
            // The template's admin/admin account passes with no message and closes the window with
            // OK.
            Assert.Empty(Ui.Run(() => Ui.Get<Button>(form, "btnOK").PerformClick()));
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void EveryMenuItemOpensItsForm()
        {
            MDIParMain main = Ui.Open(new MDIParMain());
            // forms and items are matched by index, so the two arrays must keep the same length
            // and order.
            Type[] forms = { typeof(LinkSetForm), typeof(ScanCtrlForm), typeof(CtrlInfoForm), typeof(ResetCtrlForm), typeof(SetCtrlPwdForm),
                typeof(SendParamForm), typeof(CardHolderForm), typeof(QueryCardForm), typeof(UploadDataForm), typeof(QueryEntryRecForm),
                typeof(SysParamForm), typeof(frmResource), typeof(SysUserSerachForm) };
            string[] items = { "mnuLinkSet", "mnuScanCtrl", "mnuCtrlInfo", "mnuResetCtrl", "mnuSetCtrlPwd", "mnuSendParam", "mnuCardHolder",
                "mnuQueryCard", "mnuUploadData", "mnuQueryEntryRec", "mnuSysParam", "mnuResource", "mnuSysUser" };
            for (int i = 0; i < items.Length; i++)
            {
                Form child = Open(main, items[i]);
                Assert.IsType(forms[i], child);
                Assert.True(child.Visible, items[i]);
            }
        }

        /// <summary>Opens the report from the menu, exports it as text and returns its lines.</summary>
        private static string[] Report(MDIParMain main, string item)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            PrintDocumentsForm form = (PrintDocumentsForm)Open(main, item);
            // The export's save dialog is pointed at the temporary path; the file is read and then
            // deleted even if reading fails.
            Ui.Run(() => form.ExportDataToFile(), fill: d => Ui.SaveAs(d, path));
            try
            {
                return File.ReadAllLines(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ReportItemsShowTheDatabasesEntriesAttendanceAndAlarmsAndExportThem()
        {
            // The controller is added with an empty description and then renamed, so the reports
            // are expected to show the updated description, Front door.
            Global.db.AddLink(new CommLink("L1", "Gate", 1, false, false));
            Global.db.AddCtrller(new Controller("L1", 2, ""));
            Global.db.UpdateCtrlDesc(new Controller("L1", 2, "Front door"));
            // Each entry holds card, employee number, date, time and a direction code, split on
            // spaces below; the date and time are joined back before DateTime.Parse.
            string[] entries = { "1001 E1 2024-05-01 08:00:00 1", "1001 E1 2024-05-01 12:10:00 2", "1001 E1 2024-05-01 16:45:00 2",
                "1002 E2 2024-05-01 09:30:00 1", "1001 E1 2024-05-02 07:55:00 1" };
            foreach (string e in entries)
            {
                string[] f = e.Split(' ');
                EntryRecord record = new EntryRecord(Convert.ToUInt64(f[0]), 1, Convert.ToInt32(f[4]), 1, DateTime.Parse(f[2] + " " + f[3]));
                record.link_id = "L1";
                record.ctrl_id = 2;
                record.emp_no = f[1];
                Assert.True(Global.db.TransEntryRecordToDB(record));
            }
            VELVATECEvent alarm = new VELVATECEvent(5, new DateTime(2024, 5, 1, 22, 15, 0));
            alarm.link_id = "L1";
            alarm.ctrl_id = 2;
            Assert.True(Global.db.TransEventToDB(alarm));
            MDIParMain main = Ui.Open(new MDIParMain());

            string[] lines = Report(main, "mnuEntryRecReport");
            // Direction code 1 shows as In and 2 as Out, and all five records carry controller 2's
            // description as a tab-bounded cell.
            Assert.Contains("1001\tE1\t2024-05-01 08:00:00\t2\tFront door\tIn\t" + LangLoader.LoadString("I001"), lines);
            Assert.Contains("1001\tE1\t2024-05-01 12:10:00\t2\tFront door\tOut\t" + LangLoader.LoadString("I001"), lines);
            Assert.Equal(5, lines.Count(l => l.Contains("\tFront door\t")));

            lines = Report(main, "mnuAttnReport");
            // For E1's first day, entries at 08:00, 12:10 and 16:45 count only the first and last,
            // giving 16:45 − 08:00 = 8:45; a day with a single entry gets equal first and last
            // times and an empty work-time cell.
            Assert.Contains("1001\tE1\t2024-05-01\t08:00\t16:45\t8:45", lines);
            Assert.Contains("1001\tE1\t2024-05-02\t07:55\t07:55\t", lines);
            Assert.Contains("1002\tE2\t2024-05-01\t09:30\t09:30\t", lines);

            lines = Report(main, "mnuAlarmReport");
            Assert.Contains("2024-05-01 22:15:00\tL1\t2\tFront door\t" + LangLoader.LoadString("chkAlarmStatus5"), lines);
        }
    }
}
