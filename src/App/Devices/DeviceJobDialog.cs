/*
 * A dialog that reads a numeric value from the selected device rows, lets the user edit it, writes
 * it back and then sends a second fixed command before closing itself and its owner. On
 * construction a background worker runs RunLoadJob, which queries each eligible device, puts the
 * reply in the text box, and only then enables the text box and buttons. Pressing OK chains two
 * workers: RunWriteJob sends the edited value, and once it completes, RunSendJob sends another
 * payload and closes the forms. Every job method uses Global.jobflag as a busy gate and Global.cts
 * as a cancellation source. Each one handles devices interface by interface and caps concurrent
 * device tasks with a semaphore sized by Global.MaxTask. Workers run off the UI thread, so they
 * touch controls only through Invoke.
 */
namespace App.Devices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Localization;
    using Utils.MessageBoxExLib;
    using VELSANIX.GlobalData;

    public class DeviceJobDialog : Form
    {
        /// <summary>
        /// Holds the worker for the initial load. OkButton_Click reassigns it to the worker that
        /// runs the final send job.
        /// </summary>
        private BackgroundWorker jobWorker;
        /// <summary>
        /// Runs RunWriteJob. Its RunWorkerCompleted handler starts the send job, so the write
        /// always finishes before the send begins.
        /// </summary>
        private BackgroundWorker writeWorker;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.TextBox valueTextBox;
        private System.Windows.Forms.GroupBox separatorGroupBox;
        private System.Windows.Forms.PictureBox topPictureBox;
        private System.Windows.Forms.Label contactLabel;
        private System.Windows.Forms.LinkLabel websiteLinkLabel;
        private System.Windows.Forms.PictureBox bottomPictureBox;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label promptLabel;
        /// <summary>
        /// Limit passed in by the caller. RunLoadJob shows a notice when a loaded value is at or
        /// below it.
        /// </summary>
        private double threshold;
        /// <summary>
        /// The initial empty list is replaced in the constructor by the shared Global.SelectedRow
        /// list, so the dialog sees the same row objects as the rest of the program.
        /// </summary>
        private List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();

        /// <summary>
        /// Order matters here: controls must exist before the link is added, and the selected rows
        /// must be assigned before InitializeDialog passes them to the load worker.
        /// </summary>
        public DeviceJobDialog(double threshold)
        {
            InitializeComponent();
            this.threshold = threshold;
            // Marks the first 22 characters of the link label as one link. Its link data is what
            // WebsiteLinkLabel_LinkClicked hands to the shell.
            websiteLinkLabel.Links.Add(0, 22, LazyStrings.CachedString2002());
            selectedRows = VELSANIX.GlobalData.Global.SelectedRow;
            InitializeDialog();
        }

        /// <summary>
        /// Applies localized captions, then locks the input until the load job has filled the
        /// value. Without the lock, OK could run against a default value.
        /// </summary>
        private void InitializeDialog()
        {
            Text = Global.language_data[LazyStrings.CachedString1985()].ToString();
            okButton.Text = Global.language_data[LazyStrings.CachedString941()].ToString();
            cancelButton.Text = Global.language_data[LazyStrings.CachedString2003()].ToString();
            promptLabel.Text = Global.language_data[LazyStrings.CachedString2004()].ToString();
            noteLabel.Text = Global.language_data[LazyStrings.CachedString2005()].ToString();
            contactLabel.Text = Global.language_data[LazyStrings.CachedString2006()].ToString();
            // The text box and both buttons are only re-enabled inside RunLoadJob's UI callback.
            // If the load job never reaches it, the dialog stays locked.
            valueTextBox.Enabled = false;
            okButton.Enabled = false;
            cancelButton.Enabled = false;
            CenterLabel(promptLabel);
            CenterLabel(noteLabel);
            CenterLabel(contactLabel);
            // Job arguments travel as a SortedList holding two entries: the row list and the
            // request string that the job sends to each device.
            SortedList args = new SortedList();
            args.Add(LazyStrings.CachedString276(), selectedRows);
            args.Add(LazyStrings.CachedString157(), LazyStrings.CachedString2007());
            jobWorker = new BackgroundWorker();
            jobWorker.WorkerSupportsCancellation = true;
            jobWorker.DoWork += new DoWorkEventHandler(RunLoadJob);
            // Forces the window handle to exist before the worker starts. RunLoadJob ends with
            // Invoke, which needs a handle and may run before the form is first shown.
            CreateHandle();
            jobWorker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Validates the selection, asks for confirmation, then starts the write-then-send
        /// sequence. Nothing is sent if the user declines.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // An empty selection stops here with a message, so the jobs never run with no rows.
            if (selectedRows.Count == 0)
            {
                Global.messageBox(Global.language_data[LazyStrings.CachedString1989()].ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
                return;
            }
            // If any row's status tag matches the same value that the job loops skip, the whole
            // operation is refused rather than sending to part of the selection.
            foreach (DataGridViewRow row in selectedRows)
            {
                if (((String)row.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42()))
                {
                    Global.messageBox(Global.language_data[LazyStrings.CachedString159()].ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
                    return;
                }
            }
            // The operation proceeds only when the string returned by the confirmation box equals
            // this fixed string.
            if (Global.messageBox(Global.language_data[LazyStrings.CachedString2008()].ToString(), LazyStrings.CachedString45(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this) == LazyStrings.CachedString941())
            {
                SortedList sendArgs = new SortedList();
                sendArgs.Add(LazyStrings.CachedString276(), selectedRows);
                sendArgs.Add(LazyStrings.CachedString157(), LazyStrings.CachedString2009());
                jobWorker = new BackgroundWorker();
                jobWorker.WorkerSupportsCancellation = true;
                jobWorker.DoWork += new DoWorkEventHandler(RunSendJob);
                // The typed value is read on the UI thread now and framed between a fixed prefix
                // and suffix. The text box has already been filtered to digits by
                // ValueTextBox_TextChanged.
                string value = valueTextBox.Text;
                SortedList writeArgs = new SortedList();
                writeArgs.Add(LazyStrings.CachedString276(), selectedRows);
                writeArgs.Add(LazyStrings.CachedString157(), LazyStrings.CachedString2010() + value + LazyStrings.CachedString72());
                writeWorker = new BackgroundWorker();
                writeWorker.WorkerSupportsCancellation = true;
                writeWorker.DoWork += new DoWorkEventHandler(RunWriteJob);
                // The lambda captures this local rather than the jobWorker field, so it still
                // starts the intended worker even if the field is reassigned later.
                BackgroundWorker sendWorker = jobWorker;
                // Both jobs use the Global.jobflag gate. Starting the send only after the write
                // completes keeps the second job from finding the flag busy and skipping its work.
                writeWorker.RunWorkerCompleted += (s, ev) => sendWorker.RunWorkerAsync(sendArgs);
                writeWorker.RunWorkerAsync(writeArgs);
            }
        }

        /// <summary>
        /// Sends the payload to every eligible device without reading a reply, then closes the
        /// dialog and its owner whether or not anything was sent.
        /// </summary>
        public void RunSendJob(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs only when the shared flag is at or below CLOSED. Otherwise the whole body
                // is skipped and the method goes straight to closing the forms.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    // Marks the gate busy, cancels whatever the previous holder of Global.cts was
                    // doing, and installs a fresh source whose token governs this job.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;
                    var rows = ((SortedList)e.Argument)[LazyStrings.CachedString276()] as List<DataGridViewRow>;
                    String payload = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as String;
                    // Limits device tasks running at once. For example, with MaxTask = 2 and three
                    // rows on one interface, the third row's Wait blocks until one of the first
                    // two releases.
                    using (SemaphoreSlim throttle = new SemaphoreSlim(Global.MaxTask))
                    {
                        // Interfaces are handled strictly in array order. All tasks for one
                        // interface are awaited before the next interface starts, so devices on
                        // different interfaces never overlap.
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow row in rows)
                            {
                                // A row is used only if its status tag differs from the excluded
                                // value and its interface tag equals the interface currently being
                                // processed.
                                if (!((String)row.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42()) && ((String)row.Cells[LazyStrings.CachedString20()].Tag).Equals(Global._Interface[i]))
                                {
                                    // Blocks this worker thread, not the UI thread. A cancelled
                                    // token throws here and falls through to the outer catch,
                                    // which frees the flag.
                                    throttle.Wait(token);
                                    Task task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            // Looks up the device by interface name, then by
                                            // device name, in Global.Device_List. It then opens
                                            // the port, sends the ASCII payload and closes the
                                            // port, in that order.
                                            String interfaceName = (String)row.Cells[LazyStrings.CachedString20()].Tag;
                                            String deviceName = (String)row.Cells[LazyStrings.CachedString21()].Value;
                                            ((VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName])._io_interface.OpenPort_Check();
                                            ((VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName])._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(payload));
                                            ((VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName])._io_interface.ClosePort_Check();
                                        }
                                        finally
                                        {
                                            // Release always runs, even when a device call throws.
                                            // Otherwise a failed device would permanently take one
                                            // semaphore slot.
                                            try
                                            {
                                                // The semaphore can already be disposed if the using
                                                // block ended while this task was still running, so
                                                // that exception is swallowed.
                                                throttle.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, token);
                                    tasks.Add(task);
                                }
                            }
                            try
                            {
                                if (tasks.Count > 0)
                                {
                                    // Device failures surface as an AggregateException and are
                                    // ignored, so one failing device does not stop the remaining
                                    // interfaces.
                                    Task.WaitAll(tasks.ToArray(), token);
                                }
                            }
                            catch (AggregateException)
                            {
                            }
                        }
                    }
                    // Frees the gate on normal completion. The catch below frees it on any other
                    // exception, such as a cancelled wait.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
            // Marshals the close onto the UI thread, because this runs on the worker thread.
            Invoke(new MethodInvoker(CloseWithOwner));
        }

        /// <summary>
        /// Queries each eligible device and shows the reply as the editable value. The finally
        /// block enables the controls even when nothing was loaded.
        /// </summary>
        private void RunLoadJob(object sender, DoWorkEventArgs e)
        {
            // Starts from a fixed default. Each completed device task overwrites it, so with
            // several devices the box shows whichever reply was assigned last.
            string loadedText = LazyStrings.CachedString45();
            try
            {
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;
                    var rows = ((SortedList)e.Argument)[LazyStrings.CachedString276()] as List<DataGridViewRow>;
                    String requestText = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as String;
                    using (SemaphoreSlim throttle = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow row in rows)
                            {
                                if (!((String)row.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42()) && ((String)row.Cells[LazyStrings.CachedString20()].Tag).Equals(Global._Interface[i]))
                                {
                                    throttle.Wait(token);
                                    Task task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            String interfaceName = (String)row.Cells[LazyStrings.CachedString20()].Tag;
                                            String deviceName = (String)row.Cells[LazyStrings.CachedString21()].Value;
                                            // The device is looked up once here and reused. A
                                            // reply must be read before the port is closed.
                                            VELSANIX.GlobalData.Structure.DeviceInfo device = (VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName];
                                            device._io_interface.OpenPort_Check();
                                            device._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(requestText));
                                            byte[] received = device._io_interface.ReceiveData_Check();
                                            device._io_interface.ClosePort_Check();
                                            // The reply bytes are decoded as ASCII, so bytes
                                            // outside that range do not decode to their original
                                            // characters.
                                            loadedText = Encoding.ASCII.GetString(received);
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                throttle.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, token);
                                    tasks.Add(task);
                                }
                            }
                            try
                            {
                                if (tasks.Count > 0)
                                {
                                    Task.WaitAll(tasks.ToArray(), token);
                                }
                            }
                            catch (AggregateException)
                            {
                            }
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
                // Runs on the UI thread after the job ends, fails or is skipped by the busy gate,
                // so the dialog never stays locked after loading.
                Invoke(new MethodInvoker(() =>
                {
                    // Assigning Text triggers ValueTextBox_TextChanged, which strips non-digits.
                    // For example, a reply of "12\r\n" is shown as "12".
                    valueTextBox.Text = loadedText;
                    valueTextBox.Enabled = true;
                    okButton.Enabled = true;
                    cancelButton.Enabled = true;
                    int loadedValue = 0;
                    // The check parses the raw reply, not the filtered box text. For example, with
                    // threshold 10, a reply of "8" shows the notice and "12" does not. Non-numeric
                    // replies never show it.
                    if (int.TryParse(loadedText, out loadedValue) && threshold >= loadedValue)
                    {
                        MessageBox.Show(String.Format(LazyStrings.CachedString4429(), loadedValue), LazyStrings.CachedString4430(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // A blank reply resets the box to the designer default text, which again
                    // passes through the digit filter.
                    if (String.IsNullOrWhiteSpace(loadedText))
                    {
                        valueTextBox.Text = LazyStrings.CachedString538();
                    }
                }));
            }
        }

        /// <summary>
        /// Works like RunLoadJob, but only fills the box and enables the controls afterwards, with
        /// no threshold notice. Its UI update is outside any finally block.
        /// </summary>
        public void RunQueryJob(object sender, DoWorkEventArgs e)
        {
            string resultText = LazyStrings.CachedString45();
            try
            {
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;
                    var rows = ((SortedList)e.Argument)[LazyStrings.CachedString276()] as List<DataGridViewRow>;
                    String requestText = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as String;
                    using (SemaphoreSlim throttle = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow row in rows)
                            {
                                if (!((String)row.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42()) && ((String)row.Cells[LazyStrings.CachedString20()].Tag).Equals(Global._Interface[i]))
                                {
                                    throttle.Wait(token);
                                    Task task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            String interfaceName = (String)row.Cells[LazyStrings.CachedString20()].Tag;
                                            String deviceName = (String)row.Cells[LazyStrings.CachedString21()].Value;
                                            ((VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName])._io_interface.OpenPort_Check();
                                            ((VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName])._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(requestText));
                                            // Reads the reply before the port is closed. Each
                                            // completed task overwrites resultText.
                                            byte[] received = ((VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName])._io_interface.ReceiveData_Check();
                                            ((VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName])._io_interface.ClosePort_Check();
                                            resultText = Encoding.ASCII.GetString(received);
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                throttle.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, token);
                                    tasks.Add(task);
                                }
                            }
                            try
                            {
                                if (tasks.Count > 0)
                                {
                                    Task.WaitAll(tasks.ToArray(), token);
                                }
                            }
                            catch (AggregateException)
                            {
                            }
                        }
                    }
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
            // Controls are enabled only after the job body returns. An exception from the final
            // Invoke itself would leave them as they were.
            Invoke(new MethodInvoker(() =>
            {
                valueTextBox.Text = resultText;
                valueTextBox.Enabled = true;
                okButton.Enabled = true;
                cancelButton.Enabled = true;
            }));
        }

        /// <summary>
        /// Closes this dialog and its owner form, if one is set.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
            if (Owner != null)
            {
                Owner.Close();
            }
        }

        private void WebsiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the link data to the shell, which opens it with the system's default handler.
            Process.Start(new ProcessStartInfo(e.Link.LinkData.ToString()) { UseShellExecute = true });
        }

        /// <summary>
        /// Centers a label horizontally using integer division. For example, a client width of 482
        /// and a label width of 283 give Left = (482 - 283) / 2 = 99.
        /// </summary>
        private void CenterLabel(System.Windows.Forms.Label label)
        {
            label.Left = (ClientSize.Width - label.Width) / 2;
        }

        /// <summary>
        /// Event-handler form of CenterLabel. It centers whichever label raised the event.
        /// </summary>
        private void CenterSender(object sender, EventArgs e)
        {
            CenterLabel(sender as System.Windows.Forms.Label);
        }

        /// <summary>
        /// Only the prompt label is recentered on resize. The note and contact labels keep the
        /// position set in InitializeDialog.
        /// </summary>
        private void DeviceJobDialog_Resize(object sender, EventArgs e)
        {
            CenterLabel(promptLabel);
        }

        /// <summary>
        /// Any close of this dialog, by any path, also closes its owner form.
        /// </summary>
        private void DeviceJobDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Owner != null)
            {
                Owner.Close();
            }
        }

        /// <summary>
        /// Sends the framed value to every eligible device, using the same gate, cancellation and
        /// per-interface throttling as the other jobs. The forms are not closed here: the send job
        /// started on completion does that.
        /// </summary>
        public void RunWriteJob(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;
                    var rows = ((SortedList)e.Argument)[LazyStrings.CachedString276()] as List<DataGridViewRow>;
                    String requestText = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as String;
                    using (SemaphoreSlim throttle = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow row in rows)
                            {
                                if (!((String)row.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42()) && ((String)row.Cells[LazyStrings.CachedString20()].Tag).Equals(Global._Interface[i]))
                                {
                                    throttle.Wait(token);
                                    Task task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            String interfaceName = (String)row.Cells[LazyStrings.CachedString20()].Tag;
                                            String deviceName = (String)row.Cells[LazyStrings.CachedString21()].Value;
                                            ((VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName])._io_interface.OpenPort_Check();
                                            ((VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName])._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(requestText));
                                            ((VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceName])[deviceName])._io_interface.ClosePort_Check();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                throttle.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, token);
                                    tasks.Add(task);
                                }
                            }
                            try
                            {
                                if (tasks.Count > 0)
                                {
                                    Task.WaitAll(tasks.ToArray(), token);
                                }
                            }
                            catch (AggregateException)
                            {
                            }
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
        /// Keeps only characters for which Char.IsDigit is true; that method accepts Unicode
        /// decimal digits, not only ASCII. For example, "1a2" becomes "12" with the caret moved to
        /// the end.
        /// </summary>
        private void ValueTextBox_TextChanged(object sender, EventArgs e)
        {
            String digits = new string(valueTextBox.Text.Where(Char.IsDigit).ToArray());
            // Setting Text raises this event again. The second pass finds nothing to strip and
            // stops, which prevents endless recursion.
            if (valueTextBox.Text != digits)
            {
                valueTextBox.Text = digits;
                valueTextBox.SelectionStart = digits.Length;
            }
        }

        /// <summary>
        /// Builds the fixed layout in a 482 by 543 client area. Captions set here are overwritten
        /// with localized text by InitializeDialog, except the unit label and the link text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceJobDialog));
            unitLabel = new System.Windows.Forms.Label();
            valueTextBox = new System.Windows.Forms.TextBox();
            separatorGroupBox = new System.Windows.Forms.GroupBox();
            topPictureBox = new System.Windows.Forms.PictureBox();
            contactLabel = new System.Windows.Forms.Label();
            websiteLinkLabel = new System.Windows.Forms.LinkLabel();
            bottomPictureBox = new System.Windows.Forms.PictureBox();
            noteLabel = new System.Windows.Forms.Label();
            cancelButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            promptLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(topPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bottomPictureBox)).BeginInit();
            SuspendLayout();
            unitLabel.AutoSize = true;
            unitLabel.Location = new System.Drawing.Point(265, 210);
            unitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            unitLabel.Name = LazyStrings.CachedString271();
            unitLabel.Size = new System.Drawing.Size(32, 18);
            unitLabel.TabIndex = 25;
            unitLabel.Text = LazyStrings.CachedString913();
            valueTextBox.Location = new System.Drawing.Point(182, 207);
            valueTextBox.Margin = new System.Windows.Forms.Padding(4);
            valueTextBox.Name = LazyStrings.CachedString1997();
            valueTextBox.Size = new System.Drawing.Size(77, 26);
            valueTextBox.TabIndex = 24;
            valueTextBox.Text = LazyStrings.CachedString538();
            valueTextBox.TextChanged += new System.EventHandler(ValueTextBox_TextChanged);
            separatorGroupBox.Location = new System.Drawing.Point(7, 283);
            separatorGroupBox.Margin = new System.Windows.Forms.Padding(4);
            separatorGroupBox.Name = LazyStrings.CachedString774();
            separatorGroupBox.Padding = new System.Windows.Forms.Padding(4);
            separatorGroupBox.Size = new System.Drawing.Size(468, 12);
            separatorGroupBox.TabIndex = 23;
            separatorGroupBox.TabStop = false;
            topPictureBox.Image = (System.Drawing.Image)(resources.GetObject(LazyStrings.CachedString2011()));
            topPictureBox.Location = new System.Drawing.Point(150, 17);
            topPictureBox.Margin = new System.Windows.Forms.Padding(4);
            topPictureBox.Name = LazyStrings.CachedString2012();
            topPictureBox.Size = new System.Drawing.Size(176, 149);
            topPictureBox.TabIndex = 22;
            topPictureBox.TabStop = false;
            contactLabel.AutoSize = true;
            contactLabel.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            contactLabel.Location = new System.Drawing.Point(120, 326);
            contactLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            contactLabel.Name = LazyStrings.CachedString2013();
            contactLabel.Size = new System.Drawing.Size(230, 16);
            contactLabel.TabIndex = 21;
            contactLabel.Text = LazyStrings.CachedString2006();
            websiteLinkLabel.AutoSize = true;
            websiteLinkLabel.Location = new System.Drawing.Point(147, 516);
            websiteLinkLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            websiteLinkLabel.Name = LazyStrings.CachedString2014();
            websiteLinkLabel.Size = new System.Drawing.Size(173, 18);
            websiteLinkLabel.TabIndex = 20;
            websiteLinkLabel.TabStop = true;
            websiteLinkLabel.Text = LazyStrings.CachedString2002();
            websiteLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(WebsiteLinkLabel_LinkClicked);
            bottomPictureBox.Image = (System.Drawing.Image)(resources.GetObject(LazyStrings.CachedString2015()));
            bottomPictureBox.Location = new System.Drawing.Point(152, 350);
            bottomPictureBox.Margin = new System.Windows.Forms.Padding(4);
            bottomPictureBox.Name = LazyStrings.CachedString2016();
            bottomPictureBox.Size = new System.Drawing.Size(161, 157);
            bottomPictureBox.TabIndex = 19;
            bottomPictureBox.TabStop = false;
            noteLabel.AutoSize = true;
            noteLabel.Location = new System.Drawing.Point(4, 300);
            noteLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            noteLabel.Name = LazyStrings.CachedString2017();
            noteLabel.Size = new System.Drawing.Size(475, 18);
            noteLabel.TabIndex = 18;
            noteLabel.Text = LazyStrings.CachedString2005();
            cancelButton.Location = new System.Drawing.Point(278, 243);
            cancelButton.Margin = new System.Windows.Forms.Padding(4);
            cancelButton.Name = LazyStrings.CachedString2018();
            cancelButton.Size = new System.Drawing.Size(125, 34);
            cancelButton.TabIndex = 17;
            cancelButton.Text = LazyStrings.CachedString2003();
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new System.EventHandler(CancelButton_Click);
            okButton.Location = new System.Drawing.Point(71, 244);
            okButton.Margin = new System.Windows.Forms.Padding(4);
            okButton.Name = LazyStrings.CachedString2019();
            okButton.Size = new System.Drawing.Size(125, 34);
            okButton.TabIndex = 16;
            okButton.Text = LazyStrings.CachedString941();
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler(OkButton_Click);
            promptLabel.AutoSize = true;
            promptLabel.Location = new System.Drawing.Point(101, 178);
            promptLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            promptLabel.Name = LazyStrings.CachedString2020();
            promptLabel.Size = new System.Drawing.Size(283, 18);
            promptLabel.TabIndex = 15;
            promptLabel.Text = LazyStrings.CachedString2004();
            ClientSize = new System.Drawing.Size(482, 543);
            Controls.Add(unitLabel);
            Controls.Add(valueTextBox);
            Controls.Add(separatorGroupBox);
            Controls.Add(topPictureBox);
            Controls.Add(contactLabel);
            Controls.Add(websiteLinkLabel);
            Controls.Add(bottomPictureBox);
            Controls.Add(noteLabel);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(promptLabel);
            Font = new System.Drawing.Font(LazyStrings.CachedString14(), 12F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = LazyStrings.CachedString2021();
            ShowIcon = false;
            Text = LazyStrings.CachedString1985();
            FormClosing += new FormClosingEventHandler(DeviceJobDialog_FormClosing);
            Resize += new System.EventHandler(DeviceJobDialog_Resize);
            ((System.ComponentModel.ISupportInitialize)(topPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bottomPictureBox)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Target for Invoke at the end of RunSendJob, so both closes run on the UI thread.
        /// </summary>
        private void CloseWithOwner()
        {
            Close();
            if (Owner != null)
            {
                Owner.Close();
            }
        }
    }
}
