/*
 * Drives the application's forms the way a user does: it fills text boxes, clicks toolbar items,
 * ticks tree nodes and list items, and answers the dialogs a click opens. Ui.Run returns the
 * message texts shown during its action, and its fill callback works any modal dialog. M turns a
 * message id into the text of the current language, so expected messages compare in any language.
 * Each test seeds links, controllers and card holders through Global.db and, where a controller is
 * contacted, writes controllers file lines. It then checks the form, the database and the file.
 * LaidOut walks a form's control tree to check sizes, bounds and overlaps.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using VELVATEC.form;
using VELVATEC.lib.dll;
using VELVATEC.lib.entity;
using VELVATEC.lib.tools;
using VELVATEC.res;

namespace VELVATEC.Tests
{
    /// <summary>The function forms driven as a user drives them.</summary>
    public class FormTests : FreshSetting
    {
        private static string M(string id)
        {
            return LangLoader.LoadString(id);
        }

        /// <summary>Link L1 on COM1 with the given controllers.</summary>
        private static void Link(params int[] ids)
        {
            Global.db.AddLink(new CommLink("L1", "Gate", 1, false, false));
            foreach (int id in ids)
                Global.db.AddCtrller(new Controller("L1", id, ""));
        }

        private static TreeNode Leaf(Form form, int ctrl_id)
        {
            // The controllers sit two levels down, under the first link of the first root node.
            // Single throws unless exactly one node text gives the id.
            return Ui.Get<TreeView>(form, "tvLink").Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Single(n => Global.GetCtrlID(n.Text) == ctrl_id);
        }

        private string[] DeviceLines()
        {
            return File.ReadAllLines(device);
        }

        /// <summary>Every control has a size (labels size to their text), lies inside its parent and, unless sized to its text, overlaps no sibling that is not either.</summary>
        private static void LaidOut(Form form, Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Name == "")
                    continue; // the parts Mono builds some controls of
                string name = form.Name + "." + c.Name;
                // Controls that size themselves to their text skip the size check.
                Assert.True(c.AutoSize || (c.Width > 0 && c.Height > 0), name + " has no size");
                // Bounds are measured against ClientSize, so a parent's borders and title bar are
                // not counted as room.
                Assert.True(c.Left >= 0 && c.Top >= 0 && c.Right <= parent.ClientSize.Width && c.Bottom <= parent.ClientSize.Height,
                    name + " lies outside its parent: " + c.Bounds + " in " + parent.ClientSize);
                // An overlap counts only when both controls are named, visible and fixed in size.
                // Each pair is checked from both sides.
                foreach (Control other in parent.Controls)
                    Assert.False(other != c && other.Name != "" && !other.AutoSize && !c.AutoSize && other.Visible && c.Visible && other.Bounds.IntersectsWith(c.Bounds),
                        name + " overlaps " + other.Name + ": " + c.Bounds + " " + other.Bounds);
                // The recursion checks each container's children against that container's own
                // client area.
                LaidOut(form, c);
            }
        }

        [Fact]
        public void EveryFormOpensWithItsControlsLaidOut()
        {
            Link(1);
            // AddCtrlForm is given L1, the link that Link(1) just stored.
            Form[] forms = { new LinkSetForm(), new LinkSearchForm(), new ScanCtrlForm(), new AddCtrlForm("L1"), new CtrlInfoForm(),
                new ResetCtrlForm(), new ConfirmForm(), new SetCtrlPwdForm(), new CtrlSearchForm(), new SendParamForm(),
                new CardHolderForm(), new CardHolderSearchForm(), new QueryCardForm(), new UploadDataForm(), new QueryEntryRecForm(),
                new SysParamForm(), new frmResource(), new SysUserSerachForm() };
            foreach (Form form in forms)
            {
                Ui.Open(form);
                LaidOut(form, form);
                // Each form is disposed before the next one opens.
                form.Dispose();
            }
        }

        [Fact]
        public void LinkSetFormAddsSearchesEditsAndDeletesALinkAndRefusesAPortInUse()
        {
            LinkSetForm form = Ui.Open(new LinkSetForm());
            Ui.Click(form, "AddNew");
            Ui.Set(form, "txtLinkID", "L1");
            Ui.Set(form, "txtComPort", "1");
            Ui.Set(form, "txtComPort", "256"); // refused: ports are 1 to 255
            Ui.Set(form, "txtLinkDesc", "Gate");
            Assert.Equal(new[] { M("M056") }, Ui.Run(() => Ui.Click(form, "Save"))); // COM1 opened
            Assert.Equal("Gate 1", Global.db.GetLink("L1").link_desc + " " + Global.db.GetLink("L1").com_port);

            // A second link on a port already in use is refused, and nothing is stored.
            Ui.Click(form, "AddNew");
            Ui.Set(form, "txtLinkID", "L2");
            Ui.Set(form, "txtComPort", "1");
            Assert.Equal(new[] { M("M060") }, Ui.Run(() => Ui.Click(form, "Save")));
            Assert.Null(Global.db.GetLink("L2"));
            // Undo drops the refused entry before the search.
            Ui.Click(form, "Undo");

            // Row 0 is L1, the only link stored.
            Ui.Run(() => Ui.Click(form, "Search"), fill: d => Ui.Pick(d, 0));
            Assert.Equal("Gate", Ui.Get<TextBox>(form, "txtLinkDesc").Text);
            Ui.Click(form, "Edit");
            Ui.Set(form, "txtComPort", "2");
            Ui.Run(() => Ui.Click(form, "Save"));
            Assert.Equal(2, Global.db.GetLink("L1").com_port);

            // Delete removes the link from the database.
            Ui.Run(() => Ui.Click(form, "Delete"));
            Assert.Null(Global.db.GetLink("L1"));
        }

        [Fact]
        public void ScanMarksAnsweringAndSilentControllersAndAddCtrlFormAddsARangeButNoDuplicate()
        {
            Link(1, 3);
            ScanCtrlForm form = Ui.Open(new ScanCtrlForm());
            Ui.Click(form, "Scan");
            ListView list = Ui.Get<ListView>(form, "listCtrller");
            // With the controllers file these tests start from, controller 1 answers and 3 does
            // not. The third column shows the mark, and ctrl_ok stores 1 or 0.
            Assert.Equal(new[] { "1 √", "3 ×" }, list.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text));
            Assert.Equal(new[] { "1 1", "3 0" }, Global.db.GetCtrllers("L1").Tables[0].Rows.Cast<DataRow>().Select(r => r["ctrl_id"] + " " + r["ctrl_ok"]));

            // a time zone left of an earlier controller 5 makes adding controller 5 fail once
            Assert.True(Global.db.AddCtrlTimeZone(new VELVATEC.lib.entity.TimeZone("L1", 5, 0, 1, "0000", "2359")));
            // These are filled inside the dialog callback and asserted only once the dialog has
            // closed.
            string[] refused = null, failed = null;
            bool again = false;
            Ui.Run(() => Ui.Click(form, "Add"), fill: dialog =>
            {
                Ui.Get<RadioButton>(dialog, "radioRange").Checked = true;
                // With the start box empty, the first click adds nothing.
                Ui.Set(dialog, "txtCtrlIDStart", "");
                Ui.Get<Button>(dialog, "btnAdd").PerformClick(); // nothing to add
                foreach (string start in new[] { "4", "x", "200" }) // a letter and an id above 127 are refused as typed
                    Ui.Set(dialog, "txtCtrlIDStart", start);
                // The start box still holds "4", so the range is 4 to 5, and it is added without a
                // message.
                Ui.Set(dialog, "txtCtrlIDEnd", "5");
                Assert.Empty(Ui.Run(() => Ui.Get<Button>(dialog, "btnAdd").PerformClick()));
                // Controller 4 is already in the list from the range, so adding it by id is
                // refused.
                Ui.Get<RadioButton>(dialog, "radioByID").Checked = true;
                Ui.Set(dialog, "txtCtrlID", "4");
                refused = Ui.Run(() => Ui.Get<Button>(dialog, "btnAdd").PerformClick()).ToArray();
                failed = Ui.Run(() => Ui.Click(dialog, "Save")).ToArray();
                // After the failed save, Save stays enabled and the dialog can still be closed, so
                // the user can try again.
                again = Ui.Get<ToolStrip>(dialog, "toolStrip").Items["Save"].Enabled && dialog.ControlBox;
                Ui.Call(dialog, "Save_Click", null, EventArgs.Empty); // controller 5 is in now
            });
            Assert.Equal(new[] { M("M003") }, refused);
            Assert.Equal(new[] { M("M005") }, failed);
            Assert.True(again);
            // The scan list picks up the added controllers.
            Assert.Equal(new[] { "1", "3", "4", "5" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(4, Global.db.GetCtrllers("L1").Tables[0].Rows.Count);
        }

        [Fact]
        public void CtrlInfoFormShowsAControllersCountsAndSettings()
        {
            Link(1);
            File.WriteAllLines(device, new[] { "port 1", "ctrl 1 1 mode=3 lock=7 gpwd=1234 abnormal=1 ajartime=20 tzlock=1",
                "card 1 1 1 7 12345678", "card 1 1 2 2001 4321", "record 1 1 2 2026-12-14 08:30:00 1 1 7 12345678" });
            CtrlInfoForm form = Ui.Open(new CtrlInfoForm());
            // Calling the tree handler with a left click on the leaf loads that controller's data
            // into the form.
            Ui.Call(form, "tvLink_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(Leaf(form, 1), MouseButtons.Left, 1, 0, 0));
            string[] boxes = { "txtOccUserCard", "txtReUserCard", "txtOccPwd", "txtOccMast", "txtOccRec", "txtOccEvent", "txtOvertime", "txtELockHolTime", "txtGlobalPwd" };
            // Values come from the file: the card and record counts, ajartime=20, lock=7 and
            // gpwd=1234.
            Assert.Equal(new[] { "1", "1999", "1", "0", "1", "0", "20", "7", "1234" }, boxes.Select(b => Ui.Get<TextBox>(form, b).Text));
            string[] checks = { "chkabnor", "chkopl", "chkPz", "chkEz", "chkAz", "chkGlbPwd" };
            Assert.Equal(new[] { true, false, false, true, false, true }, checks.Select(c => Ui.Get<CheckBox>(form, c).Checked));
            // mode=3 shows as index 1, so the combo's order is not the mode number.
            Assert.Equal(1, Ui.Get<ComboBox>(form, "cboEntrymode").SelectedIndex);
        }

        [Fact]
        public void ResetCtrlFormResetsTheCheckedControllersAfterAUsersPassword()
        {
            Link(1, 2);
            // Both controllers hold a card and lock=7, so the asserts can tell that only one was
            // reset.
            File.WriteAllLines(device, new[] { "port 1", "ctrl 1 1 lock=7", "ctrl 1 2 lock=7", "card 1 1 1 7 111", "card 1 2 1 7 222" });
            ResetCtrlForm form = Ui.Open(new ResetCtrlForm());
            ListView list = Ui.Get<ListView>(form, "listCtrller");
            Func<string[]> listed = () => list.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
            // Ticking the link node lists both of its controllers.
            Leaf(form, 1).Parent.Checked = true;
            Assert.Equal(new[] { "L1 1", "L1 2" }, listed());
            Leaf(form, 2).Checked = false;
            Assert.Equal(new[] { "L1 1" }, listed());
            // Unticking one controller takes it out of the list and clears the link node's tick.
            Assert.False(Leaf(form, 1).Parent.Checked);
            // Only ticked list items are reset.
            list.Items[0].Checked = true;

            string[] refused = null;
            string[] messages = Ui.Run(() => Ui.Click(form, "Send"), fill: dialog =>
            {
                Ui.Set(dialog, "txtUser", "admin");
                // A wrong password is refused with a message, and the dialog stays open for
                // another try.
                Ui.Set(dialog, "txtPwd", "wrong");
                refused = Ui.Run(() => Ui.Get<Button>(dialog, "btnOK").PerformClick()).ToArray();
                Ui.Set(dialog, "txtPwd", "admin");
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            }).ToArray();
            Assert.Equal(new[] { M("Message.Login_Failed") }, refused);
            Assert.Equal(new[] { M("M114"), M("M017") }, messages);
            // Only controller 1 lost its card and its lock setting.
            Assert.Equal(new[] { "card 1 2 1 7 222" }, DeviceLines().Where(l => l.StartsWith("card")));
            Assert.Contains(DeviceLines(), l => l.StartsWith("ctrl 1 2") && l.Contains("lock=7"));
            Assert.DoesNotContain(DeviceLines(), l => l.StartsWith("ctrl 1 1") && l.Contains("lock=7"));
        }

        [Fact]
        public void SetCtrlPwdFormChangesThePasswordAndRefusesAMismatch()
        {
            Link(1);
            SetCtrlPwdForm form = Ui.Open(new SetCtrlPwdForm());
            Ui.Run(() => Ui.Click(form, "Search"), fill: d => Ui.Pick(d, 0));
            // The old password shows 0, as no password has been set yet.
            Assert.Equal("0", Ui.Get<TextBox>(form, "txtOldPwd").Text);
            Ui.Click(form, "Edit");
            Ui.Set(form, "txtNewPwd", "1234");
            Ui.Set(form, "txtCFPwd", "4321");
            // When the confirmation differs, nothing is stored.
            Assert.Equal(new[] { M("M085") }, Ui.Run(() => Ui.Click(form, "Save")));
            Assert.Equal(0u, Global.db.GetCtrller("L1", 1).sys_pwd);

            Ui.Set(form, "txtCFPwd", "1234");
            // The message is M087 followed by the new password.
            Assert.Equal(new[] { M("M087") + "1234" }, Ui.Run(() => Ui.Click(form, "Save")));
            Assert.Equal(1234u, Global.db.GetCtrller("L1", 1).sys_pwd);
            // The change also reaches the controller through the file.
            Assert.Contains(DeviceLines(), l => l.StartsWith("ctrl 1 1 ") && l.Contains("syspwd=1234"));
        }

        [Fact]
        public void SendParamFormSendsParametersClockZonesAndNewCardHolders()
        {
            Link(1, 2);
            // Controller 1 runs an hour ahead until chkUpdateClock sets its clock back to 0.
            File.WriteAllLines(device, new[] { "port 1", "ctrl 1 1 clock=3600", "ctrl 1 2" });
            Global.db.UpdateCtrlBasicParam(new Controller("L1", 1, "", 2, 5678, 0, 1, 15, 9));
            Global.db.SetCtrllerTzEnable("L1", 1, 1, true);
            Global.db.UpdateCtrlTimeZone(new VELVATEC.lib.entity.TimeZone("L1", 1, 1, 1, "0800", "1700"));
            // GetNextSeq gives the next free seq for type 0 on this controller, and that is the
            // seq the card holder is stored with.
            Global.db.AddCardHolder(new CardHolder("L1", 1, "12345678", "E1", 0, "", 0, Global.db.GetNextSeq(0, "L1", 1)));

            SendParamForm form = Ui.Open(new SendParamForm());
            // Only controller 1 is ticked, so controller 2 gets nothing.
            Leaf(form, 1).Checked = true;
            foreach (string box in new[] { "chkBasParam", "chkUpdateClock", "chkTz", "chkCardHolder" })
                Ui.Get<CheckBox>(form, box).Checked = true;
            // radioByInc sends only card holders not sent yet. Once sent, the card's status
            // becomes 1.
            Ui.Get<RadioButton>(form, "radioByInc").Checked = true;
            Assert.Equal(new[] { M("M017") }, Ui.Run(() => Ui.Click(form, "Send")));

            string ctrl = DeviceLines().Single(l => l.StartsWith("ctrl 1 1 "));
            // Each setting stored in the database above appears as a key on controller 1's line.
            foreach (string setting in new[] { "clock=0", "mode=2", "lock=9", "gpwd=5678", "ajar=1", "ajartime=15", "tzlock=1" })
                Assert.Contains(setting, ctrl.Split(' '));
            Assert.Contains("tz 1 1 1 1 0800 1700", DeviceLines());
            Assert.Contains(DeviceLines(), l => l.StartsWith("card 1 1 1 ") && l.EndsWith(" 12345678"));
            Assert.DoesNotContain(DeviceLines(), l => l.StartsWith("card 1 2") || l.StartsWith("tz 1 2"));
            Assert.Equal(1, Global.db.GetCardStatus(new CardHolder("L1", 1, "12345678", 0)));

            // the wipe-and-resend mode left picked while card holders are not sent wipes nothing, so it counts for nothing
            Ui.Get<RadioButton>(form, "radioRtAllWithDel").Checked = true;
            foreach (string box in new[] { "chkUpdateClock", "chkTz", "chkCardHolder" })
                Ui.Get<CheckBox>(form, box).Checked = false;
            Assert.Equal(new[] { M("M017") }, Ui.Run(() => Ui.Click(form, "Send")));
            // The card from the first send is still held.
            Assert.Contains(DeviceLines(), l => l.StartsWith("card 1 1 1 "));
        }

        private static string[] Holders(string card_no)
        {
            // Each row reads controller id, employee number and card status.
            return Global.db.GetCardHolderEx(card_no).Tables[0].Rows.Cast<DataRow>().Select(r => r["ctrl_id"] + " " + r["emp_no"] + " " + r["card_status"]).ToArray();
        }

        [Fact]
        public void CardHolderFormAddsACardToTwoControllersEditsDeletesAndRefusesAnEmptyCardNumber()
        {
            Link(1, 2);
            // This card on controller 2 must survive the delete below.
            Global.db.AddCardHolder(new CardHolder("L1", 2, "999", "E9", 0, "", 0, 1));
            Assert.True(Global.db.AddDoorgroup("G1", "Hall")); // the group box shows G1 in either mode
            CardHolderForm form = Ui.Open(new CardHolderForm());
            ListView list = Ui.Get<ListView>(form, "listCtrller");
            Ui.Click(form, "AddNew");
            Ui.Get<RadioButton>(form, "radioIndiv").Checked = true;
            Ui.Set(form, "txtEmpNo", "E1");
            foreach (ListViewItem item in list.Items)
                item.Checked = true;
            // With no card number, Save is refused and nothing is stored.
            Assert.Equal(new[] { M("M031") }, Ui.Run(() => Ui.Click(form, "Save")));
            Ui.Set(form, "txtCardno", "12345678");
            Ui.Run(() => Ui.Click(form, "Save"));
            // The card is stored for both ticked controllers with status 0, as it has not been
            // sent yet.
            Assert.Equal(new[] { "1 E1 0", "2 E1 0" }, Holders("12345678"));

            Ui.Click(form, "Undo");
            int found = 0;
            Ui.Run(() => Ui.Click(form, "Search"), fill: dialog =>
            {
                // "345" matches part of the card number, and one row is found.
                Ui.Set(dialog, "txtSearch", "345");
                Ui.Get<Button>(dialog, "btnSearch").PerformClick();
                found = Ui.Get<DataGridView>(dialog, "dataGridView").Rows.Count;
                Ui.Pick(dialog, 0);
            });
            Assert.Equal(1, found);
            Assert.Equal("E1", Ui.Get<TextBox>(form, "txtEmpNo").Text);
            Ui.Click(form, "Edit");
            // Unticking controller 2 and saving removes only that controller's entry.
            list.Items[1].Checked = false;
            Ui.Run(() => Ui.Click(form, "Save"));
            Assert.Equal(new[] { "1 E1 0" }, Holders("12345678"));
            Assert.Equal("", Global.db.GetCardHolder("12345678", 0).door_cod); // still an individual card

            // Delete removes every entry for the card, while card 999 keeps its own.
            Ui.Run(() => Ui.Click(form, "Delete"));
            Assert.Empty(Holders("12345678"));
            Assert.Single(Holders("999"));
        }

        [Fact]
        public void QueryCardFormReportsHeldAndMissingCards()
        {
            Link(1);
            File.WriteAllLines(device, new[] { "port 1", "ctrl 1 1", "card 1 1 1 7 111" });
            // Card 111 is held on the controller with seq 7. Card 222 is not in the file, and 333
            // is of a type the controller does not know.
            Global.db.AddCardHolder(new CardHolder("L1", 1, "111", "E1", 1, "", 0, 7));
            Global.db.AddCardHolder(new CardHolder("L1", 1, "222", "E2", 1, "", 0, 8));
            Global.db.AddCardHolder(new CardHolder("L1", 1, "333", "E3", 1, "", 3, 9)); // a type the controller does not know
            QueryCardForm form = Ui.Open(new QueryCardForm());
            Ui.Call(form, "tvLink_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(Leaf(form, 1), MouseButtons.Left, 1, 0, 0));
            Assert.Equal(new[] { M("M143") }, Ui.Run(() => Ui.Click(form, "Send")));
            ListView list = Ui.Get<ListView>(form, "listCard");
            // Column 3 is the seq the controller reports, blank for a card it does not hold.
            // Column 4 is the held or missing text.
            Assert.Equal(new[] { "111 7 " + M("M144"), "222  " + M("M145"), "333  " + M("M145") },
                list.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[3].Text + " " + i.SubItems[4].Text));
            // Missing cards are drawn in red.
            Assert.Equal(new[] { System.Drawing.Color.Black, System.Drawing.Color.Red, System.Drawing.Color.Red }, list.Items.Cast<ListViewItem>().Select(i => i.ForeColor));
        }

        private static string[] Rows(DataSet ds, params string[] columns)
        {
            // Dates are given a fixed format so the comparison does not depend on the culture.
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => string.Join(" ", columns.Select(c => r[c] is DateTime ? ((DateTime)r[c]).ToString("yyyy-MM-dd HH:mm:ss") : r[c].ToString()))).ToArray();
        }

        [Fact]
        public void UploadDataFormStoresPresentedCardsAndEventsInTheDatabase()
        {
            Link(1);
            // One card presented is known and one is not. The record line adds an event.
            File.WriteAllLines(device, new[] { "port 1", "ctrl 1 1", "card 1 1 1 7 12345678", "present 1 1 12345678 1", "present 1 1 999 2",
                "record 1 1 1 2026-12-14 08:30:00 1 1 0 0" });
            // Only 12345678 has a card holder, so 999 is stored with an empty employee number.
            Global.db.AddCardHolder(new CardHolder("L1", 1, "12345678", "E1", 1, "", 0, 7));
            UploadDataForm form = Ui.Open(new UploadDataForm());
            TreeNode leaf = Leaf(form, 1);
            leaf.Checked = true;
            // Upload keeps running until Stop is clicked. This timer clicks Stop after a second,
            // so the Upload click returns.
            Timer stop = new Timer { Interval = 1000 };
            stop.Tick += delegate { Ui.Click(form, "Stop"); };
            stop.Start();
            Ui.Click(form, "Upload");
            stop.Dispose();

            // Both presented cards are stored in the database, each with its link and controller.
            Assert.Equal(new[] { "12345678 E1 1 L1 1", "999  2 L1 1" }, Rows(Global.db.GetEntryRec("Asc", "card_no", "", ""), "card_no", "emp_no", "io_status", "link_id", "ctrl_id"));
            Assert.Equal(new[] { "1 L1 1 2026-12-14 08:30:00" }, Rows(Global.db.GetEvent("", ""), "event_code", "link_id", "ctrl_id", "occur_time"));
            Assert.Equal(2, leaf.ImageIndex);
            // The form lists the two door records it took.
            Assert.Equal(2, Ui.Get<ListView>(form, "listEntryRecord").Items.Count);
        }

        [Fact]
        public void SysParamFormSavesSettingsAndRefusesADatabaseItCannotOpen()
        {
            SysParamForm form = Ui.Open(new SysParamForm());
            Ui.Set(form, "txtDataBase", database + ".missing");
            // A database that cannot be opened is refused with M084. Global.Database keeps the old
            // path, and the form shows tab 2.
            Assert.Equal(new[] { M("M084") }, Ui.Run(() => Ui.Click(form, "toolSave")));
            Assert.Equal(database, Global.Database);
            Assert.Equal(2, Ui.Get<TabControl>(form, "tabControl").SelectedIndex);
            Ui.Click(form, "toolUndo");
            Ui.Click(form, "toolUndo");
            // After two Undo clicks, the type box lists only the one type.
            Assert.Equal(new[] { "Microsoft Access" }, Ui.Get<ComboBox>(form, "comboDBType").Items.Cast<string>());

            string other = database + ".mdb"; // another database, picked before the retry box is ticked
            File.Copy(Template, other, true);
            Ui.Set(form, "txtDataBase", other);
            // radioDBMt sets RunMode to 1.
            Ui.Get<RadioButton>(form, "radioDBMt").Checked = true;
            Ui.Get<CheckBox>(form, "chkRetry").Checked = true;
            Ui.Set(form, "txtRetryTime", "5");
            Assert.Empty(Ui.Run(() => Ui.Click(form, "toolSave")));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // nRetry ends one above the retry time, so a retry time of 5 gives 6.
            Assert.Equal(new object[] { other, 1, true, 5, 6 }, new object[] { Global.Database, Global.RunMode, Global.ActRetry, Global.RetryTime, VELVATECComm.nRetry });
            // The retry time is also written to the ini file.
            Assert.Contains("RetryTime=5", File.ReadAllLines(Ini));
            File.Delete(other);
        }

        [Fact]
        public void FrmResourceSavesAnEditedLang3Text()
        {
            // The edit goes into resource.mdb beside the application. A copy is kept and put back
            // in finally, so later tests read the file unchanged.
            string mdb = Path.Combine(Application.StartupPath, "resource.mdb");
            string backup = Path.GetTempFileName();
            File.Copy(mdb, backup, true);
            try
            {
                frmResource form = Ui.Open(new frmResource());
                ComboBox select = Ui.Get<ComboBox>(form, "cboSelectForm");
                // The combo lists forms by their title in the current language.
                string title = LangLoader.LoadString("LinkSetForm", "$this");
                select.Text = title;
                Ui.Call(form, "cboSelectForm_SelectionChangeCommitted", null, EventArgs.Empty);
                DataGridView grid = Ui.Get<DataGridView>(form, "dataGridResouce");
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("LinkSetForm", ((DataRowView)r.DataBoundItem)["FormName"]));
                // Cell 0 holds the text's ID, and cell 2 holds the Lang3 text being edited.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.Equals("label1")).Cells[2].Value = "Linie:";
                Assert.Equal(new[] { M("M163") }, Ui.Run(() => Ui.Click(form, "Save")));
                // Saving keeps the same form picked.
                Assert.Equal(title, select.Text);

                // Switching to language 3 reads the saved edit back.
                LangLoader.nLang = 3;
                Assert.Equal("Linie:", LangLoader.LoadString("LinkSetForm", "label1"));

                // in the other language the box lists the Lang3 titles: picking one whose title was just edited
                // empties the grid, and Save still saves the edit
                form = Ui.Open(new frmResource());
                select = Ui.Get<ComboBox>(form, "cboSelectForm");
                grid = Ui.Get<DataGridView>(form, "dataGridResouce");
                Func<string, DataGridViewRow> row = id => grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.Equals(id));
                select.Text = title;
                Ui.Call(form, "cboSelectForm_SelectionChangeCommitted", null, EventArgs.Empty);
                row("$this").Cells[2].Value = "Verbindung";
                Ui.Call(form, "cboSelectForm_SelectionChangeCommitted", null, EventArgs.Empty);
                // Here the combo lists the Lang3 titles, and the title was just edited, so the
                // grid comes up empty.
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(new[] { M("M163") }, Ui.Run(() => Ui.Click(form, "Save")));

                // a text another user changed meanwhile is not overwritten, and the failure is told
                LangDBServer other = new LangDBServer();
                Assert.True(other.Open());
                // A second connection changes label1 after this form has loaded it.
                DataSet theirs = other.ExecuteDataset("Select ID,Lang3,FormName from display where FormName='LinkSetForm'");
                theirs.Tables[0].Select("ID='label1'")[0]["Lang3"] = "Linie 2:";
                // One row is changed by the other connection.
                Assert.Equal(1, other.UpdateDataSet(theirs));
                other.Close();
                select.Text = "Verbindung";
                Ui.Call(form, "cboSelectForm_SelectionChangeCommitted", null, EventArgs.Empty);
                row("label1").Cells[2].Value = "Linie 3:";
                // Save reports the conflict with M166.
                Assert.Equal(new[] { M("M166") }, Ui.Run(() => Ui.Click(form, "Save")));

                LangLoader.nLang = 3;
                // The earlier "Verbindung" edit was saved, and label1 keeps the other user's text.
                Assert.Equal("Verbindung Linie 2:", LangLoader.LoadString("LinkSetForm", "$this") + " " + LangLoader.LoadString("LinkSetForm", "label1"));
            }
            finally
            {
                File.Copy(backup, mdb, true);
                File.Delete(backup);
            }
        }

        [Fact]
        public void SysUserSerachFormListsFiltersAndPicksUsers()
        {
            // The admin user is already there, so three users are listed.
            Global.db.AddUser("bob", "b0b");
            Global.db.AddUser("carol", "c4rol");
            SysUserSerachForm form = Ui.Open(new SysUserSerachForm());
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView");
            Func<string[]> users = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray();
            Assert.Equal(new[] { "admin", "bob", "carol" }, users().OrderBy(u => u));
            // "ro" appears in carol's name only.
            Ui.Set(form, "txtSearch", "ro");
            Ui.Get<Button>(form, "btnSearch").PerformClick();
            Assert.Equal(new[] { "carol" }, users());

            System.Drawing.Rectangle row = grid.GetRowDisplayRectangle(0, false);
            // The double click falls 20 pixels into the first row, at half its height. It fills
            // user_id and pwd with that row's user.
            Ui.Call(form, "dataGridView_DoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, row.X + 20, row.Y + row.Height / 2, 0));
            Assert.Equal(new[] { "carol", "c4rol" }, new[] { form.user_id, form.pwd });
        }

        [Fact]
        public void QueryEntryRecFormFiltersByCardAndDateRangeExportsAndPrintsTheRows()
        {
            Link(1);
            // Three entries are stored: two for card 111 and one for card 222, on three different
            // days.
            foreach (string r in new[] { "111 E1 2026-12-10 08:00:00", "222 E2 2026-12-12 09:00:00", "111 E1 2026-12-14 10:00:00" })
            {
                string[] f = r.Split(' ');
                Global.db.TransEntryRecordToDB(new EntryRecord { link_id = "L1", ctrl_id = 1, card_no = ulong.Parse(f[0]), emp_no = f[1],
                    entry_time = DateTime.Parse(f[2] + " " + f[3]), entry_status = 1, reader_mark = 1 });
            }
            QueryEntryRecForm form = Ui.Open(new QueryEntryRecForm());
            DevExpress.XtraGrid.Views.Grid.GridView view = Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridViewEntryrec");
            // Each shown row gives card number and day, so the filters can be read off the result.
            Func<string[]> shown = () => Enumerable.Range(0, view.RowCount).Select(i => view.GetDataRow(i)["card_no"] + " " + ((DateTime)view.GetDataRow(i)["entry_dt"]).Day).ToArray();
            Ui.Get<RadioButton>(form, "radioByCardno").Checked = true;
            Ui.Set(form, "txtCardno", "111");
            // The card filter keeps both entries for 111, in time order.
            Ui.Click(form, "Query");
            Assert.Equal(new[] { "111 10", "111 14" }, shown());

            Ui.Set(form, "txtCardno", "");
            Ui.Get<CheckBox>(form, "chkShowWithRange").Checked = true;
            Ui.Get<DateTimePicker>(form, "dtStartDate").Value = new DateTime(2026, 12, 11);
            Ui.Get<DateTimePicker>(form, "dtEndDate").Value = new DateTime(2026, 12, 14);
            // The range runs from the 11th to the 14th at 09:00. The entry on the 10th is before
            // it, and the one on the 14th at 10:00 is after it, so only card 222 is left.
            Ui.Get<DateTimePicker>(form, "dtEndTime").Value = new DateTime(2026, 12, 14, 9, 0, 0);
            Ui.Click(form, "Query");
            Assert.Equal(new[] { "222 12" }, shown());

            string path = Path.GetTempFileName();
            // Both export formats hold only the filtered row.
            foreach (string ext in new[] { ".xls", ".txt" })
            {
                Ui.Run(() => Ui.Click(form, "Export"), fill: d => Ui.SaveAs(d, path + ext));
                string[] lines = File.ReadAllLines(path + ext);
                Assert.Single(lines, l => l.Contains("222"));
                Assert.DoesNotContain(lines, l => l.Contains("111"));
                File.Delete(path + ext);
            }

            Ui.Click(form, "toolPrint");
            PrintGridForm print = Application.OpenForms.OfType<PrintGridForm>().Single();
            var bands = Ui.Get<DevExpress.XtraReports.UI.XtraReport>(print, "fReport").Bands;
            Assert.Equal(bands[0].Controls.Skip(1).Select(c => c.LocationFloat.X), bands[1].Controls.Select(c => c.LocationFloat.X)); // each cell under its caption
            // The print form exports what it would print as text. That holds the M153 heading and
            // the row with tab-separated columns.
            Ui.Run(() => print.ExportDataToFile(), fill: d => Ui.SaveAs(d, path + ".txt"));
            string printed = File.ReadAllText(path + ".txt");
            Assert.Contains(M("M153"), printed);
            Assert.Contains("222\tE2\t2026-12-12 09:00:00", printed);
            Assert.DoesNotContain("111", printed);
            File.Delete(path + ".txt");
            // This is the empty file GetTempFileName made, left once the named copies are deleted.
            File.Delete(path);
        }
    }
}
