/*
 * Runs utility and wireless commands on the printers selected in a grid. Each routine blocks its
 * caller while it spreads the work over tasks. It first claims the shared job by setting
 * Global.jobflag to JOB_FLAG_CLOSED, cancels the previous Global.cts and creates a fresh token. It
 * then walks Global._Interface one interface at a time, starting one task per row whose status is
 * not Offline and waiting for that interface's tasks before moving on; a SemaphoreSlim of
 * Global.MaxThread slots limits how many run at once. Each task finds the row's
 * Structure.DeviceInfo in Global.Device_List by interface and then key, and calls one method on
 * its _io_interface. The wireless and XPico270 BT routines add a second round, a TimeWaitingDialog
 * followed by ResetPrinter, and on every exit jobflag returns to JOB_FLAG_FREE.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Management;
using System.Threading;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Linq;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Collections;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.OleDb;
using System.Threading.Tasks;

using System.Numerics;

namespace VELSANIX
{
    /// <summary>
    /// Holds only static routines and no instance state, so everything these routines share with
    /// each other and with the rest of the program goes through Global fields such as jobflag, cts,
    /// MaxThread, Device_List and AutoRefreshStop.
    /// </summary>
    class UtilitiesThread
    {
        //Utilities [Reset Printer]
        public static void printerReset_thread(object o)
        {
            // Resets every selected printer that is not marked Offline. The whole body sits in one
            // try, so any exception that escapes sends the job back to JOB_FLAG_FREE instead of
            // leaving it locked. That includes a cancelled wait, a null cell tag or a bad
            // argument.
            try
            {
                // The argument must be the List<DataGridViewRow> itself. Anything else makes the
                // as-cast yield null, and the first foreach then throws into the outer catch, as
                // long as Global._Interface has at least one entry.
                List<DataGridViewRow> _selectedRow = o as List<DataGridViewRow>;
                // The job runs only when jobflag is at or below JOB_FLAG_CLOSED. Otherwise no
                // device is touched and control skips to the AutoRefreshStop step at the end.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    // Marks the job as taken before any device work starts. It stays taken until
                    // one of the JOB_FLAG_FREE assignments below.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    // Cancelling the old source trips the token that earlier work still holds. The
                    // new source gives this job a token that only a later Cancel on Global.cts can
                    // trip.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;

                    // Caps the device calls running at once at Global.MaxThread. Each task takes
                    // one slot before it starts and gives it back in its finally. The using
                    // disposes the semaphore once every interface has been handled.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        // Interfaces are handled strictly one after another. Every task for
                        // _Interface[i] must finish before any row of the next interface starts,
                        // so printers on different interfaces never run in parallel here.
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            // A fresh list for each interface, so the WaitAll below waits only on
                            // this interface's tasks.
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                // A row is picked when its status tag is anything but Offline and
                                // its interface tag equals the current interface name. Both tags
                                // are cast to string, so a null tag throws here and ends the whole
                                // job through the outer catch.
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    // This thread blocks while MaxThread tasks are already
                                    // running. For example, with MaxThread 4 and 10 matching rows,
                                    // the fifth Wait holds until one of the first four releases
                                    // its slot. A cancelled token makes Wait throw
                                    // OperationCanceledException.
                                    concurrencySemaphore.Wait(_token);
                                    // x is the foreach variable, so each task captures its own
                                    // row. The device is found by two lookups: Device_List indexed
                                    // by interface gives a SortedList, and that list indexed by
                                    // the row's key gives the DeviceInfo.
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            // The key is read from the cell's Value, while the
                                            // interface and the status come from the cells' Tag.
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ResetPrinter();
                                        }
                                        finally
                                        {
                                            // The using block can end while a task is still
                                            // running, for example after a cancelled WaitAll, and
                                            // the semaphore is then disposed. Release would throw
                                            // ObjectDisposedException at that point, and
                                            // swallowing it lets such a task end quietly.
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    // If the token is already cancelled, the task may never run
                                    // its body, and the slot Wait took is not given back. The
                                    // next Wait(_token) then throws instead of blocking.
                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }
                        }
                        // Reached only after every interface has been processed. Task failures
                        // come back from WaitAll as an AggregateException, which is swallowed per
                        // interface, so one printer that throws does not stop the rest. A
                        // cancelled WaitAll throws OperationCanceledException instead, which skips
                        // this line and lands in the outer catch.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }

            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }

            //更新狀態燈號 ( Thread_2 )
            if (!Global.ConfigurationPageIsShow)
            {
                // This step runs whether or not the job ran. A call refused by the jobflag check
                // still clears AutoRefreshStop, unless the configuration page is showing.
                Global.AutoRefreshStop = false;
            }
        }
        //Utilities [Factory Default]
        public static void printerDefault_thread(object o)
        {
            // Same flow as the reset routine, except that each selected printer not marked Offline
            // gets FactoryDefault on its _io_interface.
            try
            {
                List<DataGridViewRow> _selectedRow = o as List<DataGridViewRow>;
                // A refused call leaves jobflag as it found it and sends no command to any
                // printer.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    // This Cancel also reaches any routine in this class still working on the old
                    // token. That routine's next Wait or WaitAll then throws.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;

                    // A new semaphore for each job, so slots held by an earlier job never carry
                    // over.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                // Rows are filtered again for every interface. With 3 interfaces
                                // the selection is scanned 3 times, and a row runs in the pass
                                // whose interface name equals its tag.
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.FactoryDefault();
                                        }
                                        finally
                                        {
                                            // Release sits in finally, so a FactoryDefault that
                                            // throws still frees its slot. The exception stays
                                            // with the task and comes back through WaitAll as an
                                            // AggregateException.
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }
                        }
                        // Only the normal path sets JOB_FLAG_FREE here. Every other exit goes
                        // through the catch below, which sets the same value.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }

            //更新狀態燈號 ( Thread_2 )
            if (!Global.ConfigurationPageIsShow)
            {
                // While the configuration page is shown, AutoRefreshStop is left as it is.
                Global.AutoRefreshStop = false;
            }
        }
        //Utilities [Print Test Page]
        public static void printTestPage_thread(object o)
        {
            // Sends PrintTestPage to each selected printer not marked Offline, in batches per
            // interface of at most MaxThread tasks running at once.
            try
            {
                // An empty list starts no tasks. Every pass then skips WaitAll, and the job ends
                // at once with JOB_FLAG_FREE.
                List<DataGridViewRow> _selectedRow = o as List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    // Global.cts is replaced rather than reused because a CancellationTokenSource
                    // stays cancelled once Cancel has been called on it.
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        // The order of names in Global._Interface decides which interface's
                        // printers get their test page first.
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    // Wait comes before StartNew, so the throttling happens on
                                    // this thread and not inside the tasks. StartNew is never
                                    // called while every slot is in use.
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.PrintTestPage();
                                        }
                                        finally
                                        {
                                            // Giving the slot back here lets the next blocked Wait
                                            // on the starting thread go ahead with another row.
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }
                        }
                        // Reached after the last interface's batch has finished or failed.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }

            //更新狀態燈號 ( Thread_2 )
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }
        //Utilities [Print Configuration Page]
        public static void printConfigurationPage_thread(object o)
        {
            // Sends PrintConfPage to each selected printer not marked Offline, one interface batch
            // at a time, with the same flag, token and semaphore handling as the routines above.
            try
            {
                List<DataGridViewRow> _selectedRow = o as List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    // The flag is set before the cancel and the new token, so the job already
                    // counts as busy while its setup runs.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;

                    // The semaphore starts with MaxThread free slots. With 0 the first Wait blocks
                    // until the token is cancelled, and a negative value throws, which the outer
                    // catch turns into JOB_FLAG_FREE.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            // The lookup runs inside the task, so it sees
                                            // Device_List as it is when the task runs. If the
                                            // interface or the key is not there, the lookup
                                            // throws, and only this task fails.
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.PrintConfPage();
                                        }
                                        finally
                                        {
                                            // The slot is freed even when the lookup above throws.
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }
                        }
                        // Free again once every interface's batch has been waited on.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }

            //更新狀態燈號 ( Thread_2 )
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }
        //Utilities [Disable AUTOBAS]
        public static void ignoreAUTOBAS_thread(object o)
        {
            // Calls IgnoreAUTOBAS on each selected printer not marked Offline, with the shared job
            // flag, the fresh token and the MaxThread cap used throughout this class.
            try
            {
                List<DataGridViewRow> _selectedRow = o as List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    // If the token is cancelled while this thread waits for a
                                    // slot, Wait throws. The remaining rows of this interface and
                                    // every later interface are then skipped.
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.IgnoreAUTOBAS();
                                        }
                                        finally
                                        {
                                            // Freeing the slot in finally keeps the cap accurate
                                            // even when the command fails.
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }
                        }
                        // This line is inside the using, so the flag is freed before the semaphore
                        // is disposed.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }

            //更新狀態燈號 ( Thread_2 )
            if (!Global.ConfigurationPageIsShow)
            {
                // AutoRefreshStop is cleared after the job whether it succeeded, failed or was
                // refused.
                Global.AutoRefreshStop = false;
            }
        }
        //Utilities [Enter Line Mode]
        public static void enterLineMod_thread(object o)
        {
            // Calls EnterLineMode on each selected printer not marked Offline, batched per
            // interface in the same way as the routines above.
            try
            {
                List<DataGridViewRow> _selectedRow = o as List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    // Tasks of one interface can finish in any order. The only
                                    // ordering is between interfaces, given by the WaitAll that
                                    // closes each pass.
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.EnterLineMode();
                                        }
                                        finally
                                        {
                                            // Without this Release, a failed EnterLineMode would
                                            // keep its slot, and later rows would wait on a cap
                                            // that never frees.
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }
                        }
                        // Free once all batches are done.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }

            //更新狀態燈號 ( Thread_2 )
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }
        //Utilities [Exit Line Mode]
        public static void exitLineMod_thread(object o)
        {
            // Calls ExitLineMode on each selected printer not marked Offline, with the same flow
            // as the routines above.
            try
            {
                List<DataGridViewRow> _selectedRow = o as List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                // The comparison is an exact string match, so any status tag other
                                // than exactly Offline, including another casing, counts as
                                // online.
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ExitLineMode();
                                        }
                                        finally
                                        {
                                            // A disposed semaphore is possible only when this task
                                            // outlives the using block, and the exception is then
                                            // ignored.
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }
                        }
                        // Reached only on the normal path.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }

            //更新狀態燈號 ( Thread_2 )
            if (!Global.ConfigurationPageIsShow)
            {
                Global.AutoRefreshStop = false;
            }
        }

        //Wireless Set (Modify)
        public static void wirelessDefault_thread(object o)
        {
            // Runs in two rounds. First WirelessDefault goes to every selected printer not marked
            // Offline, then, after an optional wait dialog, ResetPrinter goes to the same rows.
            // The argument is a SortedList holding SelectedRow (the rows), Pos (a Point for the
            // dialog) and, optionally, Text (a message for the dialog).
            try
            {
                // Casting o to SortedList throws if o is anything else, and the outer catch takes
                // it. A missing SelectedRow key gives null, which then fails like a null list.
                List<DataGridViewRow> _selectedRow = ((SortedList)o)["SelectedRow"] as List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;
                    // These flags and BaseWaitTime are captured by the task lambdas and written
                    // from inside them. After the first round, they decide whether the dialog
                    // appears and how long it is given.
                    bool ContainXPico_WiFi = false;
                    bool ContainXPico_BT = false;
                    // Starts at the default wait and only ever grows, because a device's
                    // _xPicoWaitTime replaces it only when larger. With a default of 30 and
                    // matched devices at 45 and 20, it ends at 45.
                    Int32 BaseWaitTime = Global.GetDefaultWaitTime();
                    // This semaphore covers only the WirelessDefault round. The reset round builds
                    // its own.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.WirelessDefault();

                                            //for XPico270
                                            if ((Parser.IsXPico(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._wifi_version) && ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key]).IsWiFi) ||
                                                (Parser.IsXPico(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._bt_version) && ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key]).IsBT))
                                            {
                                                // The outer test above lets through a device whose
                                                // WiFi version passes Parser.IsXPico while IsWiFi is
                                                // set, or whose BT version passes while IsBT is set.
                                                // Either kind of match sets ContainXPico_WiFi, and
                                                // the later test ORs that flag with ContainXPico_BT.
                                                if (Parser.IsXPico(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._wifi_version) && ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key]).IsWiFi)
                                                {
                                                    ContainXPico_WiFi = true;
                                                }
                                                if (Parser.IsXPico(((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._bt_version) && ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key]).IsBT)
                                                {
                                                    ContainXPico_WiFi = true;
                                                }

                                                // The wait time comes only from matched devices, so
                                                // a non-matching printer with a larger
                                                // _xPicoWaitTime does not lengthen the dialog.
                                                if (((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._xPicoWaitTime > BaseWaitTime)
                                                {
                                                    BaseWaitTime = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._xPicoWaitTime;
                                                }     
                                            }

                                        }
                                        finally
                                        {
                                            // The slot is freed after the wait time update as well
                                            // as after the command.
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }
                        }
                    }

                    //for XPico270
                    if (ContainXPico_WiFi | ContainXPico_BT)
                    {
                        // The dialog appears only when some matched device was found. Otherwise
                        // the reset round starts right away.
                        TimeWaitingDialog timeWaitingDialog;
                        // Text is optional. Without it, the dialog gets the wait time alone.
                        if (((SortedList)o).ContainsKey("Text"))
                        {
                            timeWaitingDialog = new TimeWaitingDialog(BaseWaitTime, ((SortedList)o)["Text"].ToString());
                        }
                        else
                        {
                            timeWaitingDialog = new TimeWaitingDialog(BaseWaitTime);
                        }
                        // A Manual start position is needed for the Location set below to take
                        // effect.
                        timeWaitingDialog.StartPosition = FormStartPosition.Manual;
                        timeWaitingDialog.TopMost = true;
                        // Centres the dialog on Pos by subtracting half its size. For example, Pos
                        // (800, 500) with a 300 by 200 dialog gives a Location of (650, 400). Pos
                        // must be a boxed Point, or the cast throws.
                        timeWaitingDialog.Location = (Point)((SortedList)o)["Pos"] - new Size(timeWaitingDialog.Size.Width / 2, timeWaitingDialog.Size.Height / 2);
                        // ShowDialog blocks this worker thread until the dialog closes, so no
                        // reset is sent before then. The job stays JOB_FLAG_CLOSED the whole time.
                        timeWaitingDialog.ShowDialog();
                    }

                    // The second round uses the same _token. If another routine cancels while the
                    // dialog is open, the first Wait here throws and no printer is reset.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                // Status tags are read again here, so the filter uses the rows as
                                // they are after the first round and the dialog.
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            // Printers whose _model_name is M4L2 get the wireless
                                            // default but are not reset.
                                            if (!((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._model_name.Equals("M4L2"))
                                            {
                                                ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ResetPrinter();
                                            }
                                        }
                                        finally
                                        {
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }
                        }
                        // The flag is freed only after the reset round. The first round leaves it
                        // CLOSED.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }


                }

            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }

            //更新狀態燈號 ( Thread_2 )
            if (!Global.ConfigurationPageIsShow)
            {
                // AutoRefreshStop is cleared even when the job was refused or failed part way.
                Global.AutoRefreshStop = false;
            }
        }


        //XPico270 BT On
        public static void turnOnXPico270BT_thread(object o)
        {
            // Turns on XPico270 BT on each selected printer not marked Offline, always shows the
            // wait dialog, then resets those printers. The SortedList argument needs SelectedRow
            // and Pos, and Text is not read here.
            try
            {
                List<DataGridViewRow> _selectedRow = ((SortedList)o)["SelectedRow"] as List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;
                    // Grows to the largest _xPicoWaitTime among every printer in the first round.
                    // Unlike the wireless routine, there is no XPico version test.
                    Int32 BaseWaitTime = Global.GetDefaultWaitTime();
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            // The wait time is compared before the command is
                                            // sent, so a device whose TurnOnXPico270BT throws
                                            // still counts toward it.
                                            if (((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._xPicoWaitTime > BaseWaitTime)
                                            {
                                                BaseWaitTime = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._xPicoWaitTime;
                                            }
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.TurnOnXPico270BT();                                            
                                        }
                                        finally
                                        {
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }
                        }
                    }

                    // The dialog is shown even when no row matched. In that case it gets the
                    // default wait time.
                    TimeWaitingDialog timeWaitingDialog = new TimeWaitingDialog(BaseWaitTime);
                    timeWaitingDialog.StartPosition = FormStartPosition.Manual;
                    timeWaitingDialog.TopMost = true;
                    // Same centring as in the wireless routine: half the dialog's width and half
                    // its height are taken off Pos.
                    timeWaitingDialog.Location = (Point)((SortedList)o)["Pos"] - new Size(timeWaitingDialog.Size.Width/2, timeWaitingDialog.Size.Height/2);
                    timeWaitingDialog.ShowDialog();

                    // Reset round: every selected printer not marked Offline is reset, with no
                    // model excluded.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ResetPrinter();
                                        }
                                        finally
                                        {
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }

                        }
                        // The job is freed only after both rounds and the dialog.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }

            //更新狀態燈號 ( Thread_2 )
            if (!Global.ConfigurationPageIsShow)
            {
                // Runs after the job, freed or refused alike.
                Global.AutoRefreshStop = false;
            }
        }

        //XPico270 BT Off
        public static void turnOffXPico270BT_thread(object o)
        {
            // Works like the BT-on routine, with TurnOffXPico270BT in the first round: the largest
            // wait time is taken, the dialog is always shown, then ResetPrinter goes to the same
            // rows.
            try
            {
                List<DataGridViewRow> _selectedRow = ((SortedList)o)["SelectedRow"] as List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;
                    // Raised by any first-round device with a larger _xPicoWaitTime, and read only
                    // after that round's batches have been waited on.
                    Int32 BaseWaitTime = Global.GetDefaultWaitTime();
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {                                    
                                    // Rows are matched twice, once in each round, with the same
                                    // Offline and interface filter.
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {      

                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            // Taken before the command, so a failing
                                            // TurnOffXPico270BT still lengthens the wait.
                                            if (((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._xPicoWaitTime > BaseWaitTime)
                                            {
                                                BaseWaitTime = ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._xPicoWaitTime;
                                            }
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.TurnOffXPico270BT();
                                        }
                                        finally
                                        {
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }

                        }
                    }
                    // Built without Text, using the longest wait time found.
                    TimeWaitingDialog timeWaitingDialog = new TimeWaitingDialog(BaseWaitTime);
                    timeWaitingDialog.StartPosition = FormStartPosition.Manual;
                    timeWaitingDialog.TopMost = true;
                    // A missing Pos key yields null, and casting null to Point throws. The outer
                    // catch then frees the job, and no printer is reset.
                    timeWaitingDialog.Location = (Point)((SortedList)o)["Pos"] - new Size(timeWaitingDialog.Size.Width / 2, timeWaitingDialog.Size.Height / 2);
                    timeWaitingDialog.ShowDialog();
                    // A new semaphore for the reset round, because the first one was disposed when
                    // its using block ended.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                    {
                        for (int i = 0; i < Global._Interface.Length; i++)
                        {
                            List<Task> tasks = new List<Task>();
                            foreach (DataGridViewRow x in _selectedRow)
                            {
                                if (!((string)x.Cells["Column_Status"].Tag).Equals("Offline") && ((string)x.Cells["Column_Interface"].Tag).Equals(Global._Interface[i]))
                                {
                                    concurrencySemaphore.Wait(_token);
                                    var t = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = (string)x.Cells["Column_Interface"].Tag;
                                            string _key = (string)x.Cells["Column_Key"].Value;
                                            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ResetPrinter();
                                        }
                                        finally
                                        {
                                            try { concurrencySemaphore.Release(); }
                                            catch (ObjectDisposedException) { }
                                        }
                                    }, _token);

                                    tasks.Add(t);
                                }
                            }

                            //wait for tasks to end ( 必須確認是否有task存在，不然會噴 [A Task was cancelled] 的 exception ) 
                            try { if (tasks.Count > 0) { Task.WaitAll(tasks.ToArray(), _token); } }
                            catch (AggregateException) { }

                        }
                        // Reached only when both rounds finish without an escaping exception.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                    }
                }
            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }

            //更新狀態燈號 ( Thread_2 )
            if (!Global.ConfigurationPageIsShow)
            {
                // Cleared unless the configuration page is shown, as in every routine here.
                Global.AutoRefreshStop = false;
            }
        }
    }
}
