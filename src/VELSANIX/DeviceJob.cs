using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// Runs the device work of the device screens (RTCSetup, Calibrate, MQTT_Setup, CommTool,
    /// FileManager) the way UtilitiesThread runs the utilities: on its own thread, only while no job
    /// above level 3 holds Global.jobflag, under a fresh Global.cts token, one interface after
    /// another with at most Global.MaxThread printers at once, skipping rows whose status is Offline
    /// and waiting for a status poll that holds the printer (DeviceInfo._IsUsing).
    /// </summary>
    internal static class DeviceJob
    {
        public static Structure.DeviceInfo Device(DataGridViewRow row)
        {
            return (Structure.DeviceInfo)((SortedList)Global.Device_List[(string)row.Cells["Column_Interface"].Tag])[(string)row.Cells["Column_Key"].Value];
        }

        public static bool IsOffline(DataGridViewRow row)
        {
            return ((string)row.Cells["Column_Status"].Tag).Equals("Offline");
        }

        /// <summary>
        /// Stores a file in a memory device of the printer ("F," flash, "C," card, "U," USB, "" DRAM)
        /// on the data port: DOWNLOAD memory"name",length, then the file's bytes.
        /// </summary>
        public static bool Download(IO_INTERFACE io, string memory, string name, byte[] data)
        {
            byte[] head = Encoding.UTF8.GetBytes("DOWNLOAD " + memory + "\"" + name + "\"," + data.Length + ",");
            return io.SendByteCMD_DataPort(head.Concat(data).ToArray(), true);
        }

        /// <summary>Starts work for each row on a thread; done then runs on the form's thread if it is still open.</summary>
        public static void Start(Form form, List<DataGridViewRow> rows, Action<Structure.DeviceInfo> work, Global.CallBack_Par0 done)
        {
            Thread thread = new Thread(() =>
            {
                Run(rows, work);
                if (done != null)
                    Post(form, done);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Runs d with args on the form's thread, unless the form has closed.</summary>
        public static void Post(Form form, Delegate d, params object[] args)
        {
            try
            {
                if (!form.IsDisposed && form.IsHandleCreated)
                    form.BeginInvoke(new MethodInvoker(() => { if (!form.IsDisposed && form.Visible) d.DynamicInvoke(args); }));
            }
            catch (InvalidOperationException) { }   // closed meanwhile
        }

        public static void Run(List<DataGridViewRow> rows, Action<Structure.DeviceInfo> work)
        {
            if (Global.jobflag > (int)JOB_FLAG.JOB_FLAG_CLOSED)
                return;
            Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
            try
            {
                Global.cts.Cancel();
                Global.cts = new CancellationTokenSource();
                CancellationToken _token = Global.cts.Token;
                using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread))
                {
                    foreach (string _interface in Global._Interface)
                    {
                        List<Task> tasks = new List<Task>();
                        foreach (DataGridViewRow x in rows)
                        {
                            if (IsOffline(x) || !((string)x.Cells["Column_Interface"].Tag).Equals(_interface))
                                continue;
                            concurrencySemaphore.Wait(_token);
                            Structure.DeviceInfo device = Device(x);
                            tasks.Add(Task.Factory.StartNew(() =>
                            {
                                try
                                {
                                    // Not while the status poll reads the printer (refresh_row_status holds it).
                                    while (device._IsUsing && !_token.IsCancellationRequested)
                                        Thread.Sleep(50);
                                    if (!_token.IsCancellationRequested)
                                        work(device);
                                }
                                finally
                                {
                                    try { concurrencySemaphore.Release(); }
                                    catch (ObjectDisposedException) { }
                                }
                            }, _token));
                        }
                        try { if (tasks.Count > 0) Task.WaitAll(tasks.ToArray(), _token); }
                        catch (AggregateException) { }
                    }
                }
            }
            catch (Exception) { }
            Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
        }
    }
}
