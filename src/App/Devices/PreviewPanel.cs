using System.Windows.Forms;
using VELSANIX.GlobalData;

namespace App.Devices
{
    /// <summary>
    /// The report's record filter: one check per printer status, in the order of the Filter list that
    /// FileIO_SQLite.load_device_report_to_Excel reads; all checked at first.
    /// </summary>
    public class PreviewPanel : UserControl
    {
        public CheckedListBox Main_Select_Device_List = new CheckedListBox();

        public PreviewPanel()
        {
            foreach (string status in new[] { "Ready", "Offline", "Printing", "Pause", "Unhealthy TPH Dots", "Paper Low", "Ribbon Low",
                "Over Heat", "Print Head Error", "Cutter Jam", "Insufficient Memory", "Out of Paper", "Paper Jam", "Out of Ribbon",
                "Ribbon Encoder Err.", "Head Open", "Other Error" })
                Main_Select_Device_List.Items.Add(Global.language_data[status].ToString(), true);
            Main_Select_Device_List.CheckOnClick = true;
            Main_Select_Device_List.Dock = DockStyle.Fill;
            Size = new System.Drawing.Size(200, 260);
            Controls.Add(Main_Select_Device_List);
        }
    }
}
