/*
 * Opens a dialog for one device row that switches an external Bluetooth module into a setup mode
 * and then writes a new name and PIN to it. Each button handler sets the shared Global.jobflag to
 * closed, cancels and replaces the shared Global.cts, and starts one device I/O task for an online
 * device. It then blocks the UI thread in Task.WaitAll until that task ends, and finally sets
 * jobflag back to free. The worker tasks report back through EnableExtBT, ButtonTextChange and
 * BeginInvoke message boxes, which run on the UI thread only after the handler returns. Setup is
 * enabled only after the start step reads a name back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Text;
using static VELSANIX.GlobalData.Structure;
using Utils;
using VELSANIX.Properties;
namespace VELSANIX
{
    public partial class ExtBT : Form
    {
        /// <summary>
        /// Identifies the device: each click reads its Column_Status and Column_Interface tags and
        /// its Column_Key value, then looks up the DeviceInfo in Global.Device_List.
        /// </summary>
        DataGridViewRow SelectedRow;
        /// <summary>
        /// Chooses which branch the next enable click takes, and whether closing the form runs the
        /// stop path first.
        /// </summary>
        private bool IsInSetupMode = false;
        private ToolTip toolTip_control = new ToolTip();
        public ExtBT(DataGridViewRow SelectedRow)
        {

            InitializeComponent();
            this.SelectedRow = SelectedRow;
            #region Change Language
            // Each visible text is replaced by a Global.language_data lookup, and the two labels
            // get a trailing colon.
            this.Text = Global.language_data["External Bluetooth Module"].ToString();
            LabelBTName.Text = Global.language_data["BT Name"].ToString() + ":";
            LabelBTPinCode.Text = Global.language_data["BT Pin Code"].ToString() + ":";
            btn_external_enable.Text = Global.language_data["Start Setting"].ToString();
            btn_external_setup.Text = Global.language_data["Setup"].ToString();
            #endregion
        }
        private void btn_external_enable_Click(object sender, EventArgs e)
        {
            try
            {
                // A true value here means the module is already in setup mode, so this click takes
                // the stop path: it resets the printer and clears the fields.
                if (IsInSetupMode)
                {
                    IsInSetupMode = false;
                    // The flag is flipped before this check, so when jobflag is above
                    // JOB_FLAG_CLOSED the click changes only IsInSetupMode.
                    if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                    {
                        // Marking the job closed and cancelling the old token stops other work
                        // tied to it; a new source then supplies the token for this task.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                        Global.cts.Cancel();
                        Global.cts = new System.Threading.CancellationTokenSource();
                        var ct = Global.cts.Token;
                        var tasks = new List<Task>();
                        // An offline device gets no task, so the wait is skipped and jobflag
                        // returns to free at once.
                        if (!((string)SelectedRow.Cells["Column_Status"].Tag).Equals("Offline"))
                        {
                            Task t = Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                    string tmpClientInterface = ((string)SelectedRow.Cells["Column_Interface"].Tag);
                                    string tmpClientKey = ((string)SelectedRow.Cells["Column_Key"].Value);
                                    ((DeviceInfo)((SortedList)Global.Device_List[tmpClientInterface])[tmpClientKey])._io_interface.ResetPrinter();
                                }
                                finally
                                {
                                    // Runs even if ResetPrinter throws, so the fields are cleared
                                    // and the button goes back to Start Setting; the empty string
                                    // selects EnableExtBT's clearing branch.
                                    EnableExtBT("");
                                    ButtonTextChange(false);
                                }
                                return;
                            }, ct);
                            tasks.Add(t);
                        }
                        try
                        {
                            if (tasks.Count > 0)
                            {
                                // Exceptions from the task come back wrapped in an
                                // AggregateException and are swallowed here. A cancelled token
                                // would raise a different exception, which the outer catch
                                // handles.
                                Task.WaitAll(tasks.ToArray(), ct);
                            }
                        }
                        catch (AggregateException) { }
                        // Frees the job slot once the device task has finished, or at once when
                        // there was no task.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
                else
                {
                    IsInSetupMode = true;
                    if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                    {
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                        Global.cts.Cancel();
                        Global.cts = new System.Threading.CancellationTokenSource();
                        var ct = Global.cts.Token;
                        var tasks = new List<Task>();
                        if (!((string)SelectedRow.Cells["Column_Status"].Tag).Equals("Offline"))
                        {
                            Task t = Task.Factory.StartNew(() =>
                            {

                                string tmpClientInterface = ((string)SelectedRow.Cells["Column_Interface"].Tag);
                                string tmpClientKey = ((string)SelectedRow.Cells["Column_Key"].Value);
                                string recvStr = "";
                                int timeout = 200;
                                ((DeviceInfo)((SortedList)Global.Device_List[tmpClientInterface])[tmpClientKey])._io_interface.CheckKeyword(Encoding.ASCII.GetBytes("SET COM1 115,N,8,1\r\nDEBUG 2012,6,1\r\n"), "U", ref recvStr, true, timeout);
                                // A return of 0 means the expected status reply was received. The
                                // result of the serial-setting command sent just before is
                                // ignored.
                                if (((DeviceInfo)((SortedList)Global.Device_List[tmpClientInterface])[tmpClientKey])._io_interface.CheckKeyword(Encoding.ASCII.GetBytes("\r\rAT+STA\r"), "\r\n+STA:1\r\n", ref recvStr, true, timeout) == 0)
                                {
                                    ((DeviceInfo)((SortedList)Global.Device_List[tmpClientInterface])[tmpClientKey])._io_interface.CheckKeyword(Encoding.ASCII.GetBytes("AT+GLN\r"), "", ref recvStr, true, timeout);
                                    // The raw reply to the name query becomes the initial name in
                                    // the edit box.
                                    EnableExtBT(recvStr);
                                    ButtonTextChange(true);
                                }
                                else
                                {
                                    ((DeviceInfo)((SortedList)Global.Device_List[tmpClientInterface])[tmpClientKey])._io_interface.ResetPrinter();
                                    // Clearing the mode makes the next click take the start path
                                    // again; the button text is left as Start Setting.
                                    IsInSetupMode = false;
                                    BeginInvoke(new Action(() => Global.messageBox(Global.language_data["Cannot find external BT module!"].ToString()).Show(this)));
                                }
                                return;
                            }, ct);
                            tasks.Add(t);
                        }
                        try
                        {
                            if (tasks.Count > 0)
                            {
                                Task.WaitAll(tasks.ToArray(), ct);
                            }
                        }
                        catch (AggregateException) { }
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception)
            {
                // Catches exceptions raised on the UI thread, for example from casting a missing
                // cell tag, and frees jobflag so later clicks are not blocked.
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }

        private void btn_external_setup_Click(object sender, EventArgs e)
        {
            // The text boxes are read here on the UI thread, because the worker task must not
            // touch controls.
            string tmpBTName = EditBTName.Text;
            string tmpBTPinCode = EditBTPinCode.Text;
            try
            {
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new System.Threading.CancellationTokenSource();
                    var ct = Global.cts.Token;
                    var tasks = new List<Task>();
                    if (!((string)SelectedRow.Cells["Column_Status"].Tag).Equals("Offline"))
                    {
                        Task t = Task.Factory.StartNew(() =>
                        {
                            string tmpClientInterface = ((string)SelectedRow.Cells["Column_Interface"].Tag);
                            string tmpClientKey = ((string)SelectedRow.Cells["Column_Key"].Value);
                            string recvStr = "";
                            // The name is sent first, and the PIN only if the name reply matched.
                            // Either failure shows TRANSMIT ERROR and ends the task. Both values
                            // are appended to the command exactly as typed.
                            if (((DeviceInfo)((SortedList)Global.Device_List[tmpClientInterface])[tmpClientKey])._io_interface.CheckKeyword(Encoding.ASCII.GetBytes("at+sln=" + tmpBTName + "\r"), "\r\n1\r\n", ref recvStr, true, 200) != 0)
                            {
                                BeginInvoke(new Action(() => Global.messageBox(Global.language_data["TRANSMIT ERROR"].ToString()).Show(this)));
                                return;
                            }
                            if (((DeviceInfo)((SortedList)Global.Device_List[tmpClientInterface])[tmpClientKey])._io_interface.CheckKeyword(Encoding.ASCII.GetBytes("at+pin=" + tmpBTPinCode + "\r"), "\r\n1\r\n", ref recvStr, true, 200) != 0)
                            {
                                BeginInvoke(new Action(() => Global.messageBox(Global.language_data["TRANSMIT ERROR"].ToString()).Show(this)));
                                return;
                            }
                            // SUCCESS appears only after both replies matched; it is shown once
                            // the handler stops blocking the UI thread.
                            BeginInvoke(new Action(() => Global.messageBox(Global.language_data["SUCCESS"].ToString()).Show(this)));
                            return;
                        }, ct);
                        tasks.Add(t);
                    }
                    try
                    {
                        if (tasks.Count > 0)
                        {
                            Task.WaitAll(tasks.ToArray(), ct);
                        }
                    }
                    catch (AggregateException) { }
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }

            }
            catch (Exception)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }




        /// <summary>
        /// Can be called from a worker thread; in that case it posts itself to the UI thread and
        /// returns at once. An empty name clears the box and disables editing and Setup. Otherwise
        /// both substrings are removed everywhere, so "\r\n+LN:MyBT\r\n" becomes "MyBT".
        /// </summary>
        private void EnableExtBT(string BTName)
        {
            if (InvokeRequired)
            {
                Global.CallBack_String_Par1 CallBackDelegate = new Global.CallBack_String_Par1(EnableExtBT);
                BeginInvoke(CallBackDelegate, new object[] { BTName });
                return;
            }
            if (BTName.Equals(""))
            {
                EditBTName.Text = "";
                EditBTName.Enabled = false;
                EditBTPinCode.Enabled = false;
                btn_external_setup.Enabled = false;
                return;
            }
            EditBTName.Text = BTName.Replace("\r\n+LN:", "").Replace("\r\n", "");
            EditBTName.Enabled = true;
            EditBTPinCode.Enabled = true;
            btn_external_setup.Enabled = true;
        }

        /// <summary>
        /// True sets the button to Stop Setting and false to Start Setting; from a worker thread it
        /// posts itself to the UI thread first.
        /// </summary>
        private void ButtonTextChange(bool OpenClose)
        {
            if (InvokeRequired)
            {
                Global.CallBack_Bool_Par1 CallBackDelegate = new Global.CallBack_Bool_Par1(ButtonTextChange);
                BeginInvoke(CallBackDelegate, new object[] { OpenClose });
                return;
            }
            if (OpenClose)
            {
                btn_external_enable.Text = Global.language_data["Stop Setting"].ToString();
            }
            else
            {
                btn_external_enable.Text = Global.language_data["Start Setting"].ToString();
            }
        }


        /// <summary>
        /// Closing while in setup mode runs the stop handler directly, which resets the device
        /// before the form goes away. The null arguments are never read, and the call blocks until
        /// the reset task ends.
        /// </summary>
        private void ExtBT_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsInSetupMode)
                btn_external_enable_Click(null, null);
        }



        private void Control_MouseEnter(object sender, EventArgs e)
        {
        }
    }
}
