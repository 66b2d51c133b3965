using System;
using System.Data;
using System.IO;
using Xunit;
using VELVATEC.lib.entity;
using VELVATEC.res;

namespace VELVATEC.Tests
{
	/// <summary>The data jobs through Global.db, each on a fresh copy of the database template GEM_DB.dat.</summary>
	public class DataTests : FreshSetting
	{

		[Fact]
		public void LinksAreAddedCheckedForTheirPortUpdatedAndDeleted()
		{
			// A second add with the same link id is refused, so link ids are unique.
			Assert.True(Global.db.AddLink(new CommLink("L1", "Gate", 3, false, false)));
			Assert.False(Global.db.AddLink(new CommLink("L1", "Again", 4, false, false)));
			Assert.True(Global.db.IsLinkExist(new CommLink("L1", "", 0, false, false)));
			// Port 3 belongs to L1, so it counts as used when another link asks for it but not
			// when L1 asks for itself.
			Assert.True(Global.db.IsPortUsed("L2", 3));
			Assert.False(Global.db.IsPortUsed("L1", 3));
			Assert.False(Global.db.IsPortUsed("L2", 5));

			// The description holds quotes and a #, which the SQL rewriting would read as a date
			// literal outside quoted text, so the round trip shows it stays text.
			Assert.True(Global.db.UpdateLink(new CommLink("L1", "Front 'gate' #1", 5, false, false)));
			CommLink link = Global.db.GetLink("L1");
			Assert.Equal("Front 'gate' #1", link.link_desc);
			Assert.Equal(5, link.com_port);
			Assert.False(link.port_ok);
			Assert.Single(Global.db.GetLinks("1").Tables[0].Rows);

			// Deleting a link that is already gone returns false rather than true.
			Assert.True(Global.db.DeleteLink("L1"));
			Assert.Null(Global.db.GetLink("L1"));
			Assert.False(Global.db.DeleteLink("L1"));
		}

		[Fact]
		public void ControllersComeWithSixTimeZonesJoinDoorGroupsAndGoWithThem()
		{
			// Each new controller is expected to get six time zones: types 0 to 2, indexes 1 and
			// 2, all 0000-2359; index 3 does not exist.
			Assert.True(Global.db.AddCtrller(new Controller("L1", 7, "")));
			Assert.True(Global.db.AddCtrller(new Controller("L1", 8, "")));
			for (int type = 0; type < 3; type++)
				for (int index = 1; index <= 2; index++)
					Assert.Equal("0000-2359", Zone(Global.db.GetCtrlTimeZone("L1", 7, type, index)));
			Assert.Null(Global.db.GetCtrlTimeZone("L1", 7, 0, 3));
			// The start time is given as "800" and comes back as "0800", so zone times are read
			// back as four digits.
			Assert.True(Global.db.UpdateCtrlTimeZone(new lib.entity.TimeZone("L1", 7, 1, 2, "800", "1730")));
			Assert.Equal("0800-1730", Zone(Global.db.GetCtrlTimeZone("L1", 7, 1, 2)));

			// 4000000000 is above Int32.MaxValue (2147483647), so this checks that the global
			// password keeps its full value.
			Assert.True(Global.db.UpdateCtrlBasicParam(new Controller("L1", 7, "Door", 1, 4000000000, 1, 0, 30, 5)));
			Assert.True(Global.db.SetCtrllerTzEnable("L1", 7, 1, true));
			Controller ctrl = Global.db.GetCtrller("L1", 7);
			Assert.Equal(4000000000, ctrl.globa_pwd);
			Assert.Equal(5, ctrl.open_time);
			Assert.True(Global.db.GetCtrllerTzEnable("L1", 7, 1));
			Assert.False(Global.db.GetCtrllerTzEnable("L1", 7, 2));

			// a door group holds the selected controllers; choosing the group selects them again, not a
			// controller of the same number on another link
			Assert.True(Global.db.SelectCtrller(true, "L1", 7));
			Assert.True(Global.db.AddDoorgroup("G1", "Hall"));
			Assert.Single(Global.db.GetDoorList("G1").Tables[0].Rows);
			Assert.True(Global.db.AddCtrller(new Controller("L2", 7, "")));
			Global.db.ClearAllCtrllerSelected();
			Assert.True(Global.db.SetDoorgroupSelStatus("G1"));
			DataTable ctrls = Global.db.GetCtrllers("L1").Tables[0];
			Assert.Equal(1, ctrls.Select("ctrl_id=7")[0]["sel"]);
			Assert.Equal(0, ctrls.Select("ctrl_id=8")[0]["sel"]);
			Assert.Equal(0, Global.db.GetCtrllers("L2").Tables[0].Rows[0]["sel"]);
			// a card held by L2's controller 7 marks none of G1's doors
			Assert.True(Global.db.AddCardHolder(new CardHolder("L2", 7, "1001", "Ann", 0, "", 0, 1)));
			Assert.True(Global.db.SetDoorSelStatus("1001", "G1"));
			Assert.Equal(0, Global.db.GetDoorList("G1").Tables[0].Rows[0]["sel"]);

			Assert.True(Global.db.DeleteCtrller("L1", 7));
			Assert.Null(Global.db.GetCtrller("L1", 7));
			Assert.Null(Global.db.GetCtrlTimeZone("L1", 7, 0, 1));
			Assert.Empty(Global.db.GetDoorList("G1").Tables[0].Rows);
			Assert.True(Global.db.DeleteCtrller("L1", 8)); // in no door group
			// A re-added controller has the default zone again, not 0800-1730, so the delete
			// removed its old zone rows.
			Assert.True(Global.db.AddCtrller(new Controller("L1", 7, "")));
			Assert.Equal("0000-2359", Zone(Global.db.GetCtrlTimeZone("L1", 7, 1, 2)));
		}

		/// <summary>
		/// Joins a zone's start and end as "start-end" so it can be compared as a single string.
		/// </summary>
		private static string Zone(lib.entity.TimeZone tz)
		{
			return tz.start_tz + "-" + tz.end_tz;
		}

		[Fact]
		public void CardHoldersTakeTheNextSeqAndAreRemovedFromOneOrAllControllers()
		{
			// Numbering starts at 1 for an empty controller and grows by one per card; kind 2
			// starts at 2001 in this template.
			Assert.Equal(1, Global.db.GetNextSeq(0, "L1", 7));
			Assert.True(Global.db.AddCardHolder(new CardHolder("L1", 7, "1001", "Ann", 0, "", 0, 1)));
			Assert.Equal(2, Global.db.GetNextSeq(0, "L1", 7));
			Assert.True(Global.db.AddCardHolder(new CardHolder("L1", 7, "1002", "Bob", 0, "G1", 0, 2)));
			Assert.True(Global.db.AddCardHolder(new CardHolder("L1", 8, "1002", "Bob", 0, "G1", 0, 1)));
			Assert.Equal(2001, Global.db.GetNextSeq(2, "L1", 7));
			// Counts the three rows just added, one of them Bob on controller 8.
			Assert.Equal(3, Global.db.GetCardHoldersChangedCount());

			// sent to the controller
			CardHolder sent = new CardHolder("L1", 7, "1002", 0, 2);
			// Status 1 stands for a card the controller has accepted; GetCardStatus and the
			// status-1 count read it back.
			sent.card_status = 1;
			Assert.True(Global.db.UpdateCardStatus(sent));
			Assert.Equal(1, Global.db.GetCardStatus(sent));
			Assert.Equal(1, Global.db.GetCardHoldersCount("L1", 7, 1));
			Assert.Equal("G1", Global.db.GetCardHolder("1002", 0).door_cod);

			// a card not yet sent is removed from its controller at once
			Assert.True(Global.db.DeleteOneCard(new CardHolder("L1", 7, "1001", "Ann", 0, "", 0, 1)));
			Assert.Null(Global.db.GetCardHolder("L1", 7, "1001"));
			// Ann's delete leaves controller 8's own Bob row as seq 1, so its next number is 2.
			Assert.Equal(2, Global.db.GetNextSeq(0, "L1", 8));

			// removing a card from all controllers: unsent rows go, sent ones wait to be deleted there
			Assert.True(Global.db.DeleteCardHolder("1002", 0));
			Assert.Null(Global.db.GetCardHolder("L1", 8, "1002"));
			// The sent row is kept with status -1 until it is deleted on the controller itself.
			Assert.Equal(-1, Global.db.GetCardHolder("L1", 7, "1002").card_status);
			Assert.Single(Global.db.GetCardHolders("L1", 7, -1).Tables[0].Rows);
			Assert.True(Global.db.DeleteCardHolderNonCheck("L1", 7));
			Assert.Empty(Global.db.GetCardHolders("").Tables[0].Rows);
		}

		[Fact]
		public void UsersLogInWithTheirOwnPasswordOnly()
		{
			// The template database comes with an admin user whose password is admin.
			Assert.NotNull(Global.db.GetUser("admin", "admin"));
			Assert.True(Global.db.AddUser("op1", "s3cret"));
			Assert.False(Global.db.AddUser("op1", "other"));
			Assert.Equal("s3cret", Global.db.GetUser("op1", "s3cret").pwd);
			Assert.Null(Global.db.GetUser("op1", "wrong"));
			Assert.Null(Global.db.GetUser("nobody", ""));
		}

		[Fact]
		public void EntryRecordsAndEventsComeBackInsideTheirDateRangeOnly()
		{
			// The record falls at 08:30:15, so the first range, starting at 08:30:00, holds it and
			// the second, starting at 08:30:16, misses it by one second.
			DateTime at = new DateTime(2024, 5, 14, 8, 30, 15);
			EntryRecord rec = new EntryRecord(12345, 1, 2, 0, at);
			rec.link_id = "L1";
			rec.ctrl_id = 7;
			rec.emp_no = "Ann";
			Assert.True(Global.db.TransEntryRecordToDB(rec));
			VELVATECEvent evt = new VELVATECEvent(3, at);
			evt.link_id = "L1";
			evt.ctrl_id = 7;
			Assert.True(Global.db.TransEventToDB(evt));

			DataSet ds = Global.db.GetEntryRec("Asc", "entry_dt", "card_no='12345'", "entry_dt between #2024-05-14 08:30:00# and #2024-05-14 08:31:00#");
			Assert.Single(ds.Tables[0].Rows);
			Assert.Equal(at, ds.Tables[0].Rows[0]["entry_dt"]);
			Assert.Equal("Ann", ds.Tables[0].Rows[0]["emp_no"]);
			Assert.Empty(Global.db.GetEntryRec("Desc", "emp_no", "", "entry_dt between #2024-05-14 08:30:16# and #2024-05-15 00:00:00#").Tables[0].Rows);

			// One literal is in US order with AM and one is ISO; the invariant culture parse
			// accepts both.
			ds = Global.db.GetEvent("Asc", "occur_time", "event_code=3", "occur_time between #5/14/2024 8:00:00 AM# and #2024-05-14 09:00:00#");
			Assert.Single(ds.Tables[0].Rows);
			Assert.Equal(at, ds.Tables[0].Rows[0]["occur_time"]);
			// The range ends at 08:30:14, one second before the event.
			Assert.Empty(Global.db.GetEvent("Asc", "occur_time", "", "occur_time between #2024-05-13 00:00:00# and #2024-05-14 08:30:14#").Tables[0].Rows);
		}

		[Fact]
		public void SavedSettingsAreReadAtTheNextStart()
		{
			Global.Pwd = "pw";
			Global.nLanguage = 1;
			Global.ActRetry = true;
			Global.RetryTime = 4;
			Global.SaveSetting();
			// A new AppDomain gets fresh static fields, so Global loads the saved settings again
			// as it would at a program start.
			AppDomain start = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
			start.DoCallBack(ReadSettings);
			Assert.Equal(database + "|pw|1|True|4|5", start.GetData("settings"));
			AppDomain.Unload(start);
		}

		private static void ReadSettings()
		{
			// Runs inside the new domain; its values go back through domain data because static
			// fields are not shared between domains.
			AppDomain.CurrentDomain.SetData("settings", string.Join("|", Global.Database, Global.Pwd, Global.nLanguage,
				Global.ActRetry, Global.RetryTime, lib.dll.VELVATECComm.nRetry));
		}

		[Fact]
		public void ANewDatabaseWithAPasswordOpensWithThatPasswordOnly()
		{
			string dest = database + ".mdb";
			try
			{
				// The copy goes to a file that must not yet exist, since VACUUM INTO fails on an
				// existing file, and the finally block deletes it.
				Global.CompactAccessDB(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", Template), dest, "k3y");
				Assert.True(Global.TestDBConnection(0, "", dest, "", "k3y"));
				Assert.False(Global.TestDBConnection(0, "", dest, "", "wrong"));
				Assert.False(Global.TestDBConnection(0, "", dest, "", ""));
				// A missing file fails to open and, since FailIfMissing is set, is not created.
				Assert.False(Global.TestDBConnection(0, "", dest + ".missing", "", ""));
				Assert.False(File.Exists(dest + ".missing"));
				Assert.Equal(0, Global.DBType);

				Global.db.Setup(0, "", dest, "", "k3y");
				Assert.True(Global.db.Open());
				Assert.NotNull(Global.db.GetUser("admin", "admin"));
				Global.db.Close();
			}
			finally
			{
				File.Delete(dest);
			}
		}

		/// <summary>LangLoader (not in the build yet) opens resource.mdb through LangDBServer; this drives LangDBServer itself.</summary>
		[Fact]
		public void TheLanguageTextsAreReadAndEditsSaved()
		{
			LangDBServer langDB = new LangDBServer();
			Assert.True(langDB.Open());
			DataSet ds = langDB.ExecuteDataset("Select ID,Lang2,Lang3,FormName from display");
			DataRow row = ds.Tables[0].Select("FormName='LinkSetForm' and ID='$this'")[0];
			string old = (string)row["Lang3"];
			Assert.Equal(row["Lang2"], old);
			row["Lang3"] = "Verbindung \"1\" 连线";
			// One changed row is written; the adapter accepts the changes, so a second Update
			// finds nothing and returns 0.
			Assert.Equal(1, langDB.UpdateDataSet(ds));
			Assert.Equal(0, langDB.UpdateDataSet(ds));
			langDB.Close();

			Assert.True(langDB.Open());
			ds = langDB.ExecuteDataset("Select ID,Lang0,Lang3,FormName from display");
			row = ds.Tables[0].Select("FormName='LinkSetForm' and ID='$this'")[0];
			Assert.Equal("Verbindung \"1\" 连线", row["Lang3"]);
			Assert.Equal("通讯服务器设置", row["Lang0"]);
			// Writes the old text back so resource.mdb ends as it began.
			row["Lang3"] = old;
			Assert.Equal(1, langDB.UpdateDataSet(ds));
			langDB.Close();
		}
	}
}
