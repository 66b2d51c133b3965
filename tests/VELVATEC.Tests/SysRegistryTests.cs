/*
 * Checks the licence library on its own. A RegInfo is turned into a registration code and decoded
 * back field by field, and garbled or made-up codes are refused. A ReleaseInfo is saved encrypted
 * to a file and read back, and RegDate together with the warning and expiry day counts decides
 * Status.
 */
using System;
using System.IO;
using Xunit;
using XSystem.SysRegistry;

namespace VELVATEC.Tests
{
    /// <summary>The licence library's own rules, through its own classes.</summary>
    public class SysRegistryTests
    {
        /// <summary>
        /// Warning comes after 20 days and expiry after 30; the subsystems and functions are added
        /// in an order the decoding test expects back unchanged.
        /// </summary>
        private static RegInfo MakeRegInfo()
        {
            RegInfo info = new RegInfo();
            info.CompanyName = "Acme Doors";
            info.PanelNumeber = "25";
            info.ExpiryDays = "30";
            info.WarningDays = "20";
            info.AllowsOnlyOnePC = "True";
            info.PCHardwareCode = "HW-1234";
            info.AddSubSystem(RegInfo.SubSystem.VELVATECManagement);
            info.AddSubSystem(RegInfo.SubSystem.AccessGuardManagment);
            info.AddSubSystemFunction("Report");
            info.AddSubSystemFunction("Query");
            return info;
        }

        [Fact]
        public void RegistrationCodeReadsBackEveryFieldAndSubsystem()
        {
            RegInfo read = new RegInfo();
            read.RegCode = SysRegistry.GetRegistrationCode(MakeRegInfo());
            // A release code is set before decoding so that Status can be checked against it;
            // decoding still succeeds when the code does not fit.
            read.ReleaseCode = "NOT-A-RELEASE-CODE";

            Assert.True(SysRegistry.GetRegInfoFromRegistrationCode(ref read));
            Assert.Equal("Acme Doors", read.CompanyName);
            Assert.Equal("25", read.PanelNumeber);
            Assert.Equal("30", read.ExpiryDays);
            Assert.Equal("20", read.WarningDays);
            Assert.Equal("True", read.AllowsOnlyOnePC);
            Assert.Equal("HW-1234", read.PCHardwareCode);
            Assert.Equal(new[] { RegInfo.SubSystem.VELVATECManagement, RegInfo.SubSystem.AccessGuardManagment }, read.GetSusSystems().ToArray());
            Assert.Equal(new[] { "Report", "Query" }, read.GetSubSystemFunctions().ToArray());
            // a release code that does not fit leaves it registered, not released
            Assert.Equal(RegInfo.RegStatus.Registered, read.Status);
        }

        [Fact]
        public void GarbledRegistrationCodeIsRefused()
        {
            RegInfo read = new RegInfo();
            // A string not produced by GetRegistrationCode makes decoding return false rather than
            // throw.
            read.RegCode = "00FF";
            Assert.False(SysRegistry.GetRegInfoFromRegistrationCode(ref read));
        }

        [Fact]
        public void MadeUpReleaseCodeIsRefused()
        {
            string regCode = SysRegistry.GetRegistrationCode(MakeRegInfo());
            Assert.False(SysRegistry.IsReleaseCode(regCode, "ABCDEFGHIJKLMNOPQR"));
            // An empty release code is refused the same way.
            Assert.False(SysRegistry.IsReleaseCode(regCode, ""));
        }

        [Fact]
        public void SavedReleaseInfoReadsBack()
        {
            // A GUID file name keeps the test away from the program's own registration file; the
            // finally block removes it.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".reg");
            try
            {
                ReleaseInfo saved = new ReleaseInfo();
                saved.RegCode = SysRegistry.GetRegistrationCode(MakeRegInfo());
                saved.ReleaseCode = "ABCDEFGHIJKLMNOPQR";
                saved.RegisteredDate = "2026-01-02";
                saved.SoftwareCurrentDate = "2026-03-04";
                SysRegistry.SaveRegisteredInfoEncryptCodeToFile(saved, file);

                ReleaseInfo read = new ReleaseInfo();
                // Only the encrypted text is filled in, and decoding must restore the four fields
                // saved above.
                read.EncryptRegisteredInfo = File.ReadAllText(file);
                Assert.True(SysRegistry.GetRegisteredInfoFromEncryptCode(ref read));
                Assert.Equal(saved.RegCode, read.RegCode);
                Assert.Equal("ABCDEFGHIJKLMNOPQR", read.ReleaseCode);
                Assert.Equal("2026-01-02", read.RegisteredDate);
                Assert.Equal("2026-03-04", read.SoftwareCurrentDate);

                ReleaseInfo none = null;
                // A null ReleaseInfo is answered with false, not an exception.
                Assert.False(SysRegistry.GetRegisteredInfoFromEncryptCode(ref none));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void RegDateSetsWarningAndExpiryByDayCounts()
        {
            RegInfo info = MakeRegInfo();   // warning after 20 days, expiry after 30
            DateTime start = DateTime.Now.AddDays(-25);
            // Registered 25 days ago, the warning date at day 20 is 5 days past and the expiry
            // date at day 30 is 5 days ahead, so Status is Warning.
            info.RegDate = start;
            Assert.Equal(start.AddDays(20), info.WarningDate);
            Assert.Equal(start.AddDays(30), info.ExpiryDate);
            Assert.Equal(RegInfo.RegStatus.Warning, info.Status);

            // Going back 31 days puts expiry one day past, so Status becomes Expiry.
            info.RegDate = DateTime.Now.AddDays(-31);
            Assert.Equal(RegInfo.RegStatus.Expiry, info.Status);

            RegInfo fresh = MakeRegInfo();
            // Registered just now, neither date has been reached, and Status is NoRegistry.
            fresh.RegDate = DateTime.Now;
            Assert.Equal(RegInfo.RegStatus.NoRegistry, fresh.Status);
        }
    }
}
