/*
 * Reads one printer's real-time clock into six numeric fields and writes either those fields or
 * this computer's current time to the checked printers. Both jobs go through DeviceJob.Start with
 * the form, the rows, a per-device action and a follow-up step. The Get and Set buttons are off
 * from the start of a job until FillRTC turns them back on. The clock read by the device action is
 * held in _rtc until FillRTC shows it. When the form is shown with no rows, it closes; otherwise
 * it reads the clock at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// RTC Setup: shows the clock of the first checked printer and sets the clock of every checked
    /// printer, from the fields or from this computer's time.
    /// </summary>
    public class RTCSetup : Form
    {
        private IContainer components = (IContainer)null;
        /// <summary>
        /// These are the printer rows this form works on; the parameterless constructor takes
        /// Global.SelectedRow.
        /// </summary>
        private List<DataGridViewRow> SelectedRow;
        /// <summary>
        /// The Get job writes this clock and FillRTC reads it. It is replaced by an empty value
        /// before each read, so an earlier printer's clock is not shown again.
        /// </summary>
        private Structure._RTCArray _rtc;
        private Label label_Year;
        private Label label_Month;
        private Label label_Date;
        private Label label_Hour;
        private Label label_Minute;
        private Label label_Second;
        private NumericUpDown numericUpDown_Year;
        private NumericUpDown numericUpDown_Month;
        private NumericUpDown numericUpDown_Date;
        private NumericUpDown numericUpDown_Hour;
        private NumericUpDown numericUpDown_Minute;
        private NumericUpDown numericUpDown_Second;
        private CheckBox checkBox_SystemTime;
        private Button button_Get;
        private Button button_Set;

        public RTCSetup() : this(Global.SelectedRow)
        {
        }

        public RTCSetup(List<DataGridViewRow> SelectedRow)
        {
            this.SelectedRow = SelectedRow;
            this.InitializeComponent();
            this.Text = Global.language_data["RTC Setup"].ToString();
            this.label_Year.Text = Global.language_data["Year"].ToString();
            this.label_Month.Text = Global.language_data["Month"].ToString();
            this.label_Date.Text = Global.language_data["Date"].ToString();
            this.label_Hour.Text = Global.language_data["Hour"].ToString();
            this.label_Minute.Text = Global.language_data["Minute"].ToString();
            this.label_Second.Text = Global.language_data["Second"].ToString();
            this.checkBox_SystemTime.Text = Global.language_data["System Time"].ToString();
            this.button_Get.Text = Global.language_data["Get"].ToString();
            this.button_Set.Text = Global.language_data["Set"].ToString();
        }

        private void RTCSetup_Shown(object sender, EventArgs e)
        {
            // With no printers there is nothing to read or set, so the user is told and the form
            // closes before any job starts.
            if (this.SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                this.Close();
                return;
            }
            // The clock is read at once, so the fields open showing the printer's time.
            this.button_Get_Click(sender, e);
        }

        private void button_Get_Click(object sender, EventArgs e)
        {
            // The buttons stay off until FillRTC runs, so a second Get or a Set cannot start while
            // this read is pending.
            this.SetButtonEnable(false);
            this._rtc = new Structure._RTCArray();
            // The clock shown is the first online printer's.
            DeviceJob.Start(this, this.SelectedRow.Where(r => !DeviceJob.IsOffline(r)).Take(1).ToList(), d => this._rtc = d._io_interface.GetRTC(), this.FillRTC);
        }

        private void FillRTC()
        {
            // A clock that could not be read comes back as all zeros and leaves the fields as they are.
            if (this._rtc.Month != 0)
            {
                // A value outside a field's range throws: Year 2000–2099, Month 1–12, Date 1–31,
                // Hour 0–23, Minute and Second 0–59. The fields set before that value keep their
                // new values, and the rest keep their old ones.
                try
                {
                    // A two-digit year is counted from 2000, so 24 becomes 2024; a four-digit year
                    // is used as it is.
                    this.numericUpDown_Year.Value = this._rtc.Year < 100 ? 2000 + this._rtc.Year : this._rtc.Year;
                    this.numericUpDown_Month.Value = this._rtc.Month;
                    this.numericUpDown_Date.Value = this._rtc.Date;
                    this.numericUpDown_Hour.Value = this._rtc.Hour;
                    this.numericUpDown_Minute.Value = this._rtc.Minute;
                    this.numericUpDown_Second.Value = this._rtc.Second;
                }
                catch (ArgumentOutOfRangeException) { }
            }
            // This runs whether or not the read gave a clock, so every Get turns the buttons back
            // on.
            this.SetButtonEnable(true);
        }

        private void button_Set_Click(object sender, EventArgs e)
        {
            Structure._RTCArray rtc = new Structure._RTCArray();
            // Every part comes from this one reading, so with System Time checked the six values
            // cannot straddle a second boundary.
            DateTime now = DateTime.Now;
            bool system = this.checkBox_SystemTime.Checked;
            rtc.Year = system ? now.Year : (int)this.numericUpDown_Year.Value;
            rtc.Month = system ? now.Month : (int)this.numericUpDown_Month.Value;
            rtc.Date = system ? now.Day : (int)this.numericUpDown_Date.Value;
            rtc.Hour = system ? now.Hour : (int)this.numericUpDown_Hour.Value;
            rtc.Minute = system ? now.Minute : (int)this.numericUpDown_Minute.Value;
            rtc.Second = system ? now.Second : (int)this.numericUpDown_Second.Value;
            // The buttons are turned back on by the FillRTC that ends the read-back Get.
            this.SetButtonEnable(false);
            // Every checked printer is set, then the clock is read back.
            DeviceJob.Start(this, this.SelectedRow, d => d._io_interface.SetRTC(rtc), () => this.button_Get_Click(this, EventArgs.Empty));
        }

        private void checkBox_SystemTime_CheckedChanged(object sender, EventArgs e)
        {
            // The fields are disabled while System Time is checked, because Set then ignores them.
            foreach (NumericUpDown n in new NumericUpDown[] { this.numericUpDown_Year, this.numericUpDown_Month, this.numericUpDown_Date, this.numericUpDown_Hour, this.numericUpDown_Minute, this.numericUpDown_Second })
                n.Enabled = !this.checkBox_SystemTime.Checked;
        }

        private void SetButtonEnable(bool enable)
        {
            this.button_Get.Enabled = enable;
            this.button_Set.Enabled = enable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ranges set here bound what FillRTC can show. Hour, Minute and Second keep the
        /// NumericUpDown default minimum of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Year = new Label();
            this.label_Month = new Label();
            this.label_Date = new Label();
            this.label_Hour = new Label();
            this.label_Minute = new Label();
            this.label_Second = new Label();
            this.numericUpDown_Year = new NumericUpDown();
            this.numericUpDown_Month = new NumericUpDown();
            this.numericUpDown_Date = new NumericUpDown();
            this.numericUpDown_Hour = new NumericUpDown();
            this.numericUpDown_Minute = new NumericUpDown();
            this.numericUpDown_Second = new NumericUpDown();
            this.checkBox_SystemTime = new CheckBox();
            this.button_Get = new Button();
            this.button_Set = new Button();
            ((ISupportInitialize)this.numericUpDown_Year).BeginInit();
            ((ISupportInitialize)this.numericUpDown_Month).BeginInit();
            ((ISupportInitialize)this.numericUpDown_Date).BeginInit();
            ((ISupportInitialize)this.numericUpDown_Hour).BeginInit();
            ((ISupportInitialize)this.numericUpDown_Minute).BeginInit();
            ((ISupportInitialize)this.numericUpDown_Second).BeginInit();
            this.SuspendLayout();
            this.label_Year.Location = new Point(12, 15);
            this.label_Year.Name = "label_Year";
            this.label_Year.Size = new Size(80, 15);
            this.label_Year.Text = "Year";
            this.label_Year.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_Year.Location = new Point(98, 12);
            this.numericUpDown_Year.Maximum = new decimal(2099);
            this.numericUpDown_Year.Minimum = new decimal(2000);
            this.numericUpDown_Year.Name = "numericUpDown_Year";
            this.numericUpDown_Year.Size = new Size(70, 21);
            this.numericUpDown_Year.TabIndex = 1;
            this.numericUpDown_Year.Value = new decimal(2000);
            this.label_Month.Location = new Point(12, 42);
            this.label_Month.Name = "label_Month";
            this.label_Month.Size = new Size(80, 15);
            this.label_Month.Text = "Month";
            this.label_Month.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_Month.Location = new Point(98, 39);
            this.numericUpDown_Month.Maximum = new decimal(12);
            this.numericUpDown_Month.Minimum = new decimal(1);
            this.numericUpDown_Month.Name = "numericUpDown_Month";
            this.numericUpDown_Month.Size = new Size(70, 21);
            this.numericUpDown_Month.TabIndex = 2;
            this.numericUpDown_Month.Value = new decimal(1);
            this.label_Date.Location = new Point(12, 69);
            this.label_Date.Name = "label_Date";
            this.label_Date.Size = new Size(80, 15);
            this.label_Date.Text = "Date";
            this.label_Date.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_Date.Location = new Point(98, 66);
            this.numericUpDown_Date.Maximum = new decimal(31);
            this.numericUpDown_Date.Minimum = new decimal(1);
            this.numericUpDown_Date.Name = "numericUpDown_Date";
            this.numericUpDown_Date.Size = new Size(70, 21);
            this.numericUpDown_Date.TabIndex = 3;
            this.numericUpDown_Date.Value = new decimal(1);
            this.label_Hour.Location = new Point(180, 15);
            this.label_Hour.Name = "label_Hour";
            this.label_Hour.Size = new Size(80, 15);
            this.label_Hour.Text = "Hour";
            this.label_Hour.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_Hour.Location = new Point(266, 12);
            this.numericUpDown_Hour.Maximum = new decimal(23);
            this.numericUpDown_Hour.Name = "numericUpDown_Hour";
            this.numericUpDown_Hour.Size = new Size(70, 21);
            this.numericUpDown_Hour.TabIndex = 4;
            this.label_Minute.Location = new Point(180, 42);
            this.label_Minute.Name = "label_Minute";
            this.label_Minute.Size = new Size(80, 15);
            this.label_Minute.Text = "Minute";
            this.label_Minute.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_Minute.Location = new Point(266, 39);
            this.numericUpDown_Minute.Maximum = new decimal(59);
            this.numericUpDown_Minute.Name = "numericUpDown_Minute";
            this.numericUpDown_Minute.Size = new Size(70, 21);
            this.numericUpDown_Minute.TabIndex = 5;
            this.label_Second.Location = new Point(180, 69);
            this.label_Second.Name = "label_Second";
            this.label_Second.Size = new Size(80, 15);
            this.label_Second.Text = "Second";
            this.label_Second.TextAlign = ContentAlignment.MiddleRight;
            this.numericUpDown_Second.Location = new Point(266, 66);
            this.numericUpDown_Second.Maximum = new decimal(59);
            this.numericUpDown_Second.Name = "numericUpDown_Second";
            this.numericUpDown_Second.Size = new Size(70, 21);
            this.numericUpDown_Second.TabIndex = 6;
            this.checkBox_SystemTime.Location = new Point(98, 98);
            this.checkBox_SystemTime.Name = "checkBox_SystemTime";
            this.checkBox_SystemTime.Size = new Size(238, 19);
            this.checkBox_SystemTime.TabIndex = 7;
            this.checkBox_SystemTime.Text = "System Time";
            this.checkBox_SystemTime.UseVisualStyleBackColor = true;
            this.checkBox_SystemTime.CheckedChanged += new EventHandler(this.checkBox_SystemTime_CheckedChanged);
            this.button_Get.Location = new Point(98, 128);
            this.button_Get.Name = "button_Get";
            this.button_Get.Size = new Size(75, 23);
            this.button_Get.TabIndex = 8;
            this.button_Get.Text = "Get";
            this.button_Get.UseVisualStyleBackColor = true;
            this.button_Get.Click += new EventHandler(this.button_Get_Click);
            this.button_Set.Location = new Point(261, 128);
            this.button_Set.Name = "button_Set";
            this.button_Set.Size = new Size(75, 23);
            this.button_Set.TabIndex = 9;
            this.button_Set.Text = "Set";
            this.button_Set.UseVisualStyleBackColor = true;
            this.button_Set.Click += new EventHandler(this.button_Set_Click);
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(354, 166);
            this.Controls.Add(this.label_Year);
            this.Controls.Add(this.numericUpDown_Year);
            this.Controls.Add(this.label_Month);
            this.Controls.Add(this.numericUpDown_Month);
            this.Controls.Add(this.label_Date);
            this.Controls.Add(this.numericUpDown_Date);
            this.Controls.Add(this.label_Hour);
            this.Controls.Add(this.numericUpDown_Hour);
            this.Controls.Add(this.label_Minute);
            this.Controls.Add(this.numericUpDown_Minute);
            this.Controls.Add(this.label_Second);
            this.Controls.Add(this.numericUpDown_Second);
            this.Controls.Add(this.checkBox_SystemTime);
            this.Controls.Add(this.button_Get);
            this.Controls.Add(this.button_Set);
            this.Font = new Font("Arial", 9f);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RTCSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "RTC Setup";
            this.Shown += new EventHandler(this.RTCSetup_Shown);
            ((ISupportInitialize)this.numericUpDown_Year).EndInit();
            ((ISupportInitialize)this.numericUpDown_Month).EndInit();
            ((ISupportInitialize)this.numericUpDown_Date).EndInit();
            ((ISupportInitialize)this.numericUpDown_Hour).EndInit();
            ((ISupportInitialize)this.numericUpDown_Minute).EndInit();
            ((ISupportInitialize)this.numericUpDown_Second).EndInit();
            this.ResumeLayout(false);
        }
    }
}
