/*
 * Runs every printer exchange through DeviceJob.Start, which takes the rows, an action for each
 * device and a callback; the buttons are disabled first. Each callback re-enables the buttons,
 * either directly or through ReadCalibrate and then FillCalibrate. Reads and manual sensor
 * readings go only to the first checked row, while auto calibration and Set go to every checked
 * row and then read the first one back. The actions fill mediaType, inten, reference and
 * sensor_array by ref, and the callbacks read them; step carries the manual setup through Start,
 * Next and SensorValueRead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// Calibration of the media sensor. Shows the first checked printer's media type, sensor
    /// intensity and threshold. Auto calibration has every checked printer measure the media
    /// (GAPDETECT / BLINEDETECT, with the paper and gap height in dots when given). Manual setup
    /// reads the sensor twice, over the gap (liner) or black mark and over the label; each reading
    /// holds one value per sensor intensity. The intensity where the two differ most and the
    /// value half-way between them become the sensor intensity and threshold that Set writes.
    /// </summary>
    public class Calibrate : Form
    {
        private IContainer components = (IContainer)null;
        /// <summary>
        /// The checked rows; FirstRow takes at most one of them for reads.
        /// </summary>
        private List<DataGridViewRow> SelectedRow;
        private bool isMetric;
        private int mediaType;
        /// <summary>
        /// The intensity and threshold text as the printer reports it, filled by ref in
        /// ReadCalibrate and shown unchanged.
        /// </summary>
        private string inten = "";
        private string reference = "";
        /// <summary>
        /// sensor_array holds the latest manual reading, one entry per sensor intensity. gap_array
        /// keeps the reading taken over the gap or black mark so that the label reading can be
        /// compared with it.
        /// </summary>
        private string[] sensor_array = new string[0];
        private string[] gap_array = new string[0];
        // 0 idle, 1 reading over the gap or black mark, 2 reading over the label.
        private int step = 0;
        private GroupBox groupBox_MediaType;
        private RadioButton radioButton_Gap;
        private RadioButton radioButton_BlackMark;
        private RadioButton radioButton_Continuous;
        private GroupBox groupBox_Auto;
        private Label label_PaperHeight;
        private NumericUpDown numericUpDown_PaperHeight;
        private Label label_Unit1;
        private Label label_GapHeight;
        private NumericUpDown numericUpDown_GapHeight;
        private Label label_Unit2;
        private Button button_Calibrate;
        private GroupBox groupBox_Manual;
        private Label label_SensorIntensity;
        private TextBox textBox_SensorIntensity;
        private Label label_Threshold;
        private TextBox textBox_Threshold;
        private Label label_Current;
        private TextBox textBox_Current;
        private Label label_GapReading;
        private TextBox textBox_GapReading;
        private Label label_LabelReading;
        private TextBox textBox_LabelReading;
        private Label label_Prompt;
        private Button button_Start;
        private Button button_Next;
        private Button button_Set;

        /// <summary>
        /// Uses the application's checked rows and the current region's unit system, so heights are
        /// entered in millimetres in metric regions and in inches otherwise.
        /// </summary>
        public Calibrate() : this(Global.SelectedRow, RegionInfo.CurrentRegion.IsMetric)
        {
        }

        public Calibrate(List<DataGridViewRow> SelectedRow, bool isMetric)
        {
            this.SelectedRow = SelectedRow;
            this.isMetric = isMetric;
            this.InitializeComponent();
            this.Text = Global.language_data["Calibration"].ToString();
            this.groupBox_MediaType.Text = Global.language_data["Media Type"].ToString();
            this.radioButton_Gap.Text = Global.language_data["GAP"].ToString();
            this.radioButton_BlackMark.Text = Global.language_data["Black Mark"].ToString();
            this.radioButton_Continuous.Text = Global.language_data["Continuous"].ToString();
            this.groupBox_Auto.Text = Global.language_data["Auto Calibration"].ToString();
            this.label_PaperHeight.Text = Global.language_data["Paper Height"].ToString();
            this.label_GapHeight.Text = Global.language_data["GAP Height"].ToString();
            this.label_Unit1.Text = this.label_Unit2.Text = Global.language_data[isMetric ? "mm" : "inch"].ToString();
            this.button_Calibrate.Text = Global.language_data["Calibrate"].ToString();
            this.groupBox_Manual.Text = Global.language_data["Manual Setup"].ToString();
            this.label_SensorIntensity.Text = Global.language_data["Sensor Intensity"].ToString();
            this.label_Threshold.Text = Global.language_data["Threshold Value"].ToString();
            this.label_Current.Text = Global.language_data["Current Reading Value"].ToString();
            this.label_GapReading.Text = Global.language_data["Gap Reading Value"].ToString();
            this.label_LabelReading.Text = Global.language_data["Label Reading Value"].ToString();
            this.button_Start.Text = Global.language_data["Start"].ToString();
            this.button_Next.Text = Global.language_data["Next"].ToString();
            this.button_Set.Text = Global.language_data["Set"].ToString();
        }

        private List<DataGridViewRow> FirstRow
        {
            // Take(1) returns an empty list, rather than throwing, when nothing is checked.
            get { return this.SelectedRow.Take(1).ToList(); }
        }

        private int MediaType
        {
            // Uses the codes 0 gap, 1 black mark and 2 continuous, the same codes as mediaType;
            // these values go to Calibrate_GetSensorValue and Calibrate_SetCalibrate.
            get { return this.radioButton_Gap.Checked ? 0 : this.radioButton_BlackMark.Checked ? 1 : 2; }
        }

        private void Calibrate_Shown(object sender, EventArgs e)
        {
            // With no checked rows the form closes at once and nothing is read.
            if (this.SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                this.Close();
                return;
            }
            // The values shown and read are the first checked printer's.
            if (DeviceJob.IsOffline(this.SelectedRow[0]))
            {
                Global.messageBox(Global.language_data["Printer is offline!"].ToString()).Show(this);
                this.Close();
                return;
            }
            if (((string)this.SelectedRow[0].Cells["Column_Interface"].Tag).Equals("LPT"))
            {
                // Nothing can be read back through LPT; auto calibration still works.
                Global.messageBox(Global.language_data["Unable to get data from printer via LPT!"].ToString()).Show(this);
                this.groupBox_Manual.Enabled = false;
                // Returning here skips ReadCalibrate, so the media type stays at its default of
                // Gap and the text boxes start empty.
                return;
            }
            this.ReadCalibrate();
        }

        private void ReadCalibrate()
        {
            this.SetButtonEnable(false);
            // The action writes the three fields by ref; FillCalibrate then copies them into the
            // controls and re-enables the buttons.
            DeviceJob.Start(this, this.FirstRow, d => d._io_interface.Calibrate_GetCalibrate(ref this.mediaType, ref this.inten, ref this.reference), this.FillCalibrate);
        }

        private void FillCalibrate()
        {
            // A media code outside 0 to 2 leaves no radio button checked, and MediaType then reads
            // as continuous.
            this.radioButton_Gap.Checked = this.mediaType == 0;
            this.radioButton_BlackMark.Checked = this.mediaType == 1;
            this.radioButton_Continuous.Checked = this.mediaType == 2;
            this.textBox_SensorIntensity.Text = this.inten;
            this.textBox_Threshold.Text = this.reference;
            this.SetButtonEnable(true);
        }

        private void button_Calibrate_Click(object sender, EventArgs e)
        {
            if (this.MediaType == 2)
            {
                Global.messageBox(Global.language_data["Please set mediatype to Gap or Black Mark!"].ToString()).Show(this);
                return;
            }
            string command = this.MediaType == 0 ? "GAPDETECT" : "BLINEDETECT";
            // The heights are read on the UI thread before the job starts, so the device action
            // uses only these captured values.
            double paper = (double)this.numericUpDown_PaperHeight.Value, gap = (double)this.numericUpDown_GapHeight.Value;
            this.SetButtonEnable(false);
            // The command goes to every checked row; ReadCalibrate then reads back the first row's
            // values.
            DeviceJob.Start(this, this.SelectedRow, d =>
            {
                // Heights go in dots of the printer's resolution; without a paper height, or a known
                // resolution, the printer measures both itself.
                string cmd = command;
                if (paper > 0 && Parser.IsNumeric(d._dpi))
                {
                    // For example, at 203 dpi in metric with paper 25 and gap 3, there are about
                    // 7.99 dots per millimetre, so the command becomes GAPDETECT 200,24. In inches
                    // the dpi is used directly.
                    double dots = Convert.ToDouble(d._dpi, CultureInfo.InvariantCulture) / (this.isMetric ? 25.4 : 1);
                    cmd += " " + Math.Round(paper * dots) + "," + Math.Round(gap * dots);
                }
                d._io_interface.SendTSPLCMD(cmd + "\r\n", true);
            }, this.ReadCalibrate);
        }

        private void button_Start_Click(object sender, EventArgs e)
        {
            if (this.MediaType == 2)
            {
                Global.messageBox(Global.language_data["Please set mediatype to Gap or Black Mark!"].ToString()).Show(this);
                return;
            }
            // Step 1 waits for the reading over the gap or black mark, and Next stays enabled
            // through SetButtonEnable while step is above zero.
            this.step = 1;
            this.textBox_Current.Text = this.textBox_GapReading.Text = this.textBox_LabelReading.Text = "";
            this.label_Prompt.Text = Global.language_data[this.MediaType == 0 ? "Put Linner Please" : "Put Black Mark Please"].ToString();
            this.button_Next.Enabled = true;
        }

        private void button_Next_Click(object sender, EventArgs e)
        {
            int media = this.MediaType;
            // Cleared before the read, so a read that leaves the array untouched yields no values
            // instead of repeating the previous reading.
            this.sensor_array = new string[0];
            this.SetButtonEnable(false);
            DeviceJob.Start(this, this.FirstRow, d => d._io_interface.Calibrate_GetSensorValue(media, ref this.sensor_array), this.SensorValueRead);
        }

        private void SensorValueRead()
        {
            this.SetButtonEnable(true);
            int[] values = Values(this.sensor_array);
            int intensity;
            if (!int.TryParse(this.textBox_SensorIntensity.Text, out intensity))
                intensity = 0;
            // Current shows the reading at the intensity typed in the box: intensity 3 of readings
            // 10,20,30,40 shows 40. An intensity that is not a number or is out of range shows
            // nothing.
            this.textBox_Current.Text = intensity >= 0 && intensity < values.Length ? values[intensity].ToString() : "";
            // On step 1 a usable reading is kept as the gap reading, and step moves to 2 to wait
            // for the label reading.
            if (this.step == 1 && values.Length > 0)
            {
                this.gap_array = this.sensor_array;
                this.textBox_GapReading.Text = this.textBox_Current.Text;
                this.label_Prompt.Text = Global.language_data["Put Paper Please"].ToString();
                this.step = 2;
                return;
            }
            int[] gaps = Values(this.gap_array);
            // Picks the intensity where the label and gap readings differ most; on a tie the
            // lowest index wins, and equal readings are never chosen. For example, gaps 10,50,90
            // and labels 12,80,95 differ by 2,30,5, so intensity 1 is picked.
            int best = -1;
            for (int i = 0; i < Math.Min(values.Length, gaps.Length); i++)
                if (values[i] != gaps[i] && (best < 0 || Math.Abs(values[i] - gaps[i]) > Math.Abs(values[best] - gaps[best])))
                    best = i;
            // Any reading after the first ends the manual setup, whether or not a best intensity
            // is found.
            this.step = 0;
            this.label_Prompt.Text = "";
            this.button_Next.Enabled = false;
            if (best < 0)
            {
                Global.messageBox(Global.language_data["Can not calibrate"].ToString()).Show(this);
                return;
            }
            this.textBox_SensorIntensity.Text = best.ToString();
            this.textBox_GapReading.Text = gaps[best].ToString();
            this.textBox_LabelReading.Text = this.textBox_Current.Text = values[best].ToString();
            // The midpoint uses integer division, so 50 and 80 give 65, and 50 and 81 also give
            // 65.
            this.textBox_Threshold.Text = ((gaps[best] + values[best]) / 2).ToString();
        }

        /// <summary>The readings as numbers; a reading that is not a number makes the whole set unusable.</summary>
        private static int[] Values(string[] readings)
        {
            // Trim allows padded entries, but {"10", " 20 ", "x"} gives an empty array, so no
            // intensity is picked.
            int[] values = new int[readings.Length];
            for (int i = 0; i < readings.Length; i++)
                if (!int.TryParse(readings[i].Trim(), out values[i]))
                    return new int[0];
            return values;
        }

        private void button_Set_Click(object sender, EventArgs e)
        {
            // Both boxes can be edited by hand, so they are checked as numbers before anything is
            // sent.
            if (!Parser.IsNumeric(this.textBox_SensorIntensity.Text) || !Parser.IsNumeric(this.textBox_Threshold.Text))
            {
                Global.messageBox(Global.language_data["Invalid value!!!"].ToString()).Show(this);
                return;
            }
            int media = this.MediaType;
            string intensity = this.textBox_SensorIntensity.Text, threshold = this.textBox_Threshold.Text;
            this.SetButtonEnable(false);
            // Set goes to every checked row, and ReadCalibrate then shows what the first row now
            // reports.
            DeviceJob.Start(this, this.SelectedRow, d => d._io_interface.Calibrate_SetCalibrate(media, intensity, threshold), this.ReadCalibrate);
        }

        private void SetButtonEnable(bool enable)
        {
            this.button_Calibrate.Enabled = enable;
            this.button_Start.Enabled = enable;
            // Next is enabled only while a manual setup is under way.
            this.button_Next.Enabled = enable && this.step > 0;
            this.button_Set.Enabled = enable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gap is checked by default and Next starts disabled; both heights take two decimals up to
        /// 1000 in the unit shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_MediaType = new GroupBox();
            this.radioButton_Gap = new RadioButton();
            this.radioButton_BlackMark = new RadioButton();
            this.radioButton_Continuous = new RadioButton();
            this.groupBox_Auto = new GroupBox();
            this.label_PaperHeight = new Label();
            this.numericUpDown_PaperHeight = new NumericUpDown();
            this.label_Unit1 = new Label();
            this.label_GapHeight = new Label();
            this.numericUpDown_GapHeight = new NumericUpDown();
            this.label_Unit2 = new Label();
            this.button_Calibrate = new Button();
            this.groupBox_Manual = new GroupBox();
            this.label_SensorIntensity = new Label();
            this.textBox_SensorIntensity = new TextBox();
            this.label_Threshold = new Label();
            this.textBox_Threshold = new TextBox();
            this.label_Current = new Label();
            this.textBox_Current = new TextBox();
            this.label_GapReading = new Label();
            this.textBox_GapReading = new TextBox();
            this.label_LabelReading = new Label();
            this.textBox_LabelReading = new TextBox();
            this.label_Prompt = new Label();
            this.button_Start = new Button();
            this.button_Next = new Button();
            this.button_Set = new Button();
            this.groupBox_MediaType.SuspendLayout();
            this.groupBox_Auto.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown_PaperHeight).BeginInit();
            ((ISupportInitialize)this.numericUpDown_GapHeight).BeginInit();
            this.groupBox_Manual.SuspendLayout();
            this.SuspendLayout();
            this.groupBox_MediaType.Controls.Add(this.radioButton_Gap);
            this.groupBox_MediaType.Controls.Add(this.radioButton_BlackMark);
            this.groupBox_MediaType.Controls.Add(this.radioButton_Continuous);
            this.groupBox_MediaType.Location = new Point(12, 12);
            this.groupBox_MediaType.Name = "groupBox_MediaType";
            this.groupBox_MediaType.Size = new Size(400, 50);
            this.groupBox_MediaType.TabIndex = 0;
            this.groupBox_MediaType.TabStop = false;
            this.groupBox_MediaType.Text = "Media Type";
            this.radioButton_Gap.Checked = true;
            this.radioButton_Gap.Location = new Point(15, 20);
            this.radioButton_Gap.Name = "radioButton_Gap";
            this.radioButton_Gap.Size = new Size(110, 20);
            this.radioButton_Gap.TabIndex = 0;
            this.radioButton_Gap.TabStop = true;
            this.radioButton_Gap.Text = "GAP";
            this.radioButton_Gap.UseVisualStyleBackColor = true;
            this.radioButton_BlackMark.Location = new Point(140, 20);
            this.radioButton_BlackMark.Name = "radioButton_BlackMark";
            this.radioButton_BlackMark.Size = new Size(110, 20);
            this.radioButton_BlackMark.TabIndex = 1;
            this.radioButton_BlackMark.Text = "Black Mark";
            this.radioButton_BlackMark.UseVisualStyleBackColor = true;
            this.radioButton_Continuous.Location = new Point(265, 20);
            this.radioButton_Continuous.Name = "radioButton_Continuous";
            this.radioButton_Continuous.Size = new Size(110, 20);
            this.radioButton_Continuous.TabIndex = 2;
            this.radioButton_Continuous.Text = "Continuous";
            this.radioButton_Continuous.UseVisualStyleBackColor = true;
            this.groupBox_Auto.Controls.Add(this.label_PaperHeight);
            this.groupBox_Auto.Controls.Add(this.numericUpDown_PaperHeight);
            this.groupBox_Auto.Controls.Add(this.label_Unit1);
            this.groupBox_Auto.Controls.Add(this.label_GapHeight);
            this.groupBox_Auto.Controls.Add(this.numericUpDown_GapHeight);
            this.groupBox_Auto.Controls.Add(this.label_Unit2);
            this.groupBox_Auto.Controls.Add(this.button_Calibrate);
            this.groupBox_Auto.Location = new Point(12, 68);
            this.groupBox_Auto.Name = "groupBox_Auto";
            this.groupBox_Auto.Size = new Size(400, 80);
            this.groupBox_Auto.TabIndex = 1;
            this.groupBox_Auto.TabStop = false;
            this.groupBox_Auto.Text = "Auto Calibration";
            this.label_PaperHeight.Location = new Point(6, 22);
            this.label_PaperHeight.Name = "label_PaperHeight";
            this.label_PaperHeight.Size = new Size(120, 15);
            this.label_PaperHeight.Text = "Paper Height";
            this.label_PaperHeight.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_PaperHeight.DecimalPlaces = 2;
            this.numericUpDown_PaperHeight.Location = new Point(132, 19);
            this.numericUpDown_PaperHeight.Maximum = new decimal(1000);
            this.numericUpDown_PaperHeight.Name = "numericUpDown_PaperHeight";
            this.numericUpDown_PaperHeight.Size = new Size(80, 21);
            this.numericUpDown_PaperHeight.TabIndex = 0;
            this.label_Unit1.Location = new Point(216, 22);
            this.label_Unit1.Name = "label_Unit1";
            this.label_Unit1.Size = new Size(40, 15);
            this.label_Unit1.Text = "mm";
            this.label_GapHeight.Location = new Point(6, 50);
            this.label_GapHeight.Name = "label_GapHeight";
            this.label_GapHeight.Size = new Size(120, 15);
            this.label_GapHeight.Text = "GAP Height";
            this.label_GapHeight.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_GapHeight.DecimalPlaces = 2;
            this.numericUpDown_GapHeight.Location = new Point(132, 47);
            this.numericUpDown_GapHeight.Maximum = new decimal(1000);
            this.numericUpDown_GapHeight.Name = "numericUpDown_GapHeight";
            this.numericUpDown_GapHeight.Size = new Size(80, 21);
            this.numericUpDown_GapHeight.TabIndex = 1;
            this.label_Unit2.Location = new Point(216, 50);
            this.label_Unit2.Name = "label_Unit2";
            this.label_Unit2.Size = new Size(40, 15);
            this.label_Unit2.Text = "mm";
            this.button_Calibrate.Location = new Point(300, 45);
            this.button_Calibrate.Name = "button_Calibrate";
            this.button_Calibrate.Size = new Size(85, 23);
            this.button_Calibrate.TabIndex = 2;
            this.button_Calibrate.Text = "Calibrate";
            this.button_Calibrate.UseVisualStyleBackColor = true;
            this.button_Calibrate.Click += new EventHandler(this.button_Calibrate_Click);
            this.groupBox_Manual.Controls.Add(this.label_SensorIntensity);
            this.groupBox_Manual.Controls.Add(this.textBox_SensorIntensity);
            this.groupBox_Manual.Controls.Add(this.label_Threshold);
            this.groupBox_Manual.Controls.Add(this.textBox_Threshold);
            this.groupBox_Manual.Controls.Add(this.label_Current);
            this.groupBox_Manual.Controls.Add(this.textBox_Current);
            this.groupBox_Manual.Controls.Add(this.label_GapReading);
            this.groupBox_Manual.Controls.Add(this.textBox_GapReading);
            this.groupBox_Manual.Controls.Add(this.label_LabelReading);
            this.groupBox_Manual.Controls.Add(this.textBox_LabelReading);
            this.groupBox_Manual.Controls.Add(this.label_Prompt);
            this.groupBox_Manual.Controls.Add(this.button_Start);
            this.groupBox_Manual.Controls.Add(this.button_Next);
            this.groupBox_Manual.Controls.Add(this.button_Set);
            this.groupBox_Manual.Location = new Point(12, 154);
            this.groupBox_Manual.Name = "groupBox_Manual";
            this.groupBox_Manual.Size = new Size(400, 200);
            this.groupBox_Manual.TabIndex = 2;
            this.groupBox_Manual.TabStop = false;
            this.groupBox_Manual.Text = "Manual Setup";
            this.label_SensorIntensity.Location = new Point(6, 22);
            this.label_SensorIntensity.Name = "label_SensorIntensity";
            this.label_SensorIntensity.Size = new Size(160, 15);
            this.label_SensorIntensity.Text = "Sensor Intensity";
            this.label_SensorIntensity.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_SensorIntensity.Location = new Point(172, 19);
            this.textBox_SensorIntensity.Name = "textBox_SensorIntensity";
            this.textBox_SensorIntensity.Size = new Size(80, 21);
            this.textBox_SensorIntensity.TabIndex = 0;
            this.label_Threshold.Location = new Point(6, 49);
            this.label_Threshold.Name = "label_Threshold";
            this.label_Threshold.Size = new Size(160, 15);
            this.label_Threshold.Text = "Threshold Value";
            this.label_Threshold.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_Threshold.Location = new Point(172, 46);
            this.textBox_Threshold.Name = "textBox_Threshold";
            this.textBox_Threshold.Size = new Size(80, 21);
            this.textBox_Threshold.TabIndex = 1;
            this.label_Current.Location = new Point(6, 76);
            this.label_Current.Name = "label_Current";
            this.label_Current.Size = new Size(160, 15);
            this.label_Current.Text = "Current Reading Value";
            this.label_Current.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_Current.Location = new Point(172, 73);
            this.textBox_Current.Name = "textBox_Current";
            this.textBox_Current.ReadOnly = true;
            this.textBox_Current.Size = new Size(80, 21);
            this.textBox_Current.TabStop = false;
            this.label_GapReading.Location = new Point(6, 103);
            this.label_GapReading.Name = "label_GapReading";
            this.label_GapReading.Size = new Size(160, 15);
            this.label_GapReading.Text = "Gap Reading Value";
            this.label_GapReading.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_GapReading.Location = new Point(172, 100);
            this.textBox_GapReading.Name = "textBox_GapReading";
            this.textBox_GapReading.ReadOnly = true;
            this.textBox_GapReading.Size = new Size(80, 21);
            this.textBox_GapReading.TabStop = false;
            this.label_LabelReading.Location = new Point(6, 130);
            this.label_LabelReading.Name = "label_LabelReading";
            this.label_LabelReading.Size = new Size(160, 15);
            this.label_LabelReading.Text = "Label Reading Value";
            this.label_LabelReading.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_LabelReading.Location = new Point(172, 127);
            this.textBox_LabelReading.Name = "textBox_LabelReading";
            this.textBox_LabelReading.ReadOnly = true;
            this.textBox_LabelReading.Size = new Size(80, 21);
            this.textBox_LabelReading.TabStop = false;
            this.label_Prompt.ForeColor = Color.Blue;
            this.label_Prompt.Location = new Point(6, 160);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new Size(130, 30);
            this.label_Prompt.TextAlign = ContentAlignment.MiddleLeft;
            this.button_Start.Location = new Point(142, 164);
            this.button_Start.Name = "button_Start";
            this.button_Start.Size = new Size(75, 23);
            this.button_Start.TabIndex = 2;
            this.button_Start.Text = "Start";
            this.button_Start.UseVisualStyleBackColor = true;
            this.button_Start.Click += new EventHandler(this.button_Start_Click);
            this.button_Next.Enabled = false;
            this.button_Next.Location = new Point(223, 164);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new Size(75, 23);
            this.button_Next.TabIndex = 3;
            this.button_Next.Text = "Next";
            this.button_Next.UseVisualStyleBackColor = true;
            this.button_Next.Click += new EventHandler(this.button_Next_Click);
            this.button_Set.Location = new Point(310, 164);
            this.button_Set.Name = "button_Set";
            this.button_Set.Size = new Size(75, 23);
            this.button_Set.TabIndex = 4;
            this.button_Set.Text = "Set";
            this.button_Set.UseVisualStyleBackColor = true;
            this.button_Set.Click += new EventHandler(this.button_Set_Click);
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(424, 366);
            this.Controls.Add(this.groupBox_MediaType);
            this.Controls.Add(this.groupBox_Auto);
            this.Controls.Add(this.groupBox_Manual);
            this.Font = new Font("Arial", 9f);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Calibrate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Calibration";
            this.Shown += new EventHandler(this.Calibrate_Shown);
            this.groupBox_MediaType.ResumeLayout(false);
            this.groupBox_Auto.ResumeLayout(false);
            ((ISupportInitialize)this.numericUpDown_PaperHeight).EndInit();
            ((ISupportInitialize)this.numericUpDown_GapHeight).EndInit();
            this.groupBox_Manual.ResumeLayout(false);
            this.groupBox_Manual.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
