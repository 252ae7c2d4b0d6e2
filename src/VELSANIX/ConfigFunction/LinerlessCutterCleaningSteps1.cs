/*
 * Second cleaning step: as soon as it is built, it sends a cleaning-mode command to the selected
 * printers on a background worker, and it offers Back and Next to move between the neighbouring
 * steps. The constructor takes the shared selection from Global.SelectedRow and checks it on the
 * UI thread. It then packs the rows and the command into a SortedList for the worker. The worker
 * claims the global job flag, cancels any earlier job's token, and sends to printers one interface
 * at a time with bounded parallelism, then frees the flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using static VELSANIX.GlobalData.Structure;
using Utils.MessageBoxExLib;

namespace VELSANIX.ConfigFunction
{
    public partial class LinerlessCutterCleaningSteps1 : Form
    {
        double dbRestMilage = 0;
        /// <summary>
        /// The constructor replaces this list with the shared Global.SelectedRow list, so the
        /// initial empty list is discarded.
        /// </summary>
        List<DataGridViewRow> SelectedRow = new List<DataGridViewRow>();

        private BackgroundWorker bw;

        public LinerlessCutterCleaningSteps1(double dbrestMilage)
        {
            InitializeComponent();
            SelectedRow = Global.SelectedRow;
            dbRestMilage = dbrestMilage;
            Initialize();
        }

        private void Initialize()
        {
            this.Text = Global.language_data["Linerless Cutter Cleaning"].ToString();
            this.label_LinerlessCutterCleaningDesc.Text = Global.language_data["Cutter blade exposed!"].ToString();
            this.button_nextLinerlessCutterCleaning.Text = Global.language_data["Next"].ToString();
            this.button_backLinerlessCutterCleaning.Text = Global.language_data["Back"].ToString();
            CenterLabel(label_LinerlessCutterCleaningDesc);
            // Because this runs from the constructor, the command goes out every time this step is
            // created, including when the user comes back to it from the next step.
            MakeCutterBladeExposed(true);
        }

        private void MakeCutterBladeExposed(bool Exposed)
        {
            // An empty selection sends nothing; a message is shown and the method returns.
            if (SelectedRow.Count == 0)
            {
                GlobalData.Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }

            // A single offline printer aborts the whole send, so none of the selected printers
            // gets the command.
            foreach (DataGridViewRow row in SelectedRow)
            {
                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                {
                    GlobalData.Global.messageBox(Global.language_data["Printer is offline!"].ToString()).Show(this);
                    return;
                }
            }

            SortedList _arg = new SortedList();
            _arg.Add("SelectedRow", SelectedRow);
            // The Command key is added only when Exposed is true.
            if (Exposed) _arg.Add("Command", "MODE CLEAN\r\n");
            bw = new BackgroundWorker() { WorkerSupportsCancellation = true };
            bw.DoWork += new DoWorkEventHandler(bw_DoWork_Sendcommand);
            // RunWorkerAsync returns at once; the send happens on a thread-pool thread while the
            // form is being shown.
            bw.RunWorkerAsync(_arg);
        }

        public void bw_DoWork_Sendcommand(object sender, DoWorkEventArgs e)
        {
            try
            {
                #region SendCommand
                // Work proceeds only when the flag is at or below JOB_FLAG_CLOSED; otherwise the
                // worker returns without sending anything.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    // Cancelling the old source signals any job still waiting on its token, and
                    // the fresh source gives this job a token of its own.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken ct = Global.cts.Token;

                    List<DataGridViewRow> _SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as List<DataGridViewRow>;
                    string _cmd = ((SortedList)e.Argument)["Command"] as string;

                    using (var concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        // Interfaces are handled one after another, while printers within one
                        // interface are contacted in parallel.
                        for (int i = 0; i < Global._Interface.Length; ++i)
                        {
                            List<System.Threading.Tasks.Task> tasks = new List<System.Threading.Tasks.Task>();
                            foreach (DataGridViewRow row in _SelectedRow)
                            {
                                // The status is checked again here because it may have changed
                                // since the UI-thread check; rows belong to this pass when their
                                // interface tag equals the current interface.
                                if ((((string)row.Cells["Column_Status"].Tag).Equals("Offline") == false) && (((string)row.Cells["Column_Interface"].Tag).Equals(Global._Interface[i])))
                                {
                                    // This caps concurrent sends at Global.MaxTask. With a MaxTask
                                    // of 4 and six matching printers, the fifth and sixth passes
                                    // of the loop block here until earlier tasks release a slot.
                                    concurrencySemaphore.Wait(ct);
                                    var t = System.Threading.Tasks.Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            // Since C# 5, each foreach iteration has its own row
                                            // variable, so each task reads the row it was started
                                            // for. The interface and the key pick the DeviceInfo
                                            // out of the nested Device_List tables.
                                            string _Interface = (string)row.Cells["Column_Interface"].Tag;
                                            string _Key = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[_Interface])[_Key])._io_interface.OpenPort_Check();
                                            ((DeviceInfo)((SortedList)Global.Device_List[_Interface])[_Key])._io_interface.SendLargeData_Check(System.Text.Encoding.ASCII.GetBytes(_cmd));
                                            ((DeviceInfo)((SortedList)Global.Device_List[_Interface])[_Key])._io_interface.ClosePort_Check();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                // The release sits in finally so that a failed send
                                                // still frees its slot. ObjectDisposedException is
                                                // ignored because the semaphore's using block may
                                                // already have ended when a task finishes late.
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {

                                            }
                                        }
                                    }, ct);
                                    tasks.Add(t);
                                }
                            }
                            try
                            {
                                // Waiting per interface keeps the next interface from starting
                                // before this one's sends are done. Task faults arrive as an
                                // AggregateException and are dropped here, while a cancelled wait
                                // leaves through the outer catch.
                                if (tasks.Count > 0)
                                    System.Threading.Tasks.Task.WaitAll(tasks.ToArray(), ct);
                            }
                            catch (AggregateException)
                            {

                            }
                        }
                    }
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
                #endregion SendCommand
            }
            catch (System.Exception)
            {
                // Any exception that escapes, such as a cancelled Wait, still frees the job flag
                // so that later jobs can run.
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

        }

        private void Click_BackPicture(object sender, EventArgs e)
        {
            this.Hide();
            LinerlessCutterCleaningSteps LinerlessCutterCleaningSteps = new LinerlessCutterCleaningSteps(dbRestMilage);
            LinerlessCutterCleaningSteps.StartPosition = FormStartPosition.CenterParent;
            // Shows the first step modally, with this form as its owner.
            LinerlessCutterCleaningSteps.ShowDialog(this);
        }

        private void Click_NextPicture(object sender, EventArgs e)
        {
            this.Hide();
            LinerlessCutterCleaningSteps2 LinerlessCutterCleaningSteps = new LinerlessCutterCleaningSteps2(dbRestMilage);
            LinerlessCutterCleaningSteps.StartPosition = FormStartPosition.CenterParent;
            LinerlessCutterCleaningSteps.Owner = this.Owner;
            // The next step keeps this form's owner.
            LinerlessCutterCleaningSteps.ShowDialog(this.Owner);
        }

        private void CenterLabel(Label label)
        {
            // With the designer label width of 162, Left becomes (482-162)/2 = 160.
            label.Left = (ClientSize.Width - label.Width) / 2;
        }
    }
}
