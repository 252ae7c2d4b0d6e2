/*
 * Runs one of four actions against the rows shared through Global.SelectedRow, using a modal
 * TimeWaitingDialog_BGWorker as the worker host. Each button handler scans the rows for the first
 * one with a non-empty tag in the CachedString20 cell. If that tag equals the CachedString177
 * constant, one device is contacted over TCP at the row's IP and Port. Otherwise the whole list
 * goes to RunBatchWork, which drives each device through its _io_interface with bounded
 * parallelism. The handler must set actionKind and commandText before ShowDialog, because the
 * worker thread reads them. The mode combo box feeds a suffix into commandText and is also set
 * from device replies.
 */
using App.Devices;
using Newtonsoft.Json.Linq;
using Localization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using static VELSANIX.GlobalData.Structure;

namespace App.Dialogs
{
    public partial class SendForm : Form
    {
        /// <summary>
        /// The constructor replaces this with the Global.SelectedRow list itself, a reference to
        /// the same object, so the handlers and RunBatchWork work on the same rows.
        /// </summary>
        private List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
        /// <summary>
        /// TCP port used by SendAndReceive, SendAndReceiveOnce and SendCommand. It is public, so a
        /// caller can change it before any button is clicked.
        /// </summary>
        public int Port = 3007;
        /// <summary>
        /// Shared by the three socket methods. Each one creates a fresh socket here and sets the
        /// field back to null after closing it, so only one socket exchange can use the field at a
        /// time.
        /// </summary>
        protected Socket Connection = null;
        /// <summary>
        /// WorkCompleted closes whichever dialog is stored here, so each handler assigns its new
        /// dialog to this field before calling ShowDialog.
        /// </summary>
        private TimeWaitingDialog_BGWorker progressDialog = null;
        /// <summary>
        /// Index of the row found by the handler's scan. Only the single-device path uses it, to
        /// read that row's IP cell.
        /// </summary>
        private int selectedRowIndex;
        /// <summary>
        /// Holds an ActionKind value written on the UI thread by the click handlers and read by
        /// RunBatchWork's tasks to choose the follow-up exchange. The initial 0 is not an
        /// ActionKind member.
        /// </summary>
        private int actionKind = 0;
        /// <summary>
        /// Follow-up command sent by SendAndReceiveOnce, and by RunBatchWork for the second, third
        /// and fourth actions. firstActionButton_Click never rewrites it, because neither of its
        /// paths sends it.
        /// </summary>
        private string commandText = LazyStrings.CachedString45();
        public SendForm()
        {
            //
            // Windows Form 設計工具支援的必要項
            //
            InitializeComponent();

            // With more than one selected row the first action is disabled, so a multi-row
            // selection can only reach the other three actions. With zero rows the button stays
            // enabled, but its scan finds nothing and the handler returns.
            selectedRows = Global.SelectedRow;

            if (selectedRows.Count > 1)
            {
                firstActionButton.Enabled = false;
            }
            else
            {
                firstActionButton.Enabled = true;
            }

            // Must follow InitializeComponent, because it overwrites the designer's button
            // captions and appends to the combo's designer item list.
            INIT();
        }
        private void INIT()
        {
            // Replaces the designer's default captions with text looked up in
            // Global.language_data.
            secondActionButton.Text = Global.language_data[LazyStrings.CachedString143()].ToString();
            firstActionButton.Text = Global.language_data[LazyStrings.CachedString136()].ToString();
            thirdActionButton.Text = Global.language_data[LazyStrings.CachedString76()].ToString();
            fourthActionButton.Text = Global.language_data[LazyStrings.RG()].ToString();

            // The designer already added one item, so after these two the combo holds indices 0, 1
            // and 2. Index 0 makes BuildModeSuffix return null (no suffix), and ApplyResponse only
            // ever selects 1 or 2.
            modeComboBox.Items.Add(LazyStrings.tG());
            modeComboBox.Items.Add(LazyStrings.tg());
            modeComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Second action. Either sends the mode-dependent command to one device via
        /// SendAndReceiveOnce, or runs RunBatchWork over every selected row.
        /// </summary>
        private void secondActionButton_Click(object sender, EventArgs e)
        {
            int target = 0;
            actionKind = (int)ActionKind.SecondAction;

            // Stops at the first row whose tag is non-empty and sets target to 1 (tag equals
            // CachedString177) or 2 (any other tag). For tags ["", "X"], index 1 is chosen with
            // target 2. If every tag is empty, target stays 0.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                string barcode = selectedRows[i].Cells[LazyStrings.CachedString20()].Tag.ToString();
                if (!string.IsNullOrEmpty(barcode))
                {
                    if (barcode == LazyStrings.CachedString177())
                    {
                        target = 1;
                        selectedRowIndex = i;
                        break;
                    }
                    else
                    {
                        target = 2;
                        selectedRowIndex = i;
                        break;
                    }
                }
            }

            // No row qualified, so no dialog is shown and nothing is sent.
            if (target == 0)
            {
                return;
            }
            else if (target == 1)
            {
                SortedList args = new SortedList();
                // A match with the same constant commandText starts from ends the handler before
                // any dialog or socket is created.
                string IP = this.selectedRows[selectedRowIndex].Cells[LazyStrings.CachedString186()].Value.ToString(); ;
                if (IP == LazyStrings.CachedString45())
                {
                    return;
                }
                // SendAndReceiveOnce reads the IP under the NL key and the first request under the
                // CachedString157 key, so these keys must match on both sides.
                args.Add(LazyStrings.NL(), IP);
                string request = LazyStrings.pA();
                args.Add(LazyStrings.CachedString157(), request);

                // Built as base + optional mode suffix + tail. With combo index 0 the suffix is
                // null and the result is tH + pB. With index 1 it is tH + Ji + th + tL + pB.
                commandText = LazyStrings.tH();
                string suffix = BuildModeSuffix(LazyStrings.th(), modeComboBox);
                if (!string.IsNullOrEmpty(suffix)) { commandText = commandText + suffix; }
                commandText = commandText + LazyStrings.pB();

                // A new dialog per click runs SendAndReceiveOnce with args on its worker.
                // ShowDialog blocks this handler until WorkCompleted closes the dialog.
                progressDialog = new TimeWaitingDialog_BGWorker();
                progressDialog.setDoWork(new DoWorkEventHandler(SendAndReceiveOnce));
                progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(WorkCompleted));
                progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                progressDialog.setArgs(args);
                progressDialog.StartPosition = FormStartPosition.CenterParent;
                progressDialog.ShowDialog();
            }
            else
            {
                // The batch receives the whole shared selection, not just the row the scan picked,
                // and RunBatchWork does its own filtering.
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                rows = Global.SelectedRow;

                SortedList args = new SortedList();
                // RunBatchWork reads the row list under CachedString276 and the first request, pF,
                // under CachedString157. pF is sent to every device before any follow-up.
                args.Add(LazyStrings.CachedString276(), rows);
                string request = LazyStrings.pF();
                args.Add(LazyStrings.CachedString157(), request);

                // Same base-plus-suffix-plus-tail layout as the single-device path, but with the
                // batch's own base and tail.
                commandText = LazyStrings.tI();
                string suffix = BuildModeSuffix(LazyStrings.th(), modeComboBox);
                if (!string.IsNullOrEmpty(suffix)) { commandText = commandText + suffix; }
                commandText = commandText + LazyStrings.pj();

                progressDialog = new TimeWaitingDialog_BGWorker();
                progressDialog.setDoWork(new DoWorkEventHandler(RunBatchWork));
                progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(WorkCompleted));
                progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                progressDialog.setArgs(args);
                progressDialog.StartPosition = FormStartPosition.CenterParent;
                progressDialog.ShowDialog();
            }
        }

        /// <summary>
        /// First action. The single-device path uses SendAndReceive, which queries again over a new
        /// connection and applies the reply to the mode combo. The batch path does the same per
        /// device inside RunBatchWork.
        /// </summary>
        private void firstActionButton_Click(object sender, EventArgs e)
        {
            int target = 0;
            actionKind = (int)ActionKind.FirstAction;

            for (int i = 0; i < selectedRows.Count; i++)
            {
                string barcode = selectedRows[i].Cells[LazyStrings.CachedString20()].Tag.ToString();
                if (!string.IsNullOrEmpty(barcode))
                {
                    if (barcode == LazyStrings.CachedString177())
                    {
                        target = 1;
                        selectedRowIndex = i;
                        break;
                    }
                    else
                    {
                        target = 2;
                        selectedRowIndex = i;
                        break;
                    }
                }
            }

            if (target == 0)
            {
                return;
            }
            else if (target == 1)
            {
                SortedList args = new SortedList();
                string IP = this.selectedRows[selectedRowIndex].Cells[LazyStrings.CachedString186()].Value.ToString(); ;
                if (IP == LazyStrings.CachedString45())
                {
                    return;
                }
                args.Add(LazyStrings.NL(), IP);
                string request = LazyStrings.pA();
                args.Add(LazyStrings.CachedString157(), request);

                progressDialog = new TimeWaitingDialog_BGWorker();
                // SendAndReceive ignores commandText. Its follow-up query is fixed inside that
                // method.
                progressDialog.setDoWork(new DoWorkEventHandler(SendAndReceive));
                progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(WorkCompleted));
                progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                progressDialog.setArgs(args);
                progressDialog.StartPosition = FormStartPosition.CenterParent;
                progressDialog.ShowDialog();
            }
            else
            {
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                rows = Global.SelectedRow;

                SortedList args = new SortedList();
                args.Add(LazyStrings.CachedString276(), rows);
                string request = LazyStrings.pF();
                args.Add(LazyStrings.CachedString157(), request);

                progressDialog = new TimeWaitingDialog_BGWorker();
                progressDialog.setDoWork(new DoWorkEventHandler(RunBatchWork));
                progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(WorkCompleted));
                progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                progressDialog.setArgs(args);
                progressDialog.StartPosition = FormStartPosition.CenterParent;
                progressDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Third action. It follows the same scan and dispatch as the second action, but sends a
        /// fixed follow-up with no mode suffix.
        /// </summary>
        private void thirdActionButton_Click(object sender, EventArgs e)
        {
            int target = 0;
            actionKind = (int)ActionKind.ThirdAction;

            for (int i = 0; i < selectedRows.Count; i++)
            {
                string barcode = selectedRows[i].Cells[LazyStrings.CachedString20()].Tag.ToString();
                if (!string.IsNullOrEmpty(barcode))
                {
                    if (barcode == LazyStrings.CachedString177())
                    {
                        target = 1;
                        selectedRowIndex = i;
                        break;
                    }
                    else
                    {
                        target = 2;
                        selectedRowIndex = i;
                        break;
                    }
                }
            }

            if (target == 0)
            {
                return;
            }
            else if (target == 1)
            {
                SortedList args = new SortedList();
                string IP = this.selectedRows[selectedRowIndex].Cells[LazyStrings.CachedString186()].Value.ToString(); ;
                if (IP == LazyStrings.CachedString45())
                {
                    return;
                }
                args.Add(LazyStrings.NL(), IP);
                string request = LazyStrings.pA();
                args.Add(LazyStrings.CachedString157(), request);

                // A fixed command: the mode combo is not consulted for this action.
                commandText = LazyStrings.ti();
                progressDialog = new TimeWaitingDialog_BGWorker();
                progressDialog.setDoWork(new DoWorkEventHandler(SendAndReceiveOnce));
                progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(WorkCompleted));
                progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                progressDialog.setArgs(args);
                progressDialog.StartPosition = FormStartPosition.CenterParent;
                progressDialog.ShowDialog();
            }
            else
            {
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                rows = Global.SelectedRow;

                SortedList args = new SortedList();
                args.Add(LazyStrings.CachedString276(), rows);
                string request = LazyStrings.pF();
                args.Add(LazyStrings.CachedString157(), request);

                // Batch follow-up for the third action, also fixed and independent of the combo
                // selection.
                commandText = LazyStrings.tJ();

                progressDialog = new TimeWaitingDialog_BGWorker();
                progressDialog.setDoWork(new DoWorkEventHandler(RunBatchWork));
                progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(WorkCompleted));
                progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                progressDialog.setArgs(args);
                progressDialog.StartPosition = FormStartPosition.CenterParent;
                progressDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Fourth action. It has the same structure as the third action, with its own fixed
        /// follow-up commands.
        /// </summary>
        private void fourthActionButton_Click(object sender, EventArgs e)
        {
            int target = 0;
            actionKind = (int)ActionKind.FourthAction;

            for (int i = 0; i < selectedRows.Count; i++)
            {
                string barcode = selectedRows[i].Cells[LazyStrings.CachedString20()].Tag.ToString();
                if (!string.IsNullOrEmpty(barcode))
                {
                    if (barcode == LazyStrings.CachedString177())
                    {
                        target = 1;
                        selectedRowIndex = i;
                        break;
                    }
                    else
                    {
                        target = 2;
                        selectedRowIndex = i;
                        break;
                    }
                }
            }

            if (target == 0)
            {
                return;
            }
            else if (target == 1)
            {
                SortedList args = new SortedList();
                string IP = this.selectedRows[selectedRowIndex].Cells[LazyStrings.CachedString186()].Value.ToString();
                if (IP == LazyStrings.CachedString45())
                {
                    return;
                }
                args.Add(LazyStrings.NL(), IP);
                string request = LazyStrings.pA();
                args.Add(LazyStrings.CachedString157(), request);

                // A fixed single-device follow-up for this action. The combo selection is not
                // read.
                commandText = LazyStrings.tj();
                progressDialog = new TimeWaitingDialog_BGWorker();
                progressDialog.setDoWork(new DoWorkEventHandler(SendAndReceiveOnce));
                progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(WorkCompleted));
                progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                progressDialog.setArgs(args);
                progressDialog.StartPosition = FormStartPosition.CenterParent;
                progressDialog.ShowDialog();
            }
            else
            {
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                rows = Global.SelectedRow;

                SortedList args = new SortedList();
                args.Add(LazyStrings.CachedString276(), rows);
                string request = LazyStrings.pF();
                args.Add(LazyStrings.CachedString157(), request);

                // Fixed batch follow-up for the fourth action, sent by RunBatchWork after a
                // qualifying first reply.
                commandText = LazyStrings.tK();

                progressDialog = new TimeWaitingDialog_BGWorker();
                progressDialog.setDoWork(new DoWorkEventHandler(RunBatchWork));
                progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(WorkCompleted));
                progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                progressDialog.setArgs(args);
                progressDialog.StartPosition = FormStartPosition.CenterParent;
                progressDialog.ShowDialog();
            }
        }
        /// <summary>
        /// Worker body for every batch path. It runs only when Global.jobflag is at or below
        /// JOB_FLAG_CLOSED and marks the job closed while it runs. It walks Global._Interface in
        /// order and, for each entry, starts one task per matching row. It waits for those tasks
        /// before moving to the next interface, and finally sets the flag to JOB_FLAG_FREE. Any
        /// exception in this outer body also frees the flag, so a later batch can start.
        /// </summary>
        public void RunBatchWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // If another job holds a flag above JOB_FLAG_CLOSED, the method does nothing and
                // the dialog simply closes.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    // Cancelling first stops any earlier batch still blocked on the old token in
                    // semaphore.Wait or Task.WaitAll. Replacing the source afterwards gives this
                    // run an uncancelled token. Reversing the order would leave the old holders
                    // uncancelled.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken ct = Global.cts.Token;


                    // With `as`, a wrong-typed argument becomes null. The foreach over null rows
                    // then throws, and the outer catch resets jobflag.
                    List<DataGridViewRow> rows = ((SortedList)e.Argument)[LazyStrings.CachedString276()] as List<DataGridViewRow>;
                    string jobStr = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as string;

                    // Caps concurrent device tasks at Global.MaxTask. The semaphore is disposed
                    // when this block ends, even if tasks are still running after a cancelled
                    // wait.
                    using (SemaphoreSlim semaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        // Interfaces are handled one after another. Rows are grouped by comparing
                        // their CachedString20 tag with the interface entry.
                        for (int p = 0; p < Global._Interface.Length; p++)
                        {
                            List<Task> taskList = new List<Task>();
                            foreach (DataGridViewRow row in rows)
                            {
                                // Rows whose CachedString41 tag equals CachedString42 are skipped
                                // entirely.
                                if (!((string)row.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42()))
                                {
                                    if (((string)row.Cells[LazyStrings.CachedString20()].Tag).Equals(Global._Interface[p]))
                                    {
                                        // Blocks this worker thread until a slot is free. With
                                        // MaxTask 4 and 10 matching rows, the fifth task starts
                                        // only after one of the first four releases. A cancelled
                                        // token makes this throw, and the outer catch frees the
                                        // flag.
                                        semaphore.Wait(ct);

                                        // The foreach variable row is a fresh variable per
                                        // iteration in C# 5 and later, so each task's closure sees
                                        // its own row.
                                        Task task = Task.Factory.StartNew(() =>
                                        {
                                            try
                                            {
                                                // Together, barcode and key select the DeviceInfo at
                                                // Global.Device_List[barcode][key]. Every send and
                                                // read in this task goes through that device's
                                                // _io_interface.
                                                string barcode = (string)row.Cells[LazyStrings.CachedString20()].Tag;
                                                string key = (string)row.Cells[LazyStrings.CachedString21()].Value;
                                                StringBuilder sb = new StringBuilder();

                                                ((DeviceInfo)((SortedList)Global.Device_List[barcode])[key])._io_interface.OpenPort_Check();
                                                ((DeviceInfo)((SortedList)Global.Device_List[barcode])[key])._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(jobStr));

                                                bool end = false;
                                                string s = LazyStrings.CachedString45();
                                                byte[] received;
                                                // Keeps reading until one of the end markers has
                                                // been seen and a read then comes back empty, so any
                                                // data still in flight after the marker is
                                                // collected. A printer that sends nothing for
                                                // Global.ConnectTimeOut ends the read.
                                                DateTime lastData = DateTime.Now;
                                                while (true)
                                                {
                                                    received = ((DeviceInfo)((SortedList)Global.Device_List[barcode])[key])._io_interface.ReceiveData_Check();
                                                    // lastData moves forward only on non-empty reads.
                                                    // With ConnectTimeOut 3000 and a silent device, the
                                                    // loop runs about 3000 ms of 10 ms sleeps before an
                                                    // empty read ends it.
                                                    lastData = received.Length > 0 ? DateTime.Now : lastData;
                                                    Thread.Sleep(10);

                                                    if ((end || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && received.Length == 0)
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        // The full accumulated text is rebuilt after each
                                                        // read, so an end marker split across two reads is
                                                        // still found.
                                                        sb.Append(Encoding.UTF8.GetString(received, 0, received.Length));
                                                        s = sb.ToString();

                                                        // Finding any of the three markers only sets the
                                                        // flag. The loop keeps reading until the next empty
                                                        // read.
                                                        if (s.Contains(LazyStrings.Qe()) || s.Contains(LazyStrings.QF()) || s.Contains(LazyStrings.Qf()))
                                                        {
                                                            end = true;
                                                        }
                                                    }
                                                }
                                                // The builder is cleared so the follow-up exchange
                                                // below starts from empty text.
                                                string rxStr = sb.ToString();
                                                sb.Clear();

                                                // The reply must contain the CachedString183 text
                                                // and then parse as a JSON object. A parse failure,
                                                // or a missing Gk field, throws and ends this task.
                                                // The finally block still releases its slot.
                                                if (rxStr.Contains(LazyStrings.CachedString183()))
                                                {
                                                    if (!string.IsNullOrEmpty(JObject.Parse(rxStr)[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString()))
                                                    {
                                                        // actionKind was set on the UI thread before the
                                                        // dialog started and is only read here.
                                                        switch (this.actionKind)
                                                        {
                                                            case ((int)ActionKind.FirstAction):
                                                                {
                                                                    // The first action sends the fixed command aAa and
                                                                    // reads the reply with the same end-marker and
                                                                    // idle-timeout rules.
                                                                    string x = LazyStrings.aAa();

                                                                    ((DeviceInfo)((SortedList)Global.Device_List[barcode])[key])._io_interface.OpenPort_Check();
                                                                    ((DeviceInfo)((SortedList)Global.Device_List[barcode])[key])._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(x));

                                                                    end = false;
                                                                    s = LazyStrings.CachedString45();
                                                                    lastData = DateTime.Now;
                                                                    while (true)
                                                                    {
                                                                        received = ((DeviceInfo)((SortedList)Global.Device_List[barcode])[key])._io_interface.ReceiveData_Check();
                                                                        lastData = received.Length > 0 ? DateTime.Now : lastData;
                                                                        Thread.Sleep(10);

                                                                        if ((end || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && received.Length == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                        else
                                                                        {
                                                                            sb.Append(Encoding.UTF8.GetString(received, 0, received.Length));
                                                                            s = sb.ToString();

                                                                            if (s.Contains(LazyStrings.Qe()) || s.Contains(LazyStrings.QF()) || s.Contains(LazyStrings.Qf()))
                                                                            {
                                                                                end = true;
                                                                            }
                                                                        }
                                                                    }
                                                                    rxStr = sb.ToString();
                                                                    sb.Clear();
                                                                    if (rxStr.Contains(LazyStrings.CachedString183()))
                                                                    {
                                                                        JToken value = JObject.Parse(rxStr)[LazyStrings.CachedString183()]?[LazyStrings.th()];
                                                                        // A missing or null th field counts as false. True
                                                                        // selects combo index 1 and false selects index 2,
                                                                        // the same mapping as ApplyResponse.
                                                                        bool recipe_change = value != null && value.Type != JTokenType.Null ? Extensions.Value<bool>(value) : false;
                                                                        // The combo belongs to the UI thread, so this worker
                                                                        // must marshal through Invoke. The open modal dialog
                                                                        // keeps the UI message loop running to service it.
                                                                        if (this.modeComboBox.InvokeRequired)
                                                                        {
                                                                            this.modeComboBox.Invoke(new MethodInvoker(delegate { this.modeComboBox.SelectedIndex = (recipe_change ? 1 : 2); }));
                                                                        }
                                                                        else
                                                                        {
                                                                            this.modeComboBox.SelectedIndex = (recipe_change ? 1 : 2);
                                                                        }
                                                                    }
                                                                    break;
                                                                }
                                                            // The other three actions share one follow-up: send
                                                            // commandText, read the reply with the usual loop,
                                                            // and only write it to the console.
                                                            case ((int)ActionKind.SecondAction):
                                                            case ((int)ActionKind.ThirdAction):
                                                            case ((int)ActionKind.FourthAction):
                                                                {
                                                                    ((DeviceInfo)((SortedList)Global.Device_List[barcode])[key])._io_interface.OpenPort_Check();
                                                                    ((DeviceInfo)((SortedList)Global.Device_List[barcode])[key])._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(this.commandText));

                                                                    end = false;
                                                                    s = LazyStrings.CachedString45();
                                                                    lastData = DateTime.Now;
                                                                    while (true)
                                                                    {
                                                                        received = ((DeviceInfo)((SortedList)Global.Device_List[barcode])[key])._io_interface.ReceiveData_Check();
                                                                        lastData = received.Length > 0 ? DateTime.Now : lastData;
                                                                        Thread.Sleep(10);

                                                                        if ((end || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && received.Length == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                        else
                                                                        {
                                                                            sb.Append(Encoding.UTF8.GetString(received, 0, received.Length));
                                                                            s = sb.ToString();

                                                                            if (s.Contains(LazyStrings.Qe()) || s.Contains(LazyStrings.QF()) || s.Contains(LazyStrings.Qf()))
                                                                            {
                                                                                end = true;
                                                                            }
                                                                        }
                                                                    }
                                                                    rxStr = sb.ToString();
                                                                    sb.Clear();
                                                                    Console.WriteLine(rxStr);
                                                                    break;
                                                                }
                                                        }
                                                    }
                                                    ((DeviceInfo)((SortedList)Global.Device_List[barcode])[key])._io_interface.ClosePort_Check();
                                                }
                                            }
                                            finally
                                            {
                                                // Runs whether the task succeeded or threw, so a
                                                // failing device never keeps its slot. Release after
                                                // the using block has disposed the semaphore throws
                                                // ObjectDisposedException, which is swallowed here.
                                                try
                                                {
                                                    semaphore.Release();
                                                    Global.ProgressFinished = true;
                                                }
                                                catch (ObjectDisposedException)
                                                {

                                                }
                                            }
                                        }, ct);
                                        taskList.Add(task);
                                    }
                                }
                            }

                            // Faulted tasks surface as an AggregateException, which is ignored, so
                            // one failing device does not stop the remaining interfaces. A
                            // cancelled token throws OperationCanceledException instead, and the
                            // outer catch handles it.
                            try
                            {
                                if (taskList.Count > 0)
                                {
                                    Task.WaitAll(taskList.ToArray(), ct);
                                }
                            }
                            catch (AggregateException)
                            {

                            }
                        }
                    }

                    // Reached only after every interface has been processed. It frees the flag so
                    // the next batch's guard passes.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }

        /// <summary>
        /// Single-device path of the first action. It connects, sends the request, and collects the
        /// reply. If the reply's Gk field is non-empty, it closes this socket, waits 500 ms, sends
        /// the tk query over a new connection through SendCommand, and passes that reply to
        /// ApplyResponse. Errors are only written to the console.
        /// </summary>
        public void SendAndReceive(object sender, DoWorkEventArgs e)
        {
            try
            {
                Connection = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                Connection.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

                string IP = ((SortedList)e.Argument)[LazyStrings.NL()] as string;
                string request = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as string;

                // Waits up to Global.ConnectTimeOut ms for the connect. The Connected check also
                // rejects a wait that ended on a failed connect. In both cases the socket is
                // closed and the dialog closes with nothing sent.
                if (!Connection.BeginConnect(IP, Port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !Connection.Connected)
                {
                    Connection.Close();
                    Connection = null;
                    return;
                }

                // 發送資料
                byte[] data = Encoding.UTF8.GetBytes(request);
                Connection.Send(data);

                // 接收資料
                StringBuilder sb = new StringBuilder();
                byte[] buff = new byte[1024];
                int byteCount = 0;
                // The loop ends on a 0-byte read, meaning the peer closed, or after 2000 ms with
                // no data, which raises a TimedOut SocketException. Any other socket error is
                // rethrown to the outer catch.
                Connection.ReceiveTimeout = 2000;
                do
                {
                    try
                    {
                        byteCount = Connection.Receive(buff);
                        if (byteCount > 0)
                        {
                            sb.Append(Encoding.UTF8.GetString(buff, 0, byteCount));
                        }
                    }
                    catch (SocketException ex)
                    {
                        if (ex.SocketErrorCode == SocketError.TimedOut)
                        {
                            break;
                        }
                        else
                        {
                            throw;
                        }
                    }
                } while (byteCount > 0);
                string rv = sb.ToString();

                if (rv.Contains(LazyStrings.CachedString183()))
                {
                    // Only a non-empty Gk field leads to the second query. An empty field just
                    // closes the socket.
                    if (!string.IsNullOrEmpty(JObject.Parse(rv)[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString()))
                    {
                        Connection.Shutdown(SocketShutdown.Both);
                        Connection.Disconnect(false);
                        Connection.Close();
                        Connection.Dispose();
                        Connection = null;

                        // The first socket is already closed and Connection set to null before
                        // SendCommand reuses the field for its own connection.
                        Thread.Sleep(500);
                        string query = LazyStrings.tk();
                        rv = SendCommand(query, IP);
                        ApplyResponse(rv);
                    }
                    else
                    {
                        Connection.Shutdown(SocketShutdown.Both);
                        Connection.Disconnect(false);
                        Connection.Close();
                        Connection.Dispose();
                        Connection = null;
                        return;
                    }
                }
                else
                {
                    Connection.Shutdown(SocketShutdown.Both);
                    Connection.Disconnect(false);
                    Connection.Close();
                    Connection.Dispose();
                    Connection = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(LazyStrings.CachedString185() + ex.Message);
            }
        }

        /// <summary>
        /// Worker for the single-device second, third and fourth actions. The first exchange
        /// matches SendAndReceive, but the follow-up commandText goes over the same open socket.
        /// The socket is then closed whether or not the follow-up was sent.
        /// </summary>
        public void SendAndReceiveOnce(object sender, DoWorkEventArgs e)
        {
            try
            {

                Connection = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                Connection.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

                string IP = ((SortedList)e.Argument)[LazyStrings.NL()] as string;
                string request = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as string;

                if (!Connection.BeginConnect(IP, Port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !Connection.Connected)
                {
                    Connection.Close();
                    Connection = null;
                    return;
                }

                // 發送資料
                byte[] data = Encoding.UTF8.GetBytes(request);
                Connection.Send(data);

                // 接收資料
                StringBuilder sb = new StringBuilder();
                byte[] buff = new byte[1024];
                int byteCount = 0;
                Connection.ReceiveTimeout = 2000;
                do
                {
                    try
                    {
                        byteCount = Connection.Receive(buff);
                        if (byteCount > 0)
                        {
                            sb.Append(Encoding.UTF8.GetString(buff, 0, byteCount));
                        }
                    }
                    catch (SocketException ex)
                    {
                        if (ex.SocketErrorCode == SocketError.TimedOut)
                        {
                            break;
                        }
                        else
                        {
                            throw;
                        }
                    }
                } while (byteCount > 0);
                string rv = sb.ToString();

                if (rv.Contains(LazyStrings.CachedString183()))
                {
                    if (!string.IsNullOrEmpty(JObject.Parse(rv)[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString()))
                    {
                        // The follow-up reply is read but not used further.
                        SendOnOpenSocket(Connection, commandText, out string reply);
                    }
                }
                // Runs on both outcomes of the check above, so the socket is always shut down
                // after a successful connect and send.
                Connection.Shutdown(SocketShutdown.Both);
                Connection.Disconnect(false);
                Connection.Close();
                Connection.Dispose();
                Connection = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(LazyStrings.CachedString185() + ex.Message);
                Connection.Shutdown(SocketShutdown.Both);
                Connection.Disconnect(false);
                Connection.Close();
                Connection.Dispose();
                Connection = null;
            }
        }


        /// <summary>
        /// Sets the mode combo from a reply's th field, where true selects index 1 and false or
        /// missing selects index 2. Nothing changes if the reply lacks the CachedString183 text. It
        /// is called from the worker thread, hence the InvokeRequired branch.
        /// </summary>
        private void ApplyResponse(string response)
        {
            if (response.Contains(LazyStrings.CachedString183()))
            {
                JToken value = JObject.Parse(response)[LazyStrings.CachedString183()]?[LazyStrings.th()];
                bool recipe_change = value != null && value.Type != JTokenType.Null ? Extensions.Value<bool>(value) : false;
                if (this.modeComboBox.InvokeRequired)
                {
                    this.modeComboBox.Invoke(new MethodInvoker(delegate { this.modeComboBox.SelectedIndex = (recipe_change ? 1 : 2); }));
                }
                else
                {
                    this.modeComboBox.SelectedIndex = (recipe_change ? 1 : 2);
                }
            }
        }

        /// <summary>
        /// Opens its own connection, sends one command, and returns the collected reply. On a
        /// failed connect it returns the CachedString45 constant. Socket errors other than a
        /// receive timeout propagate to the caller.
        /// </summary>
        protected string SendCommand(string command, string ip)
        {
            Connection = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            Connection.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

            if (!Connection.BeginConnect(ip, Port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !Connection.Connected)
            {
                Connection.Close();
                Connection = null;
                return LazyStrings.CachedString45();
            }

            // 發送資料
            byte[] data = Encoding.UTF8.GetBytes(command);
            Connection.Send(data);

            // 接收資料
            StringBuilder sb = new StringBuilder();
            byte[] buff = new byte[1024];
            int byteCount = 0;
            Connection.ReceiveTimeout = 2000;
            do
            {
                try
                {
                    byteCount = Connection.Receive(buff);
                    if (byteCount > 0)
                    {
                        sb.Append(Encoding.UTF8.GetString(buff, 0, byteCount));
                    }
                }
                catch (SocketException ex)
                {
                    if (ex.SocketErrorCode == SocketError.TimedOut)
                    {
                        break;
                    }
                    else
                    {
                        throw;
                    }
                }
            } while (byteCount > 0);
            string rv = sb.ToString();

            Connection.Shutdown(SocketShutdown.Both);
            Connection.Disconnect(false);
            Connection.Close();
            Connection.Dispose();
            Connection = null;
            return rv;
        }


        /// <summary>
        /// The caller owns the socket: this method neither opens nor closes it. Its 500 ms receive
        /// timeout is shorter than the 2000 ms used for the first exchange, so the follow-up read
        /// ends sooner once the device goes quiet.
        /// </summary>
        private void SendOnOpenSocket(Socket socket, string command, out string reply)
        {
            reply = string.Empty;

            // 發送資料
            byte[] data = Encoding.UTF8.GetBytes(command);
            socket.Send(data);
            // 接收資料

            byte[] buff = new byte[1024];
            int byteCount = 0;
            StringBuilder sb = new StringBuilder();
            socket.ReceiveTimeout = 500;
            do
            {
                try
                {
                    byteCount = socket.Receive(buff);
                    if (byteCount > 0)
                    {
                        sb.Append(Encoding.UTF8.GetString(buff, 0, byteCount));
                    }
                }
                catch (SocketException ex)
                {
                    if (ex.SocketErrorCode == SocketError.TimedOut)
                    {
                        break;
                    }
                    else
                    {
                        throw;
                    }
                }
            } while (byteCount > 0);
            reply = sb.ToString();
        }

        /// <summary>
        /// Closing the dialog ends the ShowDialog call in the click handler that created it.
        /// </summary>
        private void WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressDialog.Close();
        }

        /// <summary>
        /// Index 1 returns Ji + key + tL and index 2 returns Ji + key + tl. Index 0, or no
        /// selection (-1), returns null, and callers append nothing in that case.
        /// </summary>
        private string BuildModeSuffix(string key, ComboBox comboBox)
        {
            switch (comboBox.SelectedIndex)
            {
                case 1:
                    {
                        return LazyStrings.Ji() + key + LazyStrings.tL();
                    }
                case 2:
                    {
                        return LazyStrings.Ji() + key + LazyStrings.tl();
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        public enum StepMode : int
        {
            Single = 1,
            Repeated = 2,
        }

        /// <summary>
        /// The click handlers store these values in actionKind, and RunBatchWork switches on them.
        /// </summary>
        public enum ActionKind : int
        {
            FirstAction = 1,
            SecondAction = 2,
            ThirdAction = 3,
            FourthAction = 4,
        }
    }
}
