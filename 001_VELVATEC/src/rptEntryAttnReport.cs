/*
 * Code-behind for the DevExpress attendance report: the constructor builds the layout, the caller
 * can set the date-range text and the staff group sort order before printing, and print-time
 * handlers turn minute counts into time strings through Global.GetTimeStringFromMinutes.
 */
using System;
using DevExpress.XtraReports.UI;

namespace VELVATEC
{
    /// <summary>
    /// Summary description for rptEntryAttnReport.
    /// </summary>
    public partial class rptEntryAttnReport : XtraReport
    {
        public rptEntryAttnReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only the first group field is changed; the layout adds exactly one, so index 0 exists.
        /// </summary>
        public void SetGroupBySortOrder(DevExpress.XtraReports.UI.XRColumnSortOrder sortOrder)
        {
            this.groupStaffID.GroupFields[0].SortOrder = sortOrder;
        }

        /// <summary>
        /// Runs before each working-time cell prints. Empty text is left alone, zero or negative
        /// minutes print blank, and Convert.ToInt16 throws on non-numeric text or values beyond
        /// 32767.
        /// </summary>
        private void ToTimeStringFromMinutes(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            XRLabel label = sender as XRLabel;
            if (label.Text != "")
            {
                int timeValue = Convert.ToInt16(label.Text);
                if( timeValue > 0 )
                    label.Text = Global.GetTimeStringFromMinutes(timeValue);
                else
                    label.Text = "";
            }
        }

        /// <summary>
        /// Finds the tallest label, then sets every label to that height; heights 20 and 25 both
        /// become 25.
        /// </summary>
        private void SetDetailControlHeight(DetailBand detailBand)
        {
            float maxHeight = 0;

            foreach (XRLabel label in detailBand.Controls)
            {
                if (label.HeightF > maxHeight)
                    maxHeight = label.HeightF;
            }

            foreach (XRLabel label in detailBand.Controls)
            {
                label.HeightF = maxHeight;
            }
        }


        public void SetEntryDateRange( string dateRange )
        {
            labEntryDateRange.Text = dateRange;
        }

        /// <summary>
        /// Formats the per-group total of minutes shown in the group footer.
        /// </summary>
        private void SummaryCalculated(object sender, TextFormatEventArgs e)
        {
            e.Text = Global.GetTimeStringFromMinutes(Convert.ToInt32(e.Value));
        }

        private void fldToltalWork_TimeSum_SummaryCalculated(object sender, TextFormatEventArgs e)
        {
            e.Text = Global.GetTimeStringFromMinutes(Convert.ToInt32(e.Value));
        }
    }
}
