using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static VELSANIX.GlobalData.Structure;


namespace VELSANIX
{
    public class Alert : Form
    {
        private List<String> AlerTypeList = new List<string>();
        private List<String> DeviceList = new List<string>();
        private ToolTip toolTip_control = new ToolTip();
        private bool IsInitialized = false;
        private System.ComponentModel.IContainer components;
        private Button ButtonExport;
        private Button button_Clear;
        private Label label_field_separ;
        private Label label_line_separ;
        private ComboBox Combo_field_separ;
        private ComboBox Combo_line_separ;
        private TextBox Text_field_separ;
        private TextBox Text_line_separ;
        private DateTimePicker dateTimePicker_Start;
        private DateTimePicker dateTimePicker_End;
        private Label label4;
        private CheckBox check_datetime;
        private CheckBox check_printername;
        private CheckBox check_content;
        private DataGridView dataGridView_Alert;
        private DataGridView dataGridView_Device;
        private DataGridView dataGridView_AlertType;
        private DataGridViewCheckBoxColumn Column_AlertTypeCheck;
        private DataGridViewTextBoxColumn Column_AlertType;
        private DataGridViewCheckBoxColumn Column_DeviceCheck;
        private DataGridViewTextBoxColumn Column_DeviceName;
        private DataGridViewTextBoxColumn Column_Time;
        private DataGridViewTextBoxColumn Column_PrinterName;
        private DataGridViewTextBoxColumn Column_Alert;
        private GroupBox groupBox_Filter;
        private GroupBox groupBox_AlertData;
        public Alert()
        {
            InitializeComponent();

            //Apply Current Language
            this.Text = Global.language_data["Alert Manager"].ToString();

            groupBox_Filter.Text = Global.language_data["Filters"].ToString();
            dataGridView_Device.Columns["Column_DeviceName"].HeaderText = Global.language_data["Printer Name"].ToString();
            dataGridView_AlertType.Columns["Column_AlertType"].HeaderText = Global.language_data["Alert Type"].ToString();
            groupBox_AlertData.Text = Global.language_data["Alert Log"].ToString();
            dataGridView_Alert.Columns["Column_Time"].HeaderText = Global.language_data["Time"].ToString();
            dataGridView_Alert.Columns["Column_PrinterName"].HeaderText = Global.language_data["Printer Name"].ToString();
            dataGridView_Alert.Columns["Column_Alert"].HeaderText = Global.language_data["Alert Type"].ToString();

            label_field_separ.Text = Global.language_data["Field separator"].ToString() + ":";
            label_line_separ.Text = Global.language_data["Row separator"].ToString() + ":";
            Combo_field_separ.Items.Add(Global.language_data["TAB Character"].ToString() + " (ASCII 09)");
            Combo_field_separ.Items.Add(", " + Global.language_data["Comma"].ToString());
            Combo_field_separ.Items.Add(Global.language_data["Custom"].ToString());
            Combo_line_separ.Items.Add("CR LF (ASCII 0D 0A)");
            Combo_line_separ.Items.Add(Global.language_data["Custom"].ToString());
            ButtonExport.Text = Global.language_data["Export"].ToString();
            button_Clear.Text = Global.language_data["Clear"].ToString();

            //Display Rules
            Combo_field_separ.SelectedIndex = 0;
            Combo_line_separ.SelectedIndex = 0;
            dataGridView_Device.ForeColor = Color.Gray;
            dataGridView_AlertType.ForeColor = Color.Gray;

            set_date();
            load_printerName();
            load_alertType();
            add_data();

            if (!Global.LoginUser.Equals(""))
            {
                if (!((_UserStruct)Global.User_List[Global.LoginUser]).Admin)
                {
                    button_Clear.Enabled = false;
                }
            }
        }

        private void set_date()
        {

            dateTimePicker_Start.Value = DateTime.Now.Subtract(TimeSpan.FromDays(Global.AlertDeleteDays));
            dateTimePicker_End.Value = DateTime.Now;
        }


        private void load_printerName()
        {
            for (int i = 0; i < Global.SelectedRow.Count; i++)
            {
                string interface_type = (string)Global.SelectedRow[i].Cells["Column_Interface"].Tag;
                string key = (string)Global.SelectedRow[i].Cells["Column_Key"].Value;
                string printer_name = "";
                DeviceInfo device = (DeviceInfo)((SortedList)Global.Device_List[interface_type])[key];
                if (device._manual_name.Equals(""))
                    printer_name = device._printer_name;
                else
                    printer_name = device._manual_name;

                int index = dataGridView_Device.Rows.Add();
                dataGridView_Device.Rows[index].Cells["Column_DeviceCheck"].Value = true;
                dataGridView_Device.Rows[index].Cells["Column_DeviceName"].Value = printer_name;
                dataGridView_Device.Rows[index].Cells["Column_DeviceName"].Tag = interface_type + "_" + key;
            }
        }

        private void load_alertType()
        {
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {

        }

        private void ButtonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Text File|*.txt|All files (*.*)|*.*";
            dialog.FileName = string.Empty;

            if (dialog.ShowDialog() == DialogResult.Cancel)
                return;

            if (dialog.FileName.Length == 0)
                return;

            using (StreamWriter sw = new StreamWriter(dialog.FileName))
            {
                for (int i = 0; i < dataGridView_Alert.Rows.Count; i++)
                {
                    if (!dataGridView_Alert.Rows[i].Visible)
                        continue;

                    string field_sep = Combo_field_separ.SelectedIndex == 0 ? "\t" :
                        Combo_field_separ.SelectedIndex == 1 ? "," : Text_field_separ.Text;
                    string row_sep = Combo_line_separ.SelectedIndex == 0 ? "\r\n" : Text_line_separ.Text;

                    sw.Write(dataGridView_Alert.Rows[i].Cells["Column_PrinterName"].Value.ToString());
                    sw.Write(field_sep);
                    sw.Write(dataGridView_Alert.Rows[i].Cells["Column_Alert"].Value.ToString());
                    sw.Write(field_sep);
                    sw.Write(dataGridView_Alert.Rows[i].Cells["Column_Time"].Value.ToString());
                    sw.Write(row_sep);
                }
            }

            Global.messageBox(Global.language_data["Export success"].ToString(), "", null, Utils.MessageBoxExLib.MessageBoxExIcon.None, "", "").Show(this);
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            ComboBox cb = sender as ComboBox;
            if (cb.Name.Equals("Combo_field_separ"))
            {
                if (cb.SelectedIndex == 2)
                    Text_field_separ.Enabled = true;
                else
                    Text_field_separ.Enabled = false;
            }
            else if (cb.Name.Equals("Combo_line_separ"))
            {
                if (cb.SelectedIndex == 1)
                    Text_line_separ.Enabled = true;
                else
                    Text_line_separ.Enabled = false;
            }

        }

        private void check_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb.Name.Equals("check_datetime"))
            {
                dateTimePicker_Start.Enabled = cb.Checked;
                dateTimePicker_End.Enabled = cb.Checked;
            }
            else if (cb.Name.Equals("check_printername"))
            {
                dataGridView_Device.Enabled = cb.Checked;
            }
            else if (cb.Name.Equals("check_content"))
            {
                dataGridView_AlertType.Enabled = cb.Checked;
            }
            check_row_visible();
        }

        private void add_data()
        {
        }

        private void check_row_visible()
        {
            List<bool> Row_Visible = new List<bool>();
            foreach (DataGridViewRow row in dataGridView_Alert.Rows)
            {
                Row_Visible.Add(true);
            }

            if (check_printername.Checked)
            {
                foreach (DataGridViewRow row_device in dataGridView_Device.Rows)
                {
                    if (!(Boolean)row_device.Cells["Column_DeviceCheck"].Value)
                    {
                        for (int i = 0; i < dataGridView_Alert.Rows.Count; i++)
                        {
                            if (dataGridView_Alert.Rows[i].Cells["Column_PrinterName"].Tag.Equals(row_device.Cells["Column_DeviceName"].Tag))
                                Row_Visible[i] = false;
                        }
                    }
                }
            }

            if (check_content.Checked)
            {
                foreach (DataGridViewRow row_at in dataGridView_AlertType.Rows)
                {
                    if (!(Boolean)row_at.Cells["Column_AlertTypeCheck"].Value)
                    {
                        for (int i = 0; i < dataGridView_Alert.Rows.Count; i++)
                        {
                            if (dataGridView_Alert.Rows[i].Cells["Column_Alert"].Tag.Equals(row_at.Cells["Column_AlertType"].Tag))
                                Row_Visible[i] = false;
                        }
                    }
                }
            }

            if (check_datetime.Checked)
            {
                for (int i = 0; i < dataGridView_Alert.Rows.Count; i++)
                {
                    if (Row_Visible[i])
                    {
                        DateTime time_rec = Convert.ToDateTime((string)dataGridView_Alert.Rows[i].Cells["Column_Time"].Value);
                        DateTime time_start = Convert.ToDateTime(dateTimePicker_Start.Value);
                        DateTime time_end = Convert.ToDateTime(dateTimePicker_End.Value);
                        if (DateTime.Compare(time_rec, time_start) < 0 || DateTime.Compare(time_rec, time_end) > 0)
                            Row_Visible[i] = false;
                    }
                }
            }

            for (int i = 0; i < dataGridView_Alert.Rows.Count; i++)
            {
                dataGridView_Alert.Rows[i].Visible = Row_Visible[i];
            }

        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            check_row_visible();
        }

        private void dataGridView_EnabledChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv.Enabled)
                dgv.ForeColor = Color.Black;
            else
                dgv.ForeColor = Color.Gray;
        }

        private void dataGridView_Device_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex.Equals(0))
            {
                bool check_value = (Boolean)dataGridView_Device.Rows[e.RowIndex].Cells["Column_DeviceCheck"].Value;
                dataGridView_Device.Rows[e.RowIndex].Cells["Column_DeviceCheck"].Value = !check_value;
                check_row_visible();
            }
        }

        private void dataGridView_AlertType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex.Equals(0))
            {
                bool check_value = (Boolean)dataGridView_AlertType.Rows[e.RowIndex].Cells["Column_AlertTypeCheck"].Value;
                dataGridView_AlertType.Rows[e.RowIndex].Cells["Column_AlertTypeCheck"].Value = !check_value;
                check_row_visible();
            }
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_Alert = new System.Windows.Forms.DataGridView();
            this.Column_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PrinterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Alert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonExport = new System.Windows.Forms.Button();
            this.button_Clear = new System.Windows.Forms.Button();
            this.label_field_separ = new System.Windows.Forms.Label();
            this.label_line_separ = new System.Windows.Forms.Label();
            this.Combo_field_separ = new System.Windows.Forms.ComboBox();
            this.Combo_line_separ = new System.Windows.Forms.ComboBox();
            this.Text_field_separ = new System.Windows.Forms.TextBox();
            this.Text_line_separ = new System.Windows.Forms.TextBox();
            this.dateTimePicker_Start = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_End = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.check_datetime = new System.Windows.Forms.CheckBox();
            this.check_printername = new System.Windows.Forms.CheckBox();
            this.check_content = new System.Windows.Forms.CheckBox();
            this.dataGridView_Device = new System.Windows.Forms.DataGridView();
            this.Column_DeviceCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_DeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_AlertType = new System.Windows.Forms.DataGridView();
            this.Column_AlertTypeCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_AlertType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_Filter = new System.Windows.Forms.GroupBox();
            this.groupBox_AlertData = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Alert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Device)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AlertType)).BeginInit();
            this.groupBox_Filter.SuspendLayout();
            this.groupBox_AlertData.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_Alert
            // 
            this.dataGridView_Alert.AllowUserToAddRows = false;
            this.dataGridView_Alert.AllowUserToDeleteRows = false;
            this.dataGridView_Alert.AllowUserToResizeRows = false;
            this.dataGridView_Alert.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_Alert.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Alert.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Time,
            this.Column_PrinterName,
            this.Column_Alert});
            this.dataGridView_Alert.Location = new System.Drawing.Point(24, 24);
            this.dataGridView_Alert.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView_Alert.MultiSelect = false;
            this.dataGridView_Alert.Name = "dataGridView_Alert";
            this.dataGridView_Alert.ReadOnly = true;
            this.dataGridView_Alert.RowTemplate.Height = 24;
            this.dataGridView_Alert.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Alert.Size = new System.Drawing.Size(500, 200);
            this.dataGridView_Alert.TabIndex = 10;
            // 
            // Column_Time
            // 
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            this.Column_Time.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column_Time.HeaderText = "Time";
            this.Column_Time.Name = "Column_Time";
            this.Column_Time.ReadOnly = true;
            this.Column_Time.Width = 160;
            // 
            // Column_PrinterName
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            this.Column_PrinterName.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_PrinterName.HeaderText = "Printer Name";
            this.Column_PrinterName.Name = "Column_PrinterName";
            this.Column_PrinterName.ReadOnly = true;
            this.Column_PrinterName.Width = 145;
            // 
            // Column_Alert
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
            this.Column_Alert.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_Alert.HeaderText = "Alert Type";
            this.Column_Alert.Name = "Column_Alert";
            this.Column_Alert.ReadOnly = true;
            this.Column_Alert.Width = 130;
            // 
            // ButtonExport
            // 
            this.ButtonExport.Location = new System.Drawing.Point(440, 229);
            this.ButtonExport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ButtonExport.Name = "ButtonExport";
            this.ButtonExport.Size = new System.Drawing.Size(85, 25);
            this.ButtonExport.TabIndex = 11;
            this.ButtonExport.Text = "Export";
            this.ButtonExport.UseVisualStyleBackColor = true;
            this.ButtonExport.Click += new System.EventHandler(this.ButtonExport_Click);
            this.ButtonExport.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // button_Clear
            // 
            this.button_Clear.Location = new System.Drawing.Point(440, 261);
            this.button_Clear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(85, 25);
            this.button_Clear.TabIndex = 12;
            this.button_Clear.Text = "Clear";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Visible = false;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            this.button_Clear.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // label_field_separ
            // 
            this.label_field_separ.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_field_separ.Location = new System.Drawing.Point(21, 234);
            this.label_field_separ.Name = "label_field_separ";
            this.label_field_separ.Size = new System.Drawing.Size(120, 15);
            this.label_field_separ.TabIndex = 19;
            this.label_field_separ.Text = "Field separator:";
            this.label_field_separ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_field_separ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // label_line_separ
            // 
            this.label_line_separ.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_line_separ.Location = new System.Drawing.Point(21, 266);
            this.label_line_separ.Name = "label_line_separ";
            this.label_line_separ.Size = new System.Drawing.Size(120, 15);
            this.label_line_separ.TabIndex = 20;
            this.label_line_separ.Text = "Row separator:";
            this.label_line_separ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_line_separ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // Combo_field_separ
            // 
            this.Combo_field_separ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo_field_separ.FormattingEnabled = true;
            this.Combo_field_separ.Location = new System.Drawing.Point(147, 231);
            this.Combo_field_separ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Combo_field_separ.Name = "Combo_field_separ";
            this.Combo_field_separ.Size = new System.Drawing.Size(175, 23);
            this.Combo_field_separ.TabIndex = 21;
            this.Combo_field_separ.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // Combo_line_separ
            // 
            this.Combo_line_separ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo_line_separ.FormattingEnabled = true;
            this.Combo_line_separ.Location = new System.Drawing.Point(147, 263);
            this.Combo_line_separ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Combo_line_separ.Name = "Combo_line_separ";
            this.Combo_line_separ.Size = new System.Drawing.Size(175, 23);
            this.Combo_line_separ.TabIndex = 22;
            this.Combo_line_separ.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // Text_field_separ
            // 
            this.Text_field_separ.Enabled = false;
            this.Text_field_separ.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Text_field_separ.Location = new System.Drawing.Point(339, 231);
            this.Text_field_separ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Text_field_separ.Name = "Text_field_separ";
            this.Text_field_separ.Size = new System.Drawing.Size(60, 21);
            this.Text_field_separ.TabIndex = 23;
            // 
            // Text_line_separ
            // 
            this.Text_line_separ.Enabled = false;
            this.Text_line_separ.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Text_line_separ.Location = new System.Drawing.Point(339, 264);
            this.Text_line_separ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Text_line_separ.Name = "Text_line_separ";
            this.Text_line_separ.Size = new System.Drawing.Size(60, 21);
            this.Text_line_separ.TabIndex = 24;
            // 
            // dateTimePicker_Start
            // 
            this.dateTimePicker_Start.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePicker_Start.Enabled = false;
            this.dateTimePicker_Start.Font = new System.Drawing.Font("Arial", 10F);
            this.dateTimePicker_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_Start.Location = new System.Drawing.Point(55, 21);
            this.dateTimePicker_Start.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateTimePicker_Start.Name = "dateTimePicker_Start";
            this.dateTimePicker_Start.ShowUpDown = true;
            this.dateTimePicker_Start.Size = new System.Drawing.Size(163, 23);
            this.dateTimePicker_Start.TabIndex = 25;
            this.dateTimePicker_Start.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // dateTimePicker_End
            // 
            this.dateTimePicker_End.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dateTimePicker_End.Enabled = false;
            this.dateTimePicker_End.Font = new System.Drawing.Font("Arial", 10F);
            this.dateTimePicker_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_End.Location = new System.Drawing.Point(248, 21);
            this.dateTimePicker_End.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateTimePicker_End.Name = "dateTimePicker_End";
            this.dateTimePicker_End.ShowUpDown = true;
            this.dateTimePicker_End.Size = new System.Drawing.Size(163, 23);
            this.dateTimePicker_End.TabIndex = 28;
            this.dateTimePicker_End.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(228, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 15);
            this.label4.TabIndex = 29;
            this.label4.Text = "~";
            // 
            // check_datetime
            // 
            this.check_datetime.AutoSize = true;
            this.check_datetime.Location = new System.Drawing.Point(30, 24);
            this.check_datetime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_datetime.Name = "check_datetime";
            this.check_datetime.Size = new System.Drawing.Size(15, 14);
            this.check_datetime.TabIndex = 30;
            this.check_datetime.UseVisualStyleBackColor = true;
            this.check_datetime.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            // 
            // check_printername
            // 
            this.check_printername.AutoSize = true;
            this.check_printername.Location = new System.Drawing.Point(30, 52);
            this.check_printername.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_printername.Name = "check_printername";
            this.check_printername.Size = new System.Drawing.Size(15, 14);
            this.check_printername.TabIndex = 31;
            this.check_printername.UseVisualStyleBackColor = true;
            this.check_printername.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            // 
            // check_content
            // 
            this.check_content.AutoSize = true;
            this.check_content.Location = new System.Drawing.Point(286, 52);
            this.check_content.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_content.Name = "check_content";
            this.check_content.Size = new System.Drawing.Size(15, 14);
            this.check_content.TabIndex = 33;
            this.check_content.UseVisualStyleBackColor = true;
            this.check_content.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            // 
            // dataGridView_Device
            // 
            this.dataGridView_Device.AllowUserToAddRows = false;
            this.dataGridView_Device.AllowUserToDeleteRows = false;
            this.dataGridView_Device.AllowUserToResizeColumns = false;
            this.dataGridView_Device.AllowUserToResizeRows = false;
            this.dataGridView_Device.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Device.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_Device.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Device.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_DeviceCheck,
            this.Column_DeviceName});
            this.dataGridView_Device.Enabled = false;
            this.dataGridView_Device.Location = new System.Drawing.Point(47, 52);
            this.dataGridView_Device.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView_Device.Name = "dataGridView_Device";
            this.dataGridView_Device.ReadOnly = true;
            this.dataGridView_Device.RowHeadersVisible = false;
            this.dataGridView_Device.RowTemplate.Height = 24;
            this.dataGridView_Device.Size = new System.Drawing.Size(220, 140);
            this.dataGridView_Device.TabIndex = 37;
            this.dataGridView_Device.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Device_CellClick);
            this.dataGridView_Device.EnabledChanged += new System.EventHandler(this.dataGridView_EnabledChanged);
            // 
            // Column_DeviceCheck
            // 
            this.Column_DeviceCheck.HeaderText = "";
            this.Column_DeviceCheck.Name = "Column_DeviceCheck";
            this.Column_DeviceCheck.ReadOnly = true;
            this.Column_DeviceCheck.Width = 30;
            // 
            // Column_DeviceName
            // 
            this.Column_DeviceName.HeaderText = "Printer Name";
            this.Column_DeviceName.Name = "Column_DeviceName";
            this.Column_DeviceName.ReadOnly = true;
            this.Column_DeviceName.Width = 165;
            // 
            // dataGridView_AlertType
            // 
            this.dataGridView_AlertType.AllowUserToAddRows = false;
            this.dataGridView_AlertType.AllowUserToDeleteRows = false;
            this.dataGridView_AlertType.AllowUserToResizeColumns = false;
            this.dataGridView_AlertType.AllowUserToResizeRows = false;
            this.dataGridView_AlertType.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_AlertType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_AlertType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_AlertType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_AlertTypeCheck,
            this.Column_AlertType});
            this.dataGridView_AlertType.Enabled = false;
            this.dataGridView_AlertType.Location = new System.Drawing.Point(304, 52);
            this.dataGridView_AlertType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView_AlertType.Name = "dataGridView_AlertType";
            this.dataGridView_AlertType.ReadOnly = true;
            this.dataGridView_AlertType.RowHeadersVisible = false;
            this.dataGridView_AlertType.RowTemplate.Height = 24;
            this.dataGridView_AlertType.Size = new System.Drawing.Size(220, 140);
            this.dataGridView_AlertType.TabIndex = 38;
            this.dataGridView_AlertType.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_AlertType_CellClick);
            this.dataGridView_AlertType.EnabledChanged += new System.EventHandler(this.dataGridView_EnabledChanged);
            // 
            // Column_AlertTypeCheck
            // 
            this.Column_AlertTypeCheck.HeaderText = "";
            this.Column_AlertTypeCheck.Name = "Column_AlertTypeCheck";
            this.Column_AlertTypeCheck.ReadOnly = true;
            this.Column_AlertTypeCheck.Width = 30;
            // 
            // Column_AlertType
            // 
            this.Column_AlertType.HeaderText = "Alert Type";
            this.Column_AlertType.Name = "Column_AlertType";
            this.Column_AlertType.ReadOnly = true;
            this.Column_AlertType.Width = 165;
            // 
            // groupBox_Filter
            // 
            this.groupBox_Filter.Controls.Add(this.check_datetime);
            this.groupBox_Filter.Controls.Add(this.dataGridView_AlertType);
            this.groupBox_Filter.Controls.Add(this.label4);
            this.groupBox_Filter.Controls.Add(this.dataGridView_Device);
            this.groupBox_Filter.Controls.Add(this.dateTimePicker_End);
            this.groupBox_Filter.Controls.Add(this.dateTimePicker_Start);
            this.groupBox_Filter.Controls.Add(this.check_content);
            this.groupBox_Filter.Controls.Add(this.check_printername);
            this.groupBox_Filter.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Filter.Name = "groupBox_Filter";
            this.groupBox_Filter.Size = new System.Drawing.Size(550, 211);
            this.groupBox_Filter.TabIndex = 39;
            this.groupBox_Filter.TabStop = false;
            this.groupBox_Filter.Text = "Filters";
            // 
            // groupBox_AlertData
            // 
            this.groupBox_AlertData.Controls.Add(this.button_Clear);
            this.groupBox_AlertData.Controls.Add(this.label_line_separ);
            this.groupBox_AlertData.Controls.Add(this.ButtonExport);
            this.groupBox_AlertData.Controls.Add(this.Text_line_separ);
            this.groupBox_AlertData.Controls.Add(this.label_field_separ);
            this.groupBox_AlertData.Controls.Add(this.dataGridView_Alert);
            this.groupBox_AlertData.Controls.Add(this.Text_field_separ);
            this.groupBox_AlertData.Controls.Add(this.Combo_field_separ);
            this.groupBox_AlertData.Controls.Add(this.Combo_line_separ);
            this.groupBox_AlertData.Location = new System.Drawing.Point(12, 232);
            this.groupBox_AlertData.Name = "groupBox_AlertData";
            this.groupBox_AlertData.Size = new System.Drawing.Size(550, 293);
            this.groupBox_AlertData.TabIndex = 40;
            this.groupBox_AlertData.TabStop = false;
            this.groupBox_AlertData.Text = "Alert Data";
            // 
            // Alert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 537);
            this.Controls.Add(this.groupBox_Filter);
            this.Controls.Add(this.groupBox_AlertData);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Alert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alert Manager";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Alert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Device)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AlertType)).EndInit();
            this.groupBox_Filter.ResumeLayout(false);
            this.groupBox_Filter.PerformLayout();
            this.groupBox_AlertData.ResumeLayout(false);
            this.groupBox_AlertData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
