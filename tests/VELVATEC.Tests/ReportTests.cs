/*
 * Each report is filled from a hand-built DataTable through PrintDocumentsForm, with
 * LangLoader.dsDisplay swapped for a small language table while it runs. The report is then
 * exported to a temporary file and read back as text: pages are split at form feeds, lines at
 * newlines and cells at tabs. Line picks the one row on a page that has a given cell, so each
 * assertion can pin a record, a footer or the header without depending on row order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using VELVATEC.lib.tools;
using Xunit;

namespace VELVATEC.Tests
{
    /// <summary>
    /// The three reports, bound to a table through PrintDocumentsForm as the program shows them, and
    /// exported: the texts each page shows are read back from the exported file.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Column names and types are matched by index, so types needs at least as many entries as
        /// columns; each row's values go in column order.
        /// </summary>
        private static DataTable Table(string[] columns, Type[] types, params object[][] rows)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < columns.Length; i++)
                dt.Columns.Add(columns[i], types[i]);
            foreach (object[] row in rows)
                dt.Rows.Add(row);
            return dt;
        }

        /// <summary>Shows the report in PrintDocumentsForm, exports it and returns each page's lines.</summary>
        private static string[][] Show(XtraReport report, DataTable dt, string condition)
        {
            // The shared language set is kept here and put back in the finally block, so a failing
            // report cannot leave the other tests reading this small table.
            DataSet saved = LangLoader.dsDisplay;
            // the language rows the reports' BeforePrint handlers look up, as OpenLangDB loads them
            DataTable display = Table(new[] { "ID", "Lang2", "Lang3", "FormName" }, new[] { typeof(string), typeof(string), typeof(string), typeof(string) },
                new object[] { "Message.EntryRecord_In", "In", "In", "Message" }, new object[] { "Message.EntryRecord_Out", "Out", "Out", "Message" },
                new object[] { "I001", "Granted", "Granted", "Message" }, new object[] { "I002", "Refused", "Refused", "Message" },
                new object[] { "chkAlarmStatus5", "Door forced", "Door forced", "Message" }, new object[] { "chkAlarmStatus7", "Door held open", "Door held open", "Message" });
            // The new DataSet holds just this table, so the words the tests expect (In, Granted,
            // Door forced and the like) come from the rows above.
            LangLoader.dsDisplay = new DataSet();
            LangLoader.dsDisplay.Tables.Add(display);
            // GetTempFileName creates an empty file at once; the finally block deletes it whether
            // or not the export ran.
            string path = Path.GetTempFileName();
            try
            {
                using (PrintDocumentsForm form = new PrintDocumentsForm())
                {
                    // The condition text is expected back on the page as a cell of its own, which
                    // the entry-record test checks.
                    form.QueryConditionString = condition;
                    form.SetPrintReportDesignerDocument(dt, report);
                    // The form is shown and its pending window messages are handled before
                    // exporting, so the export runs on the report as it stands in the open window.
                    form.Show();
                    Application.DoEvents();
                    report.PrintingSystem.ExportToXlsx(path);
                }
                return File.ReadAllText(path).Split('\f').Select(p => p.Split(new[] { Environment.NewLine }, StringSplitOptions.None)).ToArray();
            }
            finally
            {
                LangLoader.dsDisplay = saved;
                File.Delete(path);
            }
        }

        /// <summary>
        /// Single throws unless exactly one line on the page has a cell equal to text, so the key
        /// must be unique on that page and must match a whole cell, not part of one.
        /// </summary>
        private static string[] Line(string[] page, string text)
        {
            return page.Single(l => l.Split('\t').Contains(text)).Split('\t');
        }

        [Fact]
        public void EntryRecordReportShowsEachRecordAndTheCount()
        {
            DataTable dt = Table(new[] { "Card_no", "Emp_no", "Entry_dt", "ctrl_id", "ctrl_desc", "Reader_id", "IO_status" },
                new[] { typeof(string), typeof(string), typeof(DateTime), typeof(int), typeof(string), typeof(int), typeof(int) },
                new object[] { "1001", "E1", new DateTime(2024, 5, 1, 8, 1, 2), 3, "Front door", 1, 1 },
                new object[] { "1002", "E2", new DateTime(2024, 5, 1, 17, 30, 0), 3, "Front door", 2, 2 },
                new object[] { "1003", "E3", new DateTime(2024, 5, 2, 9, 0, 0), 4, "Back door", 3, 1 });

            string[][] pages = Show(new rptEntryRecordReport(), dt, "Card 1001-1003");

            Assert.Single(pages);
            Assert.Contains("Card 1001-1003", Line(pages[0], "Card 1001-1003"));
            // The DateTime shows as year-month-day hours:minutes:seconds, and the two status codes
            // become words from the language rows; for example, the second record's codes become
            // Out and Refused.
            Assert.Equal(new[] { "1001", "E1", "2024-05-01 08:01:02", "3", "Front door", "In", "Granted" }, Line(pages[0], "1001"));
            Assert.Equal(new[] { "1002", "E2", "2024-05-01 17:30:00", "3", "Front door", "Out", "Refused" }, Line(pages[0], "1002"));
            Assert.Equal(new[] { "1003", "E3", "2024-05-02 09:00:00", "4", "Back door", "In", "Granted" }, Line(pages[0], "1003"));
            // The footer line holds the label's name and the row count, 3 for three records.
            Assert.Contains("3", Line(pages[0], "labReportCount"));
        }
        [Fact]
        public void AttendanceReportStartsAPagePerEmployeeWithItsWorkTimeTotal()
        {
            // The rows are interleaved by employee with E2 first, yet page one is expected to hold
            // E1's days, so the report groups by employee and puts 1001's group first rather than
            // following table order.
            DataTable dt = Table(new[] { "Card_no", "Emp_no", "Attn_dt", "minEntry_dt", "maxEntry_dt", "Work_time" },
                new[] { typeof(string), typeof(string), typeof(DateTime), typeof(DateTime), typeof(DateTime), typeof(int) },
                new object[] { "1002", "E2", new DateTime(2024, 5, 1), new DateTime(2024, 5, 1, 9, 0, 0), new DateTime(2024, 5, 1, 9, 30, 0), 30 },
                new object[] { "1001", "E1", new DateTime(2024, 5, 1), new DateTime(2024, 5, 1, 8, 0, 0), new DateTime(2024, 5, 1, 16, 0, 0), 480 },
                new object[] { "1001", "E1", new DateTime(2024, 5, 2), new DateTime(2024, 5, 2, 7, 50, 0), new DateTime(2024, 5, 2, 16, 10, 0), 500 },
                new object[] { "1002", "E2", new DateTime(2024, 5, 2), new DateTime(2024, 5, 2, 9, 0, 0), new DateTime(2024, 5, 2, 9, 0, 0), 0 });

            string[][] pages = Show(new rptEntryAttnReport(), dt, "");

            Assert.Equal(2, pages.Length);
            // Work_time is in minutes and shows as hours:minutes, so 480 becomes 8:00 and 500
            // becomes 8:20; the first and last entry times show as hours:minutes only.
            Assert.Equal(new[] { "1001", "E1", "2024-05-01", "08:00", "16:00", "8:00" }, Line(pages[0], "2024-05-01"));
            Assert.Equal(new[] { "1001", "E1", "2024-05-02", "07:50", "16:10", "8:20" }, Line(pages[0], "2024-05-02"));
            // The group footer sums the group's minutes, 480 + 500 = 980, shown as 16:20, next to
            // a day count of 2.
            Assert.Equal(new[] { "labGroupCount", "2", "Total working time:", "16:20" }, Line(pages[0], "Total working time:"));
            Assert.Equal(new[] { "1002", "E2", "2024-05-01", "09:00", "09:30", "0:30" }, Line(pages[1], "2024-05-01"));
            // A Work_time of 0 leaves the cell empty rather than showing 0:00, and the group total
            // is then just the other day's 30 minutes.
            Assert.Equal(new[] { "1002", "E2", "2024-05-02", "09:00", "09:00", "" }, Line(pages[1], "2024-05-02"));
            Assert.Equal(new[] { "labGroupCount", "2", "Total working time:", "0:30" }, Line(pages[1], "Total working time:"));
        }

        [Fact]
        public void AlarmRecordReportListsEachEvent()
        {
            DataTable dt = Table(new[] { "occur_time", "link_id", "Ctrl_id", "Ctrl_desc", "event_code" },
                new[] { typeof(DateTime), typeof(string), typeof(int), typeof(string), typeof(int) },
                new object[] { new DateTime(2024, 5, 1, 22, 15, 0), "L1", 3, "Front door", 5 },
                new object[] { new DateTime(2024, 5, 2, 6, 40, 9), "L2", 4, "Back door", 7 });

            string[][] pages = Show(new rptAlarmRecordReport(), dt, "");

            Assert.Single(pages);
            // event_code 5 and 7 show as the chkAlarmStatus5 and chkAlarmStatus7 texts from the
            // language rows.
            Assert.Equal(new[] { "2024-05-01 22:15:00", "L1", "3", "Front door", "Door forced" }, Line(pages[0], "L1"));
            Assert.Equal(new[] { "2024-05-02 06:40:09", "L2", "4", "Back door", "Door held open" }, Line(pages[0], "L2"));
            Assert.Equal(new[] { "labReportCount", "2" }, Line(pages[0], "labReportCount"));

            // the footer counts the report's every row, not only its last page's
            for (int i = 0; i < 98; i++)
                dt.Rows.Add(new DateTime(2024, 5, 3).AddMinutes(i), "L3", 5, "Side door", 5);
            // The 98 added rows bring the table to 100, which is expected to spill past one page;
            // a fresh report instance runs on the grown table.
            pages = Show(new rptAlarmRecordReport(), dt, "");
            Assert.True(pages.Length > 1);
            Assert.Equal(new[] { "labReportCount", "100" }, Line(pages[pages.Length - 1], "labReportCount"));
        }
    }
}
