/*
 * Provides a dialog that finds network printers in one of three ways: a broadcast discovery, a
 * single typed IP address, or ranges of addresses listed in an editable grid. The Discover handler
 * builds Global.IPList from the chosen mode and shows a progress dialog on a second thread,
 * signalled through a ManualResetEvent. It then probes every address with tasks capped at
 * Global.MaxThread at once. Each printer that answers is stored in the shared
 * Global.Device_List["NET"] under its MAC address, with the list guarded by a static lock. The
 * subnet ranges are kept in the registry as "first;last;" pairs, read when the form is built and
 * written back when it closes.
 */
using System;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;

namespace VELSANIX
{
    /// <summary>
    /// The designer sets Broadcast as the default mode, so the constructor starts with the grid
    /// disabled to match.
    /// </summary>
    public class NetSearch : Form
    {
        private System.ComponentModel.IContainer components;

        private Button button_Search;
        private RadioButton radioButton_Broadcast;
        private RadioButton radioButton_IP;
        private RadioButton radioButton_Subnet;
        private TextBox textBox_IP;
        private DataGridView dataGridView_Subnet;
        private DataGridViewTextBoxColumn Column_First;
        private DataGridViewTextBoxColumn Column_Second;
        private Button button_Load;
        private Button button_Add;
        private Button button_Remove;
        private PictureBox pictureBox_IP;
        private ToolTip toolTip_control = new System.Windows.Forms.ToolTip();
        private ToolTip toolTip_IP;
        private Label label_note;

        /// <summary>
        /// Created on the progress thread by showProgressForm and shown modally there.
        /// </summary>
        private NetAddDeviceProgress netAddDeviceProgress;

        /// <summary>
        /// Read by the grid's KeyDown handler to choose how the Return key moves between cells.
        /// </summary>
        private bool notlastColumn = true;
        private static int AddProgress = 0;
        private static List<ManualResetEvent> AddDeviceMRE = new List<ManualResetEvent>();
        /// <summary>
        /// Guards the check-then-add on Global.Device_List["NET"], so two tasks finding the same
        /// MAC cannot both add it.
        /// </summary>
        private static Object _lock = new Object();
        private static Object _lock2 = new Object();
        /// <summary>
        /// Guards the increment of Global.CompleteAddNetThread by the probe tasks.
        /// </summary>
        private static Object _lock3 = new Object();

        public NetSearch()
        {
            InitializeComponent();

            this.Text = Global.language_data["Add Network Printers"].ToString();
            radioButton_Broadcast.Text = Global.language_data["Broadcast"].ToString() + ":";
            radioButton_IP.Text = Global.language_data["IP Address"].ToString() + ":";
            radioButton_Subnet.Text = Global.language_data["Subnet"].ToString() + ":";
            button_Search.Text = Global.language_data["Discover"].ToString();
            label_note.Text = Global.language_data["Printer firmware version before A.12 and Alpha-2R/3R/4L, TDM series can only be discovered through “IP Address” option."].ToString();
            dataGridView_Subnet.Columns["Column_First"].HeaderText = Global.language_data["First IP Address"].ToString();
            dataGridView_Subnet.Columns["Column_Second"].HeaderText = Global.language_data["Last IP Address"].ToString();


            // The key is created empty the first time, so the get_registry call below always has a
            // value to split.
            if (!Global.registry.find_registry(Registry._reg_subnet_ip_region))
            {
                Global.registry.set_registry(Registry._reg_subnet_ip_region, string.Empty);
            }
            string[] previous_subnets = Global.registry.get_registry(Registry._reg_subnet_ip_region).Split(';');

            for (int i = 0; i < previous_subnets.Length - 1; i += 2)
            {
                // Pairs that fail the IP check are dropped, so the grid only ever starts with
                // valid ranges.
                if (NET.IPCheck(previous_subnets[i]) && NET.IPCheck(previous_subnets[i + 1]))
                {
                    int count = dataGridView_Subnet.Rows.Add();
                    dataGridView_Subnet.Rows[count].Cells["Column_First"].Value = previous_subnets[i];
                    dataGridView_Subnet.Rows[count].Cells["Column_Second"].Value = previous_subnets[i + 1];
                }
            }
            // Setting Enabled to false fires DataGridView_EnabledChanged, which greys the grid and
            // makes it read-only.
            this.dataGridView_Subnet.Enabled = false;

            toolTip_IP.SetToolTip(pictureBox_IP, Global.language_data["Printer's IP address"].ToString()
                + "\r\n" + Global.language_data["e.g.,"].ToString() + " " + "192.168.0.1");
        }
        private void NetSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only rows whose two cells both pass the IP check are saved. Blank or invalid rows
            // are lost when the form closes, and the pairs keep the order they have in the grid.
            string subnet = "";
            for (int i = 0; i < dataGridView_Subnet.Rows.Count; i++)
            {
                string ip1 = (string)dataGridView_Subnet.Rows[i].Cells["Column_First"].Value;
                string ip2 = (string)dataGridView_Subnet.Rows[i].Cells["Column_Second"].Value;

                if (NET.IPCheck(ip1) && NET.IPCheck(ip2))
                {
                    subnet += ip1 + ";" + ip2 + ";";
                }
            }
            Global.registry.set_registry(Registry._reg_subnet_ip_region, subnet);
        }
        private void button_Search_Click(object sender, EventArgs e)
        {
            // Both lists are cleared on each click, so addresses left over from an earlier click
            // that returned early are never probed.
            Global.IPList.Clear();
            NetSearch.AddDeviceMRE.Clear();

            Global.CompleteAddNetThread = 0;

            // This local event shadows the static list of the same name. It is the object passed
            // to the progress dialog through the "MRE" entry.
            ManualResetEvent AddDeviceMRE = new ManualResetEvent(false);
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(showProgressForm));

            SortedList pos = new SortedList();
            // The centre of this form on screen; showProgressForm centres the progress dialog on
            // this point.
            pos.Add("Pos", this.Location + new Size(this.Size.Width / 2, this.Size.Height / 2));
            pos.Add("MRE", AddDeviceMRE);

            if (radioButton_Broadcast.Checked)
            {
                // The progress thread starts before the broadcast call, so the dialog is already
                // visible while the discovery runs.
                thread.Start(pos);
                Global.IPList.AddRange(NET.broadcast_discover());
                AddDeviceMRE.Set();
            }
            else if (radioButton_IP.Checked)
            {
                string ip = textBox_IP.Text;

                // An invalid address returns before the thread starts, so no progress dialog is
                // left open.
                if (NET.IPCheck(ip))
                {
                    thread.Start(pos);
                    Global.IPList.Add(ip);
                    AddDeviceMRE.Set();
                }
                else
                {
                    Global.messageBox(Global.language_data["Invalid IP!!!"].ToString()).Show(this);
                    return;
                }
            }
            else if (radioButton_Subnet.Checked)
            {
                string subnet = "";

                // The designer forbids adding rows directly in the grid, so rows come only from
                // the +, Load and constructor paths.
                if (dataGridView_Subnet.Rows.Count == 0)
                {
                    Global.messageBox(Global.language_data["Please fill in the subnet IP region!!!"].ToString()).Show(this);
                    return;
                }

                for (int i = 0; i < dataGridView_Subnet.Rows.Count; i++)
                {
                    string ip1 = (string)dataGridView_Subnet.Rows[i].Cells["Column_First"].Value;
                    string ip2 = (string)dataGridView_Subnet.Rows[i].Cells["Column_Second"].Value;

                    // A row with both cells blank is skipped without a message. A row with one
                    // cell filled, or any invalid text, stops the search.
                    if (NET.IPCheck(ip1) && NET.IPCheck(ip2))
                    {
                        string[] IPSegment1 = ip1.Split('.');
                        string[] IPSegment2 = ip2.Split('.');

                        if (!IPSegment1[0].Equals(IPSegment2[0]) || !IPSegment1[1].Equals(IPSegment2[1]) || !IPSegment1[2].Equals(IPSegment2[2]))
                        {
                            Global.messageBox(Global.language_data["Different subnet!!!"].ToString()).Show(this);
                            return;
                        }
                        else
                        {
                            if (Convert.ToInt32(IPSegment1[3]) > Convert.ToInt32(IPSegment2[3]))
                            {
                                string tmp = ip1;
                                ip1 = ip2;
                                ip2 = tmp;
                            }
                            subnet = subnet + ip1 + ";" + ip2 + ";";

                            Add_Subnet(ip1, ip2);
                        }
                    }
                    else if (!string.IsNullOrEmpty(ip1) || !string.IsNullOrEmpty(ip2))
                    {
                        Global.messageBox(Global.language_data["Invalid IP!!!"].ToString()).Show(this);
                        return;
                    }
                }
                // Reached when every row was blank, so there is nothing to scan.
                if (subnet.Equals(""))
                {
                    Global.messageBox(Global.language_data["Please fill in the subnet IP region!!!"].ToString()).Show(this);
                    return;
                }
                thread.Start(pos);
                // Stores the normalised pairs right away. NetSearch_FormClosing saves the grid
                // again when the form closes.
                Global.registry.set_registry(Registry._reg_subnet_ip_region, subnet);
                AddDeviceMRE.Set();
            }

            AddProgress = 0;
            // Only the single-address mode passes true to AddDeviceGetDeviceInfo; broadcast and
            // subnet probes pass false.
            bool CanUse9100 = radioButton_IP.Checked;

            Global.AddSubnetByIPList(Global.IPList);
            // The subnets are rebuilt from the new address list and stored as one ';'-joined
            // string.
            Global.registry.set_registry(Registry._reg_auto_renew_ip_subnet, String.Join(";", Global.SNMP_SubnetList));

            // Multi-thread
            using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
            {
                List<Task> tasks = new List<Task>();

                for (int i = 0; i < Global.IPList.Count; i++)
                {
                    // Blocks this thread until fewer than Global.MaxThread probes are running.
                    // Each task releases one slot when it finishes, even if it throws.
                    concurrencySemaphore.Wait();

                    // Declared inside the loop body, so each lambda captures its own device rather
                    // than the last one.
                    Structure.DeviceInfo net_device = new Structure.DeviceInfo();
                    net_device._status = "Ready";
                    // The NET interface is given the device by ref while its fields are still
                    // unset, so the assignments below run after it is constructed.
                    net_device._io_interface = new NET(Global.IPList[i], true, ref net_device);
                    net_device._io_interface_info = Global.IPList[i];

                    net_device._device_key = "";
                    net_device._model_name = "";
                    net_device._fw_version = "";
                    net_device._printer_name = "";
                    net_device._battery_capacity = "";
                    net_device._battery_health = "";
                    net_device._download_remark = "";
                    net_device._dpi = "";
                    net_device._eth_mac = "";
                    net_device._mileage = "";
                    net_device._not_in_group = false;
                    net_device._selected = false;
                    net_device._serial = "";
                    net_device._wifi_mac = "";
                    net_device._wifi_version = "";
                    net_device._last_update_time = DateTime.Now;
                    net_device._last_update_success_time = net_device._last_update_time;

                    var task = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            Add_Device_Thread(net_device, CanUse9100);
                        }
                        finally
                        {
                            try
                            {
                                // The ObjectDisposedException catch covers a release that would
                                // arrive after the using block has disposed the semaphore.
                                concurrencySemaphore.Release();
                            }
                            catch (ObjectDisposedException) { }
                        }
                    });
                    tasks.Add(task);
                }

                try
                {
                    if (tasks.Count > 0)
                    {
                        // Waits here until every probe has ended. The AggregateException catch
                        // stops a faulted task from skipping the summary below.
                        Task.WaitAll(tasks.ToArray());
                    }
                }
                catch (AggregateException) { /*Do nothing in case some task get cancelled*/ }
            }
            // The count comes from Global.newDevice, which Add_Device_Thread fills only with
            // devices whose MAC was not already in the list.
            Global.messageBox(Global.language_data["Add"].ToString() + " " + Global.newDevice.Count + " " + Global.language_data["printers"].ToString()).Show(this);

            this.DialogResult = DialogResult.OK;
            // Closing raises FormClosing, which saves the grid rows to the registry again.
            this.Close();
        }

        private void ShowMenu(DataGridView dgv, MouseEventArgs args)
        {
            // The row under the pointer is read when the click happens. The Delete item removes
            // that index later, even if the rows have changed since.
            int CurrentRowIndex = dgv.HitTest(args.X, args.Y).RowIndex;

            ContextMenuStrip contextmenustrip = new ContextMenuStrip();

            ToolStripMenuItem toolstripmenuitem_delete = new ToolStripMenuItem(Global.language_data["Delete"].ToString());
            toolstripmenuitem_delete.Click += (sender, e) =>
            {
                dgv.Rows.RemoveAt(CurrentRowIndex);
            };
            contextmenustrip.Items.Add(toolstripmenuitem_delete);

            contextmenustrip.Show(Cursor.Position);
        }
        private void dataGridView_Subnet_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int r = e.RowIndex;
            int c = e.ColumnIndex;

            // Clears any red or yellow marking while the cell is being edited. CellEndEdit sets
            // the colour again.
            dataGridView_Subnet.Rows[r].Cells[c].Style.BackColor = Color.White;
        }
        private void dataGridView_Subnet_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int r = e.RowIndex;
            int c = e.ColumnIndex;

            string ip = (string)dataGridView_Subnet.Rows[r].Cells[c].Value;

            // A valid address is shown white and a non-blank invalid one red. Otherwise the colour
            // is left as it is.
            if (NET.IPCheck(ip))
            {
                dataGridView_Subnet.Rows[r].Cells[c].Style.BackColor = Color.White;
            }
            else if (ip != "")
            {
                dataGridView_Subnet.Rows[r].Cells[c].Style.BackColor = Color.Red;
            }

            string ip1 = (string)dataGridView_Subnet.Rows[r].Cells["Column_First"].Value;
            string ip2 = (string)dataGridView_Subnet.Rows[r].Cells["Column_Second"].Value;
            if (NET.IPCheck(ip1) && NET.IPCheck(ip2))
            {
                string[] IPSegment1 = ip1.Split('.');
                string[] IPSegment2 = ip2.Split('.');

                // When both ends are valid but differ in the first three octets, the row is shown
                // yellow. The Discover handler rejects that same row with "Different subnet".
                if (!IPSegment1[0].Equals(IPSegment2[0]) || !IPSegment1[1].Equals(IPSegment2[1]) || !IPSegment1[2].Equals(IPSegment2[2]))
                {
                    dataGridView_Subnet.Rows[r].Cells["Column_First"].Style.BackColor = Color.Yellow;
                    dataGridView_Subnet.Rows[r].Cells["Column_Second"].Style.BackColor = Color.Yellow;
                }
                else
                {
                    dataGridView_Subnet.Rows[r].Cells["Column_First"].Style.BackColor = Color.White;
                    dataGridView_Subnet.Rows[r].Cells["Column_Second"].Style.BackColor = Color.White;
                }
            }
        }

        private void dataGridView_Subnet_KeyDown(object sender, KeyEventArgs e)
        {
            // The grid's default Enter moves down a row, so sending {up} then {right} leaves the
            // caret one cell to the right on the same row.
            if (e.KeyCode == Keys.Return && notlastColumn)
            {
                SendKeys.Send("{up}");
                SendKeys.Send("{right}");
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{home}");
                notlastColumn = true;
            }
        }
        private void Add_Subnet(string IP1, string IP2)
        {
            string[] IPSegment1 = IP1.Split('.');

            int ip1_a = Convert.ToInt32(IPSegment1[0]);
            int ip1_b = Convert.ToInt32(IPSegment1[1]);
            int ip1_c = Convert.ToInt32(IPSegment1[2]);
            int ip1_d = Convert.ToInt32(IPSegment1[3]);

            string[] IPSegment2 = IP2.Split('.');

            int ip2_a = Convert.ToInt32(IPSegment2[0]);
            int ip2_b = Convert.ToInt32(IPSegment2[1]);
            int ip2_c = Convert.ToInt32(IPSegment2[2]);
            int ip2_d = Convert.ToInt32(IPSegment2[3]);

            // Each octet runs from its start value to its end value on its own. A lower end octet
            // skips that level, which is why the caller keeps the first three octets equal and
            // orders the last one.
            for (int i_ip1_a = ip1_a; i_ip1_a <= ip2_a; ++i_ip1_a)
            {
                if (i_ip1_a == 255)
                    continue;
                for (int i_ip1_b = ip1_b; i_ip1_b <= ip2_b; ++i_ip1_b)
                {
                    if (i_ip1_b == 255)
                        continue;
                    for (int i_ip1_c = ip1_c; i_ip1_c <= ip2_c; ++i_ip1_c)
                    {
                        if (i_ip1_c == 255)
                            continue;
                        for (int i_ip1_d = ip1_d; i_ip1_d <= ip2_d; ++i_ip1_d)
                        {
                            if (i_ip1_d == 255)
                                continue;
                            var ip_address = i_ip1_a.ToString() + "." + i_ip1_b.ToString() + "." + i_ip1_c.ToString() + ".";
                            ip_address += i_ip1_d.ToString();
                            if (!Global.IPList.Contains(ip_address))
                                Global.IPList.Add(ip_address);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The three buttons and the grid are usable only in subnet mode, and the text box only in
        /// single-address mode.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Broadcast.Checked)
            {
                textBox_IP.Enabled = false;
                dataGridView_Subnet.Enabled = false;
                button_Add.Enabled = false;
                button_Remove.Enabled = false;
                button_Load.Enabled = false;
            }
            else if (radioButton_IP.Checked)
            {
                textBox_IP.Enabled = true;
                dataGridView_Subnet.Enabled = false;
                button_Add.Enabled = false;
                button_Remove.Enabled = false;
                button_Load.Enabled = false;
            }
            else if (radioButton_Subnet.Checked)
            {
                textBox_IP.Enabled = false;
                dataGridView_Subnet.Enabled = true;
                button_Add.Enabled = true;
                button_Remove.Enabled = true;
                button_Load.Enabled = true;
            }
        }
        /// <summary>
        /// Sets the colours by hand because a disabled grid does not grey itself. When visual
        /// styles are on, the header styles are ignored, so EnableHeadersVisualStyles is turned off
        /// while the grid is disabled.
        /// </summary>
        private void DataGridView_EnabledChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (!dgv.Enabled)
            {
                dgv.DefaultCellStyle.BackColor = SystemColors.Control;
                dgv.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.GrayText;
                // Clearing the current cell leaves no highlighted selection in the greyed grid.
                dgv.CurrentCell = null;
                dgv.ReadOnly = true;
                dgv.EnableHeadersVisualStyles = false;
                return;
            }
            dgv.DefaultCellStyle.BackColor = SystemColors.Window;
            dgv.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Window;
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
            dgv.ReadOnly = false;
            dgv.EnableHeadersVisualStyles = true;
        }
        /// <summary>
        /// Runs on a pool task and probes one device, adding it to the shared NET list when it
        /// answers. The completion counter is incremented when the probe fails or the device is
        /// added; an unknown network type returns without it.
        /// </summary>
        private void Add_Device_Thread(object obj, bool CanUse9100)
        {
            Structure.DeviceInfo net_device = (Structure.DeviceInfo)obj;

            // A non-zero result means the probe failed. The interface is dropped and the device is
            // not added.
            if ((net_device._io_interface as NET).AddDeviceGetDeviceInfo(CanUse9100) != 0)
            {
                net_device._io_interface = null;
                GC.Collect();
            }
            else if ((net_device._io_interface as NET).NetType.Equals("Ethernet"))
            {
                // Ethernet devices are keyed by their Ethernet MAC, so the same printer found at
                // two addresses is added only once.
                net_device._device_key = net_device._eth_mac;

                // The lock covers the whole if statement, so the Contains check, the duplicate-IP
                // pass and the Add happen as one step.
                lock (_lock)
                if (!((SortedList)Global.Device_List["NET"]).Contains(net_device._device_key))
                {
                    // Each device already in the list is given the new device's IP through
                    // checkIPDuplicate before the new device is added.
                    for (int i = 0; i < ((SortedList)Global.Device_List["NET"]).Count; i++)
                    {
                        ((NET)((Structure.DeviceInfo)((SortedList)Global.Device_List["NET"]).GetByIndex(i))._io_interface).checkIPDuplicate((net_device._io_interface as NET)._ip);
                    }

                    ((SortedList)Global.Device_List["NET"]).Add(net_device._device_key, net_device);
                    Global.newDevice.Add(net_device);
                }
            }
            else if ((net_device._io_interface as NET).NetType.Equals("Wi-Fi"))
            {
                // Wi-Fi devices are keyed by their Wi-Fi MAC instead; the rest matches the
                // Ethernet branch.
                net_device._device_key = net_device._wifi_mac;

                lock (_lock)
                if (!((SortedList)Global.Device_List["NET"]).Contains(net_device._device_key))
                {
                    for (int i = 0; i < ((SortedList)Global.Device_List["NET"]).Count; i++)
                    {
                        ((NET)((Structure.DeviceInfo)((SortedList)Global.Device_List["NET"]).GetByIndex(i))._io_interface).checkIPDuplicate((net_device._io_interface as NET)._ip);
                    }

                    ((SortedList)Global.Device_List["NET"]).Add(net_device._device_key, net_device);
                    Global.newDevice.Add(net_device);
                }
            }
            else
            {
                return;
            }
            lock (_lock3)
            {
                Global.CompleteAddNetThread++;
            }

        }

        private void dataGridView_Subnet_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            DataGridView dgv = sender as DataGridView;
            int CurrentRowIndex = dgv.HitTest(e.X, e.Y).RowIndex;

            // The menu opens only on a real row, only when there is more than one row, and never
            // for the last row.
            if (CurrentRowIndex >= 0 && dataGridView_Subnet.Rows.Count > 1 && CurrentRowIndex != dataGridView_Subnet.Rows.Count - 1)
            {
                ShowMenu(dgv, e);
            }

        }

        private void showProgressForm(object obj)
        {
            // Runs on its own thread, so the ShowDialog call below runs its own message loop there
            // and does not wait for the Discover handler.
            ManualResetEvent AddDeviceMRE = (ManualResetEvent)((SortedList)obj)["MRE"];

            netAddDeviceProgress = new NetAddDeviceProgress(ref AddDeviceMRE);
            netAddDeviceProgress.StartPosition = FormStartPosition.Manual;
            // Subtracts half of the dialog's size from the centre point. For example, a centre of
            // (325,295) and a 200x100 dialog give a top-left corner at (225,245).
            netAddDeviceProgress.Location = (Point)((SortedList)obj)["Pos"] - new Size(netAddDeviceProgress.Size.Width / 2, netAddDeviceProgress.Size.Height / 2);
            netAddDeviceProgress.TopMost = true;
            netAddDeviceProgress.ShowDialog();
        }
        private void button_Load_Click(object sender, EventArgs e)
        {
            // Loaded pairs are added without an IP check. They are checked only when Discover runs
            // or the form closes.
            List<string[]> textlist = FileIO.load_ip_list();

            for (int i = 0; i < textlist.Count; i++)
            {
                int count = dataGridView_Subnet.Rows.Add();
                dataGridView_Subnet.Rows[count].Cells["Column_First"].Value = textlist[i][0];
                dataGridView_Subnet.Rows[count].Cells["Column_Second"].Value = textlist[i][1];
            }

            if (dataGridView_Subnet.Rows.Count > 0)
            {
                button_Remove.Enabled = true;
            }
        }
        private void button_Add_Click(object sender, EventArgs e)
        {
            int count = dataGridView_Subnet.Rows.Add();
            dataGridView_Subnet.Rows[count].Cells["Column_First"].Value = "";
            dataGridView_Subnet.Rows[count].Cells["Column_Second"].Value = "";

            // Remove is re-enabled as soon as there is a row to remove.
            if (button_Remove.Enabled == false)
            {
                button_Remove.Enabled = true;
            }
        }
        private void button_Remove_Click(object sender, EventArgs e)
        {
            if (dataGridView_Subnet.Rows.Count <= 0)
            {
                return;
            }
            if (dataGridView_Subnet.SelectedRows.Count <= 0)
            {
                return;
            }
            // MultiSelect is off and whole rows are selected, so at most one row is selected and
            // SelectedRows[0] is that row.
            dataGridView_Subnet.Rows.RemoveAt(dataGridView_Subnet.SelectedRows[0].Index);

            if (dataGridView_Subnet.Rows.Count <= 0)
            {
                button_Remove.Enabled = false;
            }
        }
        private void Control_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Standard dispose; the components container owns toolTip_IP.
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
        /// Designer layout. The Broadcast radio button starts checked, the text box and the three
        /// grid buttons start disabled, and the grid cannot add or delete rows itself. The form's
        /// size is fixed by equal minimum and maximum sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_Search = new System.Windows.Forms.Button();
            this.radioButton_Broadcast = new System.Windows.Forms.RadioButton();
            this.radioButton_IP = new System.Windows.Forms.RadioButton();
            this.radioButton_Subnet = new System.Windows.Forms.RadioButton();
            this.textBox_IP = new System.Windows.Forms.TextBox();
            this.dataGridView_Subnet = new System.Windows.Forms.DataGridView();
            this.Column_First = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Second = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Load = new System.Windows.Forms.Button();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_Remove = new System.Windows.Forms.Button();
            this.pictureBox_IP = new System.Windows.Forms.PictureBox();
            this.toolTip_IP = new System.Windows.Forms.ToolTip(this.components);
            this.label_note = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Subnet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IP)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Search
            // 
            this.button_Search.Location = new System.Drawing.Point(171, 246);
            this.button_Search.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(87, 30);
            this.button_Search.TabIndex = 4;
            this.button_Search.Text = "Discover";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            this.button_Search.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // radioButton_Broadcast
            // 
            this.radioButton_Broadcast.Checked = true;
            this.radioButton_Broadcast.Location = new System.Drawing.Point(25, 17);
            this.radioButton_Broadcast.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_Broadcast.Name = "radioButton_Broadcast";
            this.radioButton_Broadcast.Size = new System.Drawing.Size(120, 20);
            this.radioButton_Broadcast.TabIndex = 10;
            this.radioButton_Broadcast.TabStop = true;
            this.radioButton_Broadcast.Text = "Broadcast";
            this.radioButton_Broadcast.UseVisualStyleBackColor = true;
            this.radioButton_Broadcast.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.radioButton_Broadcast.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // radioButton_IP
            // 
            this.radioButton_IP.Location = new System.Drawing.Point(25, 39);
            this.radioButton_IP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_IP.Name = "radioButton_IP";
            this.radioButton_IP.Size = new System.Drawing.Size(120, 20);
            this.radioButton_IP.TabIndex = 10;
            this.radioButton_IP.Text = "IP Address:";
            this.radioButton_IP.UseVisualStyleBackColor = true;
            this.radioButton_IP.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.radioButton_IP.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // radioButton_Subnet
            // 
            this.radioButton_Subnet.Location = new System.Drawing.Point(25, 62);
            this.radioButton_Subnet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_Subnet.Name = "radioButton_Subnet";
            this.radioButton_Subnet.Size = new System.Drawing.Size(120, 20);
            this.radioButton_Subnet.TabIndex = 10;
            this.radioButton_Subnet.Text = "Subnet:";
            this.radioButton_Subnet.UseVisualStyleBackColor = true;
            this.radioButton_Subnet.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            this.radioButton_Subnet.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // textBox_IP
            // 
            this.textBox_IP.Enabled = false;
            this.textBox_IP.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox_IP.Location = new System.Drawing.Point(171, 39);
            this.textBox_IP.Name = "textBox_IP";
            this.textBox_IP.Size = new System.Drawing.Size(112, 21);
            this.textBox_IP.TabIndex = 11;
            this.textBox_IP.Text = "0.0.0.0";
            this.textBox_IP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dataGridView_Subnet
            // 
            this.dataGridView_Subnet.AllowUserToAddRows = false;
            this.dataGridView_Subnet.AllowUserToDeleteRows = false;
            this.dataGridView_Subnet.AllowUserToResizeColumns = false;
            this.dataGridView_Subnet.AllowUserToResizeRows = false;
            this.dataGridView_Subnet.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridView_Subnet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Subnet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_First,
            this.Column_Second});
            this.dataGridView_Subnet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView_Subnet.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.dataGridView_Subnet.Location = new System.Drawing.Point(44, 88);
            this.dataGridView_Subnet.MultiSelect = false;
            this.dataGridView_Subnet.Name = "dataGridView_Subnet";
            this.dataGridView_Subnet.RowHeadersVisible = false;
            this.dataGridView_Subnet.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_Subnet.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView_Subnet.RowTemplate.Height = 24;
            this.dataGridView_Subnet.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_Subnet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Subnet.Size = new System.Drawing.Size(320, 150);
            this.dataGridView_Subnet.TabIndex = 12;
            this.dataGridView_Subnet.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_Subnet_CellBeginEdit);
            this.dataGridView_Subnet.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Subnet_CellEndEdit);
            this.dataGridView_Subnet.EnabledChanged += new System.EventHandler(this.DataGridView_EnabledChanged);
            this.dataGridView_Subnet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_Subnet_KeyDown);
            this.dataGridView_Subnet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_Subnet_MouseDown);
            // 
            // Column_First
            // 
            this.Column_First.HeaderText = "First IP Address";
            this.Column_First.Name = "Column_First";
            this.Column_First.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_First.Width = 150;
            // 
            // Column_Second
            // 
            this.Column_Second.HeaderText = "Last IP Address";
            this.Column_Second.Name = "Column_Second";
            this.Column_Second.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Second.Width = 150;
            // 
            // button_Load
            // 
            this.button_Load.Enabled = false;
            this.button_Load.Image = global::VELSANIX.Properties.Resources.button_load;
            this.button_Load.Location = new System.Drawing.Point(372, 208);
            this.button_Load.Name = "button_Load";
            this.button_Load.Size = new System.Drawing.Size(30, 30);
            this.button_Load.TabIndex = 13;
            this.button_Load.UseVisualStyleBackColor = true;
            this.button_Load.Click += new System.EventHandler(this.button_Load_Click);
            // 
            // button_Add
            // 
            this.button_Add.Enabled = false;
            this.button_Add.Location = new System.Drawing.Point(372, 88);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(30, 30);
            this.button_Add.TabIndex = 14;
            this.button_Add.Text = "+";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // button_Remove
            // 
            this.button_Remove.Enabled = false;
            this.button_Remove.Location = new System.Drawing.Point(372, 124);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new System.Drawing.Size(30, 30);
            this.button_Remove.TabIndex = 15;
            this.button_Remove.Text = "-";
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
            // 
            // pictureBox_IP
            // 
            this.pictureBox_IP.Image = global::VELSANIX.Properties.Resources.icon_info;
            this.pictureBox_IP.Location = new System.Drawing.Point(288, 40);
            this.pictureBox_IP.Name = "pictureBox_IP";
            this.pictureBox_IP.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_IP.TabIndex = 16;
            this.pictureBox_IP.TabStop = false;
            // 
            // label_note
            // 
            this.label_note.ForeColor = System.Drawing.Color.Red;
            this.label_note.Location = new System.Drawing.Point(12, 291);
            this.label_note.Name = "label_note";
            this.label_note.Size = new System.Drawing.Size(402, 52);
            this.label_note.TabIndex = 17;
            this.label_note.Text = "Printer firmware version before A.12 and Alpha-2R/3R/4L, TDM series can only be discovered through “IP Address” option.";
            // 
            // NetSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 352);
            this.Controls.Add(this.label_note);
            this.Controls.Add(this.textBox_IP);
            this.Controls.Add(this.pictureBox_IP);
            this.Controls.Add(this.button_Remove);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.button_Load);
            this.Controls.Add(this.dataGridView_Subnet);
            this.Controls.Add(this.radioButton_Subnet);
            this.Controls.Add(this.radioButton_IP);
            this.Controls.Add(this.radioButton_Broadcast);
            this.Controls.Add(this.button_Search);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(450, 390);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 390);
            this.Name = "NetSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Add Network Printers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NetSearch_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Subnet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
