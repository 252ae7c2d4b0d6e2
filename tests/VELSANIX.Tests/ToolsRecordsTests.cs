using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VELSANIX.GlobalData;
using VELSANIX.SystemFunction.Records;
using Xunit;

namespace VELSANIX.Tests
{
    [Collection("printer")]
    public class ToolsRecordsTests
    {
        /// <summary>Stores a record of the printer as the status refresh does.</summary>
        private static void Record(Structure.DeviceInfo d, DateTime time, string maintenance = "", string profile = "")
        {
            // The report takes its time, status and maintenance values from the fields set here.
            // The next service is always 500, and a bad-dot count of "1" is stored only when a
            // profile is given.
            d._last_update_time = time;
            d._status = "Ready";
            d.Maintenance_Current = maintenance;
            d.Maintenance_Next = "500";
            d._last_tph_scan_data = profile;
            d._last_tph_baddot = profile == "" ? "" : "1";
            FileIO.save_device_report(d);
        }

        [Fact]
        public void FontToolSavesTheGlyphsItMadeAndDownloadsThem()
        {
            using (StandIn s = new StandIn())
            {
                s.Row(s.NetDevice());
                string path = s.Dir + "TEST.FNT";
                FontTool ft = new FontTool();
                // The tool is shown modeless, so Save and Download run on this thread and WaitFor
                // pumps messages until their Finished box appears.
                ft.Show();
                Ui.Find<NumericUpDown>(ft, "numericUpDown_Width").Value = 12;
                Ui.Find<NumericUpDown>(ft, "numericUpDown_Height").Value = 20;
                Ui.Run(() =>
                {
                    Ui.Find<Button>(ft, "button_Save").PerformClick();
                    Assert.True(Ui.WaitFor(() => Ui.Messages.Contains("Finished")));
                    // Cleared so the next wait needs a new Finished box from Download.
                    Ui.Messages.Clear();
                    Ui.Find<Button>(ft, "button_Download").PerformClick();
                    Assert.True(Ui.WaitFor(() => Ui.Messages.Contains("Finished")));
                }, f => Ui.FileDialog(f, path), "OK");
                ft.Close();

                // Standard mapping: 0x20..0x7F, 96 fixed-pitch glyphs of 2 bytes x 20 rows after the 32-byte head.
                byte[] font = File.ReadAllBytes(path);
                // A row 12 dots wide takes 2 bytes, so a glyph is 2 x 20 = 40 bytes, and the file
                // is 32 + 96 x 40 = 3872 bytes.
                Assert.Equal(32 + 96 * 40, font.Length);
                // Offsets 5 and 7 hold the height 20 and width 12 set above. Offsets 9 and 11 hold
                // the first and last codes, 0x20 and 0x7F.
                Assert.Equal(new byte[] { 0x42, 0, 0, 0, 0, 20, 0, 12, 0, 0x20, 0, 0x7F, 0 }, font.Take(13).ToArray());
                Assert.Equal(96, font[15]);
                Assert.All(font.Skip(32).Take(40), b => Assert.Equal(0, b));                // ' '
                // 'H' is 40 codes after 0x20, so its glyph starts at 32 + 40 x 40 = 1632.
                Assert.Contains(font.Skip(32 + ('H' - 0x20) * 40).Take(40), b => b != 0);   // 'H'
                Assert.Equal(font, s.Printer.Files["F"]["FONT.FNT"]);
            }
        }

        [Fact]
        public void LabelPreviewDrawsTheCheckedPrintersLabel()
        {
            using (StandIn s = new StandIn())
            {
                s.Printer.Keys["204"] = "800";
                s.Printer.Keys["205"] = "400";
                s.Printer.Keys["207"] = "24";
                s.Row(s.NetDevice());
                Common.LabelPreview lp = new Common.LabelPreview();
                PictureBox label = Ui.Find<PictureBox>(lp, "pictureBox_Label");
                // The handler returns false until the label image exists, so Ui.Run calls it again
                // on later ticks. The preview is closed once drawing is done.
                Ui.ShowDialog(lp, f =>
                {
                    if (f == lp && label.Image != null)
                        f.Close();
                    return f != lp || label.Image != null;
                });
                Assert.Equal(new Size(800, 424), label.Image.Size);
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)label.Image).GetPixel(400, 200).ToArgb());
                // 800 dots across 100.0 mm is 8 dots a millimetre, which the text gives as 203
                // DPI.
                Assert.Contains("100.0 x 50.0 mm (800 x 400 dots), 203 DPI", Ui.Find<Label>(lp, "label_Info").Text);
            }
        }

        [Fact]
        public void RecordsShowsTheChosenDatesPagedAndClearsOldOnes()
        {
            using (StandIn s = new StandIn())
            {
                FileIO.Init();
                Structure.DeviceInfo d = s.NetDevice();
                DataGridViewRow row = s.Row(d);
                // Twelve daily records run from today back 11 days. One more, 40 days old, is
                // reached only by All Times and by the clear.
                for (int i = 0; i < 12; i++)
                    Record(d, DateTime.Now.AddDays(-i));
                Record(d, DateTime.Now.AddDays(-40));
                Record(s.NetDevice(false, false), DateTime.Now);   // a second printer's record: not shown

                Records_Statistics rs = new Records_Statistics(row);
                rs.Show();
                DataGridView records = Ui.Find<DataGridView>(rs, "dataGridView_Records");
                Ui.Find<ComboBox>(rs, "comboBox_PerPage").SelectedIndex = 0;   // 10 a page
                Assert.Equal(10, records.Rows.Count);                             // last 30 days: 12
                Assert.Equal("/ 2", Ui.Find<Label>(rs, "label_TotalPage").Text);
                // Page 2 holds the remaining 12 - 10 = 2 records.
                Ui.Find<NumericUpDown>(rs, "numericUpDown_Page").Value = 2;
                Assert.Equal(2, records.Rows.Count);

                // A start five days back covers today through day -5, which is 6 records, newest
                // first.
                Ui.Find<DateTimePicker>(rs, "dateTimePicker_Start").Value = DateTime.Today.AddDays(-5);
                Ui.Find<Button>(rs, "button_Show").PerformClick();
                Assert.Equal(6, records.Rows.Count);
                Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), records.Rows[0].Cells["Column_Time"].Value.ToString().Substring(0, 10));

                ComboBox date = Ui.Find<ComboBox>(rs, "comboBox_Date");
                date.SelectedIndex = 7;                                            // All Times
                Assert.Equal("/ 2", Ui.Find<Label>(rs, "label_TotalPage").Text);  // 13
                Ui.Find<ComboBox>(rs, "comboBox_Clear").SelectedIndex = 2;        // older than 30 days
                // The clear asks for confirmation, answered with "Yes". The 40-day record goes,
                // leaving 12 records on two pages.
                Ui.Run(() => Ui.Find<Button>(rs, "button_Clear").PerformClick(), null, "Yes");
                Assert.Equal(10, records.Rows.Count);
                Ui.Find<NumericUpDown>(rs, "numericUpDown_Page").Value = 2;
                Assert.Equal(2, records.Rows.Count);
                Assert.False(Ui.Find<Label>(rs, "label_NoData").Visible);
                rs.Close();
            }
        }

        /// <summary>
        /// Maintenance readings of 100, 400 and 600 are stored at 40, 10 and 1 days back. The list
        /// item must warn, since 600 is past the next service at 500. The 30-day chart must hold
        /// only 600 and 400, newest first.
        /// </summary>
        [Fact]
        public void StatisticsTakesTheLifeCycleFromTheRecords()
        {
            using (StandIn s = new StandIn())
            {
                FileIO.Init();
                s.Printer.Keys["P01"] = "1\r\n0:0:500:1\r\n0";   // maintenance alert enabled
                Structure.DeviceInfo d = s.NetDevice();
                DataGridViewRow row = s.Row(d);
                Record(d, DateTime.Now.AddDays(-40), "100");
                Record(d, DateTime.Now.AddDays(-10), "400");
                Record(d, DateTime.Now.AddDays(-1), "600");                 // past the next service at 500

                Records_Statistics rs = new Records_Statistics(row);
                rs.Show();
                Statistics.ListBoxItem item = null;
                Series line = null;
                Ui.Run(() => Ui.Find<Button>(rs, "button_Statistics").PerformClick(), f =>
                {
                    // Values are captured before the handler closes the window, and returning true
                    // marks the window as handled.
                    item = (Statistics.ListBoxItem)Ui.Find<ListBox>(f, "listBox_Statistics").Items[0];
                    line = Ui.Find<Chart>(f, "chart_Detailed").Series[0];
                    f.Close();
                    return true;
                });
                Assert.True(item.IsWarning);
                Assert.Equal(new double[] { 600, 400 }, line.Points.Select(p => p.YValues[0]));   // last 30 days
                rs.Close();
            }
        }

        /// <summary>
        /// Only the two records that carry a scan profile are listed as dates; the middle record
        /// has none.
        /// </summary>
        [Fact]
        public void TphViewListsTheRecordsWithAProfile()
        {
            using (StandIn s = new StandIn())
            {
                FileIO.Init();
                Structure.DeviceInfo d = s.NetDevice();
                DataGridViewRow row = s.Row(d);
                Record(d, DateTime.Now.AddDays(-3), profile: "0010\r\n0000");
                Record(d, DateTime.Now.AddDays(-2));
                Record(d, DateTime.Now.AddDays(-1), profile: "0000\r\n0000");

                Records_Statistics rs = new Records_Statistics(row);
                rs.Show();
                int dates = 0;
                string badDots = null;
                Image profile = null;
                Ui.Run(() => Ui.Find<Button>(rs, "button_TPH").PerformClick(), f =>
                {
                    dates = Ui.Find<ComboBox>(f, "comboBox_Date").Items.Count;
                    badDots = Ui.Find<Label>(f, "label_BadDot2").Text;
                    profile = Ui.Find<PictureBox>(f, "pictureBox_tph").Image;
                    f.Close();
                    return true;
                });
                Assert.Equal(2, dates);
                // Record stores "1" as the bad-dot count for every record that has a profile.
                Assert.Equal("1", badDots);
                // The only '1' in either profile is in row 0, column 2 of the three-day-old
                // record, and that position must be red in the shown image.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)profile).GetPixel(2, 0).ToArgb());
                rs.Close();
            }
        }
    }
}
