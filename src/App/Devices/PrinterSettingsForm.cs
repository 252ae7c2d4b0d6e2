/*
 * Edits one group of printer settings held as GpioSettings and moves them between the form, the
 * caller's model, XML files and the printer itself. Save and Read first pick a connection from the
 * grid rows. A network printer is reached over TCP through the single socket in PrinterSocket.
 * Other interfaces go through the device objects in Global.Device_List, with one background task
 * per selected row. Both paths send a first request and check its JSON reply; only then do they
 * send the set command from BuildSetCommand, or the query whose reply Handled_receive maps back
 * into the controls. The work runs inside a modal progress dialog, so the command strings are
 * built on the UI thread before it opens, and the completion handlers close it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Serialize;
using static VELSANIX.GlobalData.Structure;
using Utils.MessageBoxExLib;
using Localization;

namespace App.Devices
{
    /// <summary>
    /// Each combo box starts with one designer item at index 0, which means no change:
    /// BuildSetCommand adds nothing for it, and unknown values read back from the printer map to
    /// it.
    /// </summary>
    public class PrinterSettingsForm : Form {
        /// <summary>
        /// Shared by ConnectAndQuery, ConnectAndSend, SendRequest and CloseSocket. Each of them
        /// puts a new socket into it, and CloseSocket sets it back to null. The dialog that runs
        /// these methods is modal, so the form's buttons cannot start a second exchange while one
        /// is running.
        /// </summary>
        protected Socket PrinterSocket;
        /// <summary>
        /// Created by ShowProgress and closed by LoadCompleted or SaveCompleted; closing it is what
        /// lets ShowDialog return.
        /// </summary>
        private TimeWaitingDialog_BGWorker _progressDialog;
        /// <summary>
        /// Index into _rows of the first row that has a connection type. FindConnectionKind sets
        /// it, and the click handlers read it right after that call to get the printer's IP.
        /// </summary>
        private int _currentRowIndex;
        private IContainer components;

        private Button button_save;
        private Button button_read;
        private Label label_mode;
        private Label label_StartPrintSIG;
        private Label label_Reprint;
        private Label label_RibbonLow;
        private ComboBox ApplicatorPort;
        private ComboBox StartPrintSIG;
        private ComboBox ReprintMode;
        private ComboBox RibbonLowMode;
        private MenuStrip menuStrip_exit;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ComboBox Backfeed;
        private ComboBox RibbonLowOutput;
        private ComboBox ErrorOnPause;
        private Label label_Backfeed;
        private Label label_RibbonLowOutput;
        private Label label_ErrorOnPause;
        private Label label_DataReadyDelay;
        private TextBox DataReadyDelay;
        private Label label6;

        /// <summary>
        /// Holds the caller's settings. The constructor copies them into the controls, and the
        /// FormClosing handler writes the controls back as raw combo indexes.
        /// </summary>
        public GpioSettings model { get; private set; }

        /// <summary>
        /// TCP port used by every network connection to the printer.
        /// </summary>
        public int Port = 3007;

        /// <summary>
        /// Grid rows given to the constructor. Only FindConnectionKind and the network IP lookup
        /// read them; the row-based jobs use Global.SelectedRow instead.
        /// </summary>
        private List<DataGridViewRow> _rows = new List<DataGridViewRow>();

        /// <summary>
        /// Built by button_save_Click before the worker starts, then sent by ConnectAndQuery or
        /// PrintRow once the first reply passes its check.
        /// </summary>
        private string _setCommand = LazyStrings.CachedString45();
        /// <summary>
        /// Built by button_read_Click before the worker starts, then sent by ConnectAndSend or
        /// SendRowData as the second message.
        /// </summary>
        private string _queryCommand = LazyStrings.CachedString45();

        /// <summary>
        /// initial_language_text must run before the model is applied, because setting
        /// SelectedIndex past the current item count would throw. A null model is replaced by a new
        /// GpioSettings, so model is never null afterwards. A null delay shows as an empty box,
        /// because a nullable without a value gives an empty string from ToString.
        /// </summary>
        public PrinterSettingsForm(List<DataGridViewRow> dgwrCollection, GpioSettings model) {
            InitializeComponent();
            _rows = dgwrCollection;
            initial_language_text();
            initial_InputMode_displayed();
            this.model = model ?? new GpioSettings();
            ApplicatorPort.SelectedIndex = this.model.ApplicatorPort;
            StartPrintSIG.SelectedIndex = this.model.StartPrintSIG;
            ReprintMode.SelectedIndex = this.model.ReprintMode;
            RibbonLowMode.SelectedIndex = this.model.RibbonLowMode;
            ErrorOnPause.SelectedIndex = this.model.ErrorOnPause;
            RibbonLowOutput.SelectedIndex = this.model.RibbonLowOutput;
            Backfeed.SelectedIndex = this.model.Backfeed;
            DataReadyDelay.Text = this.model.DataReadyDelay.ToString();
        }

        /// <summary>
        /// 語系初始化
        /// </summary>
        private void initial_language_text() {
            this.Text = Global.language_data[LazyStrings.qZ()].ToString();
            label_mode.Text = Global.language_data[LazyStrings.qz()].ToString();
            label_StartPrintSIG.Text = Global.language_data[LazyStrings.RA()].ToString();
            label_Reprint.Text = Global.language_data[LazyStrings.Ra()].ToString();
            label_RibbonLow.Text = Global.language_data[LazyStrings.RB()].ToString();
            fileToolStripMenuItem.Text = Global.language_data[LazyStrings.qA()].ToString();
            exportToolStripMenuItem.Text = Global.language_data[LazyStrings.CachedString76()].ToString();
            importToolStripMenuItem.Text = Global.language_data[LazyStrings.CachedString309()].ToString();

            // These items follow the designer's index-0 item. ApplicatorPort therefore holds
            // indexes 1 to 5, StartPrintSIG and the four edge-style boxes 1 to 2, and Backfeed 1
            // to 4. BuildSetCommand and Handled_receive both rely on this numbering.
            ApplicatorPort.Items.Add(LazyStrings.fx());
            ApplicatorPort.Items.Add(LazyStrings.Rb());
            ApplicatorPort.Items.Add(LazyStrings.RC());
            ApplicatorPort.Items.Add(LazyStrings.Rc());
            ApplicatorPort.Items.Add(LazyStrings.RD());

            StartPrintSIG.Items.Add(LazyStrings.Rd());
            StartPrintSIG.Items.Add(LazyStrings.RE());

            // ReprintMode, RibbonLowMode, ErrorOnPause and RibbonLowOutput share the same two
            // items. They are turned into command values by EdgeValue and read back from a reply
            // by EdgeIndex.
            ReprintMode.Items.Add(LazyStrings.Re());
            ReprintMode.Items.Add(LazyStrings.CachedString308());

            RibbonLowMode.Items.Add(LazyStrings.Re());
            RibbonLowMode.Items.Add(LazyStrings.CachedString308());

            ErrorOnPause.Items.Add(LazyStrings.Re());
            ErrorOnPause.Items.Add(LazyStrings.CachedString308());

            RibbonLowOutput.Items.Add(LazyStrings.Re());
            RibbonLowOutput.Items.Add(LazyStrings.CachedString308());

            Backfeed.Items.Add(LazyStrings.RF());
            Backfeed.Items.Add(LazyStrings.Rf());
            Backfeed.Items.Add(LazyStrings.RG());
            Backfeed.Items.Add(LazyStrings.fx());

            button_save.Text = Global.language_data[LazyStrings.CachedString143()].ToString();
            button_read.Text = Global.language_data[LazyStrings.CachedString136()].ToString();
        }

        private void initial_InputMode_displayed() {
            // Without permission only Save is disabled; Read, import and export stay usable. The
            // import handler calls this again after changing the controls.
            if (!Global.CheckPermission()) {
                button_save.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// 0: no row with an interface, 1: network printer, 2: other interface
        /// </summary>
        private int FindConnectionKind() {
            int kind = 0;
            // Stops at the first row whose connection-type tag is not empty, so later rows are
            // never checked. An empty _rows list returns 0.
            for (int i = 0; i < _rows.Count; i++) {
                string connectType = _rows[i].Cells[LazyStrings.CachedString20()].Tag.ToString();
                if (!string.IsNullOrEmpty(connectType)) {
                    // Only the LazyStrings.CachedString177() type counts as a network printer. Any
                    // other non-empty type takes the row-based path.
                    kind = connectType == LazyStrings.CachedString177() ? 1 : 2;
                    _currentRowIndex = i;
                    break;
                }
            }
            return kind;
        }

        /// <summary>
        /// Maps an edge-style combo index to its command value: 1 gives LazyStrings.pR(), 2 gives
        /// LazyStrings.pr(), and any other index an empty string.
        /// </summary>
        private static string EdgeValue(int index) {
            switch (index) {
                case 1:
                    return LazyStrings.pR();
                case 2:
                    return LazyStrings.pr();
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Starts from head and appends one key-and-value part for each control whose index is not
        /// 0, in a fixed order: applicator port, start-print signal, the four edge settings,
        /// backfeed, then the delay. The trailing check and tail come last. For example, with only
        /// ReprintMode at 2 and an empty delay, head + LazyStrings.RK() + LazyStrings.pr() goes
        /// through the trailing check and then gets tail appended.
        /// </summary>
        private string BuildSetCommand(string head, string tail) {
            string command = head;

            // Index n from 1 to 5 appends the nth value after the LazyStrings.Rg() key.
            if (ApplicatorPort.SelectedIndex != 0) {
                string mode = LazyStrings.Rg();
                switch (ApplicatorPort.SelectedIndex) {
                    case 1:
                        mode += LazyStrings.RH();
                        break;
                    case 2:
                        mode += LazyStrings.Rh();
                        break;
                    case 3:
                        mode += LazyStrings.RI();
                        break;
                    case 4:
                        mode += LazyStrings.Ri();
                        break;
                    case 5:
                        mode += LazyStrings.RJ();
                        break;
                }
                command += mode;
            }

            // StartPrintSIG uses the same two values as ApplicatorPort cases 1 and 2,
            // LazyStrings.RH() and LazyStrings.Rh(), after its own LazyStrings.Rj() key.
            if (StartPrintSIG.SelectedIndex != 0) {
                string startPrint = LazyStrings.Rj();
                switch (StartPrintSIG.SelectedIndex) {
                    case 1:
                        startPrint += LazyStrings.RH();
                        break;
                    case 2:
                        startPrint += LazyStrings.Rh();
                        break;
                }
                command += startPrint;
            }

            // Each edge-style setting adds its own key followed by EdgeValue of its index.
            if (ReprintMode.SelectedIndex != 0) {
                command += LazyStrings.RK() + EdgeValue(ReprintMode.SelectedIndex);
            }
            if (RibbonLowMode.SelectedIndex != 0) {
                command += LazyStrings.Rk() + EdgeValue(RibbonLowMode.SelectedIndex);
            }
            if (ErrorOnPause.SelectedIndex != 0) {
                command += LazyStrings.RL() + EdgeValue(ErrorOnPause.SelectedIndex);
            }
            if (RibbonLowOutput.SelectedIndex != 0) {
                command += LazyStrings.Rl() + EdgeValue(RibbonLowOutput.SelectedIndex);
            }

            // Backfeed indexes 1 to 4 append LazyStrings.Rm(), RN(), Rn() and RO(), in that order,
            // after the LazyStrings.RM() key.
            if (Backfeed.SelectedIndex != 0) {
                string backfeed = LazyStrings.RM();
                switch (Backfeed.SelectedIndex) {
                    case 1:
                        backfeed += LazyStrings.Rm();
                        break;
                    case 2:
                        backfeed += LazyStrings.RN();
                        break;
                    case 3:
                        backfeed += LazyStrings.Rn();
                        break;
                    case 4:
                        backfeed += LazyStrings.RO();
                        break;
                }
                command += backfeed;
            }

            // A delay value ends the command. Without one, a trailing separator is cut off
            // instead. The LazyStrings.pt() check comes first and removes 3 characters; otherwise a
            // trailing CachedString153() loses 1 character.
            if (!string.IsNullOrWhiteSpace(DataReadyDelay.Text)) {
                command += LazyStrings.Ro() + DataReadyDelay.Text;
            }
            else if (command.EndsWith(LazyStrings.pt())) {
                command = command.Substring(0, command.Length - 3);
            }
            else if (command.EndsWith(LazyStrings.CachedString153())) {
                command = command.Substring(0, command.Length - 1);
            }

            // tail is added after the trim, so the trim only ever looks at the setting parts.
            command += tail;
            return command;
        }

        /// <summary>
        /// Blocks in ShowDialog until a completion handler closes the dialog, so a click handler
        /// returns only after the work ends. The work methods read argument back from e.Argument as
        /// a SortedList.
        /// </summary>
        private void ShowProgress(DoWorkEventHandler work, RunWorkerCompletedEventHandler completed, SortedList argument) {
            _progressDialog = new TimeWaitingDialog_BGWorker();
            _progressDialog.setDoWork(work);
            _progressDialog.setRunWorkerCompleted(completed);
            _progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
            _progressDialog.setArgs((object)argument);
            _progressDialog.StartPosition = FormStartPosition.CenterParent;
            _progressDialog.ShowDialog();
        }

        /// <summary>
        /// Kind 0 does nothing. For a network printer the IP comes from the remembered row, and a
        /// cell equal to LazyStrings.CachedString45() stops the save. Other interfaces send to
        /// every row in Global.SelectedRow, not only the row FindConnectionKind found, and use a
        /// different head and tail for the set command.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e) {
            int kind = FindConnectionKind();
            if (kind == 0) { return; }
            if (kind == 1) {
                SortedList argument = new SortedList();
                string ip = _rows[_currentRowIndex].Cells[LazyStrings.CachedString186()].Value.ToString();
                if (ip == LazyStrings.CachedString45()) { return; }
                argument.Add(LazyStrings.NL(), ip);
                argument.Add(LazyStrings.ba(), LazyStrings.pA());
                // The worker reads the _setCommand field, not the argument list, so the field must
                // be set before ShowProgress starts it.
                _setCommand = BuildSetCommand(LazyStrings.CachedString178(), LazyStrings.pB());
                ShowProgress(ConnectAndQuery, SaveCompleted, argument);
                return;
            }
            List<DataGridViewRow> selectedRows = Global.SelectedRow;

            SortedList rowArgument = new SortedList();
            rowArgument.Add(LazyStrings.CachedString276(), selectedRows);
            rowArgument.Add(LazyStrings.ba(), LazyStrings.pF());
            _setCommand = BuildSetCommand(LazyStrings.CachedString181(), LazyStrings.CachedString182());
            ShowProgress(PrintWork, SaveCompleted, rowArgument);
        }

        /// <summary>
        /// Follows the same path as save but builds a fixed query instead of a set command. The
        /// network query is LazyStrings.RV() + Rv() + pB(), and the row query is RW() + Rv() +
        /// pj(). Replies are written into the controls by Handled_receive on the worker thread.
        /// </summary>
        private void button_read_Click(object sender, EventArgs e) {
            int kind = FindConnectionKind();
            if (kind == 0) { return; }
            if (kind == 1) {
                SortedList argument = new SortedList();
                string ip = _rows[_currentRowIndex].Cells[LazyStrings.CachedString186()].Value.ToString();
                if (ip == LazyStrings.CachedString45()) { return; }
                argument.Add(LazyStrings.NL(), ip);
                argument.Add(LazyStrings.ba(), LazyStrings.pA());
                _queryCommand = LazyStrings.RV();
                _queryCommand += LazyStrings.Rv();
                _queryCommand += LazyStrings.pB();
                ShowProgress(ConnectAndSend, LoadCompleted, argument);
                return;
            }
            List<DataGridViewRow> selectedRows = Global.SelectedRow;

            SortedList rowArgument = new SortedList();
            rowArgument.Add(LazyStrings.CachedString276(), selectedRows);
            rowArgument.Add(LazyStrings.ba(), LazyStrings.pF());
            _queryCommand = LazyStrings.RW();
            _queryCommand += LazyStrings.Rv();
            _queryCommand += LazyStrings.pj();
            ShowProgress(SendDataWork, LoadCompleted, rowArgument);
        }

        /// <summary>
        /// Row job for save: each row gets the first request from the argument list, then
        /// _setCommand.
        /// </summary>
        public void PrintWork(object sender, DoWorkEventArgs e) {
            RunRowJobs(e, PrintRow);
        }

        /// <summary>
        /// Row job for read: each row gets the first request, then _queryCommand, and its reply
        /// fills the controls.
        /// </summary>
        public void SendDataWork(object sender, DoWorkEventArgs e) {
            RunRowJobs(e, SendRowData);
        }

        /// <summary>
        /// Does anything only when Global.jobflag is at or below JOB_FLAG_CLOSED; otherwise it
        /// returns at once and the dialog closes with nothing sent. It marks the flag closed,
        /// cancels any earlier token and creates a fresh one. At the end it sets the flag back to
        /// JOB_FLAG_FREE, also when an exception escapes to the outer catch.
        /// </summary>
        private void RunRowJobs(DoWorkEventArgs e, Action<DataGridViewRow, string, SemaphoreSlim> rowJob) {
            try {
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED) {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    //防止之前背景執行緒很久沒關，先把他關閉再開啟新的緩衝區
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;
                    List<DataGridViewRow> rows = ((SortedList)e.Argument)[LazyStrings.CachedString276()] as List<DataGridViewRow>;
                    string payload = ((SortedList)e.Argument)[LazyStrings.ba()] as string;
                    // Caps the running row tasks at Global.MaxTask. Wait is taken before each task
                    // starts, and the row job releases it in its finally block. With MaxTask 2 and
                    // five rows, the third Wait blocks until one of the first two rows finishes.
                    SemaphoreSlim throttle = new SemaphoreSlim(Global.MaxTask);
                    try {
                        // Interfaces are handled one group at a time, in the order of
                        // Global._Interface. WaitAll ends each group before the next starts, so
                        // rows on different interfaces never run at the same time.
                        for (int j = 0; j < Global._Interface.Length; j++) {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow row in rows) {
                                // Skips rows whose LazyStrings.CachedString41() tag equals
                                // CachedString42(), and rows that are not on the current
                                // interface.
                                if (!((string)row.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42())
                                    && ((string)row.Cells[LazyStrings.CachedString20()].Tag).Equals(Global._Interface[j])) {
                                    throttle.Wait(token);
                                    // Copies the loop variable so each lambda keeps its own row.
                                    DataGridViewRow current = row;
                                    tasks.Add(Task.Factory.StartNew(() => rowJob(current, payload, throttle), token));
                                }
                            }
                            // Failures inside row jobs arrive as an AggregateException and are
                            // ignored, so one failing row stops neither the other rows nor later
                            // interfaces. A cancelled token instead throws
                            // OperationCanceledException, which reaches the outer catch.
                            try {
                                if (tasks.Count > 0)
                                    Task.WaitAll(tasks.ToArray(), token);
                            }
                            catch (AggregateException) { }
                        }
                    }
                    finally {
                        // Disposed even on failure. A row job that is still running later gets
                        // ObjectDisposedException from Release, and the row jobs catch it.
                        throttle.Dispose();
                    }
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception) {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }

        /// <summary>
        /// Global.Device_List maps an interface name to a SortedList of DeviceInfo keyed by
        /// address. Every device call in the row jobs looks the device up again through this
        /// method.
        /// </summary>
        private static DeviceInfo GetDevice(string iface, string address) {
            return (DeviceInfo)((SortedList)Global.Device_List[iface])[address];
        }

        /// <summary>
        /// Polls the device every 10 ms and appends each chunk as UTF-8. Once the buffer holds any
        /// of the three markers, reading goes on until one empty read, so trailing bytes of the
        /// same reply are kept. A printer that sends nothing for Global.ConnectTimeOut ends the
        /// read.
        /// </summary>
        private static string ReadDeviceResponse(string iface, string address) {
            StringBuilder buffer = new StringBuilder();
            bool finished = false;
            DateTime lastData = DateTime.Now;
            while (true) {
                byte[] bytes = GetDevice(iface, address)._io_interface.ReceiveData_Check();
                // lastData moves only on a non-empty read, so the timeout counts from the last
                // byte received, not from the start.
                lastData = bytes.Length > 0 ? DateTime.Now : lastData;
                Thread.Sleep(10);
                // Breaks only on an empty read, either after a marker has been seen or once
                // Global.ConnectTimeOut ms have passed without data. With ConnectTimeOut at 3000
                // and no reply, the loop runs roughly 300 times at 10 ms before it gives up.
                if ((finished || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && bytes.Length == 0)
                    break;
                buffer.Append(Encoding.UTF8.GetString(bytes, 0, bytes.Length));
                string received = buffer.ToString();
                if (!received.Contains(LazyStrings.Qe()) && !received.Contains(LazyStrings.QF()) && !received.Contains(LazyStrings.Qf()))
                    continue;
                finished = true;
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Here command is the first request from the argument list, not the set command. The port
        /// is opened again and _setCommand sent only when the reply has a CachedString183() section
        /// with a non-empty LazyStrings.Gk() value. The port is closed only when that section was
        /// present.
        /// </summary>
        private void PrintRow(DataGridViewRow row, string command, SemaphoreSlim throttle) {
            try {
                string iface = (string)row.Cells[LazyStrings.CachedString20()].Tag;
                string address = (string)row.Cells[LazyStrings.CachedString21()].Value;
                GetDevice(iface, address)._io_interface.OpenPort_Check();
                // Row jobs encode outgoing text as ASCII, while the network path uses UTF-8.
                GetDevice(iface, address)._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(command));
                string response = ReadDeviceResponse(iface, address);
                if (response.Contains(LazyStrings.CachedString183())) {
                    if (!string.IsNullOrEmpty(JObject.Parse(response)[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString())) {
                        GetDevice(iface, address)._io_interface.OpenPort_Check();
                        GetDevice(iface, address)._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(_setCommand));
                        response = ReadDeviceResponse(iface, address);
                        Console.WriteLine(response);
                    }
                    GetDevice(iface, address)._io_interface.ClosePort_Check();
                }
            }
            finally {
                // Release runs whatever happened above, so a failing row never holds a slot. If
                // Release throws because RunRowJobs already disposed the semaphore,
                // Global.ProgressFinished is not set either.
                try {
                    throttle.Release();
                    Global.ProgressFinished = true;
                }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>
        /// Runs the same exchange as PrintRow, but the second message is _queryCommand and its
        /// reply goes to Handled_receive. With several rows, each reply overwrites the controls, so
        /// the last row to answer decides what the form shows.
        /// </summary>
        private void SendRowData(DataGridViewRow row, string payload, SemaphoreSlim throttle) {
            try {
                string iface = (string)row.Cells[LazyStrings.CachedString20()].Tag;
                string address = (string)row.Cells[LazyStrings.CachedString21()].Value;
                GetDevice(iface, address)._io_interface.OpenPort_Check();
                GetDevice(iface, address)._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(payload));
                string response = ReadDeviceResponse(iface, address);
                if (response.Contains(LazyStrings.CachedString183())) {
                    if (!string.IsNullOrEmpty(JObject.Parse(response)[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString())) {
                        GetDevice(iface, address)._io_interface.OpenPort_Check();
                        GetDevice(iface, address)._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(_queryCommand));
                        response = ReadDeviceResponse(iface, address);
                        Console.WriteLine(response);
                        Handled_receive(response);
                    }
                    GetDevice(iface, address)._io_interface.ClosePort_Check();
                }
            }
            finally {
                try {
                    throttle.Release();
                    Global.ProgressFinished = true;
                }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>
        /// Reads 1024-byte chunks until the peer closes the connection (Receive returns 0) or a
        /// single Receive waits longer than timeout ms. The timeout applies to each call, not to
        /// the whole read, so a printer that keeps sending stretches the read. Any socket error
        /// other than a timeout is rethrown to the caller's catch.
        /// </summary>
        private static string ReceiveAll(Socket socket, int timeout) {
            StringBuilder buffer = new StringBuilder();
            byte[] bytes = new byte[1024];
            int count = 0;
            socket.ReceiveTimeout = timeout;
            do {
                try {
                    count = socket.Receive(bytes);
                    if (count > 0) {
                        buffer.Append(Encoding.UTF8.GetString(bytes, 0, count));
                    }
                }
                catch (SocketException ex) {
                    if (ex.SocketErrorCode == SocketError.TimedOut)
                        break;
                    throw;
                }
            }
            while (count > 0);
            return buffer.ToString();
        }

        /// <summary>
        /// The order is Shutdown, Disconnect, Close, Dispose. PrinterSocket is then set to null so
        /// that a later call starts with a new socket.
        /// </summary>
        private void CloseSocket() {
            PrinterSocket.Shutdown(SocketShutdown.Both);
            PrinterSocket.Disconnect(false);
            PrinterSocket.Close();
            PrinterSocket.Dispose();
            PrinterSocket = null;
        }

        /// <summary>
        /// Network save path. It connects to the IP on Port within Global.ConnectTimeOut ms; if
        /// that fails, the socket is closed and set to null and the method returns, and
        /// SaveCompleted still shows its message. Otherwise it sends the first request, sends
        /// _setCommand only when the JSON reply has a non-empty LazyStrings.Gk() value under
        /// CachedString183(), and closes the socket either way.
        /// </summary>
        public void ConnectAndQuery(object sender, DoWorkEventArgs e) {
            try {
                PrinterSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                PrinterSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);
                string ip = ((SortedList)e.Argument)[LazyStrings.NL()] as string;
                string query = ((SortedList)e.Argument)[LazyStrings.ba()] as string;
                // WaitOne returns false when the connect does not finish in time. Connected is
                // checked as well, because a connect that finishes and fails also ends the wait.
                if (!PrinterSocket.BeginConnect(ip, Port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !PrinterSocket.Connected) {
                    if (PrinterSocket.Connected) PrinterSocket.Disconnect(false);
                    PrinterSocket.Close();
                    PrinterSocket = null;
                    return;
                }
                PrinterSocket.Send(Encoding.UTF8.GetBytes(query));
                string responseData = ReceiveAll(PrinterSocket, 2000);
                // JObject.Parse runs only on text that contains the section name. Such text that
                // is not valid JSON throws, and the catch below handles it.
                if (responseData.Contains(LazyStrings.CachedString183())
                    && !string.IsNullOrEmpty(JObject.Parse(responseData)[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString())) {
                    string receive;
                    // The reply to the set command is read, with 500 ms allowed per receive, but
                    // it is not used.
                    Normal_send(PrinterSocket, _setCommand, out receive);
                }
                CloseSocket();
            }
            catch (Exception ex) {
                Console.WriteLine(LazyStrings.CachedString185() + ex.Message);
                CloseSocket();
            }
        }

        /// <summary>
        /// Sends command as UTF-8 and reads the reply with a 500 ms timeout per receive. receive is
        /// set to empty first, so it has a value even if Send throws.
        /// </summary>
        private void Normal_send(Socket socket, string command, out string receive) {
            receive = string.Empty;
            socket.Send(Encoding.UTF8.GetBytes(command));
            receive = ReceiveAll(socket, 500);
        }

        /// <summary>
        /// Network read path. After a passing first reply it closes this connection, waits 500 ms,
        /// sends _queryCommand over a new connection through SendRequest, and fills the controls
        /// from that reply. If the reply has no CachedString183() section, the socket is closed and
        /// no query is sent.
        /// </summary>
        public void ConnectAndSend(object sender, DoWorkEventArgs e) {
            try {
                PrinterSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                PrinterSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);
                string ip = ((SortedList)e.Argument)[LazyStrings.NL()] as string;
                string query = ((SortedList)e.Argument)[LazyStrings.ba()] as string;
                if (!PrinterSocket.BeginConnect(ip, Port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !PrinterSocket.Connected) {
                    if (PrinterSocket.Connected) PrinterSocket.Disconnect(false);
                    PrinterSocket.Close();
                    PrinterSocket = null;
                    return;
                }
                PrinterSocket.Send(Encoding.UTF8.GetBytes(query));
                string responseData = ReceiveAll(PrinterSocket, 2000);
                if (responseData.Contains(LazyStrings.CachedString183())) {
                    if (!string.IsNullOrEmpty(JObject.Parse(responseData)[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString())) {
                        CloseSocket();
                        Thread.Sleep(500);
                        // SendRequest puts its own socket into PrinterSocket and closes it itself,
                        // so nothing closes it here afterwards.
                        responseData = SendRequest(_queryCommand, ip);
                        Handled_receive(responseData);
                    }
                }
                else {
                    CloseSocket();
                }
            }
            catch (Exception ex) {
                Console.WriteLine(LazyStrings.CachedString185() + ex.Message);
                CloseSocket();
            }
        }

        /// <summary>
        /// Opens its own connection on PrinterSocket, sends one command, reads with a 2000 ms
        /// receive timeout and closes. A failed connect returns LazyStrings.CachedString45()
        /// instead of throwing; a failed send or receive throws to the caller.
        /// </summary>
        protected string SendRequest(string command, string IP) {
            PrinterSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            PrinterSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);
            if (!PrinterSocket.BeginConnect(IP, Port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !PrinterSocket.Connected) {
                if (PrinterSocket.Connected) PrinterSocket.Disconnect(false);
                PrinterSocket.Close();
                PrinterSocket = null;
                return LazyStrings.CachedString45();
            }
            PrinterSocket.Send(Encoding.UTF8.GetBytes(command));
            string receive = ReceiveAll(PrinterSocket, 2000);
            CloseSocket();
            return receive;
        }

        /// <summary>
        /// A missing section or key gives LazyStrings.CachedString45() instead of null, so callers
        /// never get null.
        /// </summary>
        private static string ReadText(JObject json, string key) {
            var value = json[LazyStrings.CachedString183()]?[key];
            return value?.ToString() ?? LazyStrings.CachedString45();
        }

        /// <summary>
        /// Returns null when the section or key is missing, and the switches in Handled_receive
        /// turn null into index 0. Otherwise the token is converted to int? through Newtonsoft's
        /// Value extension.
        /// </summary>
        private static int? ReadNumber(JObject json, string key) {
            var value = json[LazyStrings.CachedString183()]?[key];
            return value == null ? (int?)null : Extensions.Value<int?>(value);
        }

        /// <summary>
        /// Reverse of EdgeValue, but each index accepts two texts: LazyStrings.nC() or pW() give 1,
        /// nb() or pw() give 2, and anything else gives 0.
        /// </summary>
        private static int EdgeIndex(string text) {
            if (text == LazyStrings.nC() || text == LazyStrings.pW()) return 1;
            if (text == LazyStrings.nb() || text == LazyStrings.pw()) return 2;
            return 0;
        }

        /// <summary>
        /// LazyStrings.rA(), nJ(), ra() and rB() give indexes 1 to 4; any other text, including the
        /// value ReadText returns for a missing key, gives 0.
        /// </summary>
        private static int BackfeedIndex(string text) {
            if (text == LazyStrings.rA()) return 1;
            if (text == LazyStrings.nJ()) return 2;
            if (text == LazyStrings.ra()) return 3;
            if (text == LazyStrings.rB()) return 4;
            return 0;
        }

        /// <summary>
        /// Handled_receive runs on the worker thread, so the change is marshalled to the control's
        /// thread with Invoke, which waits until it has been made.
        /// </summary>
        private static void SetSelectedIndex(ComboBox box, int index) {
            if (box.InvokeRequired) {
                box.Invoke(new MethodInvoker(() => {
                    box.SelectedIndex = index;
                }));
            }
            else {
                box.SelectedIndex = index;
            }
        }

        /// <summary>
        /// A reply without the CachedString183() section leaves every control unchanged. Numeric
        /// values are shifted up by one to skip the index-0 item: an applicator value of 2 selects
        /// index 3, and any value outside 0 to 4 selects 0.
        /// </summary>
        private void Handled_receive(string receive) {
            if (receive.Contains(LazyStrings.CachedString183())) {
                JObject json = JObject.Parse(receive);

                int modeIndex;
                switch (ReadNumber(json, LazyStrings.Rw())) {
                    case 0: modeIndex = 1; break;
                    case 1: modeIndex = 2; break;
                    case 2: modeIndex = 3; break;
                    case 3: modeIndex = 4; break;
                    case 4: modeIndex = 5; break;
                    default: modeIndex = 0; break;
                }
                SetSelectedIndex(ApplicatorPort, modeIndex);

                int startPrintIndex;
                // The start-print value accepts only 0 and 1, which select indexes 1 and 2.
                switch (ReadNumber(json, LazyStrings.RX())) {
                    case 0: startPrintIndex = 1; break;
                    case 1: startPrintIndex = 2; break;
                    default: startPrintIndex = 0; break;
                }
                SetSelectedIndex(StartPrintSIG, startPrintIndex);

                SetSelectedIndex(ReprintMode, EdgeIndex(ReadText(json, LazyStrings.Rx())));
                SetSelectedIndex(RibbonLowMode, EdgeIndex(ReadText(json, LazyStrings.RY())));
                SetSelectedIndex(ErrorOnPause, EdgeIndex(ReadText(json, LazyStrings.Ry())));
                SetSelectedIndex(RibbonLowOutput, EdgeIndex(ReadText(json, LazyStrings.RZ())));
                SetSelectedIndex(Backfeed, BackfeedIndex(ReadText(json, LazyStrings.Rz())));

                // The delay is written as text with no range check here. Setting Text raises
                // DataReadyDelay_TextChanged, which replaces a non-number or a value above 9999.
                string dataReadyDelayString = ReadText(json, LazyStrings.rb());
                if (DataReadyDelay.InvokeRequired) {
                    DataReadyDelay.Invoke(new MethodInvoker(() => {
                        DataReadyDelay.Text = dataReadyDelayString;
                    }));
                }
                else {
                    DataReadyDelay.Text = dataReadyDelayString;
                }
            }
        }

        /// <summary>
        /// Closing the dialog lets ShowDialog in ShowProgress return. No result or error is shown
        /// after a read.
        /// </summary>
        private void LoadCompleted(object sender, RunWorkerCompletedEventArgs e) {
            _progressDialog.Close();
        }

        /// <summary>
        /// Shows the same message after every save; e is not inspected, so the message appears even
        /// when nothing reached the printer.
        /// </summary>
        private void SaveCompleted(object sender, RunWorkerCompletedEventArgs e) {
            _progressDialog.Close();
            Global.messageBox(Global.language_data[LazyStrings.qi()].ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
        }

        /// <summary>
        /// Files store each setting one below its combo index, so each value is shifted up by one
        /// here: a stored -1 selects the no-change item at 0, and a stored 0 selects the first real
        /// choice. If reading or parsing fails, the exception text is shown and the controls stay
        /// as they were.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = LazyStrings.qJ();
            openFileDialog.FileName = string.Empty;
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            GpioSettings settings = new GpioSettings();
            try {
                settings = XmlSerializeFunction.XmlDeserialize<GpioSettings>(File.ReadAllText(openFileDialog.FileName));
            }
            catch (Exception ex) {
                Global.messageBox(ex.ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
                return;
            }
            ApplicatorPort.SelectedIndex = Convert.ToInt32(settings.ApplicatorPort, CultureInfo.InvariantCulture) + 1;
            StartPrintSIG.SelectedIndex = Convert.ToInt32(settings.StartPrintSIG, CultureInfo.InvariantCulture) + 1;
            ReprintMode.SelectedIndex = Convert.ToInt32(settings.ReprintMode, CultureInfo.InvariantCulture) + 1;
            RibbonLowMode.SelectedIndex = Convert.ToInt32(settings.RibbonLowMode, CultureInfo.InvariantCulture) + 1;
            ErrorOnPause.SelectedIndex = Convert.ToInt32(settings.ErrorOnPause, CultureInfo.InvariantCulture) + 1;
            RibbonLowOutput.SelectedIndex = Convert.ToInt32(settings.RibbonLowOutput, CultureInfo.InvariantCulture) + 1;
            Backfeed.SelectedIndex = Convert.ToInt32(settings.Backfeed, CultureInfo.InvariantCulture) + 1;
            // A delay outside 0 to 9999 clears the box. A null delay clears it too, because a
            // nullable without a value compares false in both tests.
            if (settings.DataReadyDelay >= 0 && settings.DataReadyDelay <= 9999) {
                DataReadyDelay.Text = settings.DataReadyDelay.ToString();
            }
            else {
                DataReadyDelay.Text = LazyStrings.CachedString45();
            }

            // Reapplies the permission check after the controls change.
            initial_InputMode_displayed();
            Global.messageBox(Global.language_data[LazyStrings.qj()].ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
        }

        /// <summary>
        /// Each combo index is stored minus one, so the no-change item becomes -1 and import turns
        /// it back into 0. A delay that does not parse leaves whatever new GpioSettings() holds.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = LazyStrings.qJ();
            saveFileDialog.FileName = LazyStrings.rC();
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            if (saveFileDialog.FileName.Length == 0) return;
            GpioSettings settings = new GpioSettings();
            settings.ApplicatorPort = ApplicatorPort.SelectedIndex - 1;
            settings.StartPrintSIG = StartPrintSIG.SelectedIndex - 1;
            settings.ReprintMode = ReprintMode.SelectedIndex - 1;
            settings.RibbonLowMode = RibbonLowMode.SelectedIndex - 1;
            settings.ErrorOnPause = ErrorOnPause.SelectedIndex - 1;
            settings.RibbonLowOutput = RibbonLowOutput.SelectedIndex - 1;
            settings.Backfeed = Backfeed.SelectedIndex - 1;
            string dataReadyDelayString = DataReadyDelay.Text;
            if (!string.IsNullOrWhiteSpace(dataReadyDelayString) && int.TryParse(dataReadyDelayString, out int dataReadyDelayResult)) {
                settings.DataReadyDelay = dataReadyDelayResult;
            }

            try {
                File.WriteAllText(saveFileDialog.FileName, XmlSerializeFunction.XmlSerialize(settings));
            }
            catch (Exception ex) {
                Global.messageBox(ex.ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
                return;
            }
            Global.messageBox(Global.language_data[LazyStrings.CachedString329()].ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
        }

        private void DataReadyDelay_KeyPress(object sender, KeyPressEventArgs e) {
            // 只允许数字输入和退格键
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back) {
                e.Handled = true;
            }
        }

        private void DataReadyDelay_TextChanged(object sender, EventArgs e) {
            // An empty box is allowed; it means no delay is added to the set command and a null
            // delay is saved to the model.
            if (string.IsNullOrEmpty(DataReadyDelay.Text)) {
                return;
            }
            // KeyPress does not catch pasted text, so this check also covers it. Non-numbers and
            // values above 9999 are replaced by LazyStrings.rc(), and the caret moves to the end.
            if (!int.TryParse(DataReadyDelay.Text, out int result) || result > 9999) {
                DataReadyDelay.Text = LazyStrings.rc();
                DataReadyDelay.SelectionStart = DataReadyDelay.Text.Length;
            }
        }

        /// <summary>
        /// Stores raw combo indexes, not the shifted values used in files and device replies, which
        /// matches how the constructor reads them back. A blank or unparsable delay becomes null.
        /// </summary>
        private void SelectSetting_FormClosing(object sender, FormClosingEventArgs e) {
            this.model.ApplicatorPort = ApplicatorPort.SelectedIndex;
            this.model.StartPrintSIG = StartPrintSIG.SelectedIndex;
            this.model.ReprintMode = ReprintMode.SelectedIndex;
            this.model.RibbonLowMode = RibbonLowMode.SelectedIndex;
            this.model.ErrorOnPause = ErrorOnPause.SelectedIndex;
            this.model.RibbonLowOutput = RibbonLowOutput.SelectedIndex;
            this.model.Backfeed = Backfeed.SelectedIndex;
            string dataReadyDelayString = DataReadyDelay.Text;
            if (!string.IsNullOrWhiteSpace(dataReadyDelayString) && int.TryParse(dataReadyDelayString, out int dataReadyDelayResult)) {
                this.model.DataReadyDelay = dataReadyDelayResult;
            }
            else {
                this.model.DataReadyDelay = null;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every combo box starts with a single LazyStrings.CachedString45() item,
        /// which becomes index 0 once initial_language_text appends the real choices. The Click,
        /// TextChanged, KeyPress and FormClosing handlers are wired here.
        /// </summary>
        private void InitializeComponent() {
            button_save = new Button();
            button_read = new Button();
            label_mode = new Label();
            label_StartPrintSIG = new Label();
            label_Reprint = new Label();
            label_RibbonLow = new Label();
            ApplicatorPort = new ComboBox();
            StartPrintSIG = new ComboBox();
            ReprintMode = new ComboBox();
            RibbonLowMode = new ComboBox();
            menuStrip_exit = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            importToolStripMenuItem = new ToolStripMenuItem();
            exportToolStripMenuItem = new ToolStripMenuItem();
            Backfeed = new ComboBox();
            RibbonLowOutput = new ComboBox();
            ErrorOnPause = new ComboBox();
            label_Backfeed = new Label();
            label_RibbonLowOutput = new Label();
            label_ErrorOnPause = new Label();
            label_DataReadyDelay = new Label();
            DataReadyDelay = new TextBox();
            label6 = new Label();
            menuStrip_exit.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_save
            // 
            button_save.AutoEllipsis = true;
            button_save.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_save.Location = new Point(111, 331);
            button_save.Name = LazyStrings.qk();
            button_save.Size = new Size(80, 30);
            button_save.TabIndex = 123;
            button_save.Text = LazyStrings.CachedString143();
            button_save.UseVisualStyleBackColor = true;
            button_save.Click += new EventHandler(this.button_save_Click);
            // 
            // button_read
            // 
            button_read.AutoEllipsis = true;
            button_read.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            button_read.Location = new Point(197, 331);
            button_read.Name = LazyStrings.qL();
            button_read.Size = new Size(80, 30);
            button_read.TabIndex = 122;
            button_read.Text = LazyStrings.CachedString136();
            button_read.UseVisualStyleBackColor = true;
            button_read.Click += new EventHandler(this.button_read_Click);
            // 
            // label_mode
            // 
            label_mode.AutoSize = true;
            label_mode.Location = new Point(40, 40);
            label_mode.Name = LazyStrings.rD();
            label_mode.Size = new Size(89, 15);
            label_mode.TabIndex = 124;
            label_mode.Text = LazyStrings.rd();
            // 
            // label_StartPrintSIG
            // 
            label_StartPrintSIG.AutoSize = true;
            label_StartPrintSIG.Location = new Point(40, 76);
            label_StartPrintSIG.Name = LazyStrings.rE();
            label_StartPrintSIG.Size = new Size(86, 15);
            label_StartPrintSIG.TabIndex = 124;
            label_StartPrintSIG.Text = LazyStrings.re();
            // 
            // label_Reprint
            // 
            label_Reprint.AutoSize = true;
            label_Reprint.Location = new Point(40, 112);
            label_Reprint.Name = LazyStrings.rF();
            label_Reprint.Size = new Size(83, 15);
            label_Reprint.TabIndex = 124;
            label_Reprint.Text = LazyStrings.rf();
            // 
            // label_RibbonLow
            // 
            label_RibbonLow.AutoSize = true;
            label_RibbonLow.Location = new Point(40, 148);
            label_RibbonLow.Name = LazyStrings.rG();
            label_RibbonLow.Size = new Size(109, 15);
            label_RibbonLow.TabIndex = 124;
            label_RibbonLow.Text = LazyStrings.rg();
            // 
            // ApplicatorPort
            // 
            ApplicatorPort.DropDownStyle = ComboBoxStyle.DropDownList;
            ApplicatorPort.FormattingEnabled = true;
            ApplicatorPort.Items.AddRange(new object[] { LazyStrings.CachedString45() });
            ApplicatorPort.Location = new Point(186, 37);
            ApplicatorPort.Name = LazyStrings.rH();
            ApplicatorPort.Size = new Size(150, 23);
            ApplicatorPort.TabIndex = 125;
            // 
            // StartPrintSIG
            // 
            StartPrintSIG.DropDownStyle = ComboBoxStyle.DropDownList;
            StartPrintSIG.FormattingEnabled = true;
            StartPrintSIG.Items.AddRange(new object[] { LazyStrings.CachedString45() });
            StartPrintSIG.Location = new Point(186, 73);
            StartPrintSIG.Name = LazyStrings.rh();
            StartPrintSIG.Size = new Size(150, 23);
            StartPrintSIG.TabIndex = 125;
            // 
            // ReprintMode
            // 
            ReprintMode.DropDownStyle = ComboBoxStyle.DropDownList;
            ReprintMode.FormattingEnabled = true;
            ReprintMode.Items.AddRange(new object[] { LazyStrings.CachedString45() });
            ReprintMode.Location = new Point(186, 109);
            ReprintMode.Name = LazyStrings.rI();
            ReprintMode.Size = new Size(150, 23);
            ReprintMode.TabIndex = 125;
            // 
            // RibbonLowMode
            // 
            RibbonLowMode.DropDownStyle = ComboBoxStyle.DropDownList;
            RibbonLowMode.FormattingEnabled = true;
            RibbonLowMode.Items.AddRange(new object[] { LazyStrings.CachedString45() });
            RibbonLowMode.Location = new Point(186, 145);
            RibbonLowMode.Name = LazyStrings.ri();
            RibbonLowMode.Size = new Size(150, 23);
            RibbonLowMode.TabIndex = 125;
            // 
            // menuStrip_exit
            // 
            menuStrip_exit.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem });
            menuStrip_exit.Location = new Point(0, 0);
            menuStrip_exit.Name = LazyStrings.Or();
            menuStrip_exit.Size = new Size(384, 24);
            menuStrip_exit.TabIndex = 126;
            menuStrip_exit.Text = LazyStrings.Or();
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { importToolStripMenuItem, exportToolStripMenuItem });
            fileToolStripMenuItem.Name = LazyStrings.ql();
            fileToolStripMenuItem.Size = new Size(38, 20);
            fileToolStripMenuItem.Text = LazyStrings.qA();
            // 
            // importToolStripMenuItem
            // 
            importToolStripMenuItem.Name = LazyStrings.qM();
            importToolStripMenuItem.Size = new Size(103, 22);
            importToolStripMenuItem.Text = LazyStrings.CachedString309();
            importToolStripMenuItem.Click += new EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            exportToolStripMenuItem.Name = LazyStrings.qm();
            exportToolStripMenuItem.Size = new Size(103, 22);
            exportToolStripMenuItem.Text = LazyStrings.CachedString76();
            exportToolStripMenuItem.Click += new EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // Backfeed
            // 
            Backfeed.DropDownStyle = ComboBoxStyle.DropDownList;
            Backfeed.FormattingEnabled = true;
            Backfeed.Items.AddRange(new object[] { LazyStrings.CachedString45() });
            Backfeed.Location = new Point(186, 254);
            Backfeed.Name = LazyStrings.rJ();
            Backfeed.Size = new Size(150, 23);
            Backfeed.TabIndex = 130;
            // 
            // RibbonLowOutput
            // 
            RibbonLowOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            RibbonLowOutput.FormattingEnabled = true;
            RibbonLowOutput.Items.AddRange(new object[] { LazyStrings.CachedString45() });
            RibbonLowOutput.Location = new Point(186, 218);
            RibbonLowOutput.Name = LazyStrings.rj();
            RibbonLowOutput.Size = new Size(150, 23);
            RibbonLowOutput.TabIndex = 131;
            // 
            // ErrorOnPause
            // 
            ErrorOnPause.DropDownStyle = ComboBoxStyle.DropDownList;
            ErrorOnPause.FormattingEnabled = true;
            ErrorOnPause.Items.AddRange(new object[] { LazyStrings.CachedString45() });
            ErrorOnPause.Location = new Point(186, 182);
            ErrorOnPause.Name = LazyStrings.rK();
            ErrorOnPause.Size = new Size(150, 23);
            ErrorOnPause.TabIndex = 132;
            // 
            // label_Backfeed
            // 
            label_Backfeed.AutoSize = true;
            label_Backfeed.Location = new Point(40, 257);
            label_Backfeed.Name = LazyStrings.CachedString271();
            label_Backfeed.Size = new Size(61, 15);
            label_Backfeed.TabIndex = 127;
            label_Backfeed.Text = LazyStrings.rk();
            // 
            // label_RibbonLowOutput
            // 
            label_RibbonLowOutput.AutoSize = true;
            label_RibbonLowOutput.Location = new Point(40, 221);
            label_RibbonLowOutput.Name = LazyStrings.CachedString273();
            label_RibbonLowOutput.Size = new Size(115, 15);
            label_RibbonLowOutput.TabIndex = 128;
            label_RibbonLowOutput.Text = LazyStrings.rL();
            // 
            // label_ErrorOnPause
            // 
            label_ErrorOnPause.AutoSize = true;
            label_ErrorOnPause.Location = new Point(40, 185);
            label_ErrorOnPause.Name = LazyStrings.QN();
            label_ErrorOnPause.Size = new Size(95, 15);
            label_ErrorOnPause.TabIndex = 129;
            label_ErrorOnPause.Text = LazyStrings.rl();
            // 
            // label_DataReadyDelay
            // 
            label_DataReadyDelay.AutoSize = true;
            label_DataReadyDelay.Location = new Point(39, 292);
            label_DataReadyDelay.Name = LazyStrings.Qo();
            label_DataReadyDelay.Size = new Size(108, 15);
            label_DataReadyDelay.TabIndex = 133;
            label_DataReadyDelay.Text = LazyStrings.rM();
            // 
            // DataReadyDelay
            // 
            DataReadyDelay.Location = new Point(186, 289);
            DataReadyDelay.Name = LazyStrings.rm();
            DataReadyDelay.Size = new Size(115, 21);
            DataReadyDelay.TabIndex = 134;
            DataReadyDelay.TextChanged += new EventHandler(this.DataReadyDelay_TextChanged);
            DataReadyDelay.KeyPress += new KeyPressEventHandler(this.DataReadyDelay_KeyPress);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(311, 292);
            label6.Name = LazyStrings.rN();
            label6.Size = new Size(64, 15);
            label6.TabIndex = 135;
            label6.Text = LazyStrings.rn();
            // 
            // PrinterSettingsForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 376);
            this.Controls.Add(label6);
            this.Controls.Add(DataReadyDelay);
            this.Controls.Add(label_DataReadyDelay);
            this.Controls.Add(Backfeed);
            this.Controls.Add(RibbonLowOutput);
            this.Controls.Add(ErrorOnPause);
            this.Controls.Add(label_Backfeed);
            this.Controls.Add(label_RibbonLowOutput);
            this.Controls.Add(label_ErrorOnPause);
            this.Controls.Add(RibbonLowMode);
            this.Controls.Add(ReprintMode);
            this.Controls.Add(StartPrintSIG);
            this.Controls.Add(ApplicatorPort);
            this.Controls.Add(label_RibbonLow);
            this.Controls.Add(label_Reprint);
            this.Controls.Add(label_StartPrintSIG);
            this.Controls.Add(label_mode);
            this.Controls.Add(button_save);
            this.Controls.Add(button_read);
            this.Controls.Add(menuStrip_exit);
            this.Font = new Font(LazyStrings.CachedString14(), 9F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MainMenuStrip = menuStrip_exit;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = LazyStrings.rO();
            ShowIcon = false;
            this.Text = LazyStrings.qZ();
            FormClosing += new FormClosingEventHandler(this.SelectSetting_FormClosing);
            menuStrip_exit.ResumeLayout(false);
            menuStrip_exit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Primary is 1 and Secondary is 2; no member has the value 0.
        /// </summary>
        public enum PortMode : int {
            Primary = 1,
            Secondary = 2,
        }
    }
}
