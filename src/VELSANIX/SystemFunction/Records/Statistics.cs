/*
 * Shows a window summarizing one part type across the printer rows the caller passes in. The
 * constructor stores the rows and the part index, then init fills the labels, the date range list,
 * the printer check list and the alert list. Each row's device report and config files are loaded
 * twice: once by checkIsWarning to sort the printer into Normal or Warning for the pie chart, and
 * once by CreateSeries to plot that printer's current values as a line. The date combo box, the
 * check list and the All box all rebuild the line chart through showLineChart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using VELSANIX.SystemFunction;

namespace VELSANIX.SystemFunction.Records
{
    public partial class Statistics : Form
    {
        /// <summary>
        /// Rows supplied by the caller; index i here matches index i in checkedListBox_PrinterList
        /// because init adds the items in this order, and showLineChart relies on that match.
        /// </summary>
        private List<DataGridViewRow> SelectedRow;
        /// <summary>
        /// Day counts indexed by comboBox_Date.SelectedIndex; CreateSeries reads only indices 1 to
        /// 6, since index 0 (today) and index 7 (all times) take their own branches.
        /// </summary>
        public static int[] RecordDisplayDaysValue = new int[7] { 1, 7, 30, 60, 90, 180, 364 };
        /// <summary>
        /// Chooses which Current, Next and Enable fields checkIsWarning and CreateSeries read; any
        /// other value matches no case.
        /// </summary>
        private int Type = -1; // 0: Maintenance, 1: TPH, 2: Gear, 3: Peeler, 4: Platen, 5: Unwinder, 6: Rewinder, 7: Cutter
        /// <summary>
        /// Type and SelectedRow must be stored before init runs, because init reads both.
        /// </summary>
        public Statistics(List<DataGridViewRow> SelectedRow, int Type)
        {
            InitializeComponent();
            this.SelectedRow = SelectedRow;
            this.Type = Type;
            init();
        }
        #region Init
        private void init()
        {
            // A Type outside 0 to 7 leaves the designer text in the label.
            switch (Type)
            {
                case 0: label_PartsName.Text = Global.language_data["Maintenance"].ToString(); break;
                case 1: label_PartsName.Text = Global.language_data["TPH"].ToString(); break;
                case 2: label_PartsName.Text = Global.language_data["Gear"].ToString(); break;
                case 3: label_PartsName.Text = Global.language_data["Peeler"].ToString(); break;
                case 4: label_PartsName.Text = Global.language_data["Platen"].ToString(); break;
                case 5: label_PartsName.Text = Global.language_data["Unwinder"].ToString(); break;
                case 6: label_PartsName.Text = Global.language_data["Rewinder"].ToString(); break;
                case 7: label_PartsName.Text = Global.language_data["_Cutter"].ToString(); break;
            }

            comboBox_Date.Items.Add(Global.language_data["Today"].ToString());
            comboBox_Date.Items.Add(String.Format(Global.language_data["Last {0} Days"].ToString(), "7"));
            comboBox_Date.Items.Add(String.Format(Global.language_data["Last {0} Days"].ToString(), "30"));
            comboBox_Date.Items.Add(String.Format(Global.language_data["Last {0} Days"].ToString(), "60"));
            comboBox_Date.Items.Add(String.Format(Global.language_data["Last {0} Days"].ToString(), "90"));
            comboBox_Date.Items.Add(String.Format(Global.language_data["Last {0} Days"].ToString(), "180"));
            comboBox_Date.Items.Add(String.Format(Global.language_data["Last {0} Days"].ToString(), "365"));
            comboBox_Date.Items.Add(Global.language_data["All Times"].ToString());
            // Setting the index fires comboBox_Date_SelectedIndexChanged, which runs showLineChart
            // while the check list is still empty; the call at the end of init draws the real
            // lines.
            comboBox_Date.SelectedIndex = 2;

            int WarningCount = 0;
            int TotalCount = 0;

            // With no rows both counts stay zero, so the pie chart gets one zero-valued Warning
            // slice and the line chart has no series.
            if (SelectedRow.Count > 0)
            {
                listBox_Statistics.DisplayMember = "PrinterName";

                for (int i = 0; i < SelectedRow.Count; i++)
                {
                    // Each printer starts checked, so the first line chart shows every printer.
                    checkedListBox_PrinterList.Items.Add(SelectedRow[i].Cells["Column_Name"].Value.ToString(), true);

                    if (checkIsWarning(SelectedRow[i]))
                    {
                        listBox_Statistics.Items.Add(new ListBoxItem(SelectedRow[i].Cells["Column_Name"].Value.ToString(), true));
                        WarningCount++;
                    }
                    else
                    {
                        listBox_Statistics.Items.Add(new ListBoxItem(SelectedRow[i].Cells["Column_Name"].Value.ToString(), false));
                        // TotalCount counts only the non-warning printers and is passed to
                        // showPieChart as the Normal count.
                        TotalCount++;
                    }
                }
            }
            showPieChart(TotalCount, WarningCount);
            showLineChart();
        }
        /// <summary>
        /// Returns true when the first report entry that is not Offline, taken from the reversed
        /// list, has Current greater than Next for the chosen part and that part's Enable flag is
        /// "1".
        /// </summary>
        private bool checkIsWarning(DataGridViewRow r)
        {
            List<Structure._DeviceReportStruct> DeviceReportData = new List<Structure._DeviceReportStruct>();
            DeviceReportData.AddRange(FileIO.load_device_report(r));
            // Reversing makes the loop start from the last entry in the loaded order.
            DeviceReportData.Reverse();
            Structure.new_DeviceConfigStruct DeviceConfigData = FileIO.load_device_config(r);

            for (int j = 0; j < DeviceReportData.Count; j++)
            {
                if (DeviceReportData[j].Status != "Offline")
                {
                    // The break inside each case leaves only the switch; the break after the
                    // switch then ends the loop, so entries after the first non-Offline one are
                    // never checked.
                    switch (Type)
                    {
                        // Example: Current "120.5", Next "100" and Maintenance_Enable "1" give
                        // true; Current equal to Next gives false, as does a non-numeric value or
                        // a flag other than "1".
                        case 0: if (Parser.IsNumeric(DeviceReportData[j].Maintenance_Current) && Parser.IsNumeric(DeviceReportData[j].Maintenance_Next) && Convert.ToDouble(DeviceReportData[j].Maintenance_Current, System.Globalization.CultureInfo.InvariantCulture) > Convert.ToDouble(DeviceReportData[j].Maintenance_Next, System.Globalization.CultureInfo.InvariantCulture) && DeviceConfigData.Maintenance_Enable == "1") { return true; }
                            else break;
                        case 1: if (Parser.IsNumeric(DeviceReportData[j].TPH_Current) && Parser.IsNumeric(DeviceReportData[j].TPH_Next) && Convert.ToDouble(DeviceReportData[j].TPH_Current, System.Globalization.CultureInfo.InvariantCulture) > Convert.ToDouble(DeviceReportData[j].TPH_Next, System.Globalization.CultureInfo.InvariantCulture) && DeviceConfigData.TPH_Enable == "1") { return true; }
                            else break;
                        case 2: if (Parser.IsNumeric(DeviceReportData[j].Gear_Current) && Parser.IsNumeric(DeviceReportData[j].Gear_Next) && Convert.ToDouble(DeviceReportData[j].Gear_Current, System.Globalization.CultureInfo.InvariantCulture) > Convert.ToDouble(DeviceReportData[j].Gear_Next, System.Globalization.CultureInfo.InvariantCulture) && DeviceConfigData.Gear_Enable == "1") { return true; }
                            else break;
                        case 3: if (Parser.IsNumeric(DeviceReportData[j].Peeler_Current) && Parser.IsNumeric(DeviceReportData[j].Peeler_Next) && Convert.ToDouble(DeviceReportData[j].Peeler_Current, System.Globalization.CultureInfo.InvariantCulture) > Convert.ToDouble(DeviceReportData[j].Peeler_Next, System.Globalization.CultureInfo.InvariantCulture) && DeviceConfigData.Peeler_Enable == "1") { return true; } 
                            else break;
                        case 4: if (Parser.IsNumeric(DeviceReportData[j].Platen_Current) && Parser.IsNumeric(DeviceReportData[j].Platen_Next) && Convert.ToDouble(DeviceReportData[j].Platen_Current, System.Globalization.CultureInfo.InvariantCulture) > Convert.ToDouble(DeviceReportData[j].Platen_Next, System.Globalization.CultureInfo.InvariantCulture) && DeviceConfigData.Platen_Enable == "1") { return true; }
                            else break;
                        case 5: if (Parser.IsNumeric(DeviceReportData[j].Unwinder_Current) && Parser.IsNumeric(DeviceReportData[j].Unwinder_Next) && Convert.ToDouble(DeviceReportData[j].Unwinder_Current, System.Globalization.CultureInfo.InvariantCulture) > Convert.ToDouble(DeviceReportData[j].Unwinder_Next, System.Globalization.CultureInfo.InvariantCulture) && DeviceConfigData.Unwinder_Enable == "1") { return true; }
                            else break;
                        case 6: if (Parser.IsNumeric(DeviceReportData[j].Rewinder_Current) && Parser.IsNumeric(DeviceReportData[j].Rewinder_Next) && Convert.ToDouble(DeviceReportData[j].Rewinder_Current, System.Globalization.CultureInfo.InvariantCulture) > Convert.ToDouble(DeviceReportData[j].Rewinder_Next, System.Globalization.CultureInfo.InvariantCulture) && DeviceConfigData.Rewinder_Enable == "1") { return true; }
                            else break;
                        case 7: if (Parser.IsNumeric(DeviceReportData[j].Cutter_Current) && Parser.IsNumeric(DeviceReportData[j].Cutter_Next) && Convert.ToDouble(DeviceReportData[j].Cutter_Current, System.Globalization.CultureInfo.InvariantCulture) > Convert.ToDouble(DeviceReportData[j].Cutter_Next, System.Globalization.CultureInfo.InvariantCulture) && DeviceConfigData.Cutter_Enable == "1") { return true; }
                            else break;
                    }
                    break;
                }
            }
            DeviceReportData.Clear();
            DeviceReportData = null;
            GC.Collect();
            // Also reached when the report is empty or every entry is Offline.
            return false;
        }
        #endregion
        #region DrawChart
        /// <summary>
        /// Normal and Warning are printer counts; the title shows their sum.
        /// </summary>
        private void showPieChart(int Normal, int Warning)
        {
            chart_Statistics.Series.Clear();

            Title title = new Title("Total: " + (Normal+Warning) + " printers", Docking.Top, new Font("Arial", 12), System.Drawing.Color.Black);
            chart_Statistics.Titles.Add(title);


            Series ChartSeries = new Series();
            ChartSeries.ChartType = SeriesChartType.Pie;
            ChartSeries.IsValueShownAsLabel = true;

            // Only non-zero categories are bound so the pie shows no empty slice; when both counts
            // are zero this branch runs and binds a single Warning point of 0.
            if (Normal == 0)
            {
                ChartSeries.Points.DataBindXY(new[] { "Warning" }, new[] { Warning });
            }
            else if (Warning == 0)
            {
                ChartSeries.Points.DataBindXY(new[] { "Normal" }, new[] { Normal });
            }
            else
            {
                ChartSeries.Points.DataBindXY(new[] { "Normal", "Warning" }, new[] { Normal, Warning });
            }

            // Each slice is labelled with its count and its share, so 3 normal and 1 warning show
            // as 3 with 75.0 percent and 1 with 25.0 percent.
            ChartSeries.Label = "#VALY (#PERCENT{P1})";
            // The legend shows the category name bound as the X value.
            ChartSeries.LegendText = "#VALX";

            chart_Statistics.Series.Add(ChartSeries);
        }

        /// <summary>
        /// Rebuilds the line chart from scratch, with one series for each checked printer, using
        /// the date range currently selected in comboBox_Date.
        /// </summary>
        private void showLineChart()
        {
            // An interval of 0 lets the chart choose its own spacing on both axes.
            chart_Detailed.ChartAreas[0].AxisX.Interval = 0;
            chart_Detailed.ChartAreas[0].AxisX.LabelStyle.Format = "dd/MM/yyyy";
            chart_Detailed.ChartAreas[0].AxisX.LabelStyle.Angle = -30;
            chart_Detailed.ChartAreas[0].AxisX.Title = "Date";
            chart_Detailed.ChartAreas[0].AxisY.Interval = 0;
            chart_Detailed.ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
            chart_Detailed.ChartAreas[0].AxisY.Title = "Mileage(Km)";
            chart_Detailed.Series.Clear();

            for (int i = 0; i < checkedListBox_PrinterList.Items.Count ; i++)
            {
                // Index i maps to SelectedRow[i] because the check list was filled in row order.
                if (checkedListBox_PrinterList.GetItemChecked(i))
                {
                    CreateSeries(SelectedRow[i]);
                    chart_Detailed.Series.Add(CreateSeries(SelectedRow[i]));
                }
            }
        }
        /// <summary>
        /// Builds one line series of the chosen part's current value over time for a single printer
        /// row.
        /// </summary>
        private Series CreateSeries(DataGridViewRow r)
        {
            Series ChartSeries = new Series();

            ChartSeries.ChartType = SeriesChartType.Line;
            ChartSeries.MarkerStyle = MarkerStyle.Circle;
            ChartSeries.MarkerSize = 8;
            ChartSeries.LegendText = r.Cells["Column_Name"].Value.ToString();
            // The tooltip shows the printer name, then the point's Y value to two decimals and its
            // X value as date and time.
            ChartSeries.ToolTip = r.Cells["Column_Name"].Value.ToString() + "\r\n#VALY{0.00} Km (#VALX{dd/MM/yyyy HH:mm:ss})";


            List<Structure._DeviceReportStruct> DeviceReportData = new List<Structure._DeviceReportStruct>();
            DeviceReportData.AddRange(FileIO.load_device_report(r));
            DeviceReportData.Reverse();
            Structure.new_DeviceConfigStruct DeviceConfigData = FileIO.load_device_config(r);

            // Index 7 sets no lower limit, index 0 uses today's midnight, and other indices use
            // midnight of the day that many days back; for example index 2 at any time of day
            // gives midnight of the day 30 days before today.
            DateTime MinDate = comboBox_Date.SelectedIndex == 7 ? DateTime.MinValue : (comboBox_Date.SelectedIndex == 0 ? DateTime.Today : GetDateZeroTime(DateTime.Now.Subtract(TimeSpan.FromDays(RecordDisplayDaysValue[comboBox_Date.SelectedIndex]))));

            for (int i = 0; i < DeviceReportData.Count; i++)
            {
                // The first entry dated before MinDate ends the loop, so entries after it in the
                // reversed list are never plotted even if they are newer.
                if (DateTime.Compare(Convert.ToDateTime(DeviceReportData[i].Time).Date, MinDate) < 0) { break; }
                    // Offline entries are skipped and add no point.
                    if (DeviceReportData[i].Status != "Offline")
                    {
                        switch (Type)
                        {
                            // continue moves on to the next report entry; a non-numeric value is
                            // skipped without adding a point.
                            case 0: if (Parser.IsNumeric(DeviceReportData[i].Maintenance_Current)) { ChartSeries.Points.AddXY(DeviceReportData[i].Time, Convert.ToDouble(DeviceReportData[i].Maintenance_Current, System.Globalization.CultureInfo.InvariantCulture)); } continue;
                            case 1: if (Parser.IsNumeric(DeviceReportData[i].TPH_Current)) { ChartSeries.Points.AddXY(DeviceReportData[i].Time, Convert.ToDouble(DeviceReportData[i].TPH_Current, System.Globalization.CultureInfo.InvariantCulture)); } continue;
                            case 2: if (Parser.IsNumeric(DeviceReportData[i].Gear_Current)) { ChartSeries.Points.AddXY(DeviceReportData[i].Time, Convert.ToDouble(DeviceReportData[i].Gear_Current, System.Globalization.CultureInfo.InvariantCulture)); } continue;
                            case 3: if (Parser.IsNumeric(DeviceReportData[i].Peeler_Current)) { ChartSeries.Points.AddXY(DeviceReportData[i].Time, Convert.ToDouble(DeviceReportData[i].Peeler_Current, System.Globalization.CultureInfo.InvariantCulture)); } continue;
                            case 4: if (Parser.IsNumeric(DeviceReportData[i].Platen_Current)) { ChartSeries.Points.AddXY(DeviceReportData[i].Time, Convert.ToDouble(DeviceReportData[i].Platen_Current, System.Globalization.CultureInfo.InvariantCulture)); } continue;
                            case 5: if (Parser.IsNumeric(DeviceReportData[i].Unwinder_Current)) { ChartSeries.Points.AddXY(DeviceReportData[i].Time, Convert.ToDouble(DeviceReportData[i].Unwinder_Current, System.Globalization.CultureInfo.InvariantCulture)); } continue;
                            case 6: if (Parser.IsNumeric(DeviceReportData[i].Rewinder_Current)) { ChartSeries.Points.AddXY(DeviceReportData[i].Time, Convert.ToDouble(DeviceReportData[i].Rewinder_Current, System.Globalization.CultureInfo.InvariantCulture)); } continue;
                            case 7: if (Parser.IsNumeric(DeviceReportData[i].Cutter_Current)) { ChartSeries.Points.AddXY(DeviceReportData[i].Time, Convert.ToDouble(DeviceReportData[i].Cutter_Current, System.Globalization.CultureInfo.InvariantCulture)); } continue;
                        }
                    }
                }

            DeviceReportData.Clear();
            DeviceReportData = null;
            GC.Collect();

            return ChartSeries;
        }
        /// <summary>
        /// Keeps the calendar day and drops the time of day, so 14:35 on a day becomes 00:00 on
        /// that day.
        /// </summary>
        public static DateTime GetDateZeroTime(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
        }
        #endregion
        /// <summary>
        /// Item shown in listBox_Statistics, which draws it in listBox_Statistics_DrawItem and
        /// colours its background by IsWarning.
        /// </summary>
        public class ListBoxItem
        {
            public ListBoxItem(string PrinterName, bool IsWarning)
            {
                this.PrinterName = PrinterName;
                this.IsWarning = IsWarning;
            }
            ~ListBoxItem()
            {
                PrinterName = null;
                GC.Collect();
            }
            /// <summary>
            /// Name drawn for the item and set as the list box's DisplayMember in init.
            /// </summary>
            public string PrinterName { get; set; }
            public bool IsWarning { get; set; }
}
        #region UI Function
        private void comboBox_Date_SelectedIndexChanged(object sender, EventArgs e)
        {
            showLineChart();
        }

        private void checkedListBox_PrinterList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(showLineChart));
        }

        /// <summary>
        /// With CheckOnClick set, clicking an item toggles its check, and this handler redraws the
        /// chart and then sets the All box from the checked count; for example 2 of 3 checked gives
        /// Indeterminate.
        /// </summary>
        private void checkedListBox_PrinterList_SelectedValueChanged(object sender, EventArgs e)
        {
            showLineChart();
            if (checkedListBox_PrinterList.CheckedItems.Count.Equals(checkedListBox_PrinterList.Items.Count))
            {
                checkBox_All.CheckState = CheckState.Checked;
            }
            else if (checkedListBox_PrinterList.CheckedItems.Count.Equals(0))
            {
                checkBox_All.CheckState = CheckState.Unchecked;
            }
            else
            {
                checkBox_All.CheckState = CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// Checked is read after the click has already changed the box, so it reflects the user's
        /// new choice.
        /// </summary>
        private void checkBox_All_Click(object sender, EventArgs e)
        {
            if(checkBox_All.Checked)
            {
                for(int i = 0;i < checkedListBox_PrinterList.Items.Count ;i++)
                {
                    // SetItemChecked does not change the selection, so the SelectedValueChanged
                    // handler does not run and the chart is redrawn once after the loop instead.
                    checkedListBox_PrinterList.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox_PrinterList.Items.Count; i++)
                {
                    checkedListBox_PrinterList.SetItemChecked(i, false);
                }
            }
            showLineChart();
        }

        /// <summary>
        /// The list box is owner drawn, so this paints each row: a red background for a warning
        /// printer and a white one otherwise, with black text.
        /// </summary>
        private void listBox_Statistics_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            // An index of -1 is passed when there is no item to draw, such as in an empty list.
            if (e.Index < 0) return;
            ListBoxItem item = listBox_Statistics.Items[e.Index] as ListBoxItem;

            string text = item.PrinterName;
            RectangleF rect = new RectangleF(new PointF(e.Bounds.X, e.Bounds.Y), new SizeF(e.Bounds.Width, e.Bounds.Height));

            SolidBrush textbrush = new SolidBrush(Color.Black);
            SolidBrush backgroundbrush;

            if (item.IsWarning) { backgroundbrush = new SolidBrush(Color.Red); } else { backgroundbrush = new SolidBrush(Color.White); }

            g.FillRectangle(backgroundbrush, rect);
            g.DrawString(text, e.Font, textbrush, rect);

            backgroundbrush.Dispose();
            textbrush.Dispose();
            g.Dispose();
        }
        #endregion
    }
}
