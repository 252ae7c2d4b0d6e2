/*
 * Reads and writes one set of device settings (three mode choices, three values and two read-only
 * results), either over a direct TCP connection to one host or through each selected device's own
 * I/O interface. ReadButton_Click and ApplyButton_Click choose the path from the first selected
 * row with a non-empty CachedString20 tag. They build the request strings into fields on the UI
 * thread, then start one of four workers inside a modal TimeWaitingDialog_BGWorker, which
 * Worker_Completed closes. Every worker first sends a handshake and goes on only when the JSON
 * reply holds a non-empty Gk entry under CachedString183. The direct read sends eight queries on
 * separate connections, and ApplyResponse maps each reply to one control. The batch workers share
 * Global.jobflag, Global.cts and a semaphore sized by Global.MaxTask, and RunTaskSet fills every
 * control from one reply per device.
 */
namespace App.Devices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Localization;
    using Newtonsoft.Json.Linq;
    using VELSANIX.GlobalData;

    /// <summary>
    /// Settings dialog that reads and writes one group of device settings. The Read and Apply
    /// buttons pick one of two paths: a direct TCP exchange with a single host, or a job run over
    /// every selected row through each device's own I/O interface. All network work runs inside a
    /// modal TimeWaitingDialog_BGWorker.
    /// </summary>
    public class CommandForm : Form
    {
        /// <summary>
        /// Socket for the direct path. SendRequestWorker, SendAndReceive and SendQueryWorker each
        /// assign it before a connection and set it to null after closing it. Because one field
        /// serves all three, SendRequestWorker closes its handshake socket before SendAndReceive
        /// stores a new one here.
        /// </summary>
        protected Socket ClientSocket;
        /// <summary>
        /// Created anew by each click, given the worker and completion handler, and shown modally.
        /// Worker_Completed closes the instance stored here, so the click handler must assign it
        /// before calling ShowDialog.
        /// </summary>
        private TimeWaitingDialog_BGWorker progressDialog;
        /// <summary>
        /// Mode passed to the constructor. 0 enables the first value controls and disables the
        /// second; any other number does the reverse. ApplyButton_Click sends a value only when its
        /// text box is enabled, so at most one of these two values goes out per apply.
        /// </summary>
        private int settingMode;
        /// <summary>
        /// Index into selectedRows of the first row with a non-empty CachedString20 tag, set by the
        /// click handlers. The direct path reads the host address from that row only.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// TCP port the direct path connects to, used by SendRequestWorker, SendAndReceive and
        /// SendQueryWorker. It is public, so a caller can change it before Read or Apply is
        /// pressed; the default is 3007.
        /// </summary>
        public int Port = 3007;
        /// <summary>
        /// Rows the dialog inspects. The constructor replaces the initializer's empty list with the
        /// list object Global.SelectedRow refers to at that moment.
        /// </summary>
        private List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
        /// <summary>
        /// Single command string for the batch write. ApplyButton_Click rebuilds it, and
        /// ProcessRowsWithSetup sends it to every matching device after that device's handshake.
        /// </summary>
        private string batchCommand = LazyStrings.CachedString45();
        /// <summary>
        /// Single query string for the batch read. ReadButton_Click rebuilds it from the pf to pj
        /// fragments, and RunTaskSet sends it to each device after the handshake.
        /// </summary>
        private string batchQuery = LazyStrings.CachedString45();
        /// <summary>
        /// Eight per-field queries for the direct read. ReadButton_Click rebuilds each as a
        /// fragment plus the pB suffix, and SendRequestWorker sends them in this declaration order
        /// through SendAndReceive, one connection each.
        /// </summary>
        private string firstModeQuery = LazyStrings.CachedString45();
        private string secondModeQuery = LazyStrings.CachedString45();
        private string firstValueQuery = LazyStrings.CachedString45();
        private string secondValueQuery = LazyStrings.CachedString45();
        private string thirdModeQuery = LazyStrings.CachedString45();
        private string firstResultQuery = LazyStrings.CachedString45();
        private string thirdValueQuery = LazyStrings.CachedString45();
        private string secondResultQuery = LazyStrings.CachedString45();
        /// <summary>
        /// Six per-field commands for the direct write. Each starts as CachedString178 and gets a
        /// fragment plus pB only when its control has something to send. SendQueryWorker sends all
        /// six, including the bare ones, over one connection.
        /// </summary>
        private string firstModeCommand = LazyStrings.CachedString45();
        private string secondModeCommand = LazyStrings.CachedString45();
        private string firstValueCommand = LazyStrings.CachedString45();
        private string secondValueCommand = LazyStrings.CachedString45();
        private string thirdModeCommand = LazyStrings.CachedString45();
        private string thirdValueCommand = LazyStrings.CachedString45();
        private IContainer components = null;
        private Label firstModeLabel;
        private ComboBox firstModeComboBox;
        private Label secondModeLabel;
        private ComboBox secondModeComboBox;
        private Label firstValueLabel;
        private Label firstValueUnitLabel;
        private Label thirdModeLabel;
        private ComboBox thirdModeComboBox;
        private TextBox firstValueTextBox;
        private Label firstResultLabel;
        private TextBox firstResultTextBox;
        private Label thirdValueLabel;
        private TextBox thirdValueTextBox;
        private Label secondResultLabel;
        private TextBox secondResultTextBox;
        private Button applyButton;
        private Button readButton;
        private TextBox secondValueTextBox;
        private Label secondValueUnitLabel;
        private Label secondValueLabel;

        /// <summary>
        /// mode is stored before InitializeOptions runs, because InitializeOptions reads
        /// settingMode to decide which value controls are enabled.
        /// </summary>
        public CommandForm(int mode)
        {
            this.InitializeComponent();
            this.settingMode = mode;
            this.InitializeOptions();
            selectedRows = Global.SelectedRow;
        }

        /// <summary>
        /// Appends choices after the CachedString110 entry that InitializeComponent puts at index
        /// 0. The added items land at indexes 1 and 2 in the first box and 1 to 3 in the other two.
        /// The click handlers' switch cases and the index mapping in RunTaskSet and ApplyResponse
        /// rely on those positions.
        /// </summary>
        private void InitializeOptions()
        {
            this.firstModeComboBox.Items.Add(LazyStrings.fx());
            this.firstModeComboBox.Items.Add(LazyStrings.fX());

            this.secondModeComboBox.Items.Add(LazyStrings.dT());
            this.secondModeComboBox.Items.Add(LazyStrings.Px());
            this.secondModeComboBox.Items.Add(LazyStrings.PY());

            this.thirdModeComboBox.Items.Add(LazyStrings.Py());
            this.thirdModeComboBox.Items.Add(LazyStrings.PZ());
            this.thirdModeComboBox.Items.Add(LazyStrings.Pz());
            // The Enabled state set here is what ApplyButton_Click tests before putting the first
            // or second value into a command, so it controls what is sent, not only how the form
            // looks.
            if (settingMode == 0)
            {
                this.firstValueTextBox.Enabled = true;
                this.firstValueLabel.Enabled = true;
                this.firstValueUnitLabel.Enabled = true;
                this.secondValueTextBox.Enabled = false;
                this.secondValueLabel.Enabled = false;
                this.secondValueUnitLabel.Enabled = false;
            }
            else
            {
                this.firstValueTextBox.Enabled = false;
                this.firstValueLabel.Enabled = false;
                this.firstValueUnitLabel.Enabled = false;
                this.secondValueTextBox.Enabled = true;
                this.secondValueLabel.Enabled = true;
                this.secondValueUnitLabel.Enabled = true;
            }
            // Overwrites the captions InitializeComponent set, using the entries found in
            // Global.language_data under the CachedString143 and CachedString136 keys.
            this.applyButton.Text = Global.language_data[LazyStrings.CachedString143()].ToString();
            this.readButton.Text = Global.language_data[LazyStrings.CachedString136()].ToString();
        }

        /// <summary>
        /// Reads the current settings back. A chosen row whose tag equals CachedString177 gives the
        /// direct TCP read of that row's host. Any other non-empty tag gives the batch read over
        /// Global.SelectedRow. With no qualifying row, the click does nothing.
        /// </summary>
        private void ReadButton_Click(Object sender, EventArgs e)
        {
            int target = 0;
            // Only the first row with a non-empty tag counts. Example: take three rows whose tags
            // are empty, CachedString177 and some other value. The loop skips row 0, stops at row
            // 1, and sets target 1 and currentIndex 1, so the third row never affects the choice.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                string arg = selectedRows[i].Cells[LazyStrings.CachedString20()].Tag.ToString();
                if (!string.IsNullOrEmpty(arg))
                {
                    if (arg == LazyStrings.CachedString177())
                    {
                        target = 1;
                        currentIndex = i;
                        break;
                    }
                    else
                    {
                        target = 2;
                        currentIndex = i;
                        break;
                    }
                }
            }
            // target stays 0 when no row is selected or every tag is empty.
            if (target == 0)
            {
                return;
            }

            if (target == 1)
            {
                SortedList sortedListArgument1 = new SortedList();

                // On this path only the row at currentIndex matters. An address equal to
                // CachedString45 ends the click before any query string is built or any dialog
                // opens.
                string hostIp = this.selectedRows[currentIndex].Cells[LazyStrings.CachedString186()].Value.ToString();
                if (hostIp == LazyStrings.CachedString45())
                {
                    return;
                }
                else
                {
                    // SendRequestWorker reads the host back under NL and the handshake request pA
                    // under CachedString157.
                    sortedListArgument1.Add(LazyStrings.NL(), hostIp);
                }
                string request = LazyStrings.pA();
                sortedListArgument1.Add(LazyStrings.CachedString157(), request);

                // The query fields are assigned here on the UI thread before the dialog starts the
                // worker, so SendRequestWorker reads this click's strings. Their order matches the
                // step numbers 1 to 8 that SendRequestWorker passes to ApplyResponse.
                this.firstModeQuery = LazyStrings.pa();
                this.firstModeQuery += LazyStrings.pB();
                this.secondModeQuery = LazyStrings.pb();
                this.secondModeQuery += LazyStrings.pB();
                this.firstValueQuery = LazyStrings.pC();
                this.firstValueQuery += LazyStrings.pB();
                this.secondValueQuery = LazyStrings.pc();
                this.secondValueQuery += LazyStrings.pB();
                this.thirdModeQuery = LazyStrings.pD();
                this.thirdModeQuery += LazyStrings.pB();
                this.firstResultQuery = LazyStrings.pd();
                this.firstResultQuery += LazyStrings.pB();
                this.thirdValueQuery = LazyStrings.pE();
                this.thirdValueQuery += LazyStrings.pB();
                this.secondResultQuery = LazyStrings.pe();
                this.secondResultQuery += LazyStrings.pB();

                // The dialog runs SendRequestWorker with the argument list, and Worker_Completed
                // closes it when the worker returns.
                this.progressDialog = new TimeWaitingDialog_BGWorker();
                this.progressDialog.setDoWork(new DoWorkEventHandler(this.SendRequestWorker));
                this.progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(this.Worker_Completed));
                this.progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                this.progressDialog.setArgs(sortedListArgument1);
                this.progressDialog.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog does not return until Worker_Completed closes the dialog, so this
                // handler ends only after the whole exchange.
                this.progressDialog.ShowDialog();
            }
            else
            {
                // The batch path reads Global.SelectedRow as it is at click time, not only the row
                // at currentIndex; RunTaskSet does its own row filtering.
                List<DataGridViewRow> devicelist = new List<DataGridViewRow>();
                devicelist = Global.SelectedRow;

                SortedList sortedListArgument0 = new SortedList();
                // RunTaskSet reads the rows under CachedString276 and the handshake request pF
                // under CachedString157.
                sortedListArgument0.Add(LazyStrings.CachedString276(), devicelist);

                string request = LazyStrings.pF();
                sortedListArgument0.Add(LazyStrings.CachedString157(), request);

                // batchQuery joins the pf to pj fragments into one string, sent whole to each
                // device. RunTaskSet then fills every control from the single reply to it.
                this.batchQuery = LazyStrings.pf();
                this.batchQuery += LazyStrings.pG();

                this.batchQuery += LazyStrings.pg();
                this.batchQuery += LazyStrings.pH();

                this.batchQuery += LazyStrings.ph();
                this.batchQuery += LazyStrings.pI();

                this.batchQuery += LazyStrings.pi();
                this.batchQuery += LazyStrings.pJ();

                this.batchQuery += LazyStrings.pj();

                // Same dialog setup as the direct path, but with RunTaskSet as the work handler.
                this.progressDialog = new TimeWaitingDialog_BGWorker();
                this.progressDialog.setDoWork(new DoWorkEventHandler(this.RunTaskSet));
                this.progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(this.Worker_Completed));
                this.progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                this.progressDialog.setArgs(sortedListArgument0);
                this.progressDialog.StartPosition = FormStartPosition.CenterParent;
                this.progressDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Writes the dialog's values, choosing the path the same way as ReadButton_Click. The
        /// direct path builds six separate commands for SendQueryWorker, and the batch path builds
        /// one batchCommand for ProcessRowsWithSetup. A combo box at index 0 or an empty value box
        /// contributes nothing for its field.
        /// </summary>
        private void ApplyButton_Click(Object sender, EventArgs e)
        {
            int target = 0;
            for (int i = 0; i < selectedRows.Count; i++)
            {
                string arg = selectedRows[i].Cells[LazyStrings.CachedString20()].Tag.ToString();
                if (!string.IsNullOrEmpty(arg))
                {
                    if (arg == LazyStrings.CachedString177())
                    {
                        target = 1;
                        currentIndex = i;
                        break;
                    }
                    else
                    {
                        target = 2;
                        currentIndex = i;
                        break;
                    }
                }
            }
            if (target == 0)
            {
                return;
            }

            if (target == 1)
            {
                SortedList sortedListArgument1 = new SortedList();

                string hostIp = this.selectedRows[currentIndex].Cells[LazyStrings.CachedString186()].Value.ToString();
                if (hostIp == LazyStrings.CachedString45())
                {
                    return;
                }
                else
                {
                    sortedListArgument1.Add(LazyStrings.NL(), hostIp);
                }
                string request = LazyStrings.pA();
                sortedListArgument1.Add(LazyStrings.CachedString157(), request);

                // If its control has nothing to send, the command stays CachedString178, and
                // SendQueryWorker still sends that bare string.
                this.firstModeCommand = LazyStrings.CachedString178();
                string firstMode = LazyStrings.pK();
                // Index 0 is the designer's CachedString110 entry, and choosing it sends no mode
                // fragment. The default branch covers any other index not listed and keeps pK as
                // it is. Example: index 2 gives CachedString178 + pK + pL + pB.
                if (this.firstModeComboBox.SelectedIndex != 0)
                {
                    switch (this.firstModeComboBox.SelectedIndex)
                    {
                        case 1:
                            firstMode += LazyStrings.pk();
                            break;
                        case 2:
                            firstMode += LazyStrings.pL();
                            break;
                        default:
                            firstMode = firstMode ?? LazyStrings.CachedString45();
                            break;
                    }
                    this.firstModeCommand += firstMode;
                    this.firstModeCommand += LazyStrings.pB();
                }
                // Indexes 1 to 3 match the three items InitializeOptions adds to
                // secondModeComboBox and append pM, pm or pN in that order.
                this.secondModeCommand = LazyStrings.CachedString178();
                string secondMode = LazyStrings.pl();
                if (this.secondModeComboBox.SelectedIndex != 0)
                {
                    switch (this.secondModeComboBox.SelectedIndex)
                    {
                        case 1:
                            secondMode += LazyStrings.pM();
                            break;
                        case 2:
                            secondMode += LazyStrings.pm();
                            break;
                        case 3:
                            secondMode += LazyStrings.pN();
                            break;
                        default:
                            secondMode = secondMode ?? LazyStrings.CachedString45();
                            break;
                    }
                    this.secondModeCommand += secondMode;
                    this.secondModeCommand += LazyStrings.pB();
                }
                // A value is sent only when its text box is enabled (see settingMode) and holds
                // non-whitespace text. The text goes in exactly as typed, with no trimming or
                // number check. Example: '12' becomes CachedString178 + pn + '12' + pB.
                this.firstValueCommand = LazyStrings.CachedString178();
                if (!string.IsNullOrWhiteSpace(this.firstValueTextBox.Text) && this.firstValueTextBox.Enabled == true)
                {
                    this.firstValueCommand = LazyStrings.CachedString178();
                    string firstValue = LazyStrings.pn();
                    firstValue += this.firstValueTextBox.Text;
                    this.firstValueCommand += firstValue;
                    this.firstValueCommand += LazyStrings.pB();
                }
                this.secondValueCommand = LazyStrings.CachedString178();
                if (!string.IsNullOrWhiteSpace(this.secondValueTextBox.Text) && this.secondValueTextBox.Enabled == true)
                {
                    this.secondValueCommand = LazyStrings.CachedString178();
                    string secondValue = LazyStrings.pO();
                    secondValue += this.secondValueTextBox.Text;
                    this.secondValueCommand += secondValue;
                    this.secondValueCommand += LazyStrings.pB();
                }
                this.thirdModeCommand = LazyStrings.CachedString178();
                string thirdMode = LazyStrings.po();
                if (this.thirdModeComboBox.SelectedIndex != 0)
                {
                    switch (this.thirdModeComboBox.SelectedIndex)
                    {
                        case 1:
                            thirdMode += LazyStrings.pP();
                            break;
                        case 2:
                            thirdMode += LazyStrings.pp();
                            break;
                        case 3:
                            thirdMode += LazyStrings.pQ();
                            break;
                        default:
                            thirdMode = thirdMode ?? LazyStrings.CachedString45();
                            break;
                    }
                    this.thirdModeCommand += thirdMode;
                    this.thirdModeCommand += LazyStrings.pB();
                }
                // Unlike the first two values, thirdValueTextBox has no Enabled test, so any
                // non-whitespace text in it is sent whatever settingMode is.
                this.thirdValueCommand = LazyStrings.CachedString178();
                if (!string.IsNullOrWhiteSpace(this.thirdValueTextBox.Text))
                {
                    this.thirdValueCommand = LazyStrings.CachedString178();
                    string thirdValue = LazyStrings.pq();
                    thirdValue += this.thirdValueTextBox.Text;
                    this.thirdValueCommand += thirdValue;
                    this.thirdValueCommand += LazyStrings.pB();
                }

                // SendQueryWorker reads the host and handshake request from sortedListArgument1
                // and the six commands from the fields set above.
                this.progressDialog = new TimeWaitingDialog_BGWorker();
                this.progressDialog.setDoWork(new DoWorkEventHandler(this.SendQueryWorker));
                this.progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(this.Worker_Completed));
                this.progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                this.progressDialog.setArgs(sortedListArgument1);
                this.progressDialog.StartPosition = FormStartPosition.CenterParent;
                this.progressDialog.ShowDialog();
            }
            else
            {
                List<DataGridViewRow> devicelist = new List<DataGridViewRow>();
                devicelist = Global.SelectedRow;

                SortedList sortedListArgument0 = new SortedList();
                sortedListArgument0.Add(LazyStrings.CachedString276(), devicelist);

                string request = LazyStrings.pF();
                sortedListArgument0.Add(LazyStrings.CachedString157(), request);

                // batchCommand starts with CachedString181, gains one piece per field that has
                // something to send, and ends with CachedString182. The mode pieces here use pR,
                // pr, pS and the like rather than the direct path's fragments, and no separator
                // follows them. Each value is followed by pt.
                this.batchCommand = LazyStrings.CachedString181();
                string firstMode = LazyStrings.pK();
                if (this.firstModeComboBox.SelectedIndex != 0)
                {
                    switch (this.firstModeComboBox.SelectedIndex)
                    {
                        case 1:
                            firstMode += LazyStrings.pR();
                            break;
                        case 2:
                            firstMode += LazyStrings.pr();
                            break;
                        default:
                            firstMode = firstMode ?? LazyStrings.CachedString45();
                            break;
                    }
                    this.batchCommand += firstMode;
                }
                string secondMode = LazyStrings.pl();
                if (this.secondModeComboBox.SelectedIndex != 0)
                {
                    switch (this.secondModeComboBox.SelectedIndex)
                    {
                        case 1:
                            secondMode += LazyStrings.pS();
                            break;
                        case 2:
                            secondMode += LazyStrings.ps();
                            break;
                        case 3:
                            secondMode += LazyStrings.pT();
                            break;
                        default:
                            secondMode = secondMode ?? LazyStrings.CachedString45();
                            break;
                    }
                    this.batchCommand += secondMode;
                }
                // Same Enabled and whitespace rules as on the direct path, but the value is
                // followed by the pt separator instead of pB.
                if (!string.IsNullOrWhiteSpace(this.firstValueTextBox.Text) && this.firstValueTextBox.Enabled == true)
                {
                    string firstValue = LazyStrings.pn();
                    firstValue += this.firstValueTextBox.Text;
                    this.batchCommand += firstValue;
                    this.batchCommand += LazyStrings.pt();
                }
                if (!string.IsNullOrWhiteSpace(this.secondValueTextBox.Text) && this.secondValueTextBox.Enabled == true)
                {
                    string secondValue = LazyStrings.pO();
                    secondValue += this.secondValueTextBox.Text;
                    this.batchCommand += secondValue;
                    this.batchCommand += LazyStrings.pt();
                }
                string thirdMode = LazyStrings.po();
                if (this.thirdModeComboBox.SelectedIndex != 0)
                {
                    switch (this.thirdModeComboBox.SelectedIndex)
                    {
                        case 1:
                            thirdMode += LazyStrings.pU();
                            break;
                        case 2:
                            thirdMode += LazyStrings.pu();
                            break;
                        case 3:
                            thirdMode += LazyStrings.pV();
                            break;
                        default:
                            thirdMode = thirdMode ?? LazyStrings.CachedString45();
                            break;
                    }
                    this.batchCommand += thirdMode;
                }
                // The third value is the last field, so it gets no trailing pt. When it is empty,
                // the string may instead end with a separator left by an earlier field, which the
                // else branch removes.
                if (!string.IsNullOrWhiteSpace(this.thirdValueTextBox.Text))
                {
                    string thirdValue = LazyStrings.pq();
                    thirdValue += this.thirdValueTextBox.Text;
                    this.batchCommand += thirdValue;
                }
                else
                {
                    // Cuts three characters when the text ends with pt and one when it ends with
                    // CachedString153, before CachedString182 closes the string. Example:
                    // settingMode 0, first combo at index 2, other combos at 0, first value '5',
                    // third value empty. That builds CachedString181 + pK + pr + pn + '5' + pt,
                    // then cuts the pt ending, then appends CachedString182.
                    if (batchCommand.EndsWith(LazyStrings.pt()))
                    {
                        batchCommand = batchCommand.Substring(0, batchCommand.Length - 3);
                    }
                    else if (batchCommand.EndsWith(LazyStrings.CachedString153()))
                    {
                        batchCommand = batchCommand.Substring(0, batchCommand.Length - 1);
                    }
                }
                this.batchCommand += LazyStrings.CachedString182();

                this.progressDialog = new TimeWaitingDialog_BGWorker();
                // ProcessRowsWithSetup sends batchCommand to each device after its handshake and
                // reports nothing back to the controls.
                this.progressDialog.setDoWork(new DoWorkEventHandler(this.ProcessRowsWithSetup));
                this.progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(this.Worker_Completed));
                this.progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());
                this.progressDialog.setArgs(sortedListArgument0);
                this.progressDialog.StartPosition = FormStartPosition.CenterParent;
                this.progressDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Batch read worker. It claims the job slot, cancels work tied to the old Global.cts, then
        /// serves the devices one interface at a time, with up to Global.MaxTask devices at once.
        /// Each device gets the handshake, then batchQuery, and its reply fills every control on
        /// the form. Global.jobflag is set to JOB_FLAG_FREE at the end, whether the run finishes or
        /// throws.
        /// </summary>
        public void RunTaskSet(object sender, DoWorkEventArgs e)
        {
            try
            {
                // When jobflag is above JOB_FLAG_CLOSED the worker returns at once, touching
                // neither devices nor the flag. A value of JOB_FLAG_CLOSED still passes this test,
                // so a later batch job started while this one runs cancels it through Global.cts
                // instead of being refused.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    // Setting 3 to stop all jobs first.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    // Cancel signals every holder of the old token. A new source is stored right
                    // after, so this job and later ones get a token that is not already cancelled.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken cancellationToken = Global.cts.Token;

                    List<DataGridViewRow> devicelist = ((SortedList)e.Argument)[LazyStrings.CachedString276()] as List<DataGridViewRow>;
                    string data = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as string;

                    // Caps running device tasks at Global.MaxTask across all interfaces. Wait
                    // below blocks this worker thread until a running task releases a slot.
                    // Example: with MaxTask 4 and ten matching rows, four tasks start, then one
                    // more each time one finishes.
                    using (SemaphoreSlim localsemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        // Interfaces are handled in the order of Global._Interface. All tasks for
                        // one interface are awaited before the next interface starts, so devices
                        // on two interfaces never run at the same time.
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow d in devicelist)
                            {
                                // A row is used when its CachedString41 tag differs from
                                // CachedString42 and its CachedString20 tag equals the current
                                // interface name.
                                if (!((string)d.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42()) &&
                                    ((string)d.Cells[LazyStrings.CachedString20()].Tag).Equals(Global._Interface[i]))
                                {
                                    // Waiting with the token means a cancel from another job ends
                                    // this loop with OperationCanceledException. The outer catch
                                    // handles it by setting jobflag to JOB_FLAG_FREE.
                                    localsemaphore.Wait(cancellationToken);

                                    // Bundles the row, the semaphore the task must release and the
                                    // handshake request the task sends.
                                    var arg = new
                                    {
                                        device = d,
                                        semaphore = localsemaphore,
                                        input = data
                                    };

                                    // StartNew runs the body on a thread-pool thread, so every
                                    // control update inside checks InvokeRequired. The token only
                                    // prevents a task that has not started yet; it does not stop
                                    // one already running.
                                    Task task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            // Start gui info confirm.
                                            string dkey = (string)arg.device.Cells[LazyStrings.CachedString20()].Tag;
                                            // dkey is the row's interface name and iKey its device
                                            // key. They are passed to GetDevice in that order,
                                            // which looks up the interface first.
                                            string iKey = (string)arg.device.Cells[LazyStrings.CachedString21()].Value;
                                            StringBuilder DeviceConfirmData = new StringBuilder();
                                            // re-open new connection.
                                            GetDevice(dkey, iKey)._io_interface.OpenPort_Check();
                                            // send data over existing connection
                                            GetDevice(dkey, iKey)._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(arg.input));

                                            // is1Over records that one of the terminators Qe, QF
                                            // or Qf has arrived. Even then, the loop runs until a
                                            // poll returns no bytes.
                                            bool is1Over = false;
                                            string InterfaceConfirmData = LazyStrings.CachedString45();
                                            byte[] recvdata;
                                            // A printer that sends nothing for Global.ConnectTimeOut ends the read.
                                            DateTime lastData = DateTime.Now;
                                            do
                                            {

                                                recvdata = GetDevice(dkey, iKey)._io_interface.ReceiveData_Check();
                                                // lastData moves forward only when bytes arrive, so
                                                // the silence timeout counts from the last chunk,
                                                // not from the start.
                                                lastData = recvdata.Length > 0 ? DateTime.Now : lastData;
                                                // The 10 ms pause between polls keeps the loop from
                                                // spinning while the device is silent.
                                                Thread.Sleep(10);

                                                // The loop ends only on a poll that returned
                                                // nothing, and only after a terminator or after more
                                                // than Global.ConnectTimeOut ms without data.
                                                // Example: with ConnectTimeOut 3000, a device that
                                                // sends one chunk at 200 ms and no terminator ends
                                                // the read after about 3200 ms.
                                                if ((is1Over || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && recvdata.Length == 0)
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    // InterfaceConfirmData holds the whole reply
                                                    // received so far, so a terminator split across two
                                                    // chunks is still found below.
                                                    DeviceConfirmData.Append(Encoding.UTF8.GetString(recvdata, 0, recvdata.Length));
                                                    InterfaceConfirmData = DeviceConfirmData.ToString();
                                                }

                                                // Once any of the three terminators is seen, the
                                                // next empty poll ends the loop instead of waiting
                                                // out ConnectTimeOut.
                                                if (InterfaceConfirmData.Contains(LazyStrings.Qe()) ||
                                                    InterfaceConfirmData.Contains(LazyStrings.QF()) ||
                                                    InterfaceConfirmData.Contains(LazyStrings.Qf()))
                                                {
                                                    is1Over = true;
                                                }
                                            } while (true);

                                            // The handshake reply is taken and the builder
                                            // cleared, so the same builder can collect the reply
                                            // to batchQuery.
                                            string op = DeviceConfirmData.ToString();
                                            DeviceConfirmData.Clear();

                                            // Only a reply containing the CachedString183 key is
                                            // parsed, and only a non-empty Gk value inside that
                                            // object lets the query go out.
                                            if (op.Contains(LazyStrings.CachedString183()))
                                            {
                                                JObject cfmessage = JObject.Parse(op);
                                                // JObject.Parse needs the whole reply to be one JSON
                                                // object; anything else throws. That ends this task,
                                                // and the AggregateException catch after WaitAll
                                                // absorbs the failure.
                                                if (!string.IsNullOrEmpty(cfmessage[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString()))
                                                {
                                                    // socket reconnect
                                                    GetDevice(dkey, iKey)._io_interface.OpenPort_Check();
                                                    // send data over existing connection
                                                    GetDevice(dkey, iKey)._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(this.batchQuery));

                                                    // is1Over and InterfaceConfirmData are reset so that
                                                    // the terminator from the handshake reply cannot end
                                                    // the second read early.
                                                    is1Over = false;
                                                    InterfaceConfirmData = LazyStrings.CachedString45();
                                                    lastData = DateTime.Now;
                                                    do
                                                    {
                                                        recvdata = GetDevice(dkey, iKey)._io_interface.ReceiveData_Check();
                                                        lastData = recvdata.Length > 0 ? DateTime.Now : lastData;
                                                        Thread.Sleep(10);

                                                        if ((is1Over || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && recvdata.Length == 0)
                                                        {
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            DeviceConfirmData.Append(Encoding.UTF8.GetString(recvdata, 0, recvdata.Length));
                                                            InterfaceConfirmData = DeviceConfirmData.ToString();
                                                        }

                                                        if (InterfaceConfirmData.Contains(LazyStrings.Qe()) ||
                                                            InterfaceConfirmData.Contains(LazyStrings.QF()) ||
                                                            InterfaceConfirmData.Contains(LazyStrings.Qf()))
                                                        {
                                                            is1Over = true;
                                                        }
                                                    } while (true);

                                                    op = DeviceConfirmData.ToString();
                                                    DeviceConfirmData.Clear();

                                                    // The reply to batchQuery is written to the console
                                                    // before it is parsed.
                                                    System.Console.WriteLine(op);
                                                    if (op.Contains(LazyStrings.CachedString183()))
                                                    {
                                                        cfmessage = JObject.Parse(op);
                                                        // Missing CachedString183 or pv entries fall back to
                                                        // CachedString45 through the null-conditional chain
                                                        // instead of throwing.
                                                        string st = cfmessage[LazyStrings.CachedString183()]?[LazyStrings.pv()]?.ToString() ?? LazyStrings.CachedString45();
                                                        // A local variable carries the matched combo
                                                        // index. An unknown or missing value selects index
                                                        // 0.
                                                        int firstIndex = 0;
                                                        // Either of two values selects each item: nC or pW
                                                        // gives index 1, nb or pw gives index 2, and
                                                        // anything else gives index 0, the designer's
                                                        // CachedString110 entry.
                                                        if (st == LazyStrings.nC() || st == LazyStrings.pW())
                                                        {
                                                            firstIndex = 1;
                                                        }
                                                        else if (st == LazyStrings.nb() || st == LazyStrings.pw())
                                                        {
                                                            firstIndex = 2;
                                                        }
                                                        // Invoke runs the delegate on the UI thread and
                                                        // waits for it. When several devices answer, each
                                                        // control shows whichever device's reply was applied
                                                        // last.
                                                        if (this.firstModeComboBox.InvokeRequired)
                                                        {
                                                            // Each task passes its own local index, so other
                                                            // tasks cannot change it.
                                                            this.firstModeComboBox.Invoke(
                                                            (MethodInvoker)delegate

                                                            {
                                                                this.ApplyFirstModeIndex(firstIndex);
                                                            });
                                                        }
                                                        else
                                                        {
                                                            this.firstModeComboBox.SelectedIndex = firstIndex;
                                                        }

                                                        // px, pY and py map to indexes 1 to 3 of
                                                        // secondModeComboBox; ApplyResponse step 2 uses the
                                                        // same rule.
                                                        st = cfmessage[LazyStrings.CachedString183()]?[LazyStrings.pX()]?.ToString() ?? LazyStrings.CachedString45();
                                                        int secondIndex = 0;
                                                        if (st == LazyStrings.px())
                                                        {
                                                            secondIndex = 1;
                                                        }
                                                        else if (st == LazyStrings.pY())
                                                        {
                                                            secondIndex = 2;
                                                        }
                                                        else if (st == LazyStrings.py())
                                                        {
                                                            secondIndex = 3;
                                                        }
                                                        if (this.secondModeComboBox.InvokeRequired)
                                                        {
                                                            this.secondModeComboBox.Invoke(
                                                            (MethodInvoker)delegate

                                                            {
                                                                this.ApplySecondModeIndex(secondIndex);
                                                            });
                                                        }
                                                        else
                                                        {
                                                            this.secondModeComboBox.SelectedIndex = secondIndex;
                                                        }

                                                        // ReadValue returns null for a missing field, and
                                                        // the text then becomes CachedString45. Otherwise
                                                        // the number is formatted with the pz format string.
                                                        double? st1 = ReadValue<double>(cfmessage, LazyStrings.pZ());
                                                        string stx2 = st1.HasValue == true ? st1.Value.ToString(LazyStrings.pz()) : LazyStrings.CachedString45();
                                                        if (this.firstValueTextBox.InvokeRequired)
                                                        {
                                                            this.firstValueTextBox.Invoke(
                                                            (MethodInvoker)delegate

                                                            {
                                                                this.firstValueTextBox.Text = stx2.ToString();
                                                            });
                                                        }
                                                        else
                                                        {
                                                            this.firstValueTextBox.Text = stx2.ToString();
                                                        }

                                                        // Same conversion, for the QA field shown in
                                                        // secondValueTextBox.
                                                        st1 = ReadValue<double>(cfmessage, LazyStrings.QA());
                                                        stx2 = st1.HasValue == true ? st1.Value.ToString(LazyStrings.pz()) : LazyStrings.CachedString45();
                                                        if (this.secondValueTextBox.InvokeRequired)
                                                        {
                                                            this.secondValueTextBox.Invoke(
                                                            (MethodInvoker)delegate

                                                            {
                                                                this.secondValueTextBox.Text = stx2.ToString();
                                                            });
                                                        }
                                                        else
                                                        {
                                                            this.secondValueTextBox.Text = stx2.ToString();
                                                        }

                                                        // QB, Qb and QC map to indexes 1 to 3 of
                                                        // thirdModeComboBox; anything else gives 0.
                                                        st = cfmessage[LazyStrings.CachedString183()]?[LazyStrings.Qa()]?.ToString() ?? LazyStrings.CachedString45();
                                                        int thirdIndex = 0;
                                                        if (st == LazyStrings.QB())
                                                        {
                                                            thirdIndex = 1;
                                                        }
                                                        else if (st == LazyStrings.Qb())
                                                        {
                                                            thirdIndex = 2;
                                                        }
                                                        else if (st == LazyStrings.QC())
                                                        {
                                                            thirdIndex = 3;
                                                        }
                                                        if (this.thirdModeComboBox.InvokeRequired)
                                                        {
                                                            this.thirdModeComboBox.Invoke(
                                                            (MethodInvoker)delegate

                                                            {
                                                                this.ApplyThirdModeIndex(thirdIndex);
                                                            });
                                                        }
                                                        else
                                                        {
                                                            this.thirdModeComboBox.SelectedIndex = thirdIndex;
                                                        }

                                                        // A result containing QD is shown as CachedString45
                                                        // instead of its own text.
                                                        st = cfmessage[LazyStrings.CachedString183()]?[LazyStrings.Qc()]?.ToString() ?? LazyStrings.CachedString45();
                                                        if (st.Contains(LazyStrings.QD()))
                                                        {
                                                            st = LazyStrings.CachedString45();
                                                        }
                                                        if (this.firstResultTextBox.InvokeRequired)
                                                        {
                                                            this.firstResultTextBox.Invoke(
                                                            (MethodInvoker)delegate

                                                            {
                                                                this.firstResultTextBox.Text = st;
                                                            });
                                                        }
                                                        else
                                                        {
                                                            this.firstResultTextBox.Text = st;
                                                        }

                                                        // ToString on an int? without a value gives an empty
                                                        // string, so a missing Qd field empties
                                                        // thirdValueTextBox rather than throwing.
                                                        int? st2 = ReadValue<int>(cfmessage, LazyStrings.Qd());
                                                        if (this.thirdValueTextBox.InvokeRequired)
                                                        {
                                                            this.thirdValueTextBox.Invoke(
                                                            (MethodInvoker)delegate

                                                            {
                                                                this.thirdValueTextBox.Text = st2.ToString();
                                                            });
                                                        }
                                                        else
                                                        {
                                                            this.thirdValueTextBox.Text = st2.ToString();
                                                        }

                                                        // Same QD rule as for the first result, applied to
                                                        // the QE field shown in secondResultTextBox.
                                                        st = cfmessage[LazyStrings.CachedString183()]?[LazyStrings.QE()]?.ToString() ?? LazyStrings.CachedString45();
                                                        if (st.Contains(LazyStrings.QD()))
                                                        {
                                                            st = LazyStrings.CachedString45();
                                                        }
                                                        if (this.secondResultTextBox.InvokeRequired)
                                                        {
                                                            this.secondResultTextBox.Invoke(
                                                            (MethodInvoker)delegate

                                                            {
                                                                this.secondResultTextBox.Text = st;
                                                            });
                                                        }
                                                        else
                                                        {
                                                            this.secondResultTextBox.Text = st;
                                                        }
                                                    }
                                                }
                                                // re-close new connection.
                                                GetDevice(dkey, iKey)._io_interface.ClosePort_Check();
                                            }
                                            // End gui info confirm.
                                        }
                                        finally
                                        {
                                            // If the worker left the using block early, for
                                            // example through cancellation, the semaphore is
                                            // already disposed. Release then throws
                                            // ObjectDisposedException, which is caught here.
                                            try
                                            {
                                                // Every task that got past Wait must release its
                                                // slot, or later Wait calls stay blocked. Running
                                                // this in finally keeps that true even when the
                                                // exchange throws.
                                                arg.semaphore.Release();
                                                // Global.ProgressFinished is set after each device,
                                                // not once at the end of the job.
                                                Global.ProgressFinished = true;
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                                // End current task.
                                            }
                                        }
                                    }, cancellationToken);

                                    tasks.Add(task);
                                }
                            }

                            try
                            {
                                // With the token, WaitAll throws OperationCanceledException on
                                // cancel, which this catch does not handle, so it reaches the
                                // outer catch. A failed device task surfaces as AggregateException
                                // after all tasks end and is ignored, so the next interface still
                                // runs.
                                if (tasks.Count > 0) Task.WaitAll(tasks.ToArray(), cancellationToken);
                            }
                            catch (AggregateException)
                            {
                                // All Task Complete.
                            }
                        }
                    }

                    // Setting 0 to monitoring...
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                // Setting 0 to monitoring...
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }

        /// <summary>
        /// Batch write worker with the same job flag, cancellation, semaphore and per-interface
        /// scheduling as RunTaskSet. After a passing handshake, each device gets batchCommand
        /// instead of batchQuery. Its reply is only written to the console, and no control changes.
        /// </summary>
        public void ProcessRowsWithSetup(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Same gate as in RunTaskSet, so this job and a batch read cancel each other
                // through Global.cts rather than running side by side.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    // Setting 3 to stop all jobs first.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken cancellationToken = Global.cts.Token;

                    // Rows and handshake request come from the keys ApplyButton_Click used;
                    // batchCommand itself is read from the field, not from the argument list.
                    List<DataGridViewRow> devicelist = ((SortedList)e.Argument)[LazyStrings.CachedString276()] as List<DataGridViewRow>;
                    string data = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as string;

                    using (SemaphoreSlim localsemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow d in devicelist)
                            {
                                if (!((string)d.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42()) &&
                                    ((string)d.Cells[LazyStrings.CachedString20()].Tag).Equals(Global._Interface[i]))
                                {
                                    localsemaphore.Wait(cancellationToken);

                                    var arg = new
                                    {
                                        device = d,
                                        semaphore = localsemaphore,
                                        input = data
                                    };

                                    // The device exchange matches RunTaskSet step for step up to
                                    // the second read; only the string sent after the handshake
                                    // differs.
                                    Task task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            // Start gui info confirm.
                                            string dkey = (string)arg.device.Cells[LazyStrings.CachedString20()].Tag;
                                            string iKey = (string)arg.device.Cells[LazyStrings.CachedString21()].Value;
                                            StringBuilder DeviceConfirmData = new StringBuilder();
                                            // re-open new connection.
                                            GetDevice(dkey, iKey)._io_interface.OpenPort_Check();
                                            // send data over existing connection
                                            GetDevice(dkey, iKey)._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(arg.input));

                                            bool is1Over = false;
                                            string InterfaceConfirmData = LazyStrings.CachedString45();
                                            byte[] recvdata;
                                            // A printer that sends nothing for Global.ConnectTimeOut ends the read.
                                            DateTime lastData = DateTime.Now;
                                            do
                                            {

                                                recvdata = GetDevice(dkey, iKey)._io_interface.ReceiveData_Check();
                                                lastData = recvdata.Length > 0 ? DateTime.Now : lastData;
                                                Thread.Sleep(10);

                                                if ((is1Over || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && recvdata.Length == 0)
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    DeviceConfirmData.Append(Encoding.UTF8.GetString(recvdata, 0, recvdata.Length));
                                                    InterfaceConfirmData = DeviceConfirmData.ToString();
                                                }

                                                if (InterfaceConfirmData.Contains(LazyStrings.Qe()) ||
                                                    InterfaceConfirmData.Contains(LazyStrings.QF()) ||
                                                    InterfaceConfirmData.Contains(LazyStrings.Qf()))
                                                {
                                                    is1Over = true;
                                                }
                                            } while (true);

                                            string op = DeviceConfirmData.ToString();
                                            DeviceConfirmData.Clear();

                                            if (op.Contains(LazyStrings.CachedString183()))
                                            {
                                                JObject cfmessage = JObject.Parse(op);
                                                if (!string.IsNullOrEmpty(cfmessage[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString()))
                                                {
                                                    // socket reconnect
                                                    GetDevice(dkey, iKey)._io_interface.OpenPort_Check();
                                                    // send data over existing connection
                                                    GetDevice(dkey, iKey)._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(this.batchCommand));

                                                    // Reset before reading the reply to batchCommand,
                                                    // for the same reason as in RunTaskSet.
                                                    is1Over = false;
                                                    InterfaceConfirmData = LazyStrings.CachedString45();
                                                    lastData = DateTime.Now;
                                                    do
                                                    {
                                                        recvdata = GetDevice(dkey, iKey)._io_interface.ReceiveData_Check();
                                                        lastData = recvdata.Length > 0 ? DateTime.Now : lastData;
                                                        Thread.Sleep(10);

                                                        if ((is1Over || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && recvdata.Length == 0)
                                                        {
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            DeviceConfirmData.Append(Encoding.UTF8.GetString(recvdata, 0, recvdata.Length));
                                                            InterfaceConfirmData = DeviceConfirmData.ToString();
                                                        }

                                                        if (InterfaceConfirmData.Contains(LazyStrings.Qe()) ||
                                                            InterfaceConfirmData.Contains(LazyStrings.QF()) ||
                                                            InterfaceConfirmData.Contains(LazyStrings.Qf()))
                                                        {
                                                            is1Over = true;
                                                        }
                                                    } while (true);

                                                    op = DeviceConfirmData.ToString();
                                                    DeviceConfirmData.Clear();

                                                    // The reply to batchCommand is printed and then
                                                    // dropped, so the dialog shows no per-device result.
                                                    System.Console.WriteLine(op);
                                                }
                                                // re-close new connection.
                                                GetDevice(dkey, iKey)._io_interface.ClosePort_Check();
                                            }
                                            // End gui info confirm.
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                arg.semaphore.Release();
                                                Global.ProgressFinished = true;
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                                // End current task.
                                            }
                                        }
                                    }, cancellationToken);

                                    tasks.Add(task);
                                }
                            }

                            try
                            {
                                // Same handling as in RunTaskSet: a device failure is ignored, and
                                // cancellation reaches the outer catch.
                                if (tasks.Count > 0) Task.WaitAll(tasks.ToArray(), cancellationToken);
                            }
                            catch (AggregateException)
                            {
                                // All Task Complete.
                            }
                        }
                    }
                    // Setting 0 to monitoring...
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                // Setting 0 to monitoring...
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }

        /// <summary>
        /// Direct read worker. It connects to the host from the argument list on Port and sends the
        /// handshake request. If the reply's CachedString183 object has a non-empty Gk, it closes
        /// that socket and runs the eight queries, each on a fresh connection through
        /// SendAndReceive. Each reply goes to ApplyResponse with its step number.
        /// </summary>
        public void SendRequestWorker(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                this.ClientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

                string hostip = ((SortedList)e.Argument)[LazyStrings.NL()] as string;
                string data = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as string;

                // BeginConnect is waited on for at most Global.ConnectTimeOut ms, and the
                // Connected test also catches a wait that ended with a failed connect. On either
                // failure the socket is closed, and the worker returns with nothing sent and no
                // control changed.
                if (!this.ClientSocket.BeginConnect(hostip, this.Port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !this.ClientSocket.Connected)
                {
                    this.ClientSocket.Close();
                    this.ClientSocket = null;
                }
                else
                {
                    // The direct path encodes requests as UTF-8. The batch path uses
                    // Encoding.ASCII, which turns any non-ASCII character into '?'.
                    byte[] senddata = Encoding.UTF8.GetBytes(data);
                    this.ClientSocket.Send(senddata);

                    StringBuilder strb = new StringBuilder();
                    byte[] recvdata = new byte[1024];
                    int recvbyte = 0;

                    // Reading stops when 2000 ms pass without data, or when Receive returns 0
                    // because the peer closed. A timeout is the normal end of a reply here.
                    this.ClientSocket.ReceiveTimeout = 2000;
                    do
                    {
                        try
                        {
                            // Receive blocks up to ReceiveTimeout. With the 1024-byte buffer, a
                            // longer reply arrives over several iterations and is appended in
                            // order.
                            recvbyte = ClientSocket.Receive(recvdata);
                            if (recvbyte > 0)
                            {
                                strb.Append(Encoding.UTF8.GetString(recvdata, 0, recvbyte));
                            }
                        }
                        catch (SocketException exc)
                        {
                            if (exc.SocketErrorCode == SocketError.TimedOut)
                            {
                                // all packets in rx buffer captured
                                break;
                            }

                            // any serious error occurr
                            throw;
                        }
                    } while (recvbyte > 0);

                    string responsed = strb.ToString();

                    if (responsed.Contains(LazyStrings.CachedString183()))
                    {
                        JObject cfmessage = JObject.Parse(responsed);
                        // Only after this check does the read go on; with an empty Gk no query is
                        // sent.
                        if (!string.IsNullOrEmpty(cfmessage[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString()))
                        {
                            // The handshake socket is closed and the field cleared before the
                            // first SendAndReceive, which stores its own socket in the same field.
                            this.ClientSocket.Shutdown(SocketShutdown.Both);
                            this.ClientSocket.Disconnect(false);
                            this.ClientSocket.Close();
                            this.ClientSocket.Dispose();
                            this.ClientSocket = null;

                            // Each step waits 500 ms first, so the eight steps add at least 4000
                            // ms on top of the exchanges. Steps 6 and 8 may each wait up to 10 s
                            // for their replies inside SendAndReceive.
                            Thread.Sleep(500);
                            // The step number ties each query to the control ApplyResponse
                            // updates, and to the longer receive timeout SendAndReceive uses for
                            // steps 6 and 8. A connect failure in one step returns CachedString45,
                            // and the next step still runs.
                            responsed = this.SendAndReceive(this.firstModeQuery, hostip, 1);
                            ApplyResponse(responsed, 1);

                            Thread.Sleep(500);
                            responsed = this.SendAndReceive(this.secondModeQuery, hostip, 2);
                            ApplyResponse(responsed, 2);

                            Thread.Sleep(500);
                            responsed = this.SendAndReceive(this.firstValueQuery, hostip, 3);
                            ApplyResponse(responsed, 3);

                            Thread.Sleep(500);
                            responsed = this.SendAndReceive(this.secondValueQuery, hostip, 4);
                            ApplyResponse(responsed, 4);

                            Thread.Sleep(500);
                            responsed = this.SendAndReceive(this.thirdModeQuery, hostip, 5);
                            ApplyResponse(responsed, 5);

                            Thread.Sleep(500);
                            responsed = this.SendAndReceive(this.firstResultQuery, hostip, 6);
                            ApplyResponse(responsed, 6);

                            Thread.Sleep(500);
                            responsed = this.SendAndReceive(this.thirdValueQuery, hostip, 7);
                            ApplyResponse(responsed, 7);

                            Thread.Sleep(500);
                            responsed = this.SendAndReceive(this.secondResultQuery, hostip, 8);
                            ApplyResponse(responsed, 8);
                        }
                    }
                    else
                    {
                        // Handshake reply without the CachedString183 key: the connection is
                        // closed and no query is sent.
                        this.ClientSocket.Shutdown(SocketShutdown.Both);
                        this.ClientSocket.Disconnect(false);
                        this.ClientSocket.Close();
                        this.ClientSocket.Dispose();
                        this.ClientSocket = null;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception is logged with the CachedString185 prefix, including a non-timeout
                // SocketException from any step or a JSON parse error. An exception in one
                // SendAndReceive step skips all later steps, so their controls keep their old
                // values.
                Console.WriteLine(LazyStrings.CachedString185() + exc.Message);

                this.ClientSocket.Shutdown(SocketShutdown.Both);
                this.ClientSocket.Disconnect(false);
                this.ClientSocket.Close();
                this.ClientSocket.Dispose();
                this.ClientSocket = null;
            }
        }

        /// <summary>
        /// Parses one direct-path reply and writes the field chosen by step to its control. The
        /// steps are: 1 firstModeComboBox (pv), 2 secondModeComboBox (pX), 3 firstValueTextBox
        /// (pZ), 4 secondValueTextBox (QA), 5 thirdModeComboBox (Qa), 6 firstResultTextBox (Qc), 7
        /// thirdValueTextBox (Qd), 8 secondResultTextBox (QE). The conversions match what
        /// RunTaskSet applies to its single reply.
        /// </summary>
        private void ApplyResponse(string response, int step)
        {
            // A reply without the CachedString183 key leaves every control unchanged, and so does
            // a step outside 1 to 8.
            if (response.Contains(LazyStrings.CachedString183()))
            {
                JObject cfmessage = JObject.Parse(response);
                if (step == 1)
                {
                    string stx = cfmessage[LazyStrings.CachedString183()]?[LazyStrings.pv()]?.ToString() ?? LazyStrings.CachedString45();
                    int index = 0;
                    if (stx == LazyStrings.nC() || stx == LazyStrings.pW())
                    {
                        index = 1;
                    }
                    else if (stx == LazyStrings.nb() || stx == LazyStrings.pw())
                    {
                        index = 2;
                    }
                    // Runs on the worker thread, so it goes through Invoke. As in RunTaskSet, the
                    // index is captured in a local variable.
                    if (this.firstModeComboBox.InvokeRequired)
                    {
                        this.firstModeComboBox.Invoke(
                        (MethodInvoker)delegate

                        {
                            this.firstModeComboBox.SelectedIndex = index;
                        });
                    }
                    else
                    {
                        this.firstModeComboBox.SelectedIndex = index;
                    }
                }
                else if (step == 2)
                {
                    string stx = cfmessage[LazyStrings.CachedString183()]?[LazyStrings.pX()]?.ToString() ?? LazyStrings.CachedString45();
                    int index = 0;
                    if (stx == LazyStrings.px())
                    {
                        index = 1;
                    }
                    else if (stx == LazyStrings.pY())
                    {
                        index = 2;
                    }
                    else if (stx == LazyStrings.py())
                    {
                        index = 3;
                    }
                    if (this.secondModeComboBox.InvokeRequired)
                    {
                        this.secondModeComboBox.Invoke(
                        (MethodInvoker)delegate

                        {
                            this.secondModeComboBox.SelectedIndex = index;
                        });
                    }
                    else
                    {
                        this.secondModeComboBox.SelectedIndex = index;
                    }
                }
                else if (step == 3)
                {
                    // Same null and pz formatting rules as in RunTaskSet for the first value.
                    double? stx = ReadValue<double>(cfmessage, LazyStrings.pZ());
                    string st = stx.HasValue == true ? stx.Value.ToString(LazyStrings.pz()) : LazyStrings.CachedString45();
                    if (this.firstValueTextBox.InvokeRequired)
                    {
                        this.firstValueTextBox.Invoke(
                        (MethodInvoker)delegate

                        {
                            this.firstValueTextBox.Text = st;
                        });
                    }
                    else
                    {
                        this.firstValueTextBox.Text = st;
                    }
                }
                else if (step == 4)
                {
                    double? stx = ReadValue<double>(cfmessage, LazyStrings.QA());
                    string st = stx.HasValue == true ? stx.Value.ToString(LazyStrings.pz()) : LazyStrings.CachedString45();
                    if (this.secondValueTextBox.InvokeRequired)
                    {
                        this.secondValueTextBox.Invoke(
                        (MethodInvoker)delegate

                        {
                            this.secondValueTextBox.Text = st;
                        });
                    }
                    else
                    {
                        this.secondValueTextBox.Text = st;
                    }
                }
                else if (step == 5)
                {
                    string stx = cfmessage[LazyStrings.CachedString183()]?[LazyStrings.Qa()]?.ToString() ?? LazyStrings.CachedString45();
                    int index = 0;
                    if (stx == LazyStrings.QB())
                    {
                        index = 1;
                    }
                    else if (stx == LazyStrings.Qb())
                    {
                        index = 2;
                    }
                    else if (stx == LazyStrings.QC())
                    {
                        index = 3;
                    }
                    if (this.thirdModeComboBox.InvokeRequired)
                    {
                        this.thirdModeComboBox.Invoke(
                        (MethodInvoker)delegate

                        {
                            this.thirdModeComboBox.SelectedIndex = index;
                        });
                    }
                    else
                    {
                        this.thirdModeComboBox.SelectedIndex = index;
                    }
                }
                else if (step == 6)
                {
                    string stx = cfmessage[LazyStrings.CachedString183()]?[LazyStrings.Qc()]?.ToString() ?? LazyStrings.CachedString45();
                    if (stx.Contains(LazyStrings.QD()))
                    {
                        stx = LazyStrings.CachedString45();
                    }
                    if (this.firstResultTextBox.InvokeRequired)
                    {
                        this.firstResultTextBox.Invoke(
                        (MethodInvoker)delegate

                        {
                            this.firstResultTextBox.Text = stx;
                        });
                    }
                    else
                    {
                        this.firstResultTextBox.Text = stx;
                    }
                }
                else if (step == 7)
                {
                    // As in RunTaskSet, a missing Qd field becomes an empty string through int?
                    // ToString.
                    int? stx = ReadValue<int>(cfmessage, LazyStrings.Qd());
                    if (this.thirdValueTextBox.InvokeRequired)
                    {
                        this.thirdValueTextBox.Invoke(
                        (MethodInvoker)delegate

                        {
                            this.thirdValueTextBox.Text = stx.ToString();
                        });
                    }
                    else
                    {
                        this.thirdValueTextBox.Text = stx.ToString();
                    }
                }
                else if (step == 8)
                {
                    string stx = cfmessage[LazyStrings.CachedString183()]?[LazyStrings.QE()]?.ToString() ?? LazyStrings.CachedString45();
                    if (stx.Contains(LazyStrings.QD()))
                    {
                        stx = LazyStrings.CachedString45();
                    }
                    if (this.secondResultTextBox.InvokeRequired)
                    {
                        this.secondResultTextBox.Invoke(
                        (MethodInvoker)delegate

                        {
                            this.secondResultTextBox.Text = stx;
                        });
                    }
                    else
                    {
                        this.secondResultTextBox.Text = stx;
                    }
                }
            }
        }


        // parameter two should be ip address or server name
        protected string SendAndReceive(string Data, string hostip, int params_ex)
        {
            // Sends one query on a new connection to hostip and Port and returns the decoded
            // reply. On connect failure it returns CachedString45 without sending. Reading stops
            // at a terminator (Qe, QF or Qf), at a timeout, or when the peer closes. A non-timeout
            // SocketException goes to the caller. After a completed read, the socket is shut down
            // and disposed and the field set to null before returning.
            bool IsDataOver = false;

            this.ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            this.ClientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

            if (!this.ClientSocket.BeginConnect(hostip, this.Port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !this.ClientSocket.Connected)
            {
                this.ClientSocket.Close();
                this.ClientSocket = null;

                return LazyStrings.CachedString45();
            }

            byte[] senddata = Encoding.UTF8.GetBytes(Data);
            this.ClientSocket.Send(senddata);

            StringBuilder strb = new StringBuilder();
            byte[] recvdata = new byte[1024];
            int recvbyte = 0;

            // params_ex 6 and 8 are the firstResultQuery and secondResultQuery steps, which get
            // 10000 ms; every other step gets 2000 ms.
            if (params_ex == 6 || params_ex == 8)
            {
                this.ClientSocket.ReceiveTimeout = 10000;
            }
            else
            {
                this.ClientSocket.ReceiveTimeout = 2000;
            }
            do
            {
                try
                {
                    // Checked before Receive, so once a terminator has arrived the loop exits
                    // instead of blocking for the full timeout on a device that keeps the
                    // connection open.
                    if (IsDataOver) break;

                    recvbyte = ClientSocket.Receive(recvdata);

                    if (recvbyte > 0)
                    {
                        strb.Append(Encoding.UTF8.GetString(recvdata, 0, recvbyte));
                        string m = strb.ToString();

                        // Terminators are searched in everything received so far, so one split
                        // across two chunks is still seen.
                        if (m.Contains(LazyStrings.Qe()) ||
                            m.Contains(LazyStrings.QF()) ||
                            m.Contains(LazyStrings.Qf()))
                        {

                            IsDataOver = true;
                        }
                    }
                }
                catch (SocketException exc)
                {
                    // With no terminator, the receive timeout is the normal end, and the text
                    // collected so far is returned.
                    if (exc.SocketErrorCode == SocketError.TimedOut)
                    {

                        break;
                    }

                    // any serious error occurr
                    throw;
                }
            } while (recvbyte > 0);

            string responsed = strb.ToString();

            Console.WriteLine(responsed);

            this.ClientSocket.Shutdown(SocketShutdown.Both);
            this.ClientSocket.Disconnect(false);
            this.ClientSocket.Close();
            this.ClientSocket.Dispose();
            this.ClientSocket = null;

            return responsed;
        }

        /// <summary>
        /// Direct write worker. It connects and sends the handshake like SendRequestWorker. On a
        /// non-empty Gk it sends the six command fields in order over the same connection, each
        /// through SendCommand, then shuts the socket down. The replies to the commands are read
        /// but change no control.
        /// </summary>
        public void SendQueryWorker(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                this.ClientSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

                string hostip = ((SortedList)e.Argument)[LazyStrings.NL()] as string;
                string data = ((SortedList)e.Argument)[LazyStrings.CachedString157()] as string;

                if (!this.ClientSocket.BeginConnect(hostip, this.Port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !this.ClientSocket.Connected)
                {
                    this.ClientSocket.Close();
                    this.ClientSocket = null;
                }
                else
                {
                    byte[] senddata = Encoding.UTF8.GetBytes(data);
                    this.ClientSocket.Send(senddata);

                    StringBuilder strb = new StringBuilder();
                    byte[] recvdata = new byte[1024];
                    int recvbyte = 0;

                    // 2000 ms applies only to the handshake reply; SendCommand lowers the timeout
                    // to 500 ms on this same socket.
                    this.ClientSocket.ReceiveTimeout = 2000;
                    do
                    {
                        try
                        {
                            recvbyte = ClientSocket.Receive(recvdata);
                            if (recvbyte > 0)
                            {
                                strb.Append(Encoding.UTF8.GetString(recvdata, 0, recvbyte));
                            }
                        }
                        catch (SocketException exc)
                        {
                            if (exc.SocketErrorCode == SocketError.TimedOut)
                            {
                                // all packets in rx buffer captured
                                break;
                            }

                            // any serious error occurr
                            throw;
                        }
                    } while (recvbyte > 0);

                    string responsed = strb.ToString();

                    if (responsed.Contains(LazyStrings.CachedString183()))
                    {
                        JObject cfmessage = JObject.Parse(responsed);
                        if (!string.IsNullOrEmpty(cfmessage[LazyStrings.CachedString183()][LazyStrings.Gk()].ToString()))
                        {
                            string operate;
                            // The order is fixed: first mode, second mode, first value, second
                            // value, third mode, third value. SendCommand reads each reply until
                            // 500 ms of silence before the next command goes out.
                            this.SendCommand(this.ClientSocket, this.firstModeCommand, out operate);

                            string interface1;
                            this.SendCommand(this.ClientSocket, this.secondModeCommand, out interface1);

                            string interface2;
                            this.SendCommand(this.ClientSocket, this.firstValueCommand, out interface2);

                            string hotspot;
                            this.SendCommand(this.ClientSocket, this.secondValueCommand, out hotspot);

                            string wanmode;
                            this.SendCommand(this.ClientSocket, this.thirdModeCommand, out wanmode);

                            string statics;
                            this.SendCommand(this.ClientSocket, this.thirdValueCommand, out statics);
                        }
                    }

                    // Reached after every successful connect, whether or not the handshake passed.
                    this.ClientSocket.Shutdown(SocketShutdown.Both);
                    this.ClientSocket.Disconnect(false);
                    this.ClientSocket.Close();
                    this.ClientSocket.Dispose();
                    this.ClientSocket = null;
                }
            }
            catch (Exception exc)
            {
                // A failure in any command, including a non-timeout SocketException from
                // SendCommand, skips the remaining commands and ends up here.
                Console.WriteLine(LazyStrings.CachedString185() + exc.Message);

                this.ClientSocket.Shutdown(SocketShutdown.Both);
                this.ClientSocket.Disconnect(false);
                this.ClientSocket.Close();
                this.ClientSocket.Dispose();
                this.ClientSocket = null;
            }
        }

        /// <summary>
        /// Sends one command on an already connected socket and collects the reply until 500 ms
        /// pass without data or the peer closes. The timeout is set on the socket itself, so it
        /// stays 500 ms for later calls on that socket. Other socket errors are rethrown.
        /// </summary>
        private void SendCommand(Socket socket, string command, out string response)
        {
            response = String.Empty;

            byte[] senddata = Encoding.UTF8.GetBytes(command);
            socket.Send(senddata);

            byte[] recvdata = new byte[1024];
            int recvbyte = 0;

            StringBuilder strb = new StringBuilder();

            socket.ReceiveTimeout = 500;
            do
            {
                try
                {
                    recvbyte = socket.Receive(recvdata);
                    if (recvbyte > 0)
                    {
                        strb.Append(Encoding.UTF8.GetString(recvdata, 0, recvbyte));
                    }
                }
                catch (SocketException exc)
                {
                    if (exc.SocketErrorCode == SocketError.TimedOut)
                    {
                        // all packets in rx buffer captured
                        break;
                    }

                    // any serious error occurr
                    throw;
                }
            } while (recvbyte > 0);

            response = strb.ToString();
        }

        /// <summary>
        /// Closes the dialog stored in progressDialog once the worker finishes, which lets the
        /// click handler's ShowDialog call return.
        /// </summary>
        private void Worker_Completed(Object sender, RunWorkerCompletedEventArgs e)
        {
            this.progressDialog.Close();
        }

        /// <summary>
        /// Disposes the components container when called with disposing true, then lets the base
        /// Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the labels, combo boxes, text boxes and buttons, and wires
        /// ApplyButton_Click and ReadButton_Click to the buttons' Click events. Each combo box gets
        /// a single CachedString110 item here, which stays at index 0 when InitializeOptions adds
        /// the rest. Button captions set here are replaced by localized text in InitializeOptions,
        /// and both value labels get the same QJ text.
        /// </summary>
        private void InitializeComponent()
        {
            this.firstModeLabel = new System.Windows.Forms.Label();
            this.firstModeComboBox = new System.Windows.Forms.ComboBox();
            this.secondModeLabel = new System.Windows.Forms.Label();
            this.secondModeComboBox = new System.Windows.Forms.ComboBox();
            this.firstValueLabel = new System.Windows.Forms.Label();
            this.firstValueUnitLabel = new System.Windows.Forms.Label();
            this.thirdModeLabel = new System.Windows.Forms.Label();
            this.thirdModeComboBox = new System.Windows.Forms.ComboBox();
            this.firstValueTextBox = new System.Windows.Forms.TextBox();
            this.firstResultLabel = new System.Windows.Forms.Label();
            this.firstResultTextBox = new System.Windows.Forms.TextBox();
            this.thirdValueLabel = new System.Windows.Forms.Label();
            this.thirdValueTextBox = new System.Windows.Forms.TextBox();
            this.secondResultLabel = new System.Windows.Forms.Label();
            this.secondResultTextBox = new System.Windows.Forms.TextBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.readButton = new System.Windows.Forms.Button();
            this.secondValueTextBox = new System.Windows.Forms.TextBox();
            this.secondValueUnitLabel = new System.Windows.Forms.Label();
            this.secondValueLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();

            // 
            // firstModeLabel
            // 
            this.firstModeLabel.AutoSize = true;
            this.firstModeLabel.Location = new System.Drawing.Point(23, 31);
            this.firstModeLabel.Name = LazyStrings.CachedString271();
            this.firstModeLabel.Size = new System.Drawing.Size(71, 15);
            this.firstModeLabel.TabIndex = 0;
            this.firstModeLabel.Text = LazyStrings.QG();
            // 
            // firstModeComboBox
            // 
            this.firstModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firstModeComboBox.FormattingEnabled = true;
            this.firstModeComboBox.Items.AddRange(new object[] {
            LazyStrings.CachedString110()});
            this.firstModeComboBox.Location = new System.Drawing.Point(236, 28);
            this.firstModeComboBox.Name = LazyStrings.Qg();
            this.firstModeComboBox.Size = new System.Drawing.Size(121, 23);
            this.firstModeComboBox.TabIndex = 1;
            // 
            // secondModeLabel
            // 
            this.secondModeLabel.AutoSize = true;
            this.secondModeLabel.Location = new System.Drawing.Point(23, 65);
            this.secondModeLabel.Name = LazyStrings.QH();
            this.secondModeLabel.Size = new System.Drawing.Size(90, 15);
            this.secondModeLabel.TabIndex = 5;
            this.secondModeLabel.Text = LazyStrings.Qh();
            // 
            // secondModeComboBox
            // 
            this.secondModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondModeComboBox.FormattingEnabled = true;
            this.secondModeComboBox.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.secondModeComboBox.Items.AddRange(new object[] {
            LazyStrings.CachedString110()});
            this.secondModeComboBox.Location = new System.Drawing.Point(236, 62);
            this.secondModeComboBox.Name = LazyStrings.QI();
            this.secondModeComboBox.Size = new System.Drawing.Size(121, 23);
            this.secondModeComboBox.TabIndex = 6;
            // 
            // firstValueLabel
            // 
            this.firstValueLabel.AutoSize = true;
            this.firstValueLabel.Location = new System.Drawing.Point(23, 100);
            this.firstValueLabel.Name = LazyStrings.Qi();
            this.firstValueLabel.Size = new System.Drawing.Size(78, 15);
            this.firstValueLabel.TabIndex = 32;
            this.firstValueLabel.Text = LazyStrings.QJ();
            // 
            // firstValueUnitLabel
            // 
            this.firstValueUnitLabel.AutoEllipsis = true;
            this.firstValueUnitLabel.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstValueUnitLabel.Location = new System.Drawing.Point(362, 101);
            this.firstValueUnitLabel.Name = LazyStrings.Qj();
            this.firstValueUnitLabel.Size = new System.Drawing.Size(45, 15);
            this.firstValueUnitLabel.TabIndex = 71;
            this.firstValueUnitLabel.Text = LazyStrings.CachedString130();
            // 
            // thirdModeLabel
            // 
            this.thirdModeLabel.AutoSize = true;
            this.thirdModeLabel.Location = new System.Drawing.Point(23, 170);
            this.thirdModeLabel.Name = LazyStrings.QK();
            this.thirdModeLabel.Size = new System.Drawing.Size(98, 15);
            this.thirdModeLabel.TabIndex = 72;
            this.thirdModeLabel.Text = LazyStrings.Qk();
            // 
            // thirdModeComboBox
            // 
            this.thirdModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.thirdModeComboBox.FormattingEnabled = true;
            this.thirdModeComboBox.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.thirdModeComboBox.Items.AddRange(new object[] {
            LazyStrings.CachedString110()});
            this.thirdModeComboBox.Location = new System.Drawing.Point(236, 165);
            this.thirdModeComboBox.Name = LazyStrings.QL();
            this.thirdModeComboBox.Size = new System.Drawing.Size(121, 23);
            this.thirdModeComboBox.TabIndex = 73;
            // 
            // firstValueTextBox
            // 
            this.firstValueTextBox.Location = new System.Drawing.Point(236, 97);
            this.firstValueTextBox.Name = LazyStrings.Ql();
            this.firstValueTextBox.Size = new System.Drawing.Size(120, 21);
            this.firstValueTextBox.TabIndex = 74;
            // 
            // firstResultLabel
            // 
            this.firstResultLabel.AutoSize = true;
            this.firstResultLabel.Location = new System.Drawing.Point(23, 206);
            this.firstResultLabel.Name = LazyStrings.CachedString273();
            this.firstResultLabel.Size = new System.Drawing.Size(64, 15);
            this.firstResultLabel.TabIndex = 75;
            this.firstResultLabel.Text = LazyStrings.QM();
            // 
            // firstResultTextBox
            // 
            this.firstResultTextBox.Location = new System.Drawing.Point(236, 200);
            this.firstResultTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.firstResultTextBox.Name = LazyStrings.Qm();
            this.firstResultTextBox.ReadOnly = true;
            this.firstResultTextBox.Size = new System.Drawing.Size(121, 21);
            this.firstResultTextBox.TabIndex = 76;
            // 
            // thirdValueLabel
            // 
            this.thirdValueLabel.AutoSize = true;
            this.thirdValueLabel.Location = new System.Drawing.Point(23, 239);
            this.thirdValueLabel.Name = LazyStrings.QN();
            this.thirdValueLabel.Size = new System.Drawing.Size(117, 15);
            this.thirdValueLabel.TabIndex = 77;
            this.thirdValueLabel.Text = LazyStrings.Qn();
            // 
            // thirdValueTextBox
            // 
            this.thirdValueTextBox.Location = new System.Drawing.Point(236, 235);
            this.thirdValueTextBox.Name = LazyStrings.QO();
            this.thirdValueTextBox.Size = new System.Drawing.Size(121, 21);
            this.thirdValueTextBox.TabIndex = 78;
            // 
            // secondResultLabel
            // 
            this.secondResultLabel.AutoSize = true;
            this.secondResultLabel.Location = new System.Drawing.Point(23, 272);
            this.secondResultLabel.Name = LazyStrings.Qo();
            this.secondResultLabel.Size = new System.Drawing.Size(69, 15);
            this.secondResultLabel.TabIndex = 79;
            this.secondResultLabel.Text = LazyStrings.QP();
            // 
            // secondResultTextBox
            // 
            this.secondResultTextBox.Location = new System.Drawing.Point(236, 267);
            this.secondResultTextBox.Name = LazyStrings.Qp();
            this.secondResultTextBox.ReadOnly = true;
            this.secondResultTextBox.Size = new System.Drawing.Size(120, 21);
            this.secondResultTextBox.TabIndex = 80;
            // 
            // applyButton
            // 
            this.applyButton.AutoEllipsis = true;
            this.applyButton.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.applyButton.Location = new System.Drawing.Point(221, 314);
            this.applyButton.Name = LazyStrings.QQ();
            this.applyButton.Size = new System.Drawing.Size(80, 30);
            this.applyButton.TabIndex = 125;
            this.applyButton.Text = LazyStrings.CachedString143();
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // readButton
            // 
            this.readButton.AutoEllipsis = true;
            this.readButton.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.readButton.Location = new System.Drawing.Point(307, 314);
            this.readButton.Name = LazyStrings.Qq();
            this.readButton.Size = new System.Drawing.Size(80, 30);
            this.readButton.TabIndex = 124;
            this.readButton.Text = LazyStrings.CachedString136();
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // secondValueTextBox
            // 
            this.secondValueTextBox.Location = new System.Drawing.Point(236, 131);
            this.secondValueTextBox.Name = LazyStrings.QR();
            this.secondValueTextBox.Size = new System.Drawing.Size(120, 21);
            this.secondValueTextBox.TabIndex = 128;
            // 
            // secondValueUnitLabel
            // 
            this.secondValueUnitLabel.AutoEllipsis = true;
            this.secondValueUnitLabel.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.secondValueUnitLabel.Location = new System.Drawing.Point(362, 135);
            this.secondValueUnitLabel.Name = LazyStrings.Qr();
            this.secondValueUnitLabel.Size = new System.Drawing.Size(45, 15);
            this.secondValueUnitLabel.TabIndex = 127;
            this.secondValueUnitLabel.Text = LazyStrings.CachedString129();
            // 
            // secondValueLabel
            // 
            this.secondValueLabel.AutoSize = true;
            this.secondValueLabel.Location = new System.Drawing.Point(23, 134);
            this.secondValueLabel.Name = LazyStrings.QS();
            this.secondValueLabel.Size = new System.Drawing.Size(78, 15);
            this.secondValueLabel.TabIndex = 126;
            this.secondValueLabel.Text = LazyStrings.QJ();

            // 
            // CommandForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 360);
            this.Controls.Add(this.secondValueTextBox);
            this.Controls.Add(this.secondValueUnitLabel);
            this.Controls.Add(this.secondValueLabel);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.readButton);
            this.Controls.Add(this.secondResultTextBox);
            this.Controls.Add(this.secondResultLabel);
            this.Controls.Add(this.thirdValueTextBox);
            this.Controls.Add(this.thirdValueLabel);
            this.Controls.Add(this.firstResultTextBox);
            this.Controls.Add(this.firstResultLabel);
            this.Controls.Add(this.firstValueTextBox);
            this.Controls.Add(this.thirdModeComboBox);
            this.Controls.Add(this.thirdModeLabel);
            this.Controls.Add(this.firstValueUnitLabel);
            this.Controls.Add(this.firstValueLabel);
            this.Controls.Add(this.secondModeComboBox);
            this.Controls.Add(this.secondModeLabel);
            this.Controls.Add(this.firstModeComboBox);
            this.Controls.Add(this.firstModeLabel);
            this.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = LazyStrings.Qs();
            this.ShowIcon = false;
            this.Text = LazyStrings.QT();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static readonly Object syncRoot = new Object();

        /// <summary>
        /// Runs on the UI thread through Invoke and selects the index it is given.
        /// </summary>
        private void ApplyFirstModeIndex(int index)
        {
            this.firstModeComboBox.SelectedIndex = index;
        }

        /// <summary>
        /// Counterpart of ApplyFirstModeIndex for secondModeComboBox, called through Invoke from
        /// RunTaskSet.
        /// </summary>
        private void ApplySecondModeIndex(int index)
        {
            this.secondModeComboBox.SelectedIndex = index;
        }

        /// <summary>
        /// Counterpart of ApplyFirstModeIndex for thirdModeComboBox, called through Invoke from
        /// RunTaskSet.
        /// </summary>
        private void ApplyThirdModeIndex(int index)
        {
            this.thirdModeComboBox.SelectedIndex = index;
        }

        /// <summary>
        /// Finds a device in two steps: Global.Device_List maps an interface key to a SortedList,
        /// which maps a device key to a DeviceInfo. Each call repeats both lookups, so the batch
        /// tasks call it once per operation and reach the same DeviceInfo while Device_List is
        /// unchanged.
        /// </summary>
        private static VELSANIX.GlobalData.Structure.DeviceInfo GetDevice(string interfaceKey, string deviceKey)
        {
            // The non-generic SortedList indexer returns null for an unknown device key, so such a
            // key only fails when the caller reads _io_interface.
            return (VELSANIX.GlobalData.Structure.DeviceInfo)((SortedList)Global.Device_List[interfaceKey])[deviceKey];
        }

        /// <summary>
        /// Returns null when the CachedString183 object or the key is missing. Otherwise the value
        /// is converted to T by Extensions.Value.
        /// </summary>
        private static T? ReadValue<T>(JObject message, string key) where T : struct
        {
            var token = message[LazyStrings.CachedString183()]?[key];
            return token == null ? null : Extensions.Value<T?>(token);
        }

        public enum ChannelKind
        {
            IP推播資料更新 = 1,
            WiFi上架及Sim卡資訊 = 2
        }
    }
}
