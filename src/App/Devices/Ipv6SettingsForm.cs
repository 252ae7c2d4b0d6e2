/*
 * Lets the user read, edit, push, save and load IPv4/IPv6 network settings for devices given as
 * grid rows. Set turns the form's fields into one UTF-8 command. A BackgroundWorker then sends
 * that command, followed by a reset command, to every matching selected device, one interface at a
 * time, with at most MaxTask sends running at once. Read picks a single row, asks its device for
 * its IPv6 settings behind a progress dialog, and copies each field the device flags as present
 * back onto the controls. Both workers share the static jobflag guard and replace the static cts
 * token source, while Load and Save round-trip the fields through an XML-serialized _IPV6.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Localization;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Serialize;
using Utils.MessageBoxExLib;
using static VELSANIX.GlobalData.Global;
using static VELSANIX.GlobalData.Structure;

namespace App.Devices
{
    /// <summary>
    /// Settings dialog for the rows passed in; the combo box item order, BuildCommand's index
    /// switch and ShowIpv6Settings' reverse mapping must stay in step.
    /// </summary>
    public class Ipv6SettingsForm : Form
    {
        #region UI

        private IContainer components;
        private Button buttonSet;
        private Button buttonRead;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem loadMenuItem;
        private ToolStripMenuItem saveMenuItem;
        private GroupBox ipv6GroupBox;
        private Label ipv6ModeLabel;
        private Label gatewayLabel;
        private TextBox addressTextBox;
        private TextBox gatewayTextBox;
        private TextBox prefixTextBox;
        private Label prefixLabel;
        private Label addressLabel;
        private Label dns2Label;
        private Label dns1Label;
        private TextBox dns2TextBox;
        private TextBox dns1TextBox;
        private ComboBox ipv6ModeComboBox;
        private ComboBox ipv4ModeComboBox;
        private Label ipv4ModeLabel;
        private GroupBox ipv4GroupBox;

        #endregion

        /// <summary>
        /// The constructor replaces this with the caller's list object, so buttonSet_Click and
        /// buttonRead_Click work on the same list the caller passed in.
        /// </summary>
        private readonly List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
        /// <summary>
        /// Kept as a field so ReadWorker_RunWorkerCompleted can close the dialog it belongs to.
        /// </summary>
        private TimeWaitingDialog_BGWorker progressDialog;
        /// <summary>
        /// A new worker is created for every Set click and is not reused.
        /// </summary>
        private BackgroundWorker sendWorker;

        /// <summary>
        /// Set by buttonRead_Click before the read worker starts; the task in ReadWorker_DoWork
        /// reads it from another thread.
        /// </summary>
        private DataGridViewRow targetRow;

        /// <summary>
        /// InitializeComponent must run first, because ApplyLanguage fills controls it creates and
        /// appends mode items after the single default item the designer adds.
        /// </summary>
        public Ipv6SettingsForm(List<DataGridViewRow> rows)
        {
            InitializeComponent();

            selectedRows = rows;

            ApplyLanguage();
            ApplyPermission();
        }

        private void ApplyLanguage()
        {
            // Each caption is looked up in Global.language_data by key, and field labels get the
            // CachedString38 suffix.
            Text = Global.language_data[LazyStrings.Qt()].ToString();
            ipv6GroupBox.Text = Global.language_data[LazyStrings.Qt()].ToString();
            ipv6ModeLabel.Text = Global.language_data[LazyStrings.CachedString32()].ToString() + LazyStrings.CachedString38();
            // These three items become indices 1 to 3, after the designer's default item at index
            // 0, which is the numbering BuildCommand and ShowIpv6Settings rely on.
            ipv6ModeComboBox.Items.Add(LazyStrings.QU());
            ipv6ModeComboBox.Items.Add(LazyStrings.Qu());
            ipv6ModeComboBox.Items.Add(LazyStrings.QV());
            addressLabel.Text = Global.language_data[LazyStrings.Qv()].ToString() + LazyStrings.CachedString38();
            prefixLabel.Text = Global.language_data[LazyStrings.QW()].ToString() + LazyStrings.CachedString38();
            gatewayLabel.Text = Global.language_data[LazyStrings.Qw()].ToString() + LazyStrings.CachedString38();
            dns1Label.Text = Global.language_data[LazyStrings.QX()].ToString() + LazyStrings.CachedString38();
            dns2Label.Text = Global.language_data[LazyStrings.Qx()].ToString() + LazyStrings.CachedString38();
            ipv4GroupBox.Text = Global.language_data[LazyStrings.QY()].ToString();
            ipv4ModeLabel.Text = Global.language_data[LazyStrings.CachedString32()].ToString() + LazyStrings.CachedString38();
            // Same layout as the IPv6 combo box: index 0 is the designer's default item and
            // indices 1 to 3 are the modes added here.
            ipv4ModeComboBox.Items.Add(LazyStrings.Qy());
            ipv4ModeComboBox.Items.Add(LazyStrings.QZ());
            ipv4ModeComboBox.Items.Add(LazyStrings.Qz());
            buttonSet.Text = Global.language_data[LazyStrings.CachedString143()].ToString();
            buttonRead.Text = Global.language_data[LazyStrings.CachedString136()].ToString();
            fileMenuItem.Text = Global.language_data[LazyStrings.qA()].ToString();
            saveMenuItem.Text = Global.language_data[LazyStrings.CachedString76()].ToString();
            loadMenuItem.Text = Global.language_data[LazyStrings.CachedString309()].ToString();
        }

        /// <summary>
        /// Only disables Set when the permission check fails and never re-enables it; Read and the
        /// file menu stay usable.
        /// </summary>
        private void ApplyPermission()
        {
            if (!Global.CheckPermission())
            {
                buttonSet.Enabled = false;
            }
        }

        /// <summary>
        /// Runs without a progress dialog; the selected rows ride along in the same SortedList as
        /// the command, under the key SendWorker_DoWork reads them back with.
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            var arguments = BuildCommand();

            arguments.Add(LazyStrings.CachedString276(), selectedRows);

            sendWorker = new BackgroundWorker();
            sendWorker.WorkerSupportsCancellation = true;
            sendWorker.DoWork += SendWorker_DoWork;
            sendWorker.RunWorkerCompleted += SendWorker_RunWorkerCompleted;
            sendWorker.RunWorkerAsync(arguments);
        }

        /// <summary>
        /// Builds a SortedList holding the UTF-8 command bytes under key qI, assembled from the
        /// current control values.
        /// </summary>
        private SortedList BuildCommand()
        {
            var arguments = new SortedList();

            // Both modes start as the default token, which index 0 or no selection (-1) leaves
            // unchanged.
            var ipv4Mode = LazyStrings.CachedString45();
            var ipv6Mode = LazyStrings.CachedString45();

            var address = addressTextBox.Text;
            var prefix = prefixTextBox.Text;
            var gateway = gatewayTextBox.Text;

            var dns1 = dns1TextBox.Text;
            var dns2 = dns2TextBox.Text;

            var index = ipv4ModeComboBox.SelectedIndex;
            switch (index)
            {
                case 1:
                    ipv4Mode = LazyStrings.qa();
                    break;

                case 2:
                    ipv4Mode = LazyStrings.qB();
                    break;

                case 3:
                    ipv4Mode = LazyStrings.qb();
                    break;
            }

            index = ipv6ModeComboBox.SelectedIndex;
            switch (index)
            {
                case 1:
                    ipv6Mode = LazyStrings.qC();
                    break;

                case 2:
                    ipv6Mode = LazyStrings.qc();
                    break;

                case 3:
                    ipv6Mode = LazyStrings.qD();
                    break;
            }

            // A mode still equal to the default token contributes only that token, so its wrapped
            // segment is left out. For example, IPv4 index 2 and IPv6 index 0 give qd + qE + qB +
            // pt + the default token + qF + address and so on, ending with qh. Address, prefix and
            // gateway are always appended, even while their boxes are disabled.
            var command = Encoding.UTF8.GetBytes(
                LazyStrings.qd()
                + (ipv4Mode.Equals(LazyStrings.CachedString45()) ? LazyStrings.CachedString45() : LazyStrings.qE() + ipv4Mode + LazyStrings.pt())
                + (ipv6Mode.Equals(LazyStrings.CachedString45()) ? LazyStrings.CachedString45() : LazyStrings.qe() + ipv6Mode + LazyStrings.pt())
                + LazyStrings.qF() + address
                + LazyStrings.qf() + prefix
                + LazyStrings.qG() + gateway
                + LazyStrings.qg() + dns1
                + LazyStrings.qH() + dns2
                + LazyStrings.qh());

            arguments.Add(LazyStrings.qI(), command);

            return arguments;
        }

        /// <summary>
        /// Static worker body that pushes the command to every selected device, batch by batch per
        /// interface in _Interface order. Each batch finishes before the next starts.
        /// </summary>
        private static void SendWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs only while jobflag is at or below CLOSED; otherwise nothing is sent, but
                // RunWorkerCompleted still shows its message.
                if (jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    // Cancels whatever token earlier work holds, then makes a fresh source so this
                    // run starts with an uncancelled token.
                    cts.Cancel();
                    cts = new CancellationTokenSource();
                    var token = cts.Token;
                    var rows = ((SortedList)e.Argument)[LazyStrings.CachedString276()] as List<DataGridViewRow>;
                    var command = ((SortedList)e.Argument)[LazyStrings.qI()] as byte[];

                    // Caps concurrent sends at MaxTask; each task releases its slot when it ends.
                    var throttle = new SemaphoreSlim(MaxTask);
                    try
                    {
                        for (var i = 0; i < _Interface.Length; i++)
                        {
                            var tasks = new List<Task>();

                            foreach (var row in rows)
                            {
                                // Skips rows whose CachedString41 tag equals CachedString42, and
                                // rows that belong to a different interface than the current
                                // batch.
                                if (((string)row.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42())
                                    || !((string)row.Cells[LazyStrings.CachedString20()].Tag).Equals(_Interface[i]))
                                {
                                    continue;
                                }

                                // Blocks this worker thread until a slot frees; if the token is
                                // cancelled it throws, and the outer catch sets jobflag back to
                                // FREE.
                                throttle.Wait(token);
                                // The foreach variable is fresh on each pass, so each task
                                // captures its own row.
                                var task = Task.Factory.StartNew(() =>
                                {
                                    try
                                    {
                                        // Finds the DeviceInfo in Device_List by the row's
                                        // interface tag and then its device name, and sends the
                                        // command before the reset command on the same device.
                                        var interfaceName = (string)row.Cells[LazyStrings.CachedString20()].Tag;
                                        var deviceName = (string)row.Cells[LazyStrings.CachedString21()].Value;
                                        ((DeviceInfo)((SortedList)Device_List[interfaceName])[deviceName])._io_interface.SendByteCMD_DataPort(command, false);
                                        ((DeviceInfo)((SortedList)Device_List[interfaceName])[deviceName])._io_interface.SendByteCMD_DataPort(Parser.PrinterResetCmd_ZPL, false);
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            // Guarded because the outer finally can dispose the
                                            // semaphore while a task is still finishing, for
                                            // example after the wait below is cancelled.
                                            throttle.Release();
                                        }
                                        catch (ObjectDisposedException)
                                        {
                                        }
                                    }
                                }, token);
                                tasks.Add(task);
                            }

                            try
                            {
                                if (tasks.Count > 0)
                                {
                                    // Waits for the whole batch of this interface;
                                    // AggregateException from failed sends is swallowed so the
                                    // remaining interfaces are still processed.
                                    Task.WaitAll(tasks.ToArray(), token);
                                }
                            }
                            catch (AggregateException)
                            {
                            }
                        }
                    }
                    finally
                    {
                        // Disposed even when the loop throws, before the outer catch resets
                        // jobflag.
                        throttle?.Dispose();
                    }
                    // Frees the shared flag only after every interface batch has been waited on.
                    jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }

        /// <summary>
        /// Shows the completion message on the UI thread whatever the worker did, including when
        /// the jobflag guard skipped the send.
        /// </summary>
        private void SendWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Global.messageBox(Global.language_data[LazyStrings.qi()].ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
        }

        /// <summary>
        /// One selected row is used directly. Several rows open SelectPrinter, and the first entry
        /// of SelectedRow_Single is used on OK. No rows, or cancelling the picker, returns without
        /// reading.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            if (selectedRows.Count == 1)
            {
                targetRow = selectedRows[0];
            }
            else if (selectedRows.Count > 1)
            {
                var selectPrinter = new SelectPrinter(selectedRows);
                selectPrinter.StartPosition = FormStartPosition.CenterParent;
                selectPrinter.ShowDialog();
                if (selectPrinter.DialogResult == DialogResult.OK)
                {
                    targetRow = selectPrinter.SelectedRow_Single[0];
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // A new dialog per read; the handlers are set before ShowDialog, which is modal and
            // blocks until the dialog closes.
            progressDialog = new TimeWaitingDialog_BGWorker();

            progressDialog.setDoWork(new DoWorkEventHandler(ReadWorker_DoWork));
            progressDialog.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(ReadWorker_RunWorkerCompleted));

            progressDialog.setLabelText(Global.language_data[LazyStrings.CachedString11()].ToString());

            progressDialog.StartPosition = FormStartPosition.CenterParent;
            progressDialog.ShowDialog();
        }

        /// <summary>
        /// Reads from the single targetRow under the same jobflag guard as SendWorker_DoWork;
        /// e.Result stays null when the guard blocks or the read fails.
        /// </summary>
        private void ReadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    cts.Cancel();
                    cts = new CancellationTokenSource();
                    var token = cts.Token;

                    var tasks = new List<Task>();

                    var task = Task.Factory.StartNew(() =>
                    {
                        var interfaceName = (string)targetRow.Cells[LazyStrings.CachedString20()].Tag;
                        var deviceName = (string)targetRow.Cells[LazyStrings.CachedString21()].Value;
                        // Written from the task thread; WaitAll below makes DoWork wait for it
                        // before returning.
                        e.Result = ((DeviceInfo)((SortedList)Device_List[interfaceName])[deviceName])._io_interface.GetIPV6();
                    }, token);
                    tasks.Add(task);

                    try
                    {
                        if (tasks.Count > 0)
                        {
                            Task.WaitAll(tasks.ToArray(), token);
                        }
                    }
                    catch (AggregateException)
                    {

                        // A failed read still frees the flag here, before the shared reset below.
                        jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }


                    // Reached after both a successful wait and a swallowed AggregateException.
                    jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }

        /// <summary>
        /// Only a non-null result is shown, and only then is the progress dialog closed here.
        /// </summary>
        private void ReadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                ShowIpv6Settings(e.Result);

                progressDialog.Close();
            }
        }

        /// <summary>
        /// Applies an _IPV6 result to the controls. A call from another thread is re-posted to the
        /// UI thread with BeginInvoke through CallBack_Obj_Par1. Each field is written only when
        /// its flag is ON, so unreported fields keep their current text.
        /// </summary>
        private void ShowIpv6Settings(object data)
        {
            CallBack_Obj_Par1 callback;

            if (InvokeRequired)
            {
                callback = ShowIpv6Settings;
                BeginInvoke(callback, data);
            }
            else
            {
                var settings = (_IPV6)data;

                // Reverses BuildCommand's mapping: qC gives 1, qc gives 2, qD gives 3, and any
                // other reported mode selects index 0.
                if (settings.IPV6ModeFlag == FUNC_FLAG.ON)
                {
                    var mode = settings.IPV6Mode;
                    if (mode == LazyStrings.qC())
                    {
                        // Setting SelectedIndex raises ipv6ModeComboBox_SelectedIndexChanged,
                        // which enables the address, prefix and gateway boxes only for index 3.
                        ipv6ModeComboBox.SelectedIndex = 1;
                    }
                    else if (mode == LazyStrings.qc())
                    {
                        ipv6ModeComboBox.SelectedIndex = 2;
                    }
                    else if (mode == LazyStrings.qD())
                    {
                        ipv6ModeComboBox.SelectedIndex = 3;
                    }
                    else
                    {
                        ipv6ModeComboBox.SelectedIndex = 0;
                    }
                }

                if (settings.IPV6AddressFlag == FUNC_FLAG.ON)
                {
                    addressTextBox.Text = settings.IPV6Address;
                }

                if (settings.IPV6PrefixFlag == FUNC_FLAG.ON)
                {
                    prefixTextBox.Text = settings.IPV6Prefix;
                }

                if (settings.IPV6GatewayFlag == FUNC_FLAG.ON)
                {
                    gatewayTextBox.Text = settings.IPV6Gateway;
                }

                if (settings.DNSSrv1Flag == FUNC_FLAG.ON)
                {
                    dns1TextBox.Text = settings.DNSSrv1;
                }

                if (settings.DNSSrv2Flag == FUNC_FLAG.ON)
                {
                    dns2TextBox.Text = settings.DNSSrv2;
                }

                // Same reverse mapping for IPv4: qa gives 1, qB gives 2, qb gives 3, and anything
                // else gives 0.
                if (settings.IPV4ModeFlag == FUNC_FLAG.ON)
                {
                    var mode = settings.IPV4Mode;
                    if (mode == LazyStrings.qa())
                    {
                        ipv4ModeComboBox.SelectedIndex = 1;
                    }
                    else if (mode == LazyStrings.qB())
                    {
                        ipv4ModeComboBox.SelectedIndex = 2;
                    }
                    else if (mode == LazyStrings.qb())
                    {
                        ipv4ModeComboBox.SelectedIndex = 3;
                    }
                    else
                    {
                        ipv4ModeComboBox.SelectedIndex = 0;
                    }
                }

                if (settings.IPV6AddressFlag == FUNC_FLAG.ON)
                {
                    addressTextBox.Text = settings.IPV6Address;
                }
            }
        }

        /// <summary>
        /// Fills the controls from an XML file holding an _IPV6. If reading or deserializing fails,
        /// the exception text is shown and no control is changed.
        /// </summary>
        private void loadMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = LazyStrings.qJ();
            dialog.FileName = string.Empty;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Replaced by the deserialized object; the fresh instance only sits in the variable
            // until the try completes.
            var settings = new _IPV6();

            try
            {
                settings = XmlSerializeFunction.XmlDeserialize<_IPV6>(File.ReadAllText(dialog.FileName));
            }
            catch (Exception ex)
            {
                Global.messageBox(ex.ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
                return;
            }

            // Mode combo boxes are set by display text rather than index, matching what
            // saveMenuItem_Click writes.
            ipv6ModeComboBox.Text = settings.IPV6Mode;
            addressTextBox.Text = settings.IPV6Address;
            prefixTextBox.Text = settings.IPV6Prefix;
            gatewayTextBox.Text = settings.IPV6Gateway;
            dns1TextBox.Text = settings.DNSSrv1;
            dns2TextBox.Text = settings.DNSSrv2;
            ipv4ModeComboBox.Text = settings.IPV4Mode;

            // Re-applies the permission rule after loading, so a disallowed user still cannot
            // press Set.
            ApplyPermission();

            Global.messageBox(Global.language_data[LazyStrings.qj()].ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
        }

        /// <summary>
        /// Writes the current control values to an XML file, using the same filter as Load and qK
        /// as the suggested name.
        /// </summary>
        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = new SaveFileDialog();
            dialog.Filter = LazyStrings.qJ();
            dialog.FileName = LazyStrings.qK();
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // An empty file name returns without writing or showing a message.
            if (dialog.FileName.Length == 0)
            {
                return;
            }

            var settings = new _IPV6();

            // Stores the combo boxes' display text, not the mode tokens BuildCommand sends, so a
            // saved file is matched back by item text on load.
            settings.IPV6Mode = ipv6ModeComboBox.Text;
            settings.IPV6Address = addressTextBox.Text;
            settings.IPV6Prefix = prefixTextBox.Text;
            settings.IPV6Gateway = gatewayTextBox.Text;
            settings.DNSSrv1 = dns1TextBox.Text;
            settings.DNSSrv2 = dns2TextBox.Text;
            settings.IPV4Mode = ipv4ModeComboBox.Text;

            try
            {
                // Any I/O or serialization failure shows the exception text and skips the success
                // message.
                File.WriteAllText(dialog.FileName, XmlSerializeFunction.XmlSerialize(settings));
            }
            catch (Exception ex)
            {
                Global.messageBox(ex.ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
                return;
            }

            Global.messageBox(Global.language_data[LazyStrings.CachedString329()].ToString(), LazyStrings.CachedString45(), null, MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
        }

        /// <summary>
        /// Address, prefix and gateway can be edited only in IPv6 mode index 3; every other index,
        /// including 0 and -1, disables them.
        /// </summary>
        private void ipv6ModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ipv6ModeComboBox.SelectedIndex == 3)
            {
                addressTextBox.Enabled = true;
                prefixTextBox.Enabled = true;
                gatewayTextBox.Enabled = true;
            }
            else
            {
                addressTextBox.Enabled = false;
                prefixTextBox.Enabled = false;
                gatewayTextBox.Enabled = false;
            }
        }

        #region UI Initial

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each mode combo box starts with one default item, and address, prefix
        /// and gateway start disabled until index 3 is chosen. The captions set here are
        /// overwritten by ApplyLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            buttonSet = new Button();
            buttonRead = new Button();
            menuStrip = new MenuStrip();
            fileMenuItem = new ToolStripMenuItem();
            loadMenuItem = new ToolStripMenuItem();
            saveMenuItem = new ToolStripMenuItem();
            ipv6GroupBox = new GroupBox();
            ipv6ModeComboBox = new ComboBox();
            dns2Label = new Label();
            dns1Label = new Label();
            dns2TextBox = new TextBox();
            dns1TextBox = new TextBox();
            ipv6ModeLabel = new Label();
            gatewayLabel = new Label();
            addressTextBox = new TextBox();
            gatewayTextBox = new TextBox();
            prefixTextBox = new TextBox();
            prefixLabel = new Label();
            addressLabel = new Label();
            ipv4ModeComboBox = new ComboBox();
            ipv4ModeLabel = new Label();
            ipv4GroupBox = new GroupBox();
            menuStrip.SuspendLayout();
            ipv6GroupBox.SuspendLayout();
            ipv4GroupBox.SuspendLayout();
            SuspendLayout();
            buttonSet.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonSet.AutoEllipsis = true;
            buttonSet.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            buttonSet.Location = new Point(158, 327);
            buttonSet.Name = LazyStrings.qk();
            buttonSet.Size = new Size(80, 30);
            buttonSet.TabIndex = 123;
            buttonSet.Text = LazyStrings.CachedString143();
            buttonSet.UseVisualStyleBackColor = true;
            buttonSet.Click += buttonSet_Click;
            buttonRead.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonRead.AutoEllipsis = true;
            buttonRead.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            buttonRead.Location = new Point(249, 327);
            buttonRead.Name = LazyStrings.qL();
            buttonRead.Size = new Size(80, 30);
            buttonRead.TabIndex = 122;
            buttonRead.Text = LazyStrings.CachedString136();
            buttonRead.UseVisualStyleBackColor = true;
            buttonRead.Click += buttonRead_Click;
            menuStrip.Items.AddRange(new ToolStripItem[]
            {
                fileMenuItem
            });
            menuStrip.Location = new Point(0, 0);
            menuStrip.Name = LazyStrings.Or();
            menuStrip.Size = new Size(484, 24);
            menuStrip.TabIndex = 126;
            menuStrip.Text = LazyStrings.Or();
            fileMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                loadMenuItem,
                saveMenuItem
            });
            fileMenuItem.Name = LazyStrings.ql();
            fileMenuItem.Size = new Size(38, 20);
            fileMenuItem.Text = LazyStrings.qA();
            loadMenuItem.Name = LazyStrings.qM();
            loadMenuItem.Size = new Size(180, 22);
            loadMenuItem.Text = LazyStrings.CachedString309();
            loadMenuItem.Click += loadMenuItem_Click;
            saveMenuItem.Name = LazyStrings.qm();
            saveMenuItem.Size = new Size(180, 22);
            saveMenuItem.Text = LazyStrings.CachedString76();
            saveMenuItem.Click += saveMenuItem_Click;
            ipv6GroupBox.Controls.Add(ipv6ModeComboBox);
            ipv6GroupBox.Controls.Add(dns2Label);
            ipv6GroupBox.Controls.Add(dns1Label);
            ipv6GroupBox.Controls.Add(dns2TextBox);
            ipv6GroupBox.Controls.Add(dns1TextBox);
            ipv6GroupBox.Controls.Add(ipv6ModeLabel);
            ipv6GroupBox.Controls.Add(gatewayLabel);
            ipv6GroupBox.Controls.Add(addressTextBox);
            ipv6GroupBox.Controls.Add(gatewayTextBox);
            ipv6GroupBox.Controls.Add(prefixTextBox);
            ipv6GroupBox.Controls.Add(prefixLabel);
            ipv6GroupBox.Controls.Add(addressLabel);
            ipv6GroupBox.Location = new Point(12, 107);
            ipv6GroupBox.Name = LazyStrings.qN();
            ipv6GroupBox.Size = new Size(460, 205);
            ipv6GroupBox.TabIndex = 127;
            ipv6GroupBox.TabStop = false;
            ipv6GroupBox.Text = LazyStrings.Qt();
            ipv6ModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ipv6ModeComboBox.FormattingEnabled = true;
            ipv6ModeComboBox.Items.AddRange(new object[]
            {
                LazyStrings.CachedString45()
            });
            ipv6ModeComboBox.Location = new Point(169, 24);
            ipv6ModeComboBox.Name = LazyStrings.qn();
            ipv6ModeComboBox.Size = new Size(150, 23);
            ipv6ModeComboBox.TabIndex = 135;
            ipv6ModeComboBox.SelectedIndexChanged += ipv6ModeComboBox_SelectedIndexChanged;
            dns2Label.AutoEllipsis = true;
            dns2Label.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            dns2Label.Location = new Point(18, 173);
            dns2Label.Name = LazyStrings.qO();
            dns2Label.Size = new Size(150, 15);
            dns2Label.TabIndex = 130;
            dns2Label.Text = LazyStrings.qo();
            dns1Label.AutoEllipsis = true;
            dns1Label.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            dns1Label.Location = new Point(18, 146);
            dns1Label.Name = LazyStrings.qP();
            dns1Label.Size = new Size(150, 15);
            dns1Label.TabIndex = 131;
            dns1Label.Text = LazyStrings.qp();
            dns2TextBox.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            dns2TextBox.ImeMode = ImeMode.Alpha;
            dns2TextBox.Location = new Point(169, 170);
            dns2TextBox.Name = LazyStrings.qQ();
            dns2TextBox.Size = new Size(270, 21);
            dns2TextBox.TabIndex = 132;
            dns1TextBox.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            dns1TextBox.ImeMode = ImeMode.Alpha;
            dns1TextBox.Location = new Point(169, 143);
            dns1TextBox.Name = LazyStrings.qq();
            dns1TextBox.Size = new Size(270, 21);
            dns1TextBox.TabIndex = 133;
            ipv6ModeLabel.AutoSize = true;
            ipv6ModeLabel.Location = new Point(18, 27);
            ipv6ModeLabel.Name = LazyStrings.qR();
            ipv6ModeLabel.Size = new Size(40, 15);
            ipv6ModeLabel.TabIndex = 128;
            ipv6ModeLabel.Text = LazyStrings.qr();
            gatewayLabel.AutoEllipsis = true;
            gatewayLabel.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            gatewayLabel.Location = new Point(18, 108);
            gatewayLabel.Name = LazyStrings.qS();
            gatewayLabel.Size = new Size(150, 15);
            gatewayLabel.TabIndex = 35;
            gatewayLabel.Text = LazyStrings.qs();
            addressTextBox.Enabled = false;
            addressTextBox.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            addressTextBox.ImeMode = ImeMode.Alpha;
            addressTextBox.Location = new Point(169, 53);
            addressTextBox.Name = LazyStrings.qT();
            addressTextBox.Size = new Size(270, 21);
            addressTextBox.TabIndex = 38;
            gatewayTextBox.Enabled = false;
            gatewayTextBox.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            gatewayTextBox.ImeMode = ImeMode.Alpha;
            gatewayTextBox.Location = new Point(169, 107);
            gatewayTextBox.Name = LazyStrings.qt();
            gatewayTextBox.Size = new Size(270, 21);
            gatewayTextBox.TabIndex = 40;
            prefixTextBox.Enabled = false;
            prefixTextBox.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            prefixTextBox.ImeMode = ImeMode.Alpha;
            prefixTextBox.Location = new Point(169, 79);
            prefixTextBox.Name = LazyStrings.qU();
            prefixTextBox.Size = new Size(270, 21);
            prefixTextBox.TabIndex = 39;
            prefixLabel.AutoEllipsis = true;
            prefixLabel.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            prefixLabel.Location = new Point(18, 82);
            prefixLabel.Name = LazyStrings.qu();
            prefixLabel.Size = new Size(150, 15);
            prefixLabel.TabIndex = 34;
            prefixLabel.Text = LazyStrings.qV();
            addressLabel.AutoEllipsis = true;
            addressLabel.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            addressLabel.Location = new Point(18, 56);
            addressLabel.Name = LazyStrings.qv();
            addressLabel.Size = new Size(150, 15);
            addressLabel.TabIndex = 33;
            addressLabel.Text = LazyStrings.qW();
            ipv4ModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ipv4ModeComboBox.FormattingEnabled = true;
            ipv4ModeComboBox.Items.AddRange(new object[]
            {
                LazyStrings.CachedString45()
            });
            ipv4ModeComboBox.Location = new Point(169, 24);
            ipv4ModeComboBox.Name = LazyStrings.qw();
            ipv4ModeComboBox.Size = new Size(150, 23);
            ipv4ModeComboBox.TabIndex = 129;
            ipv4ModeLabel.AutoEllipsis = true;
            ipv4ModeLabel.Font = new Font(LazyStrings.CachedString14(), 9F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            ipv4ModeLabel.Location = new Point(18, 27);
            ipv4ModeLabel.Name = LazyStrings.qX();
            ipv4ModeLabel.Size = new Size(150, 15);
            ipv4ModeLabel.TabIndex = 134;
            ipv4ModeLabel.Text = LazyStrings.qr();
            ipv4GroupBox.Controls.Add(ipv4ModeLabel);
            ipv4GroupBox.Controls.Add(ipv4ModeComboBox);
            ipv4GroupBox.Location = new Point(12, 39);
            ipv4GroupBox.Name = LazyStrings.qx();
            ipv4GroupBox.Size = new Size(460, 62);
            ipv4GroupBox.TabIndex = 142;
            ipv4GroupBox.TabStop = false;
            ipv4GroupBox.Text = LazyStrings.qY();
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(484, 363);
            Controls.Add(ipv4GroupBox);
            Controls.Add(ipv6GroupBox);
            Controls.Add(buttonSet);
            Controls.Add(buttonRead);
            Controls.Add(menuStrip);
            Font = new Font(LazyStrings.CachedString14(), 9F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MainMenuStrip = menuStrip;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = LazyStrings.qy();
            ShowIcon = false;
            Text = LazyStrings.Qt();
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ipv6GroupBox.ResumeLayout(false);
            ipv6GroupBox.PerformLayout();
            ipv4GroupBox.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
