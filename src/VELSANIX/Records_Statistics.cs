/*
 * Lists printer rows, all checked at first, and shows their stored records for a chosen date range
 * one page at a time through FileIO. Choosing a range in comboBox_Date fills the date pickers and
 * calls LoadRecords. LoadRecords counts the rows into paging and moves to page 1, and ShowPage
 * loads and fills that page. Changing the page number or the rows per page reloads. StartDate and
 * EndDate turn the pickers into a whole-day range, or no range for All Times. Every FileIO call
 * and each child form takes the rows that are checked at the moment of the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VELSANIX.SystemFunction.Records;

namespace VELSANIX
{
    /// <summary>
    /// Printer Records: the stored records of the listed printers by date range, a page at a time,
    /// with the life-cycle statistics, the TPH resistance profiles, the export and the clearing of
    /// old records. The list holds one printer (the row constructor), else the checked printers,
    /// else all printers.
    /// </summary>
    public partial class Records_Statistics : Form
    {
        private IContainer components = (IContainer)null;
        private GroupBox groupBox_Printer;
        private DataGridView dataGridView_Printer;
        private DataGridViewCheckBoxColumn Column_Check;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Interface;
        private DataGridViewTextBoxColumn Column_Model;
        private DataGridViewTextBoxColumn Column_Serial;
        /// <summary>
        /// This column is hidden and holds the printer's key in its interface's Device_List entry.
        /// </summary>
        private DataGridViewTextBoxColumn Column_Key;
        /// <summary>
        /// Index 0 is Today, 1–6 are the day counts 7 to 365, and 7 is All Times.
        /// </summary>
        private ComboBox comboBox_Date;
        private Label label_Start;
        private DateTimePicker dateTimePicker_Start;
        private Label label_End;
        private DateTimePicker dateTimePicker_End;
        private Button button_Show;
        private DataGridView dataGridView_Records;
        private Label label_NoData;
        private Label label_PerPage;
        private ComboBox comboBox_PerPage;
        /// <summary>
        /// Its Maximum is reset to the page total by each LoadRecords.
        /// </summary>
        private NumericUpDown numericUpDown_Page;
        private Label label_TotalPage;
        /// <summary>
        /// Its selected index is passed unchanged to delete_device_report.
        /// </summary>
        private ComboBox comboBox_Clear;
        private Button button_Clear;
        private GroupBox groupBox_LifeCycle;
        private ComboBox comboBox_Part;
        private Button button_Statistics;
        private Button button_TPH;
        private Button button_Export;

        /// <summary>
        /// Holds the row count, rows per page and page total of the current range; each LoadRecords
        /// builds a new one.
        /// </summary>
        private Structure.Paging paging = new Structure.Paging();

        public Records_Statistics()
        {
            InitializeComponent();
            // The rows selected in the main list are used if there are any; otherwise every device
            // of every interface is listed.
            if (Global.SelectedRow.Count > 0)
            {
                // The name is copied as shown, while the interface is read from the cell's Tag,
                // which holds the raw interface code and not its translated text.
                foreach (DataGridViewRow r in Global.SelectedRow)
                    AddPrinter(r.Cells["Column_Name"].Value, (string)r.Cells["Column_Interface"].Tag, (string)r.Cells["Column_Key"].Value);
            }
            else
            {
                foreach (string _interface in Global._Interface)
                    foreach (DictionaryEntry de in (SortedList)Global.Device_List[_interface])
                    {
                        Structure.DeviceInfo d = (Structure.DeviceInfo)de.Value;
                        // An empty manual name falls back to the printer's own name.
                        AddPrinter(d._manual_name.Equals("") ? d._printer_name : d._manual_name, _interface, (string)de.Key);
                    }
            }
            // Init must run after the rows are added, because it selects the date range, which
            // loads the records of the checked rows.
            Init();
        }

        public Records_Statistics(DataGridViewRow r)
        {
            InitializeComponent();
            AddPrinter(r.Cells["Column_Name"].Value, (string)r.Cells["Column_Interface"].Tag, (string)r.Cells["Column_Key"].Value);
            Init();
        }

        /// <summary>A checked row of the printer list, with the cells the FileIO record calls read.</summary>
        private void AddPrinter(object name, string _interface, string key)
        {
            // The model and serial come from the device entry found under this interface and key.
            Structure.DeviceInfo d = (Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[key];
            DataGridViewRow row = this.dataGridView_Printer.Rows[this.dataGridView_Printer.Rows.Add()];
            row.Cells["Column_Check"].Value = true;
            row.Cells["Column_Name"].Value = name;
            // The shown text is translated, with NET shown as Network, while the Tag keeps the raw
            // code that the constructors read back.
            row.Cells["Column_Interface"].Value = Global.language_data[_interface.Equals("NET") ? "Network" : _interface].ToString();
            row.Cells["Column_Interface"].Tag = _interface;
            row.Cells["Column_Model"].Value = d._model_name;
            row.Cells["Column_Serial"].Value = d._serial;
            row.Cells["Column_Key"].Value = key;
        }

        private void Init()
        {
            this.Text = Global.language_data["Printer Records"].ToString();
            this.groupBox_Printer.Text = Global.language_data["Printer Information"].ToString();
            this.Column_Name.HeaderText = Global.language_data["Printer"].ToString();
            this.Column_Interface.HeaderText = Global.language_data["Interface"].ToString();
            this.Column_Model.HeaderText = Global.language_data["Model"].ToString();
            this.Column_Serial.HeaderText = Global.language_data["Serial No."].ToString();
            this.label_Start.Text = Global.language_data["Start Date"].ToString() + ":";
            this.label_End.Text = Global.language_data["End Date"].ToString() + ":";
            this.button_Show.Text = Global.language_data["Show"].ToString();
            this.label_NoData.Text = Global.language_data["No Data"].ToString();
            this.label_PerPage.Text = Global.language_data["Per Page"].ToString() + ":";
            this.button_Clear.Text = Global.language_data["Clear Records"].ToString();
            this.groupBox_LifeCycle.Text = Global.language_data["Life Cycle"].ToString();
            this.button_Statistics.Text = Global.language_data["Statistics"].ToString();
            this.button_TPH.Text = Global.language_data["TPH resistance profile"].ToString();
            this.button_Export.Text = Global.language_data["Export"].ToString();
            // Each pair is a column name and its language key. ShowPage adds its values in this
            // order, so both must change together.
            string[,] columns = new string[,] { { "Column_Time", "Date" }, { "Column_Printer", "Printer" }, { "Column_Status", "Status" }, { "Column_IP", "IP Address" },
                { "Column_RecordModel", "Model\nName" }, { "Column_Version", "Version" }, { "Column_RecordSerial", "Serial\nNumber" }, { "Column_Mileage", "Mileage (Km)" },
                { "Column_LabelCount", "Label\nCount" }, { "Column_CutterCount", "Cutter Count" }, { "Column_Battery", "Smart\nBattery" }, { "Column_LabelSize", "Label Size" },
                { "Column_Settings", "Printer\nSettings" } };
            for (int i = 0; i < columns.GetLength(0); i++)
                this.dataGridView_Records.Columns.Add(columns[i, 0], Global.language_data[columns[i, 1]].ToString());
            // The date ranges of Statistics: today, the last 7 to 365 days, all times; the same
            // ranges (all records last) are the choices of delete_device_report.
            this.comboBox_Date.Items.Add(Global.language_data["Today"].ToString());
            // Clear index 0 is 1 day, 1–6 are the day counts below, and 7 is All Times, the same
            // as the last index of comboBox_Date.
            this.comboBox_Clear.Items.Add(string.Format(Global.language_data["Older than {0} Days"].ToString(), "1"));
            foreach (string days in new string[] { "7", "30", "60", "90", "180", "365" })
            {
                this.comboBox_Date.Items.Add(string.Format(Global.language_data["Last {0} Days"].ToString(), days));
                this.comboBox_Clear.Items.Add(string.Format(Global.language_data["Older than {0} Days"].ToString(), days));
            }
            this.comboBox_Date.Items.Add(Global.language_data["All Times"].ToString());
            this.comboBox_Clear.Items.Add(Global.language_data["All Times"].ToString());
            foreach (string part in new string[] { "Maintenance", "TPH", "Gear", "Peeler", "Platen", "Unwinder", "Rewinder", "_Cutter" })
                this.comboBox_Part.Items.Add(Global.language_data[part].ToString());
            this.comboBox_Part.SelectedIndex = 0;
            // Index 2 is "older than 30 days".
            this.comboBox_Clear.SelectedIndex = 2;
            this.comboBox_PerPage.Items.AddRange(new object[] { "10", "50", "100", "500" });
            // Selecting 100 here fires SelectedIndexChanged, which calls LoadRecords. It returns
            // at once because no date range is selected yet.
            this.comboBox_PerPage.SelectedIndex = 2;
            // Selecting the range fills the dates and loads the records.
            this.comboBox_Date.SelectedIndex = 2;
        }

        /// <summary>The checked printers of the list.</summary>
        private List<DataGridViewRow> CheckedRows()
        {
            // Convert.ToBoolean treats an unset cell as false. The checks are read at each call,
            // so unchecking a printer changes nothing on screen until the next load.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow r in this.dataGridView_Printer.Rows)
                if (Convert.ToBoolean(r.Cells["Column_Check"].Value))
                    rows.Add(r);
            return rows;
        }

        /// <summary>From the start of the start date to the end of the end date; none for All Times.</summary>
        private DateTime? StartDate()
        {
            // Index 7 is All Times. Any other choice starts at midnight of the start picker's day.
            return this.comboBox_Date.SelectedIndex == 7 ? (DateTime?)null : this.dateTimePicker_Start.Value.Date;
        }

        private DateTime? EndDate()
        {
            // The end is the last second of the end day, so an end day D gives D 23:59:59, which
            // includes every record of that day.
            return this.comboBox_Date.SelectedIndex == 7 ? (DateTime?)null : this.dateTimePicker_End.Value.Date.AddDays(1).AddSeconds(-1);
        }

        private void comboBox_Date_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = this.comboBox_Date.SelectedIndex;
            // For a fixed range the pickers are filled and stay editable; Show then uses any
            // edited values. For All Times they are disabled and keep their old values, which
            // StartDate and EndDate ignore.
            if (i < 7)
            {
                // Index 0 starts today. Other indexes start RecordDisplayDaysValue[i] days back,
                // passed through GetDateZeroTime.
                this.dateTimePicker_Start.Value = i == 0 ? DateTime.Today : Statistics.GetDateZeroTime(DateTime.Now.Subtract(TimeSpan.FromDays(Statistics.RecordDisplayDaysValue[i])));
                this.dateTimePicker_End.Value = DateTime.Today;
            }
            this.dateTimePicker_Start.Enabled = i < 7;
            this.dateTimePicker_End.Enabled = i < 7;
            LoadRecords();
        }

        /// <summary>Counts the records in the range and shows the first page.</summary>
        private void LoadRecords()
        {
            // This guards calls made before any range is chosen, such as the rows-per-page
            // selection during Init.
            if (this.comboBox_Date.SelectedIndex < 0)
                return;
            this.paging = new Structure.Paging();
            // Rows per page is read from the combo's text, which is one of 10, 50, 100 or 500.
            this.paging.RowPerPage = Convert.ToInt32(this.comboBox_PerPage.Text);
            // paging is passed by ref, and its TotalRows is read after the call.
            FileIO.CaculateTotalReportPage(CheckedRows(), ref this.paging, StartDate(), EndDate());
            // This is ceiling division with at least one page: 250 rows at 100 per page give
            // (250+99)/100 = 3 pages, and 0 rows give 1 page.
            this.paging.TotalPages = Math.Max(1, (this.paging.TotalRows + this.paging.RowPerPage - 1) / this.paging.RowPerPage);
            this.label_TotalPage.Text = "/ " + this.paging.TotalPages;
            this.numericUpDown_Page.Maximum = this.paging.TotalPages;
            // Changing the value fires ValueChanged, which calls ShowPage. ShowPage is called
            // directly only when the value is already 1, so page 1 is not loaded twice.
            if (this.numericUpDown_Page.Value != 1)
                this.numericUpDown_Page.Value = 1;   // shows page 1
            else
                ShowPage();
        }

        private void ShowPage()
        {
            // The grid is cleared first, so a page without records leaves it empty and shows
            // label_NoData.
            this.dataGridView_Records.Rows.Clear();
            // Only the records of this page are requested, using the paging built by LoadRecords
            // and the page number shown.
            foreach (Structure._DeviceReportStruct r in FileIO.load_device_report(CheckedRows(), StartDate(), EndDate(), this.paging, (int)this.numericUpDown_Page.Value))
            {
                // The capacity and health are joined by a space and trimmed, so an empty part
                // leaves no stray space. Label size is width x height, and settings are speed /
                // density.
                this.dataGridView_Records.Rows.Add(r.Time.ToString("yyyy/MM/dd HH:mm:ss"), r.PrinterName, r.Status, r.IP, r.Model, r.Firmware, r.Serial, r.Mileage, r.LABEL_COUNT,
                    r.CUTTER_COUNT, (r.BattCap + " " + r.BattHealth).Trim(), r.LABEL_W + " x " + r.LABEL_H, r.SPEED + " / " + r.DENSITY);
            }
            this.label_NoData.Visible = this.dataGridView_Records.Rows.Count == 0;
        }

        private void numericUpDown_Page_ValueChanged(object sender, EventArgs e)
        {
            // This runs for every page change, including the reset to 1 inside LoadRecords.
            ShowPage();
        }

        private void button_Show_Click(object sender, EventArgs e)
        {
            // The count is read again, so edited pickers and changed checks take effect.
            LoadRecords();
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the dialog returns "Yes".
            if (Global.messageBox(Global.language_data["Are you sure you want to clear records?"].ToString(), Global.language_data["Clear Records"].ToString(), Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this) != "Yes")
                return;
            // Each checked printer is cleared separately, using the age index chosen in
            // comboBox_Clear.
            foreach (DataGridViewRow r in CheckedRows())
                FileIO.delete_device_report(this.comboBox_Clear.SelectedIndex, r);
            // Reloading makes the page count and page 1 reflect the records that remain.
            LoadRecords();
        }

        private void button_Statistics_Click(object sender, EventArgs e)
        {
            // Statistics gets the checked rows and the part index in comboBox_Part's order, but
            // not the date range.
            using (Statistics st = new Statistics(CheckedRows(), this.comboBox_Part.SelectedIndex))
            {
                st.StartPosition = FormStartPosition.CenterParent;
                st.ShowDialog(this);
            }
        }

        private void button_TPH_Click(object sender, EventArgs e)
        {
            // This loads every record of the range for the checked rows, without the paging
            // arguments ShowPage passes.
            using (TPH_View tv = new TPH_View(FileIO.load_device_report(CheckedRows(), StartDate(), EndDate())))
            {
                tv.StartPosition = FormStartPosition.CenterParent;
                tv.ShowDialog(this);
            }
        }

        private void button_Export_Click(object sender, EventArgs e)
        {
            Export();
        }

        /// <summary>Opens the report export for the checked printers and the dates (Records_Statistics.Export.cs).</summary>
        partial void Export();

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// label_NoData is added before dataGridView_Records, so it sits in front of the grid and
        /// covers it when there are no rows. comboBox_PerPage's selection change is wired to the
        /// Show handler. numericUpDown_Page gets its Maximum only from LoadRecords.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Printer = new GroupBox();
            this.dataGridView_Printer = new DataGridView();
            this.Column_Check = new DataGridViewCheckBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Interface = new DataGridViewTextBoxColumn();
            this.Column_Model = new DataGridViewTextBoxColumn();
            this.Column_Serial = new DataGridViewTextBoxColumn();
            this.Column_Key = new DataGridViewTextBoxColumn();
            this.comboBox_Date = new ComboBox();
            this.label_Start = new Label();
            this.dateTimePicker_Start = new DateTimePicker();
            this.label_End = new Label();
            this.dateTimePicker_End = new DateTimePicker();
            this.button_Show = new Button();
            this.dataGridView_Records = new DataGridView();
            this.label_NoData = new Label();
            this.label_PerPage = new Label();
            this.comboBox_PerPage = new ComboBox();
            this.numericUpDown_Page = new NumericUpDown();
            this.label_TotalPage = new Label();
            this.comboBox_Clear = new ComboBox();
            this.button_Clear = new Button();
            this.groupBox_LifeCycle = new GroupBox();
            this.comboBox_Part = new ComboBox();
            this.button_Statistics = new Button();
            this.button_TPH = new Button();
            this.button_Export = new Button();
            this.groupBox_Printer.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_Printer).BeginInit();
            ((ISupportInitialize)this.dataGridView_Records).BeginInit();
            ((ISupportInitialize)this.numericUpDown_Page).BeginInit();
            this.groupBox_LifeCycle.SuspendLayout();
            this.SuspendLayout();
            // groupBox_Printer
            this.groupBox_Printer.Controls.Add(this.dataGridView_Printer);
            this.groupBox_Printer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_Printer.Location = new Point(12, 12);
            this.groupBox_Printer.Name = "groupBox_Printer";
            this.groupBox_Printer.Size = new Size(960, 130);
            this.groupBox_Printer.TabStop = false;
            this.groupBox_Printer.Text = "Printer Information";
            this.dataGridView_Printer.AllowUserToAddRows = false;
            this.dataGridView_Printer.AllowUserToDeleteRows = false;
            this.dataGridView_Printer.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Printer.Columns.AddRange(new DataGridViewColumn[] { this.Column_Check, this.Column_Name, this.Column_Interface, this.Column_Model, this.Column_Serial, this.Column_Key });
            this.dataGridView_Printer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_Printer.Location = new Point(8, 20);
            this.dataGridView_Printer.Size = new Size(944, 102);
            this.dataGridView_Printer.Name = "dataGridView_Printer";
            this.dataGridView_Printer.RowHeadersVisible = false;
            this.Column_Check.FillWeight = 20f;
            this.Column_Check.HeaderText = "";
            this.Column_Check.Name = "Column_Check";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Interface.Name = "Column_Interface";
            this.Column_Interface.ReadOnly = true;
            this.Column_Model.Name = "Column_Model";
            this.Column_Model.ReadOnly = true;
            this.Column_Serial.Name = "Column_Serial";
            this.Column_Serial.ReadOnly = true;
            this.Column_Key.Name = "Column_Key";
            this.Column_Key.Visible = false;
            // dates
            this.comboBox_Date.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Date.Location = new Point(12, 152);
            this.comboBox_Date.Name = "comboBox_Date";
            this.comboBox_Date.Size = new Size(150, 23);
            this.comboBox_Date.SelectedIndexChanged += new EventHandler(this.comboBox_Date_SelectedIndexChanged);
            this.label_Start.Location = new Point(170, 152);
            this.label_Start.Name = "label_Start";
            this.label_Start.Size = new Size(90, 23);
            this.label_Start.TextAlign = ContentAlignment.MiddleRight;
            this.dateTimePicker_Start.CustomFormat = "yyyy/MM/dd";
            this.dateTimePicker_Start.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_Start.Location = new Point(266, 152);
            this.dateTimePicker_Start.Name = "dateTimePicker_Start";
            this.dateTimePicker_Start.Size = new Size(110, 21);
            this.label_End.Location = new Point(380, 152);
            this.label_End.Name = "label_End";
            this.label_End.Size = new Size(90, 23);
            this.label_End.TextAlign = ContentAlignment.MiddleRight;
            this.dateTimePicker_End.CustomFormat = "yyyy/MM/dd";
            this.dateTimePicker_End.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_End.Location = new Point(476, 152);
            this.dateTimePicker_End.Name = "dateTimePicker_End";
            this.dateTimePicker_End.Size = new Size(110, 21);
            this.button_Show.Location = new Point(596, 151);
            this.button_Show.Name = "button_Show";
            this.button_Show.Size = new Size(80, 23);
            this.button_Show.UseVisualStyleBackColor = true;
            this.button_Show.Click += new EventHandler(this.button_Show_Click);
            // dataGridView_Records
            this.dataGridView_Records.AllowUserToAddRows = false;
            this.dataGridView_Records.AllowUserToDeleteRows = false;
            this.dataGridView_Records.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_Records.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView_Records.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Records.Location = new Point(12, 183);
            this.dataGridView_Records.Name = "dataGridView_Records";
            this.dataGridView_Records.ReadOnly = true;
            this.dataGridView_Records.RowHeadersVisible = false;
            this.dataGridView_Records.Size = new Size(960, 330);
            this.label_NoData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label_NoData.BackColor = Color.White;
            this.label_NoData.Location = new Point(13, 240);
            this.label_NoData.Name = "label_NoData";
            this.label_NoData.Size = new Size(958, 40);
            this.label_NoData.TextAlign = ContentAlignment.MiddleCenter;
            // paging
            this.label_PerPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_PerPage.Location = new Point(12, 522);
            this.label_PerPage.Name = "label_PerPage";
            this.label_PerPage.Size = new Size(80, 23);
            this.label_PerPage.TextAlign = ContentAlignment.MiddleRight;
            this.comboBox_PerPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBox_PerPage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_PerPage.Location = new Point(98, 522);
            this.comboBox_PerPage.Name = "comboBox_PerPage";
            this.comboBox_PerPage.Size = new Size(60, 23);
            this.comboBox_PerPage.SelectedIndexChanged += new EventHandler(this.button_Show_Click);
            this.numericUpDown_Page.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.numericUpDown_Page.Location = new Point(170, 522);
            this.numericUpDown_Page.Minimum = 1;
            this.numericUpDown_Page.Name = "numericUpDown_Page";
            this.numericUpDown_Page.Size = new Size(60, 21);
            this.numericUpDown_Page.Value = 1;
            this.numericUpDown_Page.ValueChanged += new EventHandler(this.numericUpDown_Page_ValueChanged);
            this.label_TotalPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_TotalPage.Location = new Point(234, 522);
            this.label_TotalPage.Name = "label_TotalPage";
            this.label_TotalPage.Size = new Size(60, 23);
            this.label_TotalPage.TextAlign = ContentAlignment.MiddleLeft;
            // clear
            this.comboBox_Clear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBox_Clear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Clear.Location = new Point(300, 522);
            this.comboBox_Clear.Name = "comboBox_Clear";
            this.comboBox_Clear.Size = new Size(160, 23);
            this.button_Clear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_Clear.Location = new Point(466, 521);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new Size(110, 23);
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new EventHandler(this.button_Clear_Click);
            // groupBox_LifeCycle
            this.groupBox_LifeCycle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.groupBox_LifeCycle.Controls.Add(this.comboBox_Part);
            this.groupBox_LifeCycle.Controls.Add(this.button_Statistics);
            this.groupBox_LifeCycle.Location = new Point(12, 552);
            this.groupBox_LifeCycle.Name = "groupBox_LifeCycle";
            this.groupBox_LifeCycle.Size = new Size(300, 56);
            this.groupBox_LifeCycle.TabStop = false;
            this.comboBox_Part.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Part.Location = new Point(8, 22);
            this.comboBox_Part.Name = "comboBox_Part";
            this.comboBox_Part.Size = new Size(150, 23);
            this.button_Statistics.Location = new Point(166, 21);
            this.button_Statistics.Name = "button_Statistics";
            this.button_Statistics.Size = new Size(120, 23);
            this.button_Statistics.UseVisualStyleBackColor = true;
            this.button_Statistics.Click += new EventHandler(this.button_Statistics_Click);
            this.button_TPH.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_TPH.Location = new Point(324, 573);
            this.button_TPH.Name = "button_TPH";
            this.button_TPH.Size = new Size(180, 23);
            this.button_TPH.UseVisualStyleBackColor = true;
            this.button_TPH.Click += new EventHandler(this.button_TPH_Click);
            this.button_Export.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Export.Location = new Point(872, 573);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new Size(100, 23);
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new EventHandler(this.button_Export_Click);
            // Records_Statistics
            this.ClientSize = new Size(984, 620);
            this.Controls.Add(this.groupBox_Printer);
            this.Controls.Add(this.comboBox_Date);
            this.Controls.Add(this.label_Start);
            this.Controls.Add(this.dateTimePicker_Start);
            this.Controls.Add(this.label_End);
            this.Controls.Add(this.dateTimePicker_End);
            this.Controls.Add(this.button_Show);
            this.Controls.Add(this.label_NoData);
            this.Controls.Add(this.dataGridView_Records);
            this.Controls.Add(this.label_PerPage);
            this.Controls.Add(this.comboBox_PerPage);
            this.Controls.Add(this.numericUpDown_Page);
            this.Controls.Add(this.label_TotalPage);
            this.Controls.Add(this.comboBox_Clear);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.groupBox_LifeCycle);
            this.Controls.Add(this.button_TPH);
            this.Controls.Add(this.button_Export);
            this.Font = new Font("Arial", 9f);
            this.MinimizeBox = false;
            this.Name = "Records_Statistics";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Printer Records";
            this.groupBox_Printer.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView_Printer).EndInit();
            ((ISupportInitialize)this.dataGridView_Records).EndInit();
            ((ISupportInitialize)this.numericUpDown_Page).EndInit();
            this.groupBox_LifeCycle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
