/*
 * The constructor copies Global.SelectedRow into this dialog's grid, storing each source row in
 * Tag; Shown closes the form when that list is empty and otherwise runs Get. Get, Set and
 * Initialize hand per-printer work to DeviceJob.Start with a completion callback, disabling the
 * three buttons until FillSoti re-enables them. Get reads every printer into the soti and status
 * dictionaries, and FillSoti copies them into the grid and the input fields. Set and Initialize
 * act only on rows whose box is checked and end by running Get again; mqttCertPath and
 * fileStoreCertPath are non-null only while a newly browsed file waits to be sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utils.MessageBoxExLib;

namespace VELSANIX
{
    /// <summary>
    /// MQTT (SOTI) setup: lists the checked printers with their MQTT server settings and connection
    /// state, and writes the server configuration - host, port, tenant ID, secured, and the
    /// certificate files, which are first stored in the printer's flash - to the printers selected
    /// in the list. Initialize returns the Wi-Fi module, and with it these settings, to its defaults.
    /// </summary>
    public class MQTT_Setup : Form
    {
        private IContainer components = (IContainer)null;
        /// <summary>
        /// Keyed by the DeviceInfo object itself; DeviceInfo does not override Equals, so FillSoti
        /// finds an entry only when DeviceJob.Device returns the same instance the job action
        /// received.
        /// </summary>
        private Dictionary<Structure.DeviceInfo, Structure._SOTIArray> soti = new Dictionary<Structure.DeviceInfo, Structure._SOTIArray>();
        /// <summary>
        /// Status per printer as read: 1 is shown as Connected, 0 as Disconnected, any other value
        /// as an empty cell.
        /// </summary>
        private Dictionary<Structure.DeviceInfo, int> status = new Dictionary<Structure.DeviceInfo, int>();
        /// <summary>
        /// Full local paths of certificate files chosen with Browse; null means no new file, and
        /// the text boxes then hold only the names the printer already reports.
        /// </summary>
        private string mqttCertPath, fileStoreCertPath;
        private GroupBox groupBox_Server;
        private Label label_Host;
        private TextBox textBox_Host;
        private Label label_Port;
        private TextBox textBox_Port;
        private Label label_TenantID;
        private TextBox textBox_TenantID;
        private CheckBox checkBox_Secured;
        private GroupBox groupBox_Cert;
        private Label label_MQTTCert;
        private TextBox textBox_MQTTCert;
        private Button button_MQTTCertBrowse;
        private Button button_MQTTCertClear;
        private Label label_FileStoreCert;
        private TextBox textBox_FileStoreCert;
        private Button button_FileStoreCertBrowse;
        private Button button_FileStoreCertClear;
        private DataGridView dataGridView_Printer;
        private DataGridViewCheckBoxColumn Column_Select;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Interface_Info;
        private DataGridViewTextBoxColumn Column_Host;
        private DataGridViewTextBoxColumn Column_Port;
        private DataGridViewTextBoxColumn Column_Secured;
        private DataGridViewTextBoxColumn Column_MQTTCert;
        private DataGridViewTextBoxColumn Column_FileStoreCert;
        private DataGridViewTextBoxColumn Column_TenantID;
        private DataGridViewTextBoxColumn Column_AgentID;
        private DataGridViewTextBoxColumn Column_Status;
        private Button button_Get;
        private Button button_Set;
        private Button button_Initialize;

        public MQTT_Setup()
        {
            this.InitializeComponent();
            this.Text = Global.language_data["SOTI Setup"].ToString();
            this.groupBox_Server.Text = Global.language_data["MQTT Server Configuration"].ToString();
            this.label_Host.Text = Global.language_data["Host"].ToString();
            this.label_Port.Text = Global.language_data["Port"].ToString();
            this.label_TenantID.Text = Global.language_data["Tenant ID"].ToString();
            this.checkBox_Secured.Text = Global.language_data["Secured"].ToString();
            this.groupBox_Cert.Text = Global.language_data["Certificate Files"].ToString();
            this.label_MQTTCert.Text = Global.language_data["MQTT Cert"].ToString();
            this.label_FileStoreCert.Text = Global.language_data["File Store Cert"].ToString();
            this.button_MQTTCertBrowse.Text = this.button_FileStoreCertBrowse.Text = Global.language_data["Browse"].ToString();
            this.button_MQTTCertClear.Text = this.button_FileStoreCertClear.Text = Global.language_data["Clear"].ToString();
            this.Column_Select.HeaderText = Global.language_data["Select Printer"].ToString();
            this.Column_Name.HeaderText = Global.language_data["Printer Name"].ToString();
            this.Column_Interface_Info.HeaderText = Global.language_data["Interface"].ToString();
            this.Column_Host.HeaderText = Global.language_data["MQTT Server"].ToString();
            this.Column_Port.HeaderText = Global.language_data["MQTT Server Port"].ToString();
            this.Column_Secured.HeaderText = Global.language_data["MQTT Secured"].ToString();
            this.Column_MQTTCert.HeaderText = Global.language_data["MQTT CA"].ToString();
            this.Column_FileStoreCert.HeaderText = Global.language_data["File Store CA"].ToString();
            this.Column_TenantID.HeaderText = Global.language_data["MQTT Tenant ID"].ToString();
            this.Column_AgentID.HeaderText = Global.language_data["MQTT Agent ID"].ToString();
            this.Column_Status.HeaderText = Global.language_data["Status"].ToString();
            this.button_Get.Text = Global.language_data["Get"].ToString();
            this.button_Set.Text = Global.language_data["Set"].ToString();
            this.button_Initialize.Text = Global.language_data["Initialize SOTI Settings"].ToString();
            // Tag keeps the main grid's row, which Selected returns and DeviceJob.Device maps to a
            // printer; every row starts checked.
            foreach (DataGridViewRow row in Global.SelectedRow)
            {
                int num = this.dataGridView_Printer.Rows.Add();
                this.dataGridView_Printer.Rows[num].Tag = row;
                this.dataGridView_Printer.Rows[num].Cells["Column_Select"].Value = true;
                this.dataGridView_Printer.Rows[num].Cells["Column_Name"].Value = DeviceJob.Device(row)._printer_name;
                this.dataGridView_Printer.Rows[num].Cells["Column_Interface_Info"].Value = row.Cells["Column_Interface_Info"].Value;
            }
        }

        /// <summary>The printers whose Select Printer box is checked.</summary>
        private List<DataGridViewRow> Selected
        {
            // true.Equals treats a null or non-bool cell value as unchecked, so it reads as false
            // instead of throwing; the list holds the main grid's rows from Tag, not this grid's
            // rows.
            get { return this.dataGridView_Printer.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells["Column_Select"].Value)).Select(r => (DataGridViewRow)r.Tag).ToList(); }
        }

        private void MQTT_Setup_Shown(object sender, EventArgs e)
        {
            // Closing inside Shown ends the dialog before any printer work starts.
            if (Global.SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                this.Close();
                return;
            }
            this.button_Get_Click(sender, e);
        }

        private void button_Get_Click(object sender, EventArgs e)
        {
            this.SetButtonEnable(false);
            // Both dictionaries are emptied first; a printer with no stored result by the time
            // FillSoti runs keeps its row's cells as they were.
            this.soti.Clear();
            this.status.Clear();
            // This reads every row of Global.SelectedRow, checked or not, since it does not go
            // through Selected.
            DeviceJob.Start(this, Global.SelectedRow, d =>
            {
                Structure._SOTIArray s = d._io_interface.GetSotiConfig();
                int st = d._io_interface.GetSotiStatus();
                // The two reads happen outside the lock; only the stores are locked, on the soti
                // object, so both dictionaries change together.
                lock (this.soti)
                {
                    this.soti[d] = s;
                    this.status[d] = st;
                }
            }, this.FillSoti);
        }

        private void FillSoti()
        {
            bool first = true;
            foreach (DataGridViewRow r in this.dataGridView_Printer.Rows)
            {
                // The row's Tag leads back to the same DeviceInfo that served as the key in
                // button_Get_Click.
                Structure.DeviceInfo d = DeviceJob.Device((DataGridViewRow)r.Tag);
                if (!this.soti.ContainsKey(d))
                    continue;
                Structure._SOTIArray s = this.soti[d];
                r.Cells["Column_Host"].Value = s.SOTIMQTTServerAddr;
                r.Cells["Column_Port"].Value = s.SOTIMQTTServerPort;
                // Only the exact text "1" counts as secured; "0", null or anything else shows No.
                r.Cells["Column_Secured"].Value = Global.language_data["1".Equals(s.SOTIMQTTSecured) ? "Yes" : "No"].ToString();
                r.Cells["Column_MQTTCert"].Value = s.SOTIMQTTCA;
                r.Cells["Column_FileStoreCert"].Value = s.SOTIFileStoreCA;
                r.Cells["Column_TenantID"].Value = s.SOTITenantID;
                r.Cells["Column_AgentID"].Value = s.SOTIAgentID;
                r.Cells["Column_Status"].Value = this.status[d] == 1 ? Global.language_data["Connected"].ToString() : this.status[d] == 0 ? Global.language_data["Disconnected"].ToString() : "";
                // The fields start from the first printer read.
                if (first)
                {
                    this.textBox_Host.Text = s.SOTIMQTTServerAddr;
                    this.textBox_Port.Text = s.SOTIMQTTServerPort;
                    this.textBox_TenantID.Text = s.SOTITenantID;
                    this.checkBox_Secured.Checked = "1".Equals(s.SOTIMQTTSecured);
                    this.textBox_MQTTCert.Text = s.SOTIMQTTCA;
                    this.textBox_FileStoreCert.Text = s.SOTIFileStoreCA;
                    // Clearing both paths means the certificate boxes now show names taken from
                    // the printer, and a following Set sends only those names without downloading
                    // any file.
                    this.mqttCertPath = this.fileStoreCertPath = null;
                    first = false;
                }
            }
            // FillSoti is the completion step of every Get, including those chained after Set and
            // Initialize, so this is where the buttons come back.
            this.SetButtonEnable(true);
        }

        private void button_Set_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked; any other host name or address is sent as typed after
            // trimming.
            if (this.textBox_Host.Text.Trim().Length == 0)
            {
                Global.messageBox(Global.language_data["Please fill in the correct IP address!"].ToString()).Show(this);
                return;
            }
            int port;
            // The port must parse as an int from 1 to 65535; "08080" passes and is sent as "8080",
            // while "0" and "65536" are refused.
            if (!int.TryParse(this.textBox_Port.Text, out port) || port < 1 || port > 65535)
            {
                Global.messageBox(Global.language_data["Please fill in the correct port!"].ToString()).Show(this);
                return;
            }
            Structure._SOTIArray s = new Structure._SOTIArray();
            s.SOTIMQTTServerAddr = this.textBox_Host.Text.Trim();
            s.SOTIMQTTServerPort = port.ToString();
            // Written as "1" or "0", the same text FillSoti reads back.
            s.SOTIMQTTSecured = this.checkBox_Secured.Checked ? "1" : "0";
            // After Browse the box holds only the file name, so the printer is given the same name
            // the download below stores the file under.
            s.SOTIMQTTCA = this.textBox_MQTTCert.Text;
            s.SOTIFileStoreCA = this.textBox_FileStoreCert.Text;
            s.SOTITenantID = this.textBox_TenantID.Text.Trim();
            // Each chosen file is read once here, before the buttons are disabled and before any
            // printer is contacted, so every selected printer receives the same bytes.
            byte[] mqttCert = this.mqttCertPath == null ? null : File.ReadAllBytes(this.mqttCertPath);
            byte[] fileStoreCert = this.fileStoreCertPath == null ? null : File.ReadAllBytes(this.fileStoreCertPath);
            this.SetButtonEnable(false);
            // After the checked printers are written, Get runs again to refresh the grid and
            // re-enable the buttons.
            DeviceJob.Start(this, this.Selected, d =>
            {
                // Newly chosen certificate files go to the printer before the settings that name them.
                if (mqttCert != null)
                    DeviceJob.Download(d._io_interface, "F,", s.SOTIMQTTCA, mqttCert);
                if (fileStoreCert != null)
                    DeviceJob.Download(d._io_interface, "F,", s.SOTIFileStoreCA, fileStoreCert);
                // The configuration goes last, after any certificate download.
                d._io_interface.SetSotiConfig(s);
            }, () => this.button_Get_Click(this, EventArgs.Empty));
        }

        private void button_Initialize_Click(object sender, EventArgs e)
        {
            // Show returns the pressed button's name as text; anything but "Yes" leaves the
            // printers untouched.
            if (Global.messageBox(Global.language_data["Are you sure you want to initialize?"].ToString() + "\r\n" + Global.language_data["Wi-Fi settings will also be initialized"].ToString(), Global.language_data["Initialize SOTI Settings"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) != "Yes")
                return;
            this.SetButtonEnable(false);
            // WirelessDefault runs for each checked printer; the completion shows a reminder about
            // restarting, then reads the printers again with Get.
            DeviceJob.Start(this, this.Selected, d => d._io_interface.WirelessDefault(), () =>
            {
                Global.messageBox(Global.language_data["Please confirm whether the printers have been restarted"].ToString()).Show(this);
                this.button_Get_Click(this, EventArgs.Empty);
            });
        }

        private void button_MQTTCertBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // One handler serves both Browse buttons; the sender decides which path and box
                // change, with the box showing only the file name and the path keeping the full
                // location.
                if (sender == this.button_MQTTCertBrowse)
                {
                    this.mqttCertPath = dialog.FileName;
                    this.textBox_MQTTCert.Text = Path.GetFileName(dialog.FileName);
                }
                else
                {
                    this.fileStoreCertPath = dialog.FileName;
                    this.textBox_FileStoreCert.Text = Path.GetFileName(dialog.FileName);
                }
            }
        }

        private void button_MQTTCertClear_Click(object sender, EventArgs e)
        {
            // The Clear buttons share this handler the same way; clearing drops the pending file
            // and empties the name, so a later Set sends an empty certificate name.
            if (sender == this.button_MQTTCertClear)
            {
                this.mqttCertPath = null;
                this.textBox_MQTTCert.Text = "";
            }
            else
            {
                this.fileStoreCertPath = null;
                this.textBox_FileStoreCert.Text = "";
            }
        }

        /// <summary>
        /// Get, Set and Initialize are switched together so none of them can start a second job
        /// while one runs.
        /// </summary>
        private void SetButtonEnable(bool enable)
        {
            this.button_Get.Enabled = enable;
            this.button_Set.Enabled = enable;
            this.button_Initialize.Enabled = enable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The certificate boxes are read-only so only Browse and Clear change them, keeping each
        /// name in step with its path, and AllowUserToAddRows is off so every grid row is one the
        /// constructor added with a Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Server = new GroupBox();
            this.label_Host = new Label();
            this.textBox_Host = new TextBox();
            this.label_Port = new Label();
            this.textBox_Port = new TextBox();
            this.label_TenantID = new Label();
            this.textBox_TenantID = new TextBox();
            this.checkBox_Secured = new CheckBox();
            this.groupBox_Cert = new GroupBox();
            this.label_MQTTCert = new Label();
            this.textBox_MQTTCert = new TextBox();
            this.button_MQTTCertBrowse = new Button();
            this.button_MQTTCertClear = new Button();
            this.label_FileStoreCert = new Label();
            this.textBox_FileStoreCert = new TextBox();
            this.button_FileStoreCertBrowse = new Button();
            this.button_FileStoreCertClear = new Button();
            this.dataGridView_Printer = new DataGridView();
            this.Column_Select = new DataGridViewCheckBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Interface_Info = new DataGridViewTextBoxColumn();
            this.Column_Host = new DataGridViewTextBoxColumn();
            this.Column_Port = new DataGridViewTextBoxColumn();
            this.Column_Secured = new DataGridViewTextBoxColumn();
            this.Column_MQTTCert = new DataGridViewTextBoxColumn();
            this.Column_FileStoreCert = new DataGridViewTextBoxColumn();
            this.Column_TenantID = new DataGridViewTextBoxColumn();
            this.Column_AgentID = new DataGridViewTextBoxColumn();
            this.Column_Status = new DataGridViewTextBoxColumn();
            this.button_Get = new Button();
            this.button_Set = new Button();
            this.button_Initialize = new Button();
            this.groupBox_Server.SuspendLayout();
            this.groupBox_Cert.SuspendLayout();
            ((ISupportInitialize)this.dataGridView_Printer).BeginInit();
            this.SuspendLayout();
            this.groupBox_Server.Controls.Add(this.label_Host);
            this.groupBox_Server.Controls.Add(this.textBox_Host);
            this.groupBox_Server.Controls.Add(this.label_Port);
            this.groupBox_Server.Controls.Add(this.textBox_Port);
            this.groupBox_Server.Controls.Add(this.label_TenantID);
            this.groupBox_Server.Controls.Add(this.textBox_TenantID);
            this.groupBox_Server.Controls.Add(this.checkBox_Secured);
            this.groupBox_Server.Location = new Point(12, 12);
            this.groupBox_Server.Name = "groupBox_Server";
            this.groupBox_Server.Size = new Size(340, 135);
            this.groupBox_Server.TabIndex = 0;
            this.groupBox_Server.TabStop = false;
            this.groupBox_Server.Text = "MQTT Server Configuration";
            this.label_Host.Location = new Point(6, 22);
            this.label_Host.Name = "label_Host";
            this.label_Host.Size = new Size(90, 15);
            this.label_Host.Text = "Host";
            this.label_Host.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_Host.Location = new Point(102, 19);
            this.textBox_Host.Name = "textBox_Host";
            this.textBox_Host.Size = new Size(225, 21);
            this.textBox_Host.TabIndex = 0;
            this.label_Port.Location = new Point(6, 49);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new Size(90, 15);
            this.label_Port.Text = "Port";
            this.label_Port.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_Port.Location = new Point(102, 46);
            this.textBox_Port.Name = "textBox_Port";
            this.textBox_Port.Size = new Size(80, 21);
            this.textBox_Port.TabIndex = 1;
            this.label_TenantID.Location = new Point(6, 76);
            this.label_TenantID.Name = "label_TenantID";
            this.label_TenantID.Size = new Size(90, 15);
            this.label_TenantID.Text = "Tenant ID";
            this.label_TenantID.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_TenantID.Location = new Point(102, 73);
            this.textBox_TenantID.Name = "textBox_TenantID";
            this.textBox_TenantID.Size = new Size(225, 21);
            this.textBox_TenantID.TabIndex = 2;
            this.checkBox_Secured.Location = new Point(102, 103);
            this.checkBox_Secured.Name = "checkBox_Secured";
            this.checkBox_Secured.Size = new Size(225, 19);
            this.checkBox_Secured.TabIndex = 3;
            this.checkBox_Secured.Text = "Secured";
            this.checkBox_Secured.UseVisualStyleBackColor = true;
            this.groupBox_Cert.Controls.Add(this.label_MQTTCert);
            this.groupBox_Cert.Controls.Add(this.textBox_MQTTCert);
            this.groupBox_Cert.Controls.Add(this.button_MQTTCertBrowse);
            this.groupBox_Cert.Controls.Add(this.button_MQTTCertClear);
            this.groupBox_Cert.Controls.Add(this.label_FileStoreCert);
            this.groupBox_Cert.Controls.Add(this.textBox_FileStoreCert);
            this.groupBox_Cert.Controls.Add(this.button_FileStoreCertBrowse);
            this.groupBox_Cert.Controls.Add(this.button_FileStoreCertClear);
            this.groupBox_Cert.Location = new Point(362, 12);
            this.groupBox_Cert.Name = "groupBox_Cert";
            this.groupBox_Cert.Size = new Size(410, 135);
            this.groupBox_Cert.TabIndex = 1;
            this.groupBox_Cert.TabStop = false;
            this.groupBox_Cert.Text = "Certificate Files";
            this.label_MQTTCert.Location = new Point(6, 22);
            this.label_MQTTCert.Name = "label_MQTTCert";
            this.label_MQTTCert.Size = new Size(100, 15);
            this.label_MQTTCert.Text = "MQTT Cert";
            this.label_MQTTCert.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_MQTTCert.Location = new Point(112, 19);
            this.textBox_MQTTCert.Name = "textBox_MQTTCert";
            this.textBox_MQTTCert.ReadOnly = true;
            this.textBox_MQTTCert.Size = new Size(140, 21);
            this.textBox_MQTTCert.TabStop = false;
            this.button_MQTTCertBrowse.Location = new Point(258, 18);
            this.button_MQTTCertBrowse.Name = "button_MQTTCertBrowse";
            this.button_MQTTCertBrowse.Size = new Size(70, 23);
            this.button_MQTTCertBrowse.TabIndex = 0;
            this.button_MQTTCertBrowse.Text = "Browse";
            this.button_MQTTCertBrowse.UseVisualStyleBackColor = true;
            this.button_MQTTCertBrowse.Click += new EventHandler(this.button_MQTTCertBrowse_Click);
            this.button_MQTTCertClear.Location = new Point(332, 18);
            this.button_MQTTCertClear.Name = "button_MQTTCertClear";
            this.button_MQTTCertClear.Size = new Size(70, 23);
            this.button_MQTTCertClear.TabIndex = 1;
            this.button_MQTTCertClear.Text = "Clear";
            this.button_MQTTCertClear.UseVisualStyleBackColor = true;
            this.button_MQTTCertClear.Click += new EventHandler(this.button_MQTTCertClear_Click);
            this.label_FileStoreCert.Location = new Point(6, 52);
            this.label_FileStoreCert.Name = "label_FileStoreCert";
            this.label_FileStoreCert.Size = new Size(100, 15);
            this.label_FileStoreCert.Text = "File Store Cert";
            this.label_FileStoreCert.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_FileStoreCert.Location = new Point(112, 49);
            this.textBox_FileStoreCert.Name = "textBox_FileStoreCert";
            this.textBox_FileStoreCert.ReadOnly = true;
            this.textBox_FileStoreCert.Size = new Size(140, 21);
            this.textBox_FileStoreCert.TabStop = false;
            this.button_FileStoreCertBrowse.Location = new Point(258, 48);
            this.button_FileStoreCertBrowse.Name = "button_FileStoreCertBrowse";
            this.button_FileStoreCertBrowse.Size = new Size(70, 23);
            this.button_FileStoreCertBrowse.TabIndex = 2;
            this.button_FileStoreCertBrowse.Text = "Browse";
            this.button_FileStoreCertBrowse.UseVisualStyleBackColor = true;
            this.button_FileStoreCertBrowse.Click += new EventHandler(this.button_MQTTCertBrowse_Click);
            this.button_FileStoreCertClear.Location = new Point(332, 48);
            this.button_FileStoreCertClear.Name = "button_FileStoreCertClear";
            this.button_FileStoreCertClear.Size = new Size(70, 23);
            this.button_FileStoreCertClear.TabIndex = 3;
            this.button_FileStoreCertClear.Text = "Clear";
            this.button_FileStoreCertClear.UseVisualStyleBackColor = true;
            this.button_FileStoreCertClear.Click += new EventHandler(this.button_MQTTCertClear_Click);
            this.dataGridView_Printer.AllowUserToAddRows = false;
            this.dataGridView_Printer.AllowUserToDeleteRows = false;
            this.dataGridView_Printer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_Printer.BackgroundColor = SystemColors.ControlLight;
            this.dataGridView_Printer.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Printer.Columns.AddRange(this.Column_Select, this.Column_Name, this.Column_Interface_Info, this.Column_Host, this.Column_Port, this.Column_Secured, this.Column_MQTTCert, this.Column_FileStoreCert, this.Column_TenantID, this.Column_AgentID, this.Column_Status);
            this.dataGridView_Printer.Location = new Point(12, 157);
            this.dataGridView_Printer.Name = "dataGridView_Printer";
            this.dataGridView_Printer.RowHeadersVisible = false;
            this.dataGridView_Printer.Size = new Size(760, 220);
            this.dataGridView_Printer.TabIndex = 2;
            this.Column_Select.HeaderText = "Select Printer";
            this.Column_Select.Name = "Column_Select";
            this.Column_Select.Width = 60;
            this.Column_Name.HeaderText = "Printer Name";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Interface_Info.HeaderText = "Interface";
            this.Column_Interface_Info.Name = "Column_Interface_Info";
            this.Column_Interface_Info.ReadOnly = true;
            this.Column_Host.HeaderText = "MQTT Server";
            this.Column_Host.Name = "Column_Host";
            this.Column_Host.ReadOnly = true;
            this.Column_Port.HeaderText = "MQTT Server Port";
            this.Column_Port.Name = "Column_Port";
            this.Column_Port.ReadOnly = true;
            this.Column_Port.Width = 60;
            this.Column_Secured.HeaderText = "MQTT Secured";
            this.Column_Secured.Name = "Column_Secured";
            this.Column_Secured.ReadOnly = true;
            this.Column_Secured.Width = 60;
            this.Column_MQTTCert.HeaderText = "MQTT CA";
            this.Column_MQTTCert.Name = "Column_MQTTCert";
            this.Column_MQTTCert.ReadOnly = true;
            this.Column_FileStoreCert.HeaderText = "File Store CA";
            this.Column_FileStoreCert.Name = "Column_FileStoreCert";
            this.Column_FileStoreCert.ReadOnly = true;
            this.Column_TenantID.HeaderText = "MQTT Tenant ID";
            this.Column_TenantID.Name = "Column_TenantID";
            this.Column_TenantID.ReadOnly = true;
            this.Column_AgentID.HeaderText = "MQTT Agent ID";
            this.Column_AgentID.Name = "Column_AgentID";
            this.Column_AgentID.ReadOnly = true;
            this.Column_Status.HeaderText = "Status";
            this.Column_Status.Name = "Column_Status";
            this.Column_Status.ReadOnly = true;
            this.button_Get.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Get.Location = new Point(450, 387);
            this.button_Get.Name = "button_Get";
            this.button_Get.Size = new Size(75, 23);
            this.button_Get.TabIndex = 3;
            this.button_Get.Text = "Get";
            this.button_Get.UseVisualStyleBackColor = true;
            this.button_Get.Click += new EventHandler(this.button_Get_Click);
            this.button_Set.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Set.Location = new Point(531, 387);
            this.button_Set.Name = "button_Set";
            this.button_Set.Size = new Size(75, 23);
            this.button_Set.TabIndex = 4;
            this.button_Set.Text = "Set";
            this.button_Set.UseVisualStyleBackColor = true;
            this.button_Set.Click += new EventHandler(this.button_Set_Click);
            this.button_Initialize.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Initialize.Location = new Point(612, 387);
            this.button_Initialize.Name = "button_Initialize";
            this.button_Initialize.Size = new Size(160, 23);
            this.button_Initialize.TabIndex = 5;
            this.button_Initialize.Text = "Initialize SOTI Settings";
            this.button_Initialize.UseVisualStyleBackColor = true;
            this.button_Initialize.Click += new EventHandler(this.button_Initialize_Click);
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 422);
            this.Controls.Add(this.groupBox_Server);
            this.Controls.Add(this.groupBox_Cert);
            this.Controls.Add(this.dataGridView_Printer);
            this.Controls.Add(this.button_Get);
            this.Controls.Add(this.button_Set);
            this.Controls.Add(this.button_Initialize);
            this.Font = new Font("Arial", 9f);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(800, 460);
            this.Name = "MQTT_Setup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MQTT Setup";
            this.Shown += new EventHandler(this.MQTT_Setup_Shown);
            this.groupBox_Server.ResumeLayout(false);
            this.groupBox_Server.PerformLayout();
            this.groupBox_Cert.ResumeLayout(false);
            this.groupBox_Cert.PerformLayout();
            ((ISupportInitialize)this.dataGridView_Printer).EndInit();
            this.ResumeLayout(false);
        }
    }
}
