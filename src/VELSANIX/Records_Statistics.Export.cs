using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using App.Devices;

namespace VELSANIX
{
    public partial class Records_Statistics
    {
        /// <summary>
        /// The report export for the checked printers from the start to the end date (All Times:
        /// from the earliest date to now), in the distance unit of the region as the export form
        /// picks it itself.
        /// </summary>
        partial void Export()
        {
            int unit = RegionInfo.CurrentRegion.IsMetric ? 0 : 2;
            using (ReportExportForm ref_form = new ReportExportForm(CheckedRows(), StartDate() ?? DateTimePicker.MinimumDateTime, EndDate() ?? DateTime.Now, new List<bool>(), 0, unit, unit))
            {
                ref_form.StartPosition = FormStartPosition.CenterParent;
                ref_form.ShowDialog(this);
            }
        }
    }
}
