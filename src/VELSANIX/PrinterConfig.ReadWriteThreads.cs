/*
 * Runs the form's printer jobs off the UI thread. They write the edited settings to every selected
 * online printer and then reset them, read one printer's settings into the form, or send a
 * counter-clearing command. Each job starts only when Global.jobflag is at or below
 * JOB_FLAG_CLOSED, holds it at CLOSED while working, and sets it back to JOB_FLAG_FREE when it
 * ends, including in its catch blocks. The write and clear jobs queue one task per online row,
 * grouped in Global._Interface order and capped at Global.MaxThread by a semaphore, with a WaitAll
 * after each group so one interface finishes before the next starts. Rows map to devices through
 * Global.Device_List[interface][key], and form updates are marshalled to the UI thread with
 * BeginInvoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Management;

namespace VELSANIX
{
    public partial class PrinterConfig : Form
    {
        /// <summary>
        /// Entry point with the Object signature of a ParameterizedThreadStart. It forwards o as
        /// the row list, and the form's SetPart picks which settings section set_cfg writes.
        /// </summary>
        public void set_thread(Object o)
        {
            set_cfg(o, SetPart);
        }
        /// <summary>
        /// Writes one settings section (Part) to the selected printers in two passes. The first
        /// pass calls SetPrinterConfig on every online device. When Check_Config2Set returns 2 or
        /// more, a second pass resets each online device. Between the passes it waits for the form
        /// to be enabled again, and for Part 0 with xPico or KCode devices it also waits on
        /// timeWaiting_mre. Any exception, including cancellation through ct, reaches the outer
        /// catch, which frees the flag and re-enables the status button but skips
        /// ClearYellowBackground.
        /// </summary>
        public void set_cfg(Object o, int Part)
        {
            try
            {
                // These form members steer the progress choice and the reset wait below. They are
                // cleared first so that values from an earlier job cannot affect this one.
                ContainXPico_WiFi = false;
                ContainXPico_BT = false;
                ContainKCode = false;

                // as yields null for anything other than a List<DataGridViewRow>. The row loops
                // then throw as soon as an interface is scanned, and the outer catch ends the job.
                List<DataGridViewRow> _SelectedRow = o as List<DataGridViewRow>;
                // The job proceeds only when the flag is at or below JOB_FLAG_CLOSED. Setting it
                // to CLOSED marks the job as running until it is set to JOB_FLAG_FREE.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    SetStatusButtonEnable(false);
                    // Cancels any token still held by the previous job. The replacement source is
                    // created only after the settings check passes.
                    Global.cts.Cancel();
                    // Starts from the global default and is raised to the longest _xPicoWaitTime
                    // of any online xPico device. For example, a default of 30 with devices at 45
                    // and 60 gives 60, which becomes the xPico progress duration.
                    int _defaultWaitTime= Global.GetDefaultWaitTime();

                    // Scans every selected row once per interface, in Global._Interface order,
                    // only to learn which module types are present. Nothing is sent to any device
                    // in this loop.
                    for(int i = 0; i < Global._Interface.Length; i++)
                    {
                        foreach (DataGridViewRow Row in _SelectedRow)
                        {
                            if (((string)Row.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                            {
                                string _interface = (string)Row.Cells["Column_Interface"].Tag;
                                string _key = (string)Row.Cells["Column_Key"].Value;

                                //發現Xpico Wifi/BT且有勾Wifi/BT Checkbox再設定
                                if((Parser.IsXPico((((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._wifi_version)) && ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key]).IsWiFi) || (Parser.IsXPico((((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._bt_version)) && (((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key]).IsBT)))
                                {
                                    // A device counts as xPico WiFi only when its WiFi version
                                    // passes Parser.IsXPico and IsWiFi is set, and likewise for
                                    // BT. Either case lets the device's wait time join the maximum
                                    // below.
                                    if (Parser.IsXPico((((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._wifi_version))&&((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key]).IsWiFi)
                                    {
                                        ContainXPico_WiFi = true;
                                    }
                                    if (Parser.IsXPico((((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._bt_version)) && ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key]).IsBT)
                                    {
                                        ContainXPico_BT = true;
                                    }
                                    // Offline rows are kept out of the maximum, matching the
                                    // passes below, which start no task for them.
                                    if ((((string)Row.Cells["Column_Status"].Tag).Equals("Offline") == false) && (((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._xPicoWaitTime > _defaultWaitTime))
                                    {
                                        _defaultWaitTime = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._xPicoWaitTime;
                                    }
                                }
                                // KCode detection reads the model name and does not depend on the
                                // xPico test or the Offline status, so any selected KCode row sets
                                // the flag.
                                if (Parser.IsKCode((((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._model_name)))
                                {
                                    ContainKCode = true;
                                }
                            }
                        }
                    }

                    //check input value is digit,enable etc.
                    int CheckResult = Check_Config2Set(Part, true);// 0:檢查錯誤 1:無Set開頭的所有指令 2:有Set開頭的指令 4:同時有set開頭的指令和adv rtc:checkResult2
                    // A result of 0 means the input failed the check. Nothing is sent, no progress
                    // thread starts, and the flag is freed, while Global.cts stays cancelled until
                    // the next job replaces it.
                    if (CheckResult == 0)
                    {
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;

                        SetStatusButtonEnable(true);
                        return;
                    }

                    // The same token is used by the semaphore waits, the tasks and WaitAll. A
                    // later job's Cancel on Global.cts therefore stops this job's queuing and
                    // waiting.
                    Global.cts = new CancellationTokenSource();
                    var ct = Global.cts.Token; 

                    // x == (x & 4) holds only when no bit other than 4 is set. With a non-zero
                    // result, the WiFi test therefore needs exactly 4 and the BT test exactly 8;
                    // for example, 6 & 4 = 4, which is not 6. A KCode device alone is enough, and
                    // only Part 0 gets the xPico progress.
                    if (Part == 0&&((ContainXPico_WiFi && CheckResult == (CheckResult & 4))||(ContainXPico_BT && CheckResult == (CheckResult & 8))||ContainKCode))
                    {
                        // Creates a fresh, unsignalled event for this job. The reset pass waits on
                        // it for up to 20 seconds.
                        timeWaiting_mre = new ManualResetEvent(false);
                        Global.ProgressFinished = false;
                        Thread thread_pro;
                        // With an empty wifi_cert_XPico the progress is started with the computed
                        // wait time. Otherwise it is started with a fixed 70 instead.
                        if (IO_INTERFACE.wifi_cert_XPico.Length == 0)
                        {
                            thread_pro = new Thread(new ParameterizedThreadStart(show_progress_XPico));
                            thread_pro.Start(_defaultWaitTime);
                        }
                        else
                        {
                            thread_pro = new Thread(new ParameterizedThreadStart(show_progress_XPico));
                            thread_pro.Start(70);
                        }
                    }
                    else
                    {
                        // ProgressFinished is cleared before either progress thread starts. This
                        // method sets it back to true only when no write task is queued.
                        Global.ProgressFinished = false;
                        Thread thread_pro = new Thread(new ThreadStart(show_progress));
                        thread_pro.Start();
                    }

                    // Totals the write tasks queued across all interface groups. A total of zero
                    // means no online device matched any interface.
                    int threadCount = 0;
                    // MaxThread caps how many printers are talked to at once. Wait(ct) sits on this
                    // worker thread before each StartNew, so queuing a task blocks once that many
                    // are still in flight.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        // Groups run one interface at a time. The WaitAll at the end of each group
                        // holds the loop until every write of that interface has completed or
                        // faulted.
                        for (int j = 0; j < Global._Interface.Length; j++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow Row in _SelectedRow)
                            {
                                // Offline rows get no task. The foreach variable is scoped to each
                                // iteration, so each lambda captures its own Row.
                                if ((((string)Row.Cells["Column_Status"].Tag).Equals("Offline") == false) && ((string)Row.Cells["Column_Interface"].Tag).Equals(Global._Interface[j]))
                                {
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)Row.Cells["Column_Interface"].Tag;
                                            string _key = (string)Row.Cells["Column_Key"].Value;
                                            // This test again means CheckResult is exactly 4, and
                                            // only then does deviation1day set RTCwarning, once
                                            // for the whole job. The write itself runs for every
                                            // online device; if it throws, the task faults and the
                                            // error surfaces in WaitAll's AggregateException.
                                            if (((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.GetRTC().deviation1day() && CheckResult == (CheckResult & 4))//CheckResult2的部份
                                            {
                                                RTCwarning = true;
                                            }
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.SetPrinterConfig(_config_for_setting); //if error,return.
                                        }
                                        finally
                                        {
                                            // The semaphore can be disposed while a task still
                                            // runs, for example when cancellation makes Wait or
                                            // WaitAll throw out of the using block. The empty
                                            // catch keeps that late Release from faulting the
                                            // task.
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                            }
                                            catch(ObjectDisposedException)
                                            {

                                            }
                                        }
                                    }, ct);
                                    tasks.Add(task);
                                }
                            }

                            try
                            {
                                if (tasks.Count > 0)
                                {
                                    threadCount = threadCount + tasks.Count;
                                    // Cancellation throws OperationCanceledException, which the
                                    // catch below does not take, so it ends the whole job through
                                    // the outer catch.
                                    Task.WaitAll(tasks.ToArray(), ct);
                                }
                            }
                            catch (AggregateException ae)
                            {
                                // A faulted write is only logged to the console, and the remaining
                                // interface groups still run.
                                Console.WriteLine(ae.StackTrace);
                            }
                        }

                        #region "save progress bar from file enable/disable"
                        // When no task is queued, the progress is marked finished here. Otherwise
                        // this method leaves ProgressFinished false.
                        if (threadCount == 0)
                        {
                            Global.ProgressFinished = true;
                        }

                        // The wait has no timeout, so the job cannot continue or free its flag
                        // until GetFormEnable returns true.
                        while (GetFormEnable() == false)//等待progress bar finish or cancel
                        {
                            Thread.Sleep(100);
                        }
                        // Both calls come after all writes and the progress wait, so the section's
                        // controls are processed and the status button returns only once the
                        // progress has ended.
                        ClearYellowBackground(Part);
                        SetStatusButtonEnable(true);
                        #endregion

                    }
                    // A result of 1 skips the reset pass and goes straight to freeing the flag.
                    if (CheckResult >= 2)  //contains "SET" string
                    {
                        // Unlike the progress choice above, this test ignores CheckResult's bits,
                        // so any Part 0 job with an xPico or KCode device waits here. WaitOne
                        // returns after 20 seconds if the event is never signalled.
                        if (Part == 0 && (ContainXPico_WiFi || ContainXPico_BT||ContainKCode))
                        {
                            timeWaiting_mre.WaitOne(20000);
                        }
                        // Creates a second semaphore with the same limit, because the first was
                        // disposed when its using block ended.
                        using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                        {
                            for (int i = 0; i < Global._Interface.Length; i++)
                            {
                                List<Task> tasks = new List<Task>();
                                foreach (DataGridViewRow Row in _SelectedRow)
                                {
                                    if ((((string)Row.Cells["Column_Status"].Tag).Equals("Offline") == false) && ((string)Row.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                    {
                                        concurrencySemaphore.Wait(ct);
                                        var task = Task.Factory.StartNew(() =>
                                        {
                                            try
                                            {
                                                string _interface = (string)Row.Cells["Column_Interface"].Tag;
                                                string _key = (string)Row.Cells["Column_Key"].Value;
                                                // i is shared by every lambda of this loop, but it
                                                // still names this group's interface while they run,
                                                // because WaitAll holds the loop. Part 0 resets
                                                // every online device, while other parts reset only
                                                // NET devices with support6101. The && keeps the
                                                // cast to NET from running for any other interface.
                                                if (Part == 0 || ((Global._Interface[i].Equals("NET") == true) && (((NET)((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface).support6101 == true)))
                                                {
                                                   ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ResetPrinter();
                                                }
                                            }
                                            finally
                                            {
                                                try
                                                {
                                                    concurrencySemaphore.Release();
                                                }
                                                catch(ObjectDisposedException)
                                                {

                                                }
                                            }
                                        }, ct);

                                        tasks.Add(task);
                                    }
                                }

                                try
                                {
                                    if (tasks.Count > 0)
                                    {
                                        // Cancellation here also skips the AggregateException
                                        // catch and ends in the outer handler.
                                        Task.WaitAll(tasks.ToArray(), ct);
                                    }
                                }
                                catch (AggregateException ae)
                                {
                                    // A failed reset is only logged, like a failed write.
                                    Console.WriteLine(ae.StackTrace);
                                }
                            }
                        }

                        // Called only on the reset path, after every interface group has finished.
                        checkBox_WLANDefault_UnChecked();

                        // RTCwarning can be set by any write task. The warning is shown once,
                        // after both passes.
                        if(RTCwarning == true)
                        {
                            rtc_warning();
                        }
                    }
                    // Frees the flag after the write pass and, for results of 2 or more, after the
                    // reset pass too.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                // Also taken when a cancelled Wait or WaitAll throws OperationCanceledException.
                // On this path the controls are not passed to ClearYellowBackground.
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                SetStatusButtonEnable(true);
            }
        }

        /// <summary>
        /// Reads the settings of the first selected row's printer into _config and, on success,
        /// fills the form from them. Only one device is read, so a single task is queued without a
        /// semaphore.
        /// </summary>
        public void getPrinterConfig_thread(Object o)
        {
            try
            {
                // Only SelectedRow[0] is used. An empty list makes that index throw inside the
                // task, which WaitAll reports as an AggregateException.
                List<DataGridViewRow> SelectedRow = o as List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED; // running task
                    SetStatusButtonEnable(false);
                    // Unlike set_cfg, the new source is created straight after cancelling the old
                    // one, before the progress thread or any device read starts.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    var ct = Global.cts.Token;
                    Global.ProgressFinished = false;
                    Thread thread_pro = new Thread(new ThreadStart(show_progress_CheckWLANDefualt));
                    thread_pro.Start();
                    // The field is replaced before the read, so the form never mixes in values
                    // from an earlier printer. GetPrinterConfig fills it by ref on the task
                    // thread.
                    _config = new PrinterConfigStruct();
                    List<Task> tasks = new List<Task>();
                    var task = Task.Factory.StartNew(() =>
                    {
                        // Row lookup and the read both run inside the task, so any failure here
                        // faults the task rather than this method.
                        string _interface = (string)SelectedRow[0].Cells["Column_Interface"].Tag;
                        string _key = (string)SelectedRow[0].Cells["Column_Key"].Value;
                        ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.GetPrinterConfig(ref _config);
                    }, ct);
                    tasks.Add(task);

                    try
                    {
                        if (tasks.Count > 0)
                        {
                            Task.WaitAll(tasks.ToArray(), ct);
                        }
                        // The form is filled and the buttons are re-enabled only when the read
                        // completes. After a failure or cancellation only the status button is
                        // re-enabled.
                        FillAllConfig(false);
                        SetButtonEnableHasFunction();
                        SetButtonEnablePermission();
                        SetStatusButtonEnable(true);
                    }
                    catch (AggregateException)
                    {
                        // Covers a faulted read, including the empty-list case. FillAllConfig is
                        // not called, so the form keeps its previous values.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                        SetStatusButtonEnable(true);
                    }

                    // Reached after both the success and the fault path, so the flag is freed
                    // either way.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                // Catches cancellation from WaitAll and any error raised outside the task.
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                SetStatusButtonEnable(true);
            }
        }

        /// <summary>
        /// Sends one clear command to every online device in the form's SelectedRow. o only chooses
        /// the command, and this method changes no buttons and starts no progress thread.
        /// </summary>
        private void Reset_thread(Object o)
        {
            try
            {
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    var ct = Global.cts.Token;

                    String _cmd;
                    // "C" chooses the cut counter, and any other string chooses the mileage. A
                    // null or non-string o throws here and ends in the outer catch.
                    if(((string)o).Equals("C"))
                    {
                        _cmd = "ADV CLEAR CUTCOUNTER\r\n";
                    }
                    else 
                    {
                        _cmd = "ADV CLEAR MILAGE\r\n";
                    }

                    // Same grouping as set_cfg: per interface, at most Global.MaxThread sends at
                    // once, and a WaitAll per group.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow Row in SelectedRow)
                            {
                                if ((((string)Row.Cells["Column_Status"].Tag).Equals("Offline") == false) && ((string)Row.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(ct);
                                    var task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            // Each device is opened, sent the command as ASCII
                                            // bytes including its trailing CR LF, and closed, in
                                            // that order on the task thread.
                                            string _interface = (string)Row.Cells["Column_Interface"].Tag;
                                            string _key = (string)Row.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.OpenPort_Check();
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(_cmd));
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ClosePort_Check();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                // As in set_cfg, a Release after the semaphore is
                                                // disposed is ignored.
                                                concurrencySemaphore.Release();
                                            }
                                            catch(ObjectDisposedException)
                                            {

                                            }
                                        }
                                    }, ct);
                                    tasks.Add(task);
                                }
                            }

                            try
                            {
                                if (tasks.Count > 0)
                                {
                                    // Failed sends are swallowed without logging, while
                                    // cancellation leaves through the outer catch.
                                    Task.WaitAll(tasks.ToArray(), ct);
                                }
                            }
                            catch (AggregateException)
                            {
                            }
                        }
                    }

                     // Frees the flag once every interface group has finished.
                     Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                // Any failure, including a cancelled wait, only frees the flag, since this job
                // changed no UI state.
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }

        /// <summary>
        /// Fills four settings groups on the UI thread. Called from a worker, it queues itself with
        /// BeginInvoke and returns at once, so the caller's next steps may run before the fill
        /// does.
        /// </summary>
        private void FillAllConfig(bool IsLoad)
        {
            if (InvokeRequired)
            {
                Global.CallBack_Bool_Par1 d = new Global.CallBack_Bool_Par1(FillAllConfig);
                BeginInvoke(d, new object[] { IsLoad });
            }
            else
            {
                // Each group filler receives the same IsLoad flag. The worker read path passes
                // false.
                FillConfig(IsLoad);
                FillEmulationConfig(IsLoad);
                FillTPHConfig(IsLoad);
                FillSMBConfig(IsLoad);
            }
        }

        /// <summary>
        /// Passes every control of one section to process_data_set on the UI thread, re-queueing
        /// itself with BeginInvoke when called from a worker such as set_cfg. Part 0 is the main
        /// settings, 1 addressing, 2 printer name, 3 raw port, 4 the D-suffixed label controls, 5
        /// DNS, 6 SMTP, 8 SNTP and 10 802.1X. Parts 7 and 9, and any other value, touch no control.
        /// </summary>
        private void ClearYellowBackground(int Part)
        {
            if (InvokeRequired)
            {
                Global.CallBack_Int_Par1 d = new Global.CallBack_Int_Par1(ClearYellowBackground);
                BeginInvoke(d, new object[] { Part });
            }
            else
            {
                if (Part == 0)
                {
                    process_data_set(this.EditSpeed);
                    process_data_set(this.ComboBoxDensity);
                    process_data_set(this.EditDensityBase);
                    process_data_set(this.EditWidth);
                    process_data_set(this.EditHeight);
                    process_data_set(this.ComboBoxMediaSensor);
                    process_data_set(this.EditGapSize);
                    process_data_set(this.EditGapOffset);
                    process_data_set(this.ComboBoxPrintOut);
                    process_data_set(this.EditReferenceX);
                    process_data_set(this.EditReferenceY);
                    process_data_set(this.ComboBoxDirection);
                    process_data_set(this.ComboBoxMirror);
                    process_data_set(this.EditOffset);
                    process_data_set(this.EditOffsetBase);
                    process_data_set(this.EditShiftX);
                    process_data_set(this.EditShiftXBase);
                    process_data_set(this.EditShiftY);
                    process_data_set(this.EditShiftYBase);
                    process_data_set(this.ComboBoxRibbon);
                    process_data_set(this.ComboBoxRibbonSensor);
                    process_data_set(this.ComboBoxRibbonEncoder);
                    process_data_set(this.comboBoxCodepage);
                    process_data_set(this.comboBoxCountry);
                    process_data_set(this.ComboBoxHead);
                    process_data_set(this.ComboBoxReprint);
                    process_data_set(this.EditMaximumLength);
                    process_data_set(this.EditGapInten);
                    process_data_set(this.EditBlineInten);
                    process_data_set(this.EditContinuousInten);
                    process_data_set(this.ComboBoxThreshold);
                    process_data_set(this.ComboBoxPrintQuality);
                    process_data_set(this.EditStandByTime);
                    process_data_set(this.EditSleepTime);
                    process_data_set(this.ComboBoxBaudrate);
                    process_data_set(this.ComboBoxDatabit);
                    process_data_set(this.ComboBoxParity);
                    process_data_set(this.ComboBoxStopBit);
                    process_data_set(this.EditBTName);
                    process_data_set(this.ComboBoxBTPairMode);
                    process_data_set(this.EditBTPinCode);
                    process_data_set(this.EditWiFiSSID);
                    process_data_set(this.ComboBoxWiFiEncryption);
                    process_data_set(this.ComboBoxEAPType);
                    process_data_set(this.EditUsername);
                    process_data_set(this.EditPassword);
                    process_data_set(this.EditWiFiKey);
                    process_data_set(this.ComboBoxWiFiDHCP);
                    process_data_set(this.EditWiFiIP);
                    process_data_set(this.EditWiFiMask);
                    process_data_set(this.EditWiFiGateway);
                    process_data_set(this.EditWiFiDNS0);
                    process_data_set(this.EditWiFiDNS1);
                    process_data_set(this.EditWiFiRawPort);
                    process_data_set(this.EditWiFiPrinterName);
                    process_data_set(this.edtWiFiSrvCerPath);
                    process_data_set(this.edtWiFiClientCerPath);
                    process_data_set(this.edtWiFiPrivKeyPath);
                    process_data_set(this.edtWiFiPACPath);
                    process_data_set(this.comboBox_802_11r);
                    process_data_set(this.EditDarknessZ);
                    process_data_set(this.EditPrintSpeedZ);
                    process_data_set(this.EditTearOffZ);
                    process_data_set(this.ComboBoxPrintModeZ);
                    process_data_set(this.EditPrintWidthZ);
                    process_data_set(this.EditControlPrefixZ);
                    process_data_set(this.EditFormatPrefixZ);
                    process_data_set(this.EditDelimiterCharZ);
                    process_data_set(this.ComboBoxMediaPowerUpZ);
                    process_data_set(this.ComboBoxHeadCloseZ);
                    process_data_set(this.EditLabelTopZ);
                    process_data_set(this.EditLeftPositionZ);
                    process_data_set(this.EditHeatD);
                    process_data_set(this.EditPrintSpeedD);
                    process_data_set(this.ComboBoxBadDotScan);
                    process_data_set(this.EditBadDotNum);
                }
                else if (Part == 1)
                {
                    // Both DHCP radio buttons are passed, so the pair is handled whichever one is
                    // checked.
                    process_data_set(this.RadioGroupDHCP1);
                    process_data_set(this.RadioGroupDHCP2);
                    process_data_set(this.EditIP);
                    process_data_set(this.EditMask);
                    process_data_set(this.EditGateWay);
                }
                else if (Part == 2)
                {
                    process_data_set(this.EditPrinterName);
                }
                else if (Part == 3)
                {
                    process_data_set(this.EditRawPort);
                }
                else if (Part == 4)
                {
                    process_data_set(this.EditLabelWidthD);
                    process_data_set(this.ComboBoxPresentSensorD);
                    process_data_set(this.ComboBoxCutterEquippedD);
                    process_data_set(this.ComboBoxControlCodesD);
                    process_data_set(this.EditColumnOffsetD);
                    process_data_set(this.EditRowOffsetD);
                }
                else if (Part == 5)
                {
                    process_data_set(this.EditDNS0);
                    process_data_set(this.EditDNS1);
                }
                else if (Part == 6)
                { // smb
                    process_data_set(this.EditSMTPServer);
                    // Both halves of each on/off radio pair in this section are passed, as in the
                    // DHCP pair.
                    process_data_set(this.RadioGroupDisable);
                    process_data_set(this.RadioGroupEnable);
                    process_data_set(this.EditSMTPAuthUser);
                    process_data_set(this.EditSMTPAuthPwd);
                    process_data_set(this.EditSenderMail);
                    process_data_set(this.EditRecieverMail1);
                    process_data_set(this.RadioErrNotifyOn);
                    process_data_set(this.RadioErrNotifyOff);
                    process_data_set(this.EditNotifyMileage);
                }
                else if (Part == 7)
                {

                }
                else if (Part == 8)
                {// SNTP
                    // The sync on and off radios are passed together, followed by the servers, the
                    // interval and the time zone.
                    process_data_set(this.RadioSyncClockOn);
                    process_data_set(this.RadioSyncClockOff);
                    process_data_set(this.EditSNTPServer1);
                    process_data_set(this.EditSNTPServer2);
                    process_data_set(this.EditSNTPServer3);
                    process_data_set(this.EditSNTPINTVHOUR);
                    process_data_set(this.EditSNTPINTVMIN);
                    process_data_set(this.ComboBoxTimeZone);
                }
                else if (Part == 9)
                {
                }
                else if (Part == 10)//802_11x
                {
                    process_data_set(this.comboBox_8021X_EAP);
                    process_data_set(this.textBox_8021X_Identity);
                    process_data_set(this.textBox_8021X_UserName);
                    process_data_set(this.textBox_8021X_UserPwd);
                    process_data_set(this.textBox_8021X_CACert);
                    process_data_set(this.textBox_8021X_ClientCert);
                    process_data_set(this.textBox_8021X_ClientKey);
                    process_data_set(this.textBox_8021X_ClientKeyPwd);
                    // All three TLS version radios are passed, along with both verify check boxes.
                    process_data_set(this.radioButton_8021X_TLSVer10);
                    process_data_set(this.radioButton_8021X_TLSVer11);
                    process_data_set(this.radioButton_8021X_TLSVer12);
                    process_data_set(this.checkBox_8021X_VerifyTLS_S);
                    process_data_set(this.checkBox_8021X_VerifyTLS_C);
                    process_data_set(this.textBox_8021X_Timeout);
                }
            }
        }
    }
}
