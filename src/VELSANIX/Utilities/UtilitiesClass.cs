/*
 * Sends one device command, chosen by UtilityType, to every online printer selected in a grid,
 * running the work off the UI thread. StartUtilities picks the path. Types 0 to 6 run on a bare
 * BackgroundWorker. Types 7 to 10 run inside a modal TimeWaitingDialog_BGWorker, and their
 * handlers drive its countdown and wait calls between a command pass and a follow-up pass. Every
 * handler reads the row list from the SortedList argument under "SelectedRow" and runs only while
 * Global.jobflag is at most JOB_FLAG_CLOSED. It cancels and replaces Global.cts, then calls
 * _io_interface on each online row interface by interface, at most Global.MaxTask calls at a time.
 * It returns jobflag to JOB_FLAG_FREE on completion or on any caught exception, and then clears
 * Global.AutoRefreshStop unless ConfigurationPageIsShow is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Threading;

using VELSANIX.Setting;
using VELSANIX.Network;
using VELSANIX.GlobalData;
using VELSANIX.GlobalData.Structure;
using VELSANIX.Printer;
using VELSANIX.LibForm;
using VELSANIX.Progress;
using VELSANIX.Severice;

namespace VELSANIX.Utilities
{
    /// <summary>
    /// Every member here is static, so the class holds at most one dialog and one worker reference
    /// at a time, shared by all callers.
    /// </summary>
    class UtilitiesClass
    {
        /// <summary>
        /// Dialog for the current dialog-path run. StartUtilities_WithDialog assigns it before
        /// ShowDialog. The wirelessDefault, XPico BT and restoreWLAN handlers call its reset,
        /// countdown and wait methods through this field. A new dialog-path call replaces it.
        /// </summary>
        private static TimeWaitingDialog_BGWorker timeWaitingDialog_BGWorker;
        /// <summary>
        /// Worker for the latest non-dialog run. Each StartUtilities_WithBGWorker call overwrites
        /// it with a new instance, so only the most recent worker is reachable here.
        /// </summary>
        private static System.ComponentModel.BackgroundWorker bw;
        /// <summary>
        /// The values 0 to 10 are explicit. StartUtilities sends 0 to 6 to the background-worker
        /// path and 7 to 10 to the dialog path. A new member must be added both there and in the
        /// matching inner switch, or a call with it does nothing.
        /// </summary>
        public enum UtilityType
        {
            printerReset = 0,
            printerDefault = 1,
            printTestPage = 2,
            printConfigurationPage = 3,
            ignoreAUTOBAS = 4,
            enterLineMod = 5,
            exitLineMod = 6,
            wirelessDefault = 7,
            turnOnXPico270BT = 8,
            turnOffXPico270BT = 9,
            restoreWLAN = 10
        }
        /// <summary>
        /// Entry point for all utilities. o is passed through unchanged as the worker argument and
        /// must be a SortedList holding "SelectedRow"; the dialog path also reads the optional
        /// "Text" and "Pos" entries. A value outside both case groups matches no case, and the
        /// method returns without starting anything.
        /// </summary>
        public static void StartUtilities(UtilityType utilityType, object o, RunWorkerCompletedEventHandler cp_event = null)
        {
            switch (utilityType)
            {
                case UtilityType.printerReset:
                case UtilityType.printerDefault:
                case UtilityType.printTestPage:
                case UtilityType.printConfigurationPage:
                case UtilityType.ignoreAUTOBAS:
                case UtilityType.enterLineMod:
                case UtilityType.exitLineMod:
                    // Returns as soon as the worker is started; the device calls continue on a
                    // thread-pool thread, so the caller does not wait for them.
                    StartUtilities_WithBGWorker(utilityType, o);
                    break;
                case UtilityType.wirelessDefault:
                case UtilityType.turnOnXPico270BT:
                case UtilityType.turnOffXPico270BT:
                case UtilityType.restoreWLAN:
                    // Blocks the caller until the modal dialog closes, because
                    // StartUtilities_WithDialog ends with ShowDialog.
                    StartUtilities_WithDialog(utilityType, o, cp_event);
                    break;
            }
        }
        /// <summary>
        /// Builds a fresh dialog and gives it the DoWork handler for the type, the optional label
        /// text, the position, the optional completion handler and the argument, then shows it
        /// modally. o is cast to SortedList without a check, so any other type throws
        /// InvalidCastException here on the calling thread, before any worker starts.
        /// </summary>
        private static void StartUtilities_WithDialog(UtilityType utilityType, object o, RunWorkerCompletedEventHandler cp_event = null)
        {
            // The new dialog must be stored in the static field before ShowDialog, because the
            // DoWork handlers read it from there rather than receiving it as a parameter.
            timeWaitingDialog_BGWorker = new TimeWaitingDialog_BGWorker();
            switch (utilityType)
            {
                case UtilityType.wirelessDefault:
                    timeWaitingDialog_BGWorker.setDoWork(bw_DoWork_wirelessDefault);
                    break;
                case UtilityType.turnOnXPico270BT:
                    timeWaitingDialog_BGWorker.setDoWork(bw_DoWork_turnOnXPico270BT);
                    break;
                case UtilityType.turnOffXPico270BT:
                    timeWaitingDialog_BGWorker.setDoWork(bw_DoWork_turnOffXPico270BT);
                    break;
                case UtilityType.restoreWLAN:
                    timeWaitingDialog_BGWorker.setDoWork(bw_DoWork_restoreWLAN);
                    break;
            }
            // The label is optional; without a "Text" key, this method does not touch the label.
            if (((SortedList)o).ContainsKey("Text"))
            {
                timeWaitingDialog_BGWorker.setLabelText(((SortedList)o)["Text"].ToString());
            }
            // Manual start position makes WinForms honour Location. Without a "Pos" entry,
            // Location is not set here and the form opens at its default Location.
            timeWaitingDialog_BGWorker.StartPosition = FormStartPosition.Manual;
            if (((SortedList)o).Contains("Pos"))
            {
                // Centres the dialog on the given point by subtracting half its size. For example,
                // Pos (500, 400) with a 300 x 200 dialog gives Location (350, 300). The "Pos"
                // value must be a boxed Point, or the unbox throws.
                timeWaitingDialog_BGWorker.Location = (Point)((SortedList)o)["Pos"] - new Size(timeWaitingDialog_BGWorker.Width / 2, timeWaitingDialog_BGWorker.Height / 2);
            }
            // The handler is attached only when one is supplied; with null, this method adds no
            // completion handler.
            if (cp_event != null)
            {
                timeWaitingDialog_BGWorker.setRunWorkerCompleted(cp_event);
            }
            // The same SortedList becomes e.Argument in the DoWork handler, which reads
            // "SelectedRow" from it.
            timeWaitingDialog_BGWorker.setArgs(o);
            timeWaitingDialog_BGWorker.ShowDialog();
        }
        /// <summary>
        /// Starts a plain BackgroundWorker with no progress handler, no completion handler and no
        /// visible UI. Only the DoWork handler matching the type is attached. A type outside the
        /// seven cases leaves DoWork empty, and the worker then runs nothing.
        /// </summary>
        private static void StartUtilities_WithBGWorker(UtilityType utilityType, object o, RunWorkerCompletedEventHandler cp_event = null)
        {
            bw = new BackgroundWorker();
            // The handlers below never check CancellationPending. They stop through the token
            // taken from Global.cts, which the next utility run cancels.
            bw.WorkerSupportsCancellation = true;
            switch (utilityType)
            {
                case UtilityType.printerReset:
                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork_printerReset);
                    break;
                case UtilityType.printerDefault:
                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork_printerDefault);
                    break;
                case UtilityType.printTestPage:
                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork_printTestPage_thread);
                    break;
                case UtilityType.printConfigurationPage:
                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork_printConfigurationPage_thread);
                    break;
                case UtilityType.ignoreAUTOBAS:
                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork_ignoreAUTOBAS_thread);
                    break;
                case UtilityType.enterLineMod:
                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork_enterLineMod_thread);
                    break;
                case UtilityType.exitLineMod:
                    bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork_exitLineMod_thread);
                    break;
            }
            // o reaches the handler as e.Argument, and RunWorkerAsync returns at once.
            bw.RunWorkerAsync(o);
        }

        #region printerReset
        /// <summary>
        /// Calls ResetPrinter on each online selected device. Every handler below uses this same
        /// shape: read the rows, pass the jobflag guard and set the flag, and swap Global.cts.
        /// Then, for each Global._Interface entry in order, the handler starts one task per
        /// matching online row under a semaphore of Global.MaxTask and waits for them before moving
        /// to the next interface. Rows whose interface matches no _Interface entry are never sent
        /// anything.
        /// </summary>
        static void bw_DoWork_printerReset(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Anything that escapes the body lands in the catch below, which frees jobflag. That
            // includes OperationCanceledException from the semaphore wait or WaitAll after a later
            // run cancels this token, bad cell values, and a wrong argument type.
            try
            {
                // A missing key or a value of another type gives null, through the non-generic
                // SortedList indexer and the as cast. When _Interface is non-empty, the foreach
                // then throws NullReferenceException, and the outer catch frees jobflag.
                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                // Device work runs only when jobflag is at or below JOB_FLAG_CLOSED. With a higher
                // value everything is skipped, Global.cts is left alone, and only the
                // AutoRefreshStop step at the end runs.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    // The job is marked as running from here on, and every exit path below sets
                    // the flag back to JOB_FLAG_FREE.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    // Cancelling first makes any earlier job still holding the old token stop at
                    // its next semaphore wait or WaitAll with OperationCanceledException. The
                    // fresh source then belongs to this job.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    // The token is captured once; a later job replacing Global.cts cancels this
                    // token rather than changing which token this job uses.
                    CancellationToken ct = Global.cts.Token;

                    // Caps concurrent device calls at Global.MaxTask. The semaphore is disposed
                    // when this block exits, which can happen while tasks are still running if
                    // WaitAll is cancelled.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        // Interfaces are handled one after another in _Interface order, and only
                        // rows of the same interface run in parallel. For example, with _Interface
                        // {A, B} and rows A1, B1, A2, the tasks for A1 and A2 run together, and B1
                        // starts once both have finished.
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            // A new list for each interface, so WaitAll waits only on this
                            // interface's tasks.
                            List<Task> Task_list = new List<Task>();
                            // C# gives each foreach iteration its own row variable, so each lambda
                            // below captures its own row and not the last one.
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                // The Column_Status Tag must be a non-null string. A null tag
                                // throws NullReferenceException and ends the whole job through the
                                // outer catch.
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                // The interface comparison is exact and case-sensitive against the
                                // _Interface entry.
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    // Once MaxTask tasks are in flight, this worker thread blocks
                                    // here until one of them releases. If ct is cancelled while
                                    // waiting, it throws OperationCanceledException.
                                    concurrencySemaphore.Wait(ct);
                                    // Because ct is passed, a task whose token is already
                                    // cancelled when it is scheduled does not run its body.
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            // The cells are read again inside the task. The
                                            // Column_Interface Tag selects a SortedList in
                                            // Global.Device_List, and the Column_Key Value selects
                                            // the DeviceInfo in it. A missing entry yields null,
                                            // and the member access then throws, faulting only
                                            // this task.
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.ResetPrinter();
                                        }
                                        finally
                                        {
                                            // Release sits in its own try because the semaphore
                                            // may already be disposed when the using block exits
                                            // early after a cancelled wait; that
                                            // ObjectDisposedException is ignored.
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // With no matching rows, the wait is skipped. Faulted tasks
                                // surface as one AggregateException after all of them finish,
                                // which is swallowed so the next interface still runs.
                                // Cancellation throws OperationCanceledException instead, which
                                // leaves the loop.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                        }
                        // Reached only if every interface pass completed, whether or not its tasks
                        // faulted. A cancelled run skips this and frees the flag in the catch.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure frees the flag, so the next utility call passes the guard again.
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // Runs whether or not the guard let the device work run. AutoRefreshStop is cleared
            // only while ConfigurationPageIsShow is false; otherwise the flag is left as it is.
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }
        #endregion

        #region printerDefault
        /// <summary>
        /// Calls FactoryDefault on each online selected device, with the same guard, token swap,
        /// per-interface ordering and semaphore as the reset handler. Only the device call differs.
        /// </summary>
        public static void bw_DoWork_printerDefault(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Same requirement on the argument: a SortedList whose "SelectedRow" entry is a
                // List of DataGridViewRow.
                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    // Starting this job cancels a running job's token, so one utility run started
                    // from here can cut short an earlier one at its next wait.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    CancellationToken ct = Global.cts.Token;

                    // Each interface pass reuses the one semaphore, so the MaxTask limit applies
                    // within each interface and not across interfaces.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                // Offline rows are skipped before they take a semaphore slot, so
                                // they never count against MaxTask.
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    // The wait is on the worker thread, not inside the task, so at
                                    // most MaxTask FactoryDefault calls are ever in flight at
                                    // once.
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            // The lookup happens when the task runs, not when it
                                            // is queued; a Device_List change in between changes
                                            // which entry is used.
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.FactoryDefault();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // A device whose FactoryDefault throws does not stop the others on
                                // the same interface, because WaitAll waits for every task before
                                // it throws.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                        }
                        // Set only after the last interface pass; the flag stays CLOSED for the
                        // whole job.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // The final step runs even when the catch has just freed the flag.
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }
        #endregion

        #region printTestPage
        /// <summary>
        /// Calls PrintTestPage on each online selected device, interface by interface, using the
        /// same control flow as the reset handler.
        /// </summary>
        public static void bw_DoWork_printTestPage_thread(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                
                // If the guard fails, the method still reaches the AutoRefreshStop step, but it
                // sends nothing to any device.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {

                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    // Replacing Global.cts before starting any task means this job never uses a
                    // token that an earlier call has already cancelled.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    CancellationToken ct = Global.cts.Token;

                    // For example, with MaxTask 2 and three online rows on one interface, the
                    // third row's task is not created until one of the first two releases its
                    // slot.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                // The status string must be exactly "Offline" for a row to be
                                // skipped; any other value, including a different case, is treated
                                // as online.
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            // Column_Key is read from the cell Value, while status
                                            // and interface come from the cell Tags.
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.PrintTestPage();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // Returns once every PrintTestPage task for this interface has
                                // finished; the tasks are not bounded by a timeout.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                        }
                        // Frees the flag only on the normal path; the catch below covers every
                        // thrown path.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }
        #endregion

        #region printConfigurationPage
        /// <summary>
        /// Calls PrintConfPage on each online selected device, with the same structure as the reset
        /// handler.
        /// </summary>
        public static void bw_DoWork_printConfigurationPage_thread(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            try
            {
                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                
                // A call made while jobflag is above CLOSED returns without touching Global.cts,
                // so the token of the job that set that value stays uncancelled.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    CancellationToken ct = Global.cts.Token;

                    // A new semaphore for each call, so two handlers that both pass the guard each
                    // have their own MaxTask limit.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    // Throws OperationCanceledException if another utility
                                    // replaces Global.cts while this thread is waiting for a slot.
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            // The interface and key are read from the same row
                                            // captured by this iteration of the foreach.
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.PrintConfPage();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // A swallowed AggregateException loses the per-device errors; the
                                // pass moves on to the next interface without reporting which
                                // device failed.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                        }
                        // Reached after the last interface, when no cancellation occurred.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // AutoRefreshStop stays true while the configuration page is showing, even after this
            // job ends.
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }
        #endregion

        #region ignoreAUTOBAS

        /// <summary>
        /// Calls IgnoreAUTOBAS on each online selected device, using the same guard, cancellation
        /// and per-interface batching as the reset handler.
        /// </summary>
        public static void bw_DoWork_ignoreAUTOBAS_thread(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                // Entering here with jobflag at JOB_FLAG_CLOSED is allowed, so a second run can
                // start while one that has set CLOSED is still going, and the second run cancels
                // the first one's token.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED) {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    CancellationToken ct = Global.cts.Token;

                    // The semaphore limits how many IgnoreAUTOBAS calls are outstanding; it does
                    // not order them within one interface.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                // A null status Tag throws here, outside any task, and aborts
                                // every remaining row and interface.
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    // If cancellation arrives during this wait, the tasks already
                                    // started for this interface keep running after the method
                                    // leaves.
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            // If the Column_Key cell Value is not a string, the
                                            // cast throws inside the task and faults only that
                                            // row.
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.IgnoreAUTOBAS();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // Waits for this interface's IgnoreAUTOBAS calls before the next
                                // interface starts.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                        }
                        // The flag returns to FREE after all interfaces are processed.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // Runs on every path through the method, after the try and catch.
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }
        #endregion

        /// <summary>
        /// Calls EnterLineMode on each online selected device, grouped by interface in _Interface
        /// order, with at most MaxTask calls at once.
        /// </summary>
        public static void bw_DoWork_enterLineMod_thread(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                // Without the guard passing, no line-mode command is sent, and Global.cts keeps
                // its current source.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    // Cancels whatever job currently owns the old source before taking a new one.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    CancellationToken ct = Global.cts.Token;

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            // Rows are visited in list order, and tasks for one interface start in
                            // that order, though they may finish in any order.
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    // The slot is taken before the task starts and given back in
                                    // the task's finally, so each started task holds exactly one
                                    // slot.
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            // The device is found by the interface Tag and key
                                            // Value of the same row; a stale key gives null and
                                            // faults this task only.
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.EnterLineMode();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // A failed EnterLineMode on one device still lets the remaining
                                // interfaces run.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                        }
                        // Reached only without cancellation; the catch covers the other paths.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // Clearing AutoRefreshStop does not depend on whether any command succeeded.
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }

        /// <summary>
        /// Calls ExitLineMode on each online selected device, with the same structure as the
        /// enter-line-mode handler.
        /// </summary>
        public static void bw_DoWork_exitLineMod_thread(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                // Higher jobflag values skip the whole device loop.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    // Cancelling the old source lets a run still blocked on it end with
                    // OperationCanceledException and free jobflag.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    CancellationToken ct = Global.cts.Token;

                    // MaxTask bounds the parallel ExitLineMode calls within one interface.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    // Offline rows neither take a slot nor add a task.
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    // The worker thread, not the task, blocks when all slots are
                                    // taken.
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            // The lookup mirrors the other handlers: the
                                            // Device_List entry for the interface, then the
                                            // DeviceInfo under the key.
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.ExitLineMode();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // Task faults are swallowed per interface, so one failing device
                                // does not skip later interfaces.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                        }
                        // Set after the last interface pass completes without cancellation.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // The AutoRefreshStop step runs even when the guard skipped the work.
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }

        /// <summary>
        /// Runs in three stages on one token. First it calls WirelessDefault on each online device
        /// and notes whether any is an xPico WiFi, xPico BT or new BT module. Then it waits on the
        /// dialog for a time that depends on which kind was seen. Finally it calls ResetPrinter on
        /// each online device whose _model_name is not "M4L2". It is reached only through the
        /// dialog path, so timeWaitingDialog_BGWorker is set.
        /// </summary>
        private static void bw_DoWork_wirelessDefault(object sender, DoWorkEventArgs e)
        {
            try
            {
                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    CancellationToken ct = Global.cts.Token;

                    // These three flags are set from inside the tasks and read only after every
                    // first-stage WaitAll has returned.
                    bool ContainXPico_WiFi = false;
                    bool ContainXPico_BT = false;
                    bool ContainNew_BT = false;
                    // Starting floor for the wait, raised below to the largest _xPicoWaitTime
                    // among devices that match one of the three conditions.
                    int BaseWaitTime = Global.GetDefaultWaitTime();

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;

                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.WirelessDefault();

                                            // A device qualifies if Parser.IsXPico accepts its
                                            // _wifi_version and IsWiFi is true, or IsXPico accepts
                                            // its _bt_version and IsBT is true, or
                                            // Parser.IsNewBTModlue accepts its _bt_version and
                                            // IsBT is true.
                                            if (
                                                (Parser.IsXPico(((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._wifi_version)
                                                && ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner]).IsWiFi == true)
                                                ||
                                                (Parser.IsXPico(((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._bt_version)
                                                && ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner]).IsBT == true)
                                                ||
                                                (Parser.IsNewBTModlue(((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._bt_version)
                                                && ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner]).IsBT == true))

                                            {
                                                // The three checks are re-evaluated one by one, so a
                                                // single device can set more than one flag.
                                                if (Parser.IsXPico(((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._wifi_version)
                                                    && ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner]).IsWiFi == true)
                                                {
                                                    ContainXPico_WiFi = true;
                                                }
                                                if (Parser.IsXPico(((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._bt_version)
                                                    && ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner]).IsBT == true)
                                                {
                                                    ContainXPico_BT = true;
                                                }
                                                if (Parser.IsNewBTModlue(((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._bt_version)
                                                    && ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner]).IsBT == true)
                                                {
                                                    ContainNew_BT = true;
                                                }
                                                // Only qualifying devices can raise the value, so
                                                // BaseWaitTime ends as the larger of the default and
                                                // the biggest of their _xPicoWaitTime values. For
                                                // example, a default of 20 with devices at 30 and 25
                                                // gives 30.
                                                if (((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._xPicoWaitTime > BaseWaitTime)
                                                {
                                                    BaseWaitTime = ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._xPicoWaitTime;
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // Cancellation here leaves the method before the dialog wait and
                                // the reset stage; faults are swallowed, and the first stage
                                // continues.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }

                            
                        }
                    }

                    // xPico, on WiFi or BT, takes precedence over the new BT module. With neither,
                    // no wait happens, and the reset stage starts at once. For example, a
                    // BaseWaitTime of 30 gives setCountDown(true, 300) and a wait argument of 1000
                    // * 40 = 40000.
                    if (ContainXPico_WiFi || ContainXPico_BT)
                    {
                        // The calls go in the order reset, setCountDown, wait, all on the shared
                        // dialog created by StartUtilities_WithDialog.
                        timeWaitingDialog_BGWorker.reset_ManualResetEvent();
                        timeWaitingDialog_BGWorker.setCountDown(true, BaseWaitTime * 10);
                        timeWaitingDialog_BGWorker.wait_ManualResetEvent(1000 * (BaseWaitTime + 10));
                    }
                    else if (ContainNew_BT)
                    {
                        // Used only when no xPico was seen but at least one new BT module was.
                        timeWaitingDialog_BGWorker.reset_ManualResetEvent();
                        timeWaitingDialog_BGWorker.setCountDown(true, 10);
                        // For new BT the values are fixed and do not depend on BaseWaitTime: a
                        // countdown of 10 and a wait argument of 1000 * 1 + 500 = 1500.
                        timeWaitingDialog_BGWorker.wait_ManualResetEvent(1000 * 1 + 500);
                    }


                        // The second stage uses a new semaphore, because the first one was
                        // disposed at the end of its block, and the same ct and the same row
                        // filtering.
                        using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            // The comparison is exact and case-sensitive, and
                                            // _model_name must be non-null or this task faults;
                                            // only "M4L2" devices are left without a reset.
                                            if (!((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._model_name.Equals("M4L2"))
                                            {
                                                ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.ResetPrinter();
                                            }
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // Faulted resets are swallowed per interface, as in the first
                                // stage.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                        }
                        // Freed only after both stages and the wait, so jobflag stays CLOSED for
                        // the whole sequence.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // Runs after the catch, on every path.
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }

        }


        #region setting_dlg_button_event

        /// <summary>
        /// Calls TurnOnXPico270BT on each online selected device, then waits on the dialog for the
        /// largest wait time found, then calls ResetPrinter on all of them. It is reached only
        /// through the dialog path, so timeWaitingDialog_BGWorker is set.
        /// </summary>
        private static void bw_DoWork_turnOnXPico270BT(object sender, DoWorkEventArgs e)
        {

            try
            {
                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                // If the guard fails, nothing is sent, and the dialog wait below is never reached.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    CancellationToken ct = Global.cts.Token;

                    // The floor is Global.GetDefaultWaitTime(), raised below by any larger
                    // _xPicoWaitTime.
                    int BaseWaitTime = Global.GetDefaultWaitTime();

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;

                                            // Unlike wirelessDefault, every online selected device
                                            // raises BaseWaitTime here, whether or not it is an
                                            // xPico unit. The check also runs before the device
                                            // call, so a device whose call throws still counts.
                                            if (((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._xPicoWaitTime > BaseWaitTime)
                                            {
                                                BaseWaitTime = ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._xPicoWaitTime;
                                            }

                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.TurnOnXPico270BT();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // Cancellation during this wait skips both the dialog wait and the
                                // reset pass.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                            
                        }
                    }


                    // The wait always runs here, even if no device was found. For example, a
                    // BaseWaitTime of 30 gives setCountDown(true, 300) and a wait argument of
                    // 40000.
                    timeWaitingDialog_BGWorker.reset_ManualResetEvent();
                    timeWaitingDialog_BGWorker.setCountDown(true, BaseWaitTime * 10);
                    timeWaitingDialog_BGWorker.wait_ManualResetEvent(1000 * (BaseWaitTime + 10));



                    // The reset pass starts only after the dialog wait returns, and it resets
                    // every online selected device with no model exclusion.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.ResetPrinter();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // Waits for each interface's resets before the next interface
                                // starts.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                            
                        }
                        // The flag stays CLOSED across the command pass, the wait and the reset
                        // pass.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // The AutoRefreshStop step runs after any outcome.
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }


        /// <summary>
        /// Mirror of the turn-on handler, calling TurnOffXPico270BT in the first pass; the wait
        /// computation and the reset pass are the same.
        /// </summary>
        private static void bw_DoWork_turnOffXPico270BT(object sender, DoWorkEventArgs e)
        {

            try
            {
                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                // With jobflag above CLOSED, nothing is sent, and the dialog is not driven by this
                // handler.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    CancellationToken ct = Global.cts.Token;

                    // The floor for the wait; any online selected device with a larger
                    // _xPicoWaitTime raises it.
                    int BaseWaitTime = Global.GetDefaultWaitTime();

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;

                                            // The raise happens before TurnOffXPico270BT is
                                            // called, so a device whose call throws still
                                            // lengthens the wait.
                                            if (((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._xPicoWaitTime > BaseWaitTime)
                                            {
                                                BaseWaitTime = ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._xPicoWaitTime;
                                            }

                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.TurnOffXPico270BT();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // Swallows per-device faults; cancellation leaves the method
                                // before the wait.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                            
                        }
                    }


                    // The wait runs unconditionally once the first pass finishes. For example, a
                    // BaseWaitTime of 45 gives a countdown argument of 450 and a wait argument of
                    // 55000.
                    timeWaitingDialog_BGWorker.reset_ManualResetEvent();
                    timeWaitingDialog_BGWorker.setCountDown(true, BaseWaitTime * 10);
                    timeWaitingDialog_BGWorker.wait_ManualResetEvent(1000 * (BaseWaitTime + 10));



                    // A fresh semaphore for the reset pass, with the same MaxTask limit and token.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.ResetPrinter();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // Faults here are swallowed the same way as in the first pass.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                            
                        }
                        // Set only after the reset pass has completed for all interfaces.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // The final AutoRefreshStop step runs on every path.
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }

        /// <summary>
        /// Calls RestoreWLAN on each online selected device with a fixed wait time of 45, then
        /// drives the dialog countdown and wait with that same value. No reset pass follows. It is
        /// reached only through the dialog path, so timeWaitingDialog_BGWorker is set.
        /// </summary>
        private static void bw_DoWork_restoreWLAN(object sender, DoWorkEventArgs e)
        {
            try
            {
                // One value is shared by the device call and the dialog: the countdown argument is
                // 45 * 10 = 450, and the wait argument is 1000 * (45 + 10) = 55000.
                int restoreWLAN_WaitTime = 45;

                System.Collections.Generic.List<DataGridViewRow> SelectedRow = ((SortedList)e.Argument)["SelectedRow"] as System.Collections.Generic.List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;

                    // Cancels any job still holding the previous token before the RestoreWLAN
                    // calls start.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();

                    CancellationToken ct = Global.cts.Token;

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> Task_list = new List<Task>();
                            foreach (DataGridViewRow row in SelectedRow)
                            {
                                if (((string)row.Cells["Column_Status"].Tag).Equals("Offline"))
                                {
                                    continue;
                                }
                                string Interface = (string)row.Cells["Column_Interface"].Tag;
                                if (Interface.Equals(Global._Interface[i]))
                                {
                                    // At most MaxTask RestoreWLAN calls run at once for each
                                    // interface.
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string Interface_Inner = (string)row.Cells["Column_Interface"].Tag;
                                            string Key_Inner = (string)row.Cells["Column_Key"].Value;
                                            ((DeviceInfo)((SortedList)Global.Device_List[Interface_Inner])[Key_Inner])._io_interface.RestoreWLAN(restoreWLAN_WaitTime);
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch (ObjectDisposedException)
                                            {
                                            }
                                        }
                                    }, ct);
                                    Task_list.Add(task);
                                }
                            }
                            try
                            {
                                // Cancellation here skips the dialog wait and goes straight to the
                                // catch.
                                if (Task_list.Count > 0) Task.WaitAll(Task_list.ToArray(), ct);
                            }
                            catch (AggregateException ae)
                            {
                            }
                            
                        }
                    }

                    // The wait always follows the command pass, even when no device was sent
                    // anything.
                    timeWaitingDialog_BGWorker.reset_ManualResetEvent();
                    timeWaitingDialog_BGWorker.setCountDown(true, restoreWLAN_WaitTime * 10);
                    timeWaitingDialog_BGWorker.wait_ManualResetEvent(1000 * (restoreWLAN_WaitTime + 10));
                    // Unlike the other handlers, the flag is freed outside the semaphore block,
                    // right after the dialog wait.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception ex)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }

            // AutoRefreshStop is cleared after any outcome unless a configuration page is showing.
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }
        #endregion

    }

}
