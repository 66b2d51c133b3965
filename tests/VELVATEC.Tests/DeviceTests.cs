/*
 * Runs the controller jobs of VELVATECComm and Global against a plain-text controllers file and
 * checks both the values the calls return and what the file holds afterwards. Each test writes its
 * own file through Controllers. Those lines use "port", "ctrl" with key=value settings, "card",
 * "present", "record" and "tz", and later calls read and rewrite them. All of a test's calls run
 * between StartTransaction in the constructor and EndTransaction in Dispose. Helpers build the raw
 * request structs that the low-level ReqTimeZone call takes, and allow for clock drift when
 * comparing times.
 */
using System;
using System.IO;
using System.Text;
using Xunit;
using VELVATEC.lib.dll;
using VELVATEC.lib.entity;

namespace VELVATEC.Tests
{
	/// <summary>
	/// The controller jobs through VELVATECComm and Global, against the 8030.dll stand-in and a controllers
	/// file of each test's own.
	/// </summary>
	public class DeviceTests : FreshSetting
	{
		public DeviceTests()
		{
			VELVATECComm.StartTransaction();
		}

		public override void Dispose()
		{
			// The transaction is ended before base.Dispose runs its own cleanup.
			VELVATECComm.EndTransaction();
			base.Dispose();
		}

		private void Controllers(params string[] lines)
		{
			// WriteAllLines replaces the whole file, so nothing carries over from an earlier call.
			// Setting com_port to 1 makes the later calls that name only a controller id go to
			// port 1, which every test lists first.
			File.WriteAllLines(device, lines);
			VELVATECComm.com_port = 1;
		}

		private static VELVATECComm.CommData Comm(int ctrl_id)
		{
			// The raw request holds NUL-terminated ASCII strings. The port is fixed at "001", and
			// the id is padded to three digits, so controller 1 gives "001\0".
			VELVATECComm.CommData comm = new VELVATECComm.CommData();
			comm.port = Encoding.ASCII.GetBytes("001\0");
			comm.reader_id = Encoding.ASCII.GetBytes(ctrl_id.ToString("000") + "\0");
			return comm;
		}

		private static void AssertNear(DateTime expected, DateTime actual)
		{
			// Allows five seconds either way, because the time read back and DateTime.Now are
			// taken a moment apart.
			Assert.InRange((actual - expected).TotalSeconds, -5, 5);
		}

		[Fact]
		public void ScanFindsTheListedIdsOnListedPortsOnly()
		{
			Controllers("port 1", "port 4", "ctrl 1 1", "ctrl 1 3", "ctrl 2 2");
			Assert.True(VELVATECComm.OpenComport(1));

			Assert.True(VELVATECComm.ScanCtrl(1));
			Assert.False(VELVATECComm.ScanCtrl(2));
			Assert.True(VELVATECComm.ScanCtrl(3));
			Assert.True(VELVATECComm.OpenComport(4));
			// Once port 4 is open, scans go there, and id 1 is not on it.
			Assert.False(VELVATECComm.ScanCtrl(1));
			// A port opens only if it has its own "port" line. A controller line naming port 2 is
			// not enough.
			Assert.False(VELVATECComm.OpenComport(2));
			Assert.False(VELVATECComm.OpenComport(3));
		}

		[Fact]
		public void SettingsSentAreReadBackFromTheFile()
		{
			Controllers("port 1", "ctrl 1 1");
			// The line asserted below shows where each of these settings lands in the file.
			Controller ctrl = new Controller("L1", 1, "", 2, 4321, 1, 0, 30, 1, 0, 1, 7, 0);

			Assert.True(Global.SendBasParam(ctrl));
			Assert.True(VELVATECComm.SetTimeZoneEn(ctrl));
			Assert.True(VELVATECComm.SetTimeZone(new VELVATEC.lib.entity.TimeZone("L1", 1, 2, 1, "830", "1730")));

			// The rewritten line carries every key in a fixed order, even though the test wrote
			// the line bare.
			Assert.Contains("ctrl 1 1 clock=0 syspwd=0 mode=2 lock=7 gpwd=4321 ajar=0 abnormal=1 ajartime=30 tzpwd=1 tzlock=0 tzalarm=1", File.ReadAllText(device));
			Assert.Equal(2, VELVATECComm.ReqCardPwdOpMode(1));
			Assert.Equal(7, VELVATECComm.ReqLockOpenTime(1));
			Assert.Equal(4321, VELVATECComm.ReqGlobalPwd(1));
			CtrllerAlarmInfo alarm = VELVATECComm.ReqAlarmParam(1);
			Assert.True(alarm.bCtrlAbnormal);
			Assert.False(alarm.bDoorOpl);
			Assert.Equal(30, alarm.overtime);
			TzSetInfo tz = VELVATECComm.ReqTimeZoneEn(1);
			Assert.True(tz.PwdEn);
			Assert.False(tz.LockEn);
			Assert.True(tz.AlarmEn);
			VELVATECComm.CommData comm = Comm(1);
			VELVATECComm.TimeZone start = new VELVATECComm.TimeZone(), end = new VELVATECComm.TimeZone();
			// Unlike the bool calls, ReqTimeZone works on raw structs and returns a status code.
			// The 2, 1 match the zone sent as TimeZone("L1", 1, 2, 1, ...).
			Assert.Equal(VELVATECComm.SUCCESS, VELVATECComm.ReqTimeZone(ref comm, 2, 1, ref start, ref end));
			// "830" was sent and comes back padded to four digits, followed by the NUL.
			Assert.Equal("0830\0", Encoding.ASCII.GetString(start.ucTime));
			Assert.Equal("1730\0", Encoding.ASCII.GetString(end.ucTime));

			// Both a null controller and controller 2, which the file does not list, fail.
			Assert.False(Global.SendBasParam(null));
			Assert.False(Global.SendBasParam(new Controller("L1", 2, "")));
		}

		[Fact]
		public void SystemPasswordChangesOnlyWithTheRightOldOne()
		{
			Controllers("port 1", "ctrl 1 1 syspwd=1234");

			// A wrong old password changes nothing, so 1234 still works on the next line. After
			// that change only 5678 is accepted.
			Assert.False(VELVATECComm.ChangeSysPwd(1, 1111, 5678));
			Assert.True(VELVATECComm.ChangeSysPwd(1, 1234, 5678));
			Assert.False(VELVATECComm.ChangeSysPwd(1, 1234, 1));
			Assert.True(VELVATECComm.ChangeSysPwd(1, 5678, 1));
		}

		[Fact]
		public void CardsAreAddedQueriedCountedAndDeleted()
		{
			Controllers("port 1", "ctrl 1 1");
			CardHolder user = new CardHolder("L1", 1, "1001", 0, 7);

			Assert.True(VELVATECComm.AddCardholder(user));
			Assert.True(VELVATECComm.AddCardholder(new CardHolder("L1", 1, "2002", 1, 0)));
			Assert.True(VELVATECComm.AddCardholder(new CardHolder("L1", 1, "3003", 2, 2001)));
			// A type 2 entry takes seq 2001 but refuses seq 7.
			Assert.False(VELVATECComm.AddCardholder(new CardHolder("L1", 1, "3004", 2, 7)));

			Assert.Equal(7, VELVATECComm.ReqCardOrPwd(1, 0, 1001).seq);
			Assert.Equal(1, VELVATECComm.ReqCardOrPwd(1, 1, 2002).seq);
			Assert.Equal(2001, VELVATECComm.ReqCardOrPwd(1, 2, 3003).seq);
			// Lookups match the type as well as the number: 2002 was added as type 1, so asking
			// for it as type 0 gives seq -1. A controller that is not listed gives null instead.
			Assert.Equal(-1, VELVATECComm.ReqCardOrPwd(1, 0, 2002).seq);
			Assert.Null(VELVATECComm.ReqCardOrPwd(2, 0, 1001));
			CtrllerCardInfo info = VELVATECComm.ReqCardAndPwdInfo(1);
			Assert.Equal(new[] { 1, 1, 1 }, new[] { info.nMastCard, info.nUserCard, info.nEntryPwd });

			Assert.True(VELVATECComm.DelCardholder(user));
			// Deleting the same card a second time fails.
			Assert.False(VELVATECComm.DelCardholder(user));
			Assert.Equal(-1, VELVATECComm.ReqCardOrPwd(1, 0, 1001).seq);
			Assert.Equal(1, VELVATECComm.ReqCardAndPwdInfo(1).nMastCard);

			Assert.True(VELVATECComm.DelAllCardholder(1));
			info = VELVATECComm.ReqCardAndPwdInfo(1);
			Assert.Equal(new[] { 0, 0, 0 }, new[] { info.nMastCard, info.nUserCard, info.nEntryPwd });
		}

		[Fact]
		public void PresentedCardsAndPcOpenDoorComeBackOldestFirst()
		{
			// clock=3600 puts the controller an hour ahead. The first present line names reader 2,
			// and the second gives none, so it comes back as reader 1. Card 1001 is held with seq
			// 7, while 4242 is unknown.
			Controllers("port 1", "ctrl 1 1 clock=3600", "card 1 1 1 7 1001", "present 1 1 1001 2", "present 1 1 4242");

			CtrllerRecordInfo counts = VELVATECComm.ReqRecrodInfo(1);
			Assert.Equal(new[] { 2, 0 }, new[] { counts.DoorCnt, counts.EventCnt });
			// After the clock is set to now, the held entry below still carries the hour's offset.
			Assert.True(VELVATECComm.SetReaderTime(1));
			AssertNear(DateTime.Now, VELVATECComm.ReqReaderTime(1));
			Assert.True(VELVATECComm.PcOpenDoor(1));
			Assert.Equal(1, VELVATECComm.ReqRecrodInfo(1).EventCnt);

			// Each GetRecord call takes one record: door records come first, then events, then
			// EmptyRecrod once all are read. An unlisted controller gives null.
			EntryRecord held = (EntryRecord)VELVATECComm.GetRecord(1);
			Assert.Equal(new ulong[] { 1001, 1, 2, 7 }, new ulong[] { held.card_no, (ulong)held.entry_status, (ulong)held.reader_mark, (ulong)held.order_seq });
			AssertNear(DateTime.Now.AddHours(1), held.entry_time);
			EntryRecord unknown = (EntryRecord)VELVATECComm.GetRecord(1);
			// The unknown card comes back with status 2 and seq 0.
			Assert.Equal(new ulong[] { 4242, 2, 1, 0 }, new ulong[] { unknown.card_no, (ulong)unknown.entry_status, (ulong)unknown.reader_mark, (ulong)unknown.order_seq });
			VELVATECEvent opened = (VELVATECEvent)VELVATECComm.GetRecord(1);
			Assert.Equal(1, opened.event_code);
			AssertNear(DateTime.Now, opened.occ_time);
			Assert.IsType<EmptyRecrod>(VELVATECComm.GetRecord(1));
			Assert.Null(VELVATECComm.GetRecord(2));
		}

		[Fact]
		public void ResetClearsCardsAndSettings()
		{
			// Every setting here is nonzero, so the asserts below show which ones the reset
			// changes.
			Controllers("port 1", "ctrl 1 1 syspwd=55 mode=3 lock=9 gpwd=8 tzpwd=1", "card 1 1 0 1 2002", "tz 1 1 0 1 0800 1700");

			Assert.True(VELVATECComm.ResetCtrl(1));

			Assert.Equal(0, VELVATECComm.ReqCardAndPwdInfo(1).nMastCard);
			Assert.Equal(0, VELVATECComm.ReqCardPwdOpMode(1));
			// The lock time comes back as 3 rather than 0.
			Assert.Equal(3, VELVATECComm.ReqLockOpenTime(1));
			Assert.Equal(0, VELVATECComm.ReqGlobalPwd(1));
			Assert.False(VELVATECComm.ReqTimeZoneEn(1).PwdEn);
			Assert.DoesNotContain("tz 1 1", File.ReadAllText(device));
			// The reset keeps the system password, so 55 still works as the old one.
			Assert.True(VELVATECComm.ChangeSysPwd(1, 55, 56));
		}

		[Fact]
		public void NothingIsSentWithNoRetries()
		{
			Controllers("port 1", "ctrl 1 1", "present 1 1 1001");
			string before = File.ReadAllText(device);
			// With nRetry at 0 no attempt is made, so all three calls fail and the file stays byte
			// for byte the same.
			VELVATECComm.nRetry = 0;

			Assert.False(VELVATECComm.SetLockOpenTime(new Controller("L1", 1, "", 0, 0, 0, 0, 0, 9)));
			Assert.False(VELVATECComm.ScanCtrl(1));
			Assert.Null(VELVATECComm.GetRecord(1));

			Assert.Equal(before, File.ReadAllText(device));
		}
	}
}
