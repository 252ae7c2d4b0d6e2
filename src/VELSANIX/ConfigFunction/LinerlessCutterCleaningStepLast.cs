/*
 * Runs the last step of linerless cutter cleaning as a dialog. It reads the maintenance interval
 * from the selected printers, then either writes a new interval and clears the counters, or
 * closes. On construction a background worker sends the interval query, fills the text box,
 * enables the buttons and shows a reminder when the caller's mileage has reached the interval.
 * Every worker follows the same pattern: it checks Global.jobflag, replaces Global.cts, and sends
 * to the online rows one interface at a time, with at most Global.MaxTask device tasks running at
 * once. A Yes click chains two workers, writing the interval first and then the reset, and the
 * reset closes this dialog and its owner.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using static VELSANIX.GlobalData.Structure;

namespace VELSANIX.ConfigFunction
{
    public partial class LinerlessCutterCleaningStepLast : Form
    {

        /// <summary>
        /// Holds the most recent query or reset worker; each use replaces it with a new instance.
        /// </summary>
        BackgroundWorker bw;
        /// <summary>
        /// Separate from bw so one Yes click can run the interval write and then the reset.
        /// </summary>
        BackgroundWorker bw1;

        /// <summary>
        /// Controls built and placed by InitializeComponent in the designer part of this class.
        /// </summary>
        private Label label1;
        private TextBox textBox_IntervalLinerlessCutterCleaning;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        private Label label_LinerlessCutterCleaningDesc_2;
        private LinkLabel linkLabel_Manual;
        private PictureBox pictureBox_QRCodeLinerlessCutterCleaning;
        private Label label_LinerlessCutterCleaningDesc_1;
        private Button button_ResetNoLinerlessCutterCleaning;
        private Button button_ResetYesLinerlessCutterCleaning;
        private Label label_LinerlessCutterCleaningDesc;
        /// <summary>
        /// Mileage supplied by the caller, compared against the interval the printer reports when
        /// the query finishes.
        /// </summary>
        private double dbRestMilage;

        /// <summary>
        /// The initializer list is replaced in the constructor by Global.SelectedRow, so this field
        /// refers to the shared selection rather than a separate copy.
        /// </summary>
        List<DataGridViewRow> SelectedRow = new List<DataGridViewRow>();

        public LinerlessCutterCleaningStepLast(double dbrestMilage)
        {
            InitializeComponent();
            this.dbRestMilage = dbrestMilage;
            // Makes the whole label text one link whose LinkData holds the target that
            // linkLabel_Manual_LinkClicked opens.
            this.linkLabel_Manual.Links.Add(0, this.linkLabel_Manual.Text.Length, @"https://kaywa.me/6lqMQ");
            SelectedRow = Global.SelectedRow;
            // Runs after dbRestMilage is set, because the query that Initialize starts compares
            // its result against that field.
            Initialize();
        }

        private void Initialize()
        {
            this.Text = Global.language_data["Linerless Cutter Cleaning"].ToString();
            this.button_ResetYesLinerlessCutterCleaning.Text = Global.language_data["Yes"].ToString();
            this.button_ResetNoLinerlessCutterCleaning.Text = Global.language_data["No"].ToString();
            this.label_LinerlessCutterCleaningDesc.Text = Global.language_data["Reset the linerless maintenance counter"].ToString();
            this.label_LinerlessCutterCleaningDesc_1.Text = Global.language_data["For details on cleaning parts other than the cutter, please refer to the"].ToString();
            this.label_LinerlessCutterCleaningDesc_2.Text = Global.language_data["Linerless Cleaning Kit User Manual"].ToString();
            // The box and both buttons stay disabled until the interval query completes; the
            // finally block of bw_DoWork_Sendcommand_GetInterval re-enables them.
            this.textBox_IntervalLinerlessCutterCleaning.Enabled = false;
            this.button_ResetYesLinerlessCutterCleaning.Enabled = false;
            this.button_ResetNoLinerlessCutterCleaning.Enabled = false;
            CenterLabel(this.label_LinerlessCutterCleaningDesc);
            CenterLabel(this.label_LinerlessCutterCleaningDesc_1);
            CenterLabel(this.label_LinerlessCutterCleaningDesc_2);




            // The worker argument is a SortedList keyed "SelectedRow" and "Command", the same
            // shape every DoWork handler here unpacks.
            SortedList Parameter1 = new SortedList();
            Parameter1.Add("SelectedRow", SelectedRow);
            Parameter1.Add("Command", "LINERLESSINTERVAL\r\n");   //COMMAND
            // 初始化後台工作
            this.bw = new BackgroundWorker();
            // 開啟一個執行緒可取消的功能
            this.bw.WorkerSupportsCancellation = true;
            // Only DoWork is wired; the UI update happens inside the handler through Invoke
            // instead of a RunWorkerCompleted handler.
            bw.DoWork += new DoWorkEventHandler(bw_DoWork_Sendcommand_GetInterval);
            // The query's Invoke needs the window handle, also when it ends before the dialog shows.
            CreateHandle();
            bw.RunWorkerAsync(Parameter1);
        }
        /// <summary>
        /// Validates the selection, asks for confirmation, then runs the interval write followed by
        /// the counter reset.
        /// </summary>
        private void button_ResetYesLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            // With nothing selected the action stops before any worker is created.
            if (SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            // One offline row cancels the whole action, although the workers themselves also skip
            // offline rows.
            foreach (DataGridViewRow dr in SelectedRow)
            {
                if (((string)dr.Cells["Column_Status"].Tag).Equals("Offline"))
                {
                    Global.messageBox(Global.language_data["Printer is offline!"].ToString()).Show(this);
                    return;
                }
            }
            // The custom message box returns the chosen button as a string, so only a "Yes" answer
            // continues.
            if (Global.messageBox(Global.language_data["Are you sure you want to reset counter?"].ToString(), "", Global.MsgBoxButtons.YesNo, Utils.MessageBoxExLib.MessageBoxExIcon.Question).Show(this).Equals("Yes"))
            {


                SortedList Parameter1 = new SortedList();
                Parameter1.Add("SelectedRow", SelectedRow);
                // Both clear commands go in one payload, each ended by CR LF, so each device
                // receives them in a single send.
                Parameter1.Add("Command", "ADV CLEAR CUTCOUNTER" + "\r\n" + "ADV CLEAR MILAGE" + "\r\n");   //COMMAND
                // 初始化後台工作
                this.bw = new BackgroundWorker();
                // 開啟一個執行緒可取消的功能
                this.bw.WorkerSupportsCancellation = true;
                bw.DoWork += new DoWorkEventHandler(bw_DoWork_Sendcommand);
                // The local copy lets the completion lambda start this exact worker, even if
                // this.bw is reassigned before the interval write ends.
                BackgroundWorker resetWorker = this.bw;
                // Read on the UI thread before the workers start; the TextChanged filter keeps it
                // digits only, and an empty box produces "SET LINERLESS_INTERVAL " with no number.
                string input = this.textBox_IntervalLinerlessCutterCleaning.Text;
                SortedList Parameter2 = new SortedList();
                Parameter2.Add("SelectedRow", SelectedRow);
                Parameter2.Add("Command", "SET LINERLESS_INTERVAL " + input + "\r\n");   //COMMAND
                // 初始化後台工作
                this.bw1 = new BackgroundWorker();
                // 開啟一個執行緒可取消的功能
                this.bw1.WorkerSupportsCancellation = true;
                bw1.DoWork += new DoWorkEventHandler(bw_DoWork_Sendcommand_SetInterval);
                // The reset starts only after the interval write has finished, so the two jobs
                // never share the global token at the same time.
                bw1.RunWorkerCompleted += (s, args) => resetWorker.RunWorkerAsync(Parameter1);
                // The interval write starts first; its completion handler starts the reset with
                // Parameter1.
                bw1.RunWorkerAsync(Parameter2);
            }
        }
        /// <summary>
        /// Sends the command to each online selected printer, then always closes this dialog and
        /// its owner on the UI thread, whether the send succeeded or not.
        /// </summary>
        public void bw_DoWork_Sendcommand(object sender, DoWorkEventArgs e)
        {
            try
            {
                // When another job has set jobflag above JOB_FLAG_CLOSED, nothing is sent, but the
                // dialog still closes below.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    // Marks the job as running, cancels whatever job holds the previous token, and
                    // gives this job a fresh token.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;
                    List<DataGridViewRow> SelectedRow;
                    string _cmd;

                    SelectedRow = (((SortedList)e.Argument)["SelectedRow"] as List<DataGridViewRow>);
                    _cmd = (((SortedList)e.Argument)["Command"] as string);
                    // Limits concurrent device tasks to Global.MaxTask; the semaphore is disposed
                    // once every interface batch has been waited on.
                    using (var concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        // Devices are handled in batches, one per entry of Global._Interface, and
                        // each batch is awaited before the next begins.
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasklist = new List<Task>();
                            foreach (DataGridViewRow dr in SelectedRow)
                            {
                                // Picks rows that are not tagged Offline and whose interface tag
                                // matches the current batch.
                                if (!((string)dr.Cells["Column_Status"].Tag).Equals("Offline") && ((string)dr.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    // Blocks until a slot is free; if the token is cancelled this
                                    // throws, the outer catch resets jobflag, and no further
                                    // devices are contacted.
                                    concurrencySemaphore.Wait(token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface2 = (string)dr.Cells["Column_Interface"].Tag;
                                            string _key2 = (string)dr.Cells["Column_Key"].Value;
                                            // Device_List is keyed first by interface name, then
                                            // by the row's Column_Key value.
                                            DeviceInfo _device2 = (DeviceInfo)((SortedList)Global.Device_List[_interface2])[_key2];
                                            // Each device gets its own open, send and close, so
                                            // one task holds a port only for its own command.
                                            _device2._io_interface.OpenPort_Check();
                                            _device2._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(_cmd));
                                            _device2._io_interface.ClosePort_Check();
                                        }
                                        finally
                                        {
                                            // Releasing in finally frees the slot even when a send
                                            // throws; the catch covers a release that runs after
                                            // the using block has disposed the semaphore.
                                            try { concurrencySemaphore.Release(); } catch (ObjectDisposedException) { /* Task Canceled workaround */ }
                                        }
                                    }, token);
                                    tasklist.Add(t);
                                }
                            }
                            // Failures inside device tasks surface as AggregateException and are
                            // ignored; a cancelled token throws a different exception that reaches
                            // the outer catch.
                            try { if (tasklist.Count > 0) Task.WaitAll(tasklist.ToArray(), token); } catch (AggregateException) { }
                        }

                    }
                    // Frees the job flag so the next worker's gate check passes.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
            // Close raises FormClosing, which closes the owner too, so the owner close here is a
            // second call on the same window.
            this.Invoke(new MethodInvoker(delegate ()
            {
                this.Close();
                if (this.Owner != null)
                {
                    this.Owner.Close();
                }
                return;
            }));
        }

        /// <summary>
        /// Queries the interval, puts the reply in the text box, enables the controls and shows a
        /// reminder when the mileage has reached the interval.
        /// </summary>
        private void bw_DoWork_Sendcommand_GetInterval(object sender, DoWorkEventArgs e)
        {
            // Stays empty when the gate check fails, when no device is online or when every task
            // fails, and that empty value leads to the default below.
            string receivedString = "";
            try
            {
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;
                    List<DataGridViewRow> SelectedRow;
                    string _cmd;

                    SelectedRow = (((SortedList)e.Argument)["SelectedRow"] as List<DataGridViewRow>);
                    _cmd = (((SortedList)e.Argument)["Command"] as string);
                    using (var concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasklist = new List<Task>();
                            foreach (DataGridViewRow dr in SelectedRow)
                            {
                                if (!((string)dr.Cells["Column_Status"].Tag).Equals("Offline") && ((string)dr.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface2 = (string)dr.Cells["Column_Interface"].Tag;
                                            string _key2 = (string)dr.Cells["Column_Key"].Value;
                                            DeviceInfo _device2 = (DeviceInfo)((SortedList)Global.Device_List[_interface2])[_key2];
                                            _device2._io_interface.OpenPort_Check();
                                            _device2._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(_cmd));
                                            // The reply is read before the port closes; with
                                            // several printers each task overwrites
                                            // receivedString, so the box shows whichever reply was
                                            // assigned last.
                                            byte[] _data = _device2._io_interface.ReceiveData_Check();
                                            _device2._io_interface.ClosePort_Check();
                                            receivedString = Encoding.ASCII.GetString(_data);
                                        }
                                        finally
                                        {
                                            try { concurrencySemaphore.Release(); } catch (ObjectDisposedException) { /* Task Canceled workaround */ }
                                        }
                                    }, token);
                                    tasklist.Add(t);
                                }
                            }
                            try { if (tasklist.Count > 0) Task.WaitAll(tasklist.ToArray(), token); } catch (AggregateException) { }
                        }

                    }
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
            finally
            {
                // Runs in finally so the controls are enabled even after a failure or a skipped
                // query.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    this.textBox_IntervalLinerlessCutterCleaning.Text = receivedString;
                    this.textBox_IntervalLinerlessCutterCleaning.Enabled = true;
                    this.button_ResetYesLinerlessCutterCleaning.Enabled = true;
                    this.button_ResetNoLinerlessCutterCleaning.Enabled = true;
                    int Linerless_Maintenance_Interval = 0;
                    // Int32.TryParse allows leading and trailing white space, so a reply such as
                    // "500" followed by CR LF still parses to 500.
                    if (Int32.TryParse(receivedString, out Linerless_Maintenance_Interval))
                    {
                        // For example, with dbRestMilage 620 and a reply of 500, 620 >= 500 shows
                        // "Mileage is greater than 500 km"; a reply that does not parse shows
                        // nothing.
                        if (this.dbRestMilage >= Linerless_Maintenance_Interval)
                        {
                            MessageBox.Show(string.Format("Mileage is greater than {0} km", Linerless_Maintenance_Interval), "Reminder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    // An empty or blank reply leaves the box at "1" instead of empty, so a later
                    // Yes click still sends a number.
                    if (string.IsNullOrWhiteSpace(receivedString))
                    {
                        this.textBox_IntervalLinerlessCutterCleaning.Text = "1";
                    }
                }));
            }
        }
        /// <summary>
        /// Does the same query as bw_DoWork_Sendcommand_GetInterval but without the reminder or the
        /// "1" default, and its UI update is not in a finally block.
        /// </summary>
        public void bw_DoWork_Sendcommand_GetInterval_ex(object sender, DoWorkEventArgs e)
        {
            string receivedString = "";
            try
            {
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;
                    List<DataGridViewRow> SelectedRow;
                    string _cmd;

                    SelectedRow = (((SortedList)e.Argument)["SelectedRow"] as List<DataGridViewRow>);
                    _cmd = (((SortedList)e.Argument)["Command"] as string);
                    using (var concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasklist = new List<Task>();
                            foreach (DataGridViewRow dr in SelectedRow)
                            {
                                if (!((string)dr.Cells["Column_Status"].Tag).Equals("Offline") && ((string)dr.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface2 = (string)dr.Cells["Column_Interface"].Tag;
                                            string _key2 = (string)dr.Cells["Column_Key"].Value;
                                            DeviceInfo _device2 = (DeviceInfo)((SortedList)Global.Device_List[_interface2])[_key2];
                                            _device2._io_interface.OpenPort_Check();
                                            _device2._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(_cmd));
                                            byte[] _data = _device2._io_interface.ReceiveData_Check();
                                            _device2._io_interface.ClosePort_Check();
                                            receivedString = Encoding.ASCII.GetString(_data);
                                        }
                                        finally
                                        {
                                            try { concurrencySemaphore.Release(); } catch (ObjectDisposedException) { /* Task Canceled workaround */ }
                                        }
                                    }, token);
                                    tasklist.Add(t);
                                }
                            }
                            try { if (tasklist.Count > 0) Task.WaitAll(tasklist.ToArray(), token); } catch (AggregateException) { }
                        }

                    }
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // Reached after either the try or the catch, because the catch handles every
            // exception; the controls are enabled with the raw reply.
            this.Invoke(new MethodInvoker(delegate ()
            {
                this.textBox_IntervalLinerlessCutterCleaning.Text = receivedString;
                this.textBox_IntervalLinerlessCutterCleaning.Enabled = true;
                this.button_ResetYesLinerlessCutterCleaning.Enabled = true;
                this.button_ResetNoLinerlessCutterCleaning.Enabled = true;
            }));
        }

        /// <summary>
        /// Closes without sending anything; the owner is closed here and again through FormClosing.
        /// </summary>
        private void button_ResetNoLinerlessCutterCleaning_Click(object sender, EventArgs e)
        {
            this.Close();
            if (this.Owner != null)
            {
                this.Owner.Close();
            }
        }

        /// <summary>
        /// Opens the link's stored LinkData with shell execute, so the system's default handler for
        /// that target is used.
        /// </summary>
        private void linkLabel_Manual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Link.LinkData.ToString()) { UseShellExecute = true });
        }
        /// <summary>
        /// Centres horizontally with integer division; for example, a client width of 482 and a
        /// label width of 283 give Left = 199 / 2 = 99.
        /// </summary>
        private void CenterLabel(Label label)
        {
            label.Left = (this.ClientSize.Width - label.Width) / 2;

        }

        /// <summary>
        /// Recentres whichever label raised the event, using its width after the text changed.
        /// </summary>
        private void label_LinerlessCutterCleaningDesc_TextChanged(object sender, EventArgs e)
        {
            CenterLabel((Label)sender);
        }

        /// <summary>
        /// Only the main description is recentred here; the other two labels keep the positions set
        /// in Initialize.
        /// </summary>
        private void LinerlessCutterCleaningStepLast_Resize(object sender, EventArgs e)
        {
            CenterLabel(this.label_LinerlessCutterCleaningDesc);
        }

        /// <summary>
        /// Closing this dialog in any way, including the title bar, also closes the window that
        /// owns it.
        /// </summary>
        private void LinerlessCutterCleaningStepLast_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Owner != null)
            {
                this.Owner.Close();
            }
        }

        /// <summary>
        /// Sends the SET LINERLESS_INTERVAL command and does not touch the UI; once it returns,
        /// bw1's RunWorkerCompleted starts the reset worker.
        /// </summary>
        public void bw_DoWork_Sendcommand_SetInterval(object sender, DoWorkEventArgs e)
        {
            try
            {
                // If the gate fails the write is skipped, but the worker still completes, so the
                // reset worker still starts.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;
                    List<DataGridViewRow> SelectedRow;
                    string _cmd;

                    SelectedRow = (((SortedList)e.Argument)["SelectedRow"] as List<DataGridViewRow>);
                    _cmd = (((SortedList)e.Argument)["Command"] as string);
                    using (var concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasklist = new List<Task>();
                            foreach (DataGridViewRow dr in SelectedRow)
                            {
                                if (!((string)dr.Cells["Column_Status"].Tag).Equals("Offline") && ((string)dr.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface2 = (string)dr.Cells["Column_Interface"].Tag;
                                            string _key2 = (string)dr.Cells["Column_Key"].Value;
                                            DeviceInfo _device2 = (DeviceInfo)((SortedList)Global.Device_List[_interface2])[_key2];
                                            _device2._io_interface.OpenPort_Check();
                                            _device2._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(_cmd));
                                            _device2._io_interface.ClosePort_Check();
                                        }
                                        finally
                                        {
                                            try { concurrencySemaphore.Release(); } catch (ObjectDisposedException) { /* Task Canceled workaround */ }
                                        }
                                    }, token);
                                    tasklist.Add(t);
                                }
                            }
                            try { if (tasklist.Count > 0) Task.WaitAll(tasklist.ToArray(), token); } catch (AggregateException) { }
                        }

                    }
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }

        /// <summary>
        /// Strips non-digit characters from the interval box; for example, "12a3" becomes "123".
        /// </summary>
        private void textBox_IntervalLinerlessCutterCleaning_TextChanged(object sender, EventArgs e)
        {
            // This will remove any character that is not an digit
            string text = new string(this.textBox_IntervalLinerlessCutterCleaning.Text.Where(c => Char.IsDigit(c)).ToArray());
            // Assigning Text raises TextChanged again; this comparison makes that second pass do
            // nothing, so the handler does not repeat.
            if (this.textBox_IntervalLinerlessCutterCleaning.Text != text)
            {
                this.textBox_IntervalLinerlessCutterCleaning.Text = text;
                // Moves the caret to the end, because replacing Text would otherwise leave it at
                // the start.
                this.textBox_IntervalLinerlessCutterCleaning.SelectionStart = text.Length;
            }
        }
    }
}
