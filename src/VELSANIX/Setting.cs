/*
 * Preference dialog: the constructor copies program-wide settings from Global into the controls,
 * check_enable keeps each dependent control in step with its check box, and OK writes every value
 * back to Global and then persists all but the startup choice through Global.registry. The
 * run-at-startup choice goes to the Run key through Registry.rkApp instead. Subnets sit outside
 * the OK/Cancel flow, since Subnet_Setup changes Global.SNMP_SubnetList while this dialog is still
 * open, and the closing handler sets Global.SNMP_SubnetList to whatever the subnets field holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// Preference. Shows the settings held in Global; OK writes them back to Global and to the
    /// registry in the formats Form1.load_registry reads. The auto-renew-IP subnets are edited
    /// with Subnet_Setup.
    /// </summary>
    public class Setting : Form
    {
        private System.ComponentModel.IContainer components;
        private CheckBox checkBox_Startup;
        private CheckBox checkBox_ShowOffline;
        private CheckBox checkBox_AutoRefresh;
        private Label label_RefreshInterval;
        private NumericUpDown numericUpDown_RefreshInterval;
        private Label label_RefreshUnit;
        private CheckBox checkBox_AutoRenewIP;
        private Label label_RenewInterval;
        private NumericUpDown numericUpDown_RenewInterval;
        private Label label_RenewUnit;
        private Button button_Subnet;
        private Label label_Retention;
        private NumericUpDown numericUpDown_Retention;
        private Label label_Days;
        private GroupBox groupBox_DataField;
        private CheckBox checkBox_Model;
        private CheckBox checkBox_Version;
        private CheckBox checkBox_Serial;
        private CheckBox checkBox_Mileage;
        private CheckBox checkBox_BattCap;
        private CheckBox checkBox_Threshold;
        private NumericUpDown numericUpDown_Threshold;
        private Label label_Percent;
        private CheckBox checkBox_BattLife;
        private CheckBox checkBox_LastUpdate;
        private Button button_OK;
        private Button button_Cancel;
        // Subnet_Setup replaces Global.SNMP_SubnetList on its OK; Cancel here puts this one back.
        private List<string> subnets = Global.SNMP_SubnetList;

        public Setting()
        {
            // Must run first, since the controls set below are created there.
            InitializeComponent();

            // Each caption is looked up by its English text, replacing the designer's default
            // texts.
            this.Text = Global.language_data["Preference"].ToString();
            checkBox_Startup.Text = Global.language_data["Run at Windows Startup"].ToString();
            checkBox_ShowOffline.Text = Global.language_data["Show Offline Printer"].ToString();
            checkBox_AutoRefresh.Text = Global.language_data["Auto Refresh Status"].ToString();
            label_RefreshInterval.Text = Global.language_data["Time Interval"].ToString() + ":";
            label_RefreshUnit.Text = Global.language_data["min"].ToString();
            checkBox_AutoRenewIP.Text = Global.language_data["Auto Renew IP Address"].ToString();
            label_RenewInterval.Text = Global.language_data["Time Interval"].ToString() + ":";
            button_Subnet.Text = Global.language_data["Subnet"].ToString();
            label_Retention.Text = Global.language_data["Alert Log Retention Period"].ToString() + ":";
            label_Days.Text = Global.language_data["Days"].ToString();
            groupBox_DataField.Text = Global.language_data["Mainview Data Field"].ToString();
            checkBox_Model.Text = Global.language_data["Model Name"].ToString();
            checkBox_Version.Text = Global.language_data["Firmware Version"].ToString();
            checkBox_Serial.Text = Global.language_data["Serial Number"].ToString();
            checkBox_Mileage.Text = Global.language_data["Printed Mileage"].ToString();
            checkBox_BattCap.Text = Global.language_data["Smart Battery Capcity"].ToString();
            checkBox_Threshold.Text = Global.language_data["Warning Threshold"].ToString() + ":";
            checkBox_BattLife.Text = Global.language_data["Smart Battery Life"].ToString();
            checkBox_LastUpdate.Text = Global.language_data["Last Update Time"].ToString();
            button_OK.Text = Global.language_data["OK"].ToString();
            button_Cancel.Text = Global.language_data["Cancel"].ToString();

            checkBox_Startup.Checked = Global.Startup;
            checkBox_ShowOffline.Checked = Global.ShowOffline;
            checkBox_AutoRefresh.Checked = Global.AutoRefresh;
            // Intervals are stored as "<n> min" and "<n> hours"; the number is the part before the space.
            numericUpDown_RefreshInterval.Value = Convert.ToInt32(Global.TimeInterval.Split(' ')[0]);
            checkBox_AutoRenewIP.Checked = Global.AutoRenewIP;
            // A renew interval is "1 hour" or "<n> hours", so "12 hours" gives 12; the number must
            // lie within the control's range (1 to 720 here, 1 to 1440 for refresh), or the Value
            // setter throws.
            numericUpDown_RenewInterval.Value = Convert.ToInt32(Global.TimeInterval_RenewIP.Split(' ')[0]);
            // Must lie between 1 and 3650, the control's range.
            numericUpDown_Retention.Value = Global.AlertDeleteDays;
            checkBox_Model.Checked = Global.Model_Visible;
            checkBox_Version.Checked = Global.Version_Visible;
            checkBox_Serial.Checked = Global.Serial_Visible;
            checkBox_Mileage.Checked = Global.Mileage_Visible;
            checkBox_BattCap.Checked = Global.BattCap_Visible;
            checkBox_Threshold.Checked = Global.BattCap_Remaining_Enable;
            // Must lie between 0 and 100, the control's range.
            numericUpDown_Threshold.Value = Global.BattCap_Remaining_Value;
            checkBox_BattLife.Checked = Global.BattLife_Visible;
            checkBox_LastUpdate.Checked = Global.LastUpdate_Visible;
            // The assignments above fire CheckedChanged or ValueChanged only when a value differs
            // from the designer default, so this call sets the enabled states and the unit label
            // even when nothing changed.
            check_enable(null, null);
        }

        /// <summary>Each value is editable only while its switch is on.</summary>
        private void check_enable(object sender, EventArgs e)
        {
            numericUpDown_RefreshInterval.Enabled = checkBox_AutoRefresh.Checked;
            numericUpDown_RenewInterval.Enabled = checkBox_AutoRenewIP.Checked;
            button_Subnet.Enabled = checkBox_AutoRenewIP.Checked;
            numericUpDown_Threshold.Enabled = checkBox_Threshold.Checked;
            // Runs on every change of the renew number as well, so 1 shows "hour" and 2 shows
            // "hours".
            label_RenewUnit.Text = Global.language_data[numericUpDown_RenewInterval.Value == 1 ? "hour" : "hours"].ToString();
        }

        private void button_Subnet_Click(object sender, EventArgs e)
        {
            // Shown modally with this form as owner; changes it makes are already in Global when
            // it returns, and Setting_FormClosed decides whether they stay.
            Subnet_Setup s = new Subnet_Setup();
            s.StartPosition = FormStartPosition.CenterParent;
            s.ShowDialog(this);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The Run key holds the program's path while it is to start with Windows.
            if (checkBox_Startup.Checked)
                Registry.rkApp.SetValue(Registry._reg_name, Application.ExecutablePath);
            else
                Registry.rkApp.DeleteValue(Registry._reg_name, false);
            // Startup is held only in Global and the Run key, never under the program's own key.
            Global.Startup = checkBox_Startup.Checked;

            Global.ShowOffline = checkBox_ShowOffline.Checked;
            Global.AutoRefresh = checkBox_AutoRefresh.Checked;
            // A value of 15 becomes "15 min", the form the constructor splits back into a number.
            Global.TimeInterval = numericUpDown_RefreshInterval.Value + " min";
            Global.AutoRenewIP = checkBox_AutoRenewIP.Checked;
            // 1 becomes "1 hour" and 6 becomes "6 hours"; the constructor reads only the number
            // before the space, so either form loads.
            Global.TimeInterval_RenewIP = numericUpDown_RenewInterval.Value + (numericUpDown_RenewInterval.Value == 1 ? " hour" : " hours");
            // The control's range of 1 to 3650 fits in an int without loss.
            Global.AlertDeleteDays = (int)numericUpDown_Retention.Value;
            Global.Model_Visible = checkBox_Model.Checked;
            Global.Version_Visible = checkBox_Version.Checked;
            Global.Serial_Visible = checkBox_Serial.Checked;
            Global.Mileage_Visible = checkBox_Mileage.Checked;
            Global.BattCap_Visible = checkBox_BattCap.Checked;
            Global.BattCap_Remaining_Enable = checkBox_Threshold.Checked;
            Global.BattCap_Remaining_Value = (int)numericUpDown_Threshold.Value;
            Global.BattLife_Visible = checkBox_BattLife.Checked;
            Global.LastUpdate_Visible = checkBox_LastUpdate.Checked;
            // Taking the current list here makes Setting_FormClosed keep the Subnet_Setup edits
            // instead of restoring the list from when the dialog opened.
            subnets = Global.SNMP_SubnetList;

            // bool.ToString writes "True" or "False".
            Global.registry.set_registry(Registry._reg_show_offline_printer, Global.ShowOffline.ToString());
            Global.registry.set_registry(Registry._reg_auto_refresh_status, Global.AutoRefresh.ToString());
            Global.registry.set_registry(Registry._reg_auto_refresh_status_time_interval, Global.TimeInterval);
            Global.registry.set_registry(Registry._reg_auto_renew_ip, Global.AutoRenewIP.ToString());
            Global.registry.set_registry(Registry._reg_auto_renew_ip_time_interval, Global.TimeInterval_RenewIP);
            // Entries are joined with semicolons, so entries A and B become "A;B" and an empty
            // list becomes an empty string.
            Global.registry.set_registry(Registry._reg_auto_renew_ip_subnet, String.Join(";", Global.SNMP_SubnetList));
            // The int overload stores the number of days as decimal text.
            Global.registry.set_registry(Registry._reg_data_retention_period, Global.AlertDeleteDays);
            Global.registry.set_registry(Registry._reg_model_visible, Global.Model_Visible.ToString());
            Global.registry.set_registry(Registry._reg_version_visible, Global.Version_Visible.ToString());
            Global.registry.set_registry(Registry._reg_serial_visible, Global.Serial_Visible.ToString());
            Global.registry.set_registry(Registry._reg_mileage_visible, Global.Mileage_Visible.ToString());
            Global.registry.set_registry(Registry._reg_battcap_visible, Global.BattCap_Visible.ToString());
            Global.registry.set_registry(Registry._reg_battcap_remaining_enable, Global.BattCap_Remaining_Enable.ToString());
            Global.registry.set_registry(Registry._reg_battcap_remaining_value, Global.BattCap_Remaining_Value);
            Global.registry.set_registry(Registry._reg_battlife_visible, Global.BattLife_Visible.ToString());
            Global.registry.set_registry(Registry._reg_lastupdate_visible, Global.LastUpdate_Visible.ToString());

            // For a dialog opened with ShowDialog, setting DialogResult closes it, which then
            // raises FormClosed.
            this.DialogResult = DialogResult.OK;
        }

        private void Setting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on OK, Cancel, Esc and the close box alike; only OK has refreshed subnets, so
            // every other way out restores the list held since construction.
            Global.SNMP_SubnetList = subnets;
        }

        /// <summary>
        /// Only components is disposed here; the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets each control's range: refresh 1 to 1440, renew 1 to 720, retention 1 to 3650, and
        /// threshold 0 to 100 by the default minimum. check_enable is wired to the auto-refresh,
        /// auto-renew and threshold check boxes and to the renew number. Cancel carries
        /// DialogResult.Cancel and is the form's CancelButton, so Esc closes the dialog the same
        /// way.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_Startup = new CheckBox();
            this.checkBox_ShowOffline = new CheckBox();
            this.checkBox_AutoRefresh = new CheckBox();
            this.label_RefreshInterval = new Label();
            this.numericUpDown_RefreshInterval = new NumericUpDown();
            this.label_RefreshUnit = new Label();
            this.checkBox_AutoRenewIP = new CheckBox();
            this.label_RenewInterval = new Label();
            this.numericUpDown_RenewInterval = new NumericUpDown();
            this.label_RenewUnit = new Label();
            this.button_Subnet = new Button();
            this.label_Retention = new Label();
            this.numericUpDown_Retention = new NumericUpDown();
            this.label_Days = new Label();
            this.groupBox_DataField = new GroupBox();
            this.checkBox_Model = new CheckBox();
            this.checkBox_Version = new CheckBox();
            this.checkBox_Serial = new CheckBox();
            this.checkBox_Mileage = new CheckBox();
            this.checkBox_BattCap = new CheckBox();
            this.checkBox_Threshold = new CheckBox();
            this.numericUpDown_Threshold = new NumericUpDown();
            this.label_Percent = new Label();
            this.checkBox_BattLife = new CheckBox();
            this.checkBox_LastUpdate = new CheckBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.groupBox_DataField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RenewInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Retention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Threshold)).BeginInit();
            this.SuspendLayout();
            // checkBox_Startup
            this.checkBox_Startup.Location = new Point(20, 12);
            this.checkBox_Startup.Name = "checkBox_Startup";
            this.checkBox_Startup.Size = new Size(360, 22);
            this.checkBox_Startup.TabIndex = 0;
            this.checkBox_Startup.UseVisualStyleBackColor = true;
            // checkBox_ShowOffline
            this.checkBox_ShowOffline.Location = new Point(20, 40);
            this.checkBox_ShowOffline.Name = "checkBox_ShowOffline";
            this.checkBox_ShowOffline.Size = new Size(360, 22);
            this.checkBox_ShowOffline.TabIndex = 1;
            this.checkBox_ShowOffline.UseVisualStyleBackColor = true;
            // checkBox_AutoRefresh
            this.checkBox_AutoRefresh.Location = new Point(20, 68);
            this.checkBox_AutoRefresh.Name = "checkBox_AutoRefresh";
            this.checkBox_AutoRefresh.Size = new Size(360, 22);
            this.checkBox_AutoRefresh.TabIndex = 2;
            this.checkBox_AutoRefresh.UseVisualStyleBackColor = true;
            this.checkBox_AutoRefresh.CheckedChanged += new EventHandler(this.check_enable);
            // label_RefreshInterval
            this.label_RefreshInterval.Location = new Point(40, 94);
            this.label_RefreshInterval.Name = "label_RefreshInterval";
            this.label_RefreshInterval.Size = new Size(130, 21);
            this.label_RefreshInterval.TextAlign = ContentAlignment.MiddleRight;
            // numericUpDown_RefreshInterval
            this.numericUpDown_RefreshInterval.Location = new Point(176, 94);
            this.numericUpDown_RefreshInterval.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.numericUpDown_RefreshInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RefreshInterval.Name = "numericUpDown_RefreshInterval";
            this.numericUpDown_RefreshInterval.Size = new Size(60, 21);
            this.numericUpDown_RefreshInterval.TabIndex = 4;
            this.numericUpDown_RefreshInterval.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_RefreshInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // label_RefreshUnit
            this.label_RefreshUnit.Location = new Point(240, 94);
            this.label_RefreshUnit.Name = "label_RefreshUnit";
            this.label_RefreshUnit.Size = new Size(60, 21);
            this.label_RefreshUnit.TextAlign = ContentAlignment.MiddleLeft;
            // checkBox_AutoRenewIP
            this.checkBox_AutoRenewIP.Location = new Point(20, 122);
            this.checkBox_AutoRenewIP.Name = "checkBox_AutoRenewIP";
            this.checkBox_AutoRenewIP.Size = new Size(360, 22);
            this.checkBox_AutoRenewIP.TabIndex = 6;
            this.checkBox_AutoRenewIP.UseVisualStyleBackColor = true;
            this.checkBox_AutoRenewIP.CheckedChanged += new EventHandler(this.check_enable);
            // label_RenewInterval
            this.label_RenewInterval.Location = new Point(40, 148);
            this.label_RenewInterval.Name = "label_RenewInterval";
            this.label_RenewInterval.Size = new Size(130, 21);
            this.label_RenewInterval.TextAlign = ContentAlignment.MiddleRight;
            // numericUpDown_RenewInterval
            this.numericUpDown_RenewInterval.Location = new Point(176, 148);
            this.numericUpDown_RenewInterval.Maximum = new decimal(new int[] { 720, 0, 0, 0 });
            this.numericUpDown_RenewInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RenewInterval.Name = "numericUpDown_RenewInterval";
            this.numericUpDown_RenewInterval.Size = new Size(60, 21);
            this.numericUpDown_RenewInterval.TabIndex = 8;
            this.numericUpDown_RenewInterval.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_RenewInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_RenewInterval.ValueChanged += new EventHandler(this.check_enable);
            // label_RenewUnit
            this.label_RenewUnit.Location = new Point(240, 148);
            this.label_RenewUnit.Name = "label_RenewUnit";
            this.label_RenewUnit.Size = new Size(60, 21);
            this.label_RenewUnit.TextAlign = ContentAlignment.MiddleLeft;
            // button_Subnet
            this.button_Subnet.Location = new Point(306, 147);
            this.button_Subnet.Name = "button_Subnet";
            this.button_Subnet.Size = new Size(90, 23);
            this.button_Subnet.TabIndex = 10;
            this.button_Subnet.Text = "Subnet";
            this.button_Subnet.UseVisualStyleBackColor = true;
            this.button_Subnet.Click += new EventHandler(this.button_Subnet_Click);
            // label_Retention
            this.label_Retention.Location = new Point(20, 180);
            this.label_Retention.Name = "label_Retention";
            this.label_Retention.Size = new Size(250, 21);
            this.label_Retention.TextAlign = ContentAlignment.MiddleLeft;
            // numericUpDown_Retention
            this.numericUpDown_Retention.Location = new Point(276, 180);
            this.numericUpDown_Retention.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.numericUpDown_Retention.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Retention.Name = "numericUpDown_Retention";
            this.numericUpDown_Retention.Size = new Size(60, 21);
            this.numericUpDown_Retention.TabIndex = 12;
            this.numericUpDown_Retention.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_Retention.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // label_Days
            this.label_Days.Location = new Point(340, 180);
            this.label_Days.Name = "label_Days";
            this.label_Days.Size = new Size(60, 21);
            this.label_Days.TextAlign = ContentAlignment.MiddleLeft;
            // groupBox_DataField
            this.groupBox_DataField.Controls.Add(this.checkBox_Model);
            this.groupBox_DataField.Controls.Add(this.checkBox_Version);
            this.groupBox_DataField.Controls.Add(this.checkBox_Serial);
            this.groupBox_DataField.Controls.Add(this.checkBox_Mileage);
            this.groupBox_DataField.Controls.Add(this.checkBox_BattCap);
            this.groupBox_DataField.Controls.Add(this.checkBox_Threshold);
            this.groupBox_DataField.Controls.Add(this.numericUpDown_Threshold);
            this.groupBox_DataField.Controls.Add(this.label_Percent);
            this.groupBox_DataField.Controls.Add(this.checkBox_BattLife);
            this.groupBox_DataField.Controls.Add(this.checkBox_LastUpdate);
            this.groupBox_DataField.Location = new Point(20, 212);
            this.groupBox_DataField.Name = "groupBox_DataField";
            this.groupBox_DataField.Size = new Size(390, 220);
            this.groupBox_DataField.TabIndex = 14;
            this.groupBox_DataField.TabStop = false;
            this.groupBox_DataField.Text = "Mainview Data Field";
            // checkBox_Model
            this.checkBox_Model.Location = new Point(12, 20);
            this.checkBox_Model.Name = "checkBox_Model";
            this.checkBox_Model.Size = new Size(360, 22);
            this.checkBox_Model.TabIndex = 15;
            this.checkBox_Model.UseVisualStyleBackColor = true;
            // checkBox_Version
            this.checkBox_Version.Location = new Point(12, 44);
            this.checkBox_Version.Name = "checkBox_Version";
            this.checkBox_Version.Size = new Size(360, 22);
            this.checkBox_Version.TabIndex = 16;
            this.checkBox_Version.UseVisualStyleBackColor = true;
            // checkBox_Serial
            this.checkBox_Serial.Location = new Point(12, 68);
            this.checkBox_Serial.Name = "checkBox_Serial";
            this.checkBox_Serial.Size = new Size(360, 22);
            this.checkBox_Serial.TabIndex = 17;
            this.checkBox_Serial.UseVisualStyleBackColor = true;
            // checkBox_Mileage
            this.checkBox_Mileage.Location = new Point(12, 92);
            this.checkBox_Mileage.Name = "checkBox_Mileage";
            this.checkBox_Mileage.Size = new Size(360, 22);
            this.checkBox_Mileage.TabIndex = 18;
            this.checkBox_Mileage.UseVisualStyleBackColor = true;
            // checkBox_BattCap
            this.checkBox_BattCap.Location = new Point(12, 116);
            this.checkBox_BattCap.Name = "checkBox_BattCap";
            this.checkBox_BattCap.Size = new Size(360, 22);
            this.checkBox_BattCap.TabIndex = 19;
            this.checkBox_BattCap.UseVisualStyleBackColor = true;
            // checkBox_Threshold
            this.checkBox_Threshold.Location = new Point(32, 140);
            this.checkBox_Threshold.Name = "checkBox_Threshold";
            this.checkBox_Threshold.Size = new Size(180, 22);
            this.checkBox_Threshold.TabIndex = 20;
            this.checkBox_Threshold.UseVisualStyleBackColor = true;
            this.checkBox_Threshold.CheckedChanged += new EventHandler(this.check_enable);
            // numericUpDown_Threshold
            this.numericUpDown_Threshold.Location = new Point(216, 140);
            this.numericUpDown_Threshold.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_Threshold.Name = "numericUpDown_Threshold";
            this.numericUpDown_Threshold.Size = new Size(60, 21);
            this.numericUpDown_Threshold.TabIndex = 21;
            this.numericUpDown_Threshold.TextAlign = HorizontalAlignment.Center;
            // label_Percent
            this.label_Percent.Location = new Point(280, 140);
            this.label_Percent.Name = "label_Percent";
            this.label_Percent.Size = new Size(30, 21);
            this.label_Percent.Text = "%";
            this.label_Percent.TextAlign = ContentAlignment.MiddleLeft;
            // checkBox_BattLife
            this.checkBox_BattLife.Location = new Point(12, 164);
            this.checkBox_BattLife.Name = "checkBox_BattLife";
            this.checkBox_BattLife.Size = new Size(360, 22);
            this.checkBox_BattLife.TabIndex = 23;
            this.checkBox_BattLife.UseVisualStyleBackColor = true;
            // checkBox_LastUpdate
            this.checkBox_LastUpdate.Location = new Point(12, 188);
            this.checkBox_LastUpdate.Name = "checkBox_LastUpdate";
            this.checkBox_LastUpdate.Size = new Size(360, 22);
            this.checkBox_LastUpdate.TabIndex = 24;
            this.checkBox_LastUpdate.UseVisualStyleBackColor = true;
            // button_OK
            this.button_OK.Location = new Point(125, 445);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.TabIndex = 25;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // button_Cancel
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(225, 445);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 23);
            this.button_Cancel.TabIndex = 26;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // Setting
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(430, 480);
            this.Controls.Add(this.checkBox_Startup);
            this.Controls.Add(this.checkBox_ShowOffline);
            this.Controls.Add(this.checkBox_AutoRefresh);
            this.Controls.Add(this.label_RefreshInterval);
            this.Controls.Add(this.numericUpDown_RefreshInterval);
            this.Controls.Add(this.label_RefreshUnit);
            this.Controls.Add(this.checkBox_AutoRenewIP);
            this.Controls.Add(this.label_RenewInterval);
            this.Controls.Add(this.numericUpDown_RenewInterval);
            this.Controls.Add(this.label_RenewUnit);
            this.Controls.Add(this.button_Subnet);
            this.Controls.Add(this.label_Retention);
            this.Controls.Add(this.numericUpDown_Retention);
            this.Controls.Add(this.label_Days);
            this.Controls.Add(this.groupBox_DataField);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Font = new Font("Arial", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Preference";
            this.FormClosed += new FormClosedEventHandler(this.Setting_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RefreshInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RenewInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Retention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Threshold)).EndInit();
            this.groupBox_DataField.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
