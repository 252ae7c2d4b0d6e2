/*
 * Sends JSON configuration commands to RFID-capable printers and reads their replies, either over
 * USB through each device's _io_interface or over TCP sockets. Background-worker handlers drive
 * each job: they first send a probe command, and only when the reply's "Content"."RFID Install" is
 * true do they write settings through the Set* helpers or read them through a Cfg.Item query and
 * the Get* helpers into rfidConfigArray and rfidConfigArrayEx. USB jobs run one interface at a
 * time, with a task for each online selected row, capped by a semaphore of Global.MaxTask and
 * guarded by Global.jobflag and a fresh Global.cts token. Each Set* helper turns a SetrfidConfig
 * slot into a JSON value, wraps it in the USB envelope (!PTR_SETUP … PTR_END) or sends it bare for
 * network, and counts a reply containing "Success" as done. The completion handlers close the
 * waiting dialog, and the read path refills the form controls first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using static VELSANIX.GlobalData.Structure;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using static VELSANIX.Progress.TimeWaitingDialog_BGWorker;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Sockets;
using System.Text;

namespace VELSANIX.ConfigFunction
{
    public partial class RFID_Configuration : Form
    {
        /// <summary>
        /// DoWork handler that writes settings to one network printer. e.Argument must be a
        /// SortedList holding "IP" and "Command". It opens a new TCP socket in the pStream field to
        /// json_port and sends the command as UTF-8. It reads until the printer goes quiet and
        /// calls SetSettings_Network with the IP only when the reply reports RFID installed. Every
        /// exception is caught and written to the console, so the worker ends without an Error for
        /// the completion handler.
        /// </summary>
        public void bw_DoWork_Sendcommand_Network_Set(object sender, DoWorkEventArgs e)
        {

            try
            {
                pStream = new Socket(AddressFamily.InterNetwork,
                                 SocketType.Stream, ProtocolType.Tcp);
                pStream.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);
                // A missing key or an argument that is not a SortedList gives null here.
                // Connecting with a null host then throws into the outer catch.
                string _ip = (e.Argument as SortedList)["IP"] as string;
                string _cmd = (e.Argument as SortedList)["Command"] as string;


                // The wait handle returns false if the connect has not finished within
                // Global.ConnectTimeOut milliseconds. That case and a finished but failed connect
                // both close the socket, null pStream and return before anything is sent.
                if (!pStream.BeginConnect(_ip, json_port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true) || !pStream.Connected)
                {
                    pStream.Close();
                    pStream = null;
                    return;
                }

                // This path encodes the command as UTF-8, while the USB paths use ASCII.
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(_cmd);
                pStream.Send(bytes);

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                byte[] buffer = new byte[1024];
                int bytesRead = 0;
                // With a 2000 ms receive timeout, Receive throws a SocketException with TimedOut
                // once the printer stops sending. The catch below treats that as the end of the
                // reply. The loop also ends when Receive returns 0 because the peer closed the
                // connection.
                pStream.ReceiveTimeout = 2000;

                do
                {
                    try
                    {
                        bytesRead = pStream.Receive(buffer);
                        if (bytesRead > 0)
                        {
                            sb.Append(System.Text.Encoding.UTF8.GetString(buffer, 0, bytesRead));
                        }
                    }
                    catch (SocketException ex)
                    {
                        // Only TimedOut and WouldBlock end the read quietly, keeping whatever text
                        // was gathered. Any other socket error is rethrown to the outer catch,
                        // which logs it and skips the rest.
                        if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
                        {
                            break;
                        }
                        throw;
                    }
                }
                while (bytesRead > 0);
                string _response = sb.ToString();
                // A reply without the text "Content" gets no settings. The socket is shut down in
                // the else branch.
                if (_response.Contains("Content"))
                {
                    // JObject.Parse throws if the gathered text is not a single JSON object. The
                    // chain throws NullReferenceException if "Content" or "RFID Install" is
                    // absent. Convert.ToBoolean accepts only "true" or "false" in any letter case,
                    // so other token text throws as well. All of these land in the outer catch.
                    bool install = Convert.ToBoolean(JObject.Parse(_response)["Content"]["RFID Install"].ToString());
                    // pStream is disconnected, disposed and set to null before SetSettings_Network
                    // runs. The network Set helpers in this class send on persistentSocket, not on
                    // pStream.
                    pStream.Disconnect(false);
                    pStream.Close();
                    pStream.Dispose();
                    pStream = null;
                    if (install)
                    {
                        SetSettings_Network(_ip);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    pStream.Disconnect(false);
                    pStream.Close();
                    pStream.Dispose();
                    pStream = null;
                    return;
                }

            }
            catch (Exception ex)
            {
                // A failed connect, parse or send ends here with only a console line. The
                // completion handler then just closes the waiting dialog.
                Console.WriteLine("An error occurred: " + ex.Message);

            }


        }
        /// <summary>
        /// DoWork handler that writes RFID settings to USB printers. e.Argument is a SortedList
        /// with "SelectedRow", the chosen grid rows, and "Command", the probe command text. For
        /// each name in Global._Interface in turn, it starts one task per selected online row on
        /// that interface and waits for that batch before moving on. Each task probes the printer,
        /// writes every setting when RFID is installed, and then writes the test-data length in a
        /// separate port session.
        /// </summary>
        public void bw_DoWork_Sendcommand_Set(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs only when Global.jobflag is at or below JOB_FLAG_CLOSED. It holds that level
                // for the whole job and sets JOB_FLAG_FREE at the end or on any exception.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    // Cancelling the shared source first stops waits in any earlier job that used
                    // the old token. The new source gives this job its own token, which other code
                    // can later cancel the same way.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;

                    // The rows are the DataGridViewRow objects themselves, and the tasks read
                    // their cells from pool threads.
                    List<DataGridViewRow> _row = (e.Argument as SortedList)["SelectedRow"] as List<DataGridViewRow>;

                    string _cmd = (e.Argument as SortedList)["Command"] as string;

                    // The semaphore caps how many device tasks run at once. This worker thread
                    // blocks in Wait before each StartNew, so with MaxTask = 2 and five rows on
                    // one interface, the third task starts only after one of the first two
                    // releases in its finally block.
                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int p = 0; p < Global._Interface.Length; p++)
                        {
                            List<Task> _taskList = new List<Task>();
                            foreach (DataGridViewRow r in _row)
                            {
                                // Rows whose status cell Tag is "Offline" are skipped. A null Tag
                                // makes the call throw NullReferenceException, which the outer
                                // catch turns into freeing jobflag and ending the whole job.
                                if ((r.Cells["Column_Status"].Tag as string).Equals("Offline"))
                                {
                                    continue;
                                }


                                // Matching on the interface cell Tag groups the work by interface,
                                // in the order of Global._Interface. A row whose interface is not
                                // in that array is never processed.
                                if ((r.Cells["Column_Interface"].Tag as string).Equals(Global._Interface[p]))
                                {
                                    // If the token is cancelled while this thread waits for a
                                    // slot, Wait throws OperationCanceledException. That goes to
                                    // the outer catch and the remaining rows are abandoned.
                                    concurrencySemaphore.Wait(token);
                                    // The lambda captures r from the foreach, so each task works
                                    // on its own row.
                                    Task task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = r.Cells["Column_Interface"].Tag as string;//interface
                                            // The key comes from the cell Value, not its Tag.
                                            // Together with the interface name, it picks the
                                            // DeviceInfo from the SortedList held in
                                            // Global.Device_List under that interface.
                                            string _key = r.Cells["Column_Key"].Value as string;//index

                                            // The probe goes out over a port opened just before.
                                            // The worker depends on the port being open before any
                                            // Set* helper below calls SendLargeData_Check.
                                            StringBuilder sb = new StringBuilder();

                                            ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.OpenPort_Check();
                                            ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.SendLargeData_Check(System.Text.Encoding.ASCII.GetBytes(_cmd));

                                            bool recvDone = false;
                                            string _response = "";
                                            // A printer that sends nothing for Global.ConnectTimeOut ends the read.
                                            DateTime lastData = DateTime.Now;
                                            // The loop polls the device about every 10 ms. It
                                            // leaves only on an empty read that comes after either
                                            // the closing pattern below has been seen or more than
                                            // Global.ConnectTimeOut milliseconds of silence.
                                            // Example: the last chunk ends in "}\r\n}", so
                                            // recvDone becomes true, and the next empty poll
                                            // breaks. If the printer never answers and
                                            // ConnectTimeOut is 3000, the first empty poll after 3
                                            // s breaks with sb still empty.
                                            while (true)
                                            {
                                                byte[] data = ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ReceiveData_Check();
                                                lastData = data.Length > 0 ? DateTime.Now : lastData;
                                                Thread.Sleep(10);

                                                System.Text.Encoding.UTF8.GetString(data);
                                                if ((recvDone || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && data.Length == 0)
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    sb.Append(System.Text.Encoding.UTF8.GetString(data, 0, data.Length));
                                                    _response = sb.ToString();
                                                    // These three patterns stand for an inner object
                                                    // closing right before the outer one, with no
                                                    // whitespace, CRLF or LF between them. Chunks that
                                                    // arrive after recvDone is set are still appended,
                                                    // because only an empty read ends the loop.
                                                    if (_response.Contains("}}") || _response.Contains("}\r\n}") || _response.Contains("}\n}"))
                                                    {
                                                        recvDone = true;
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        continue;
                                                    }
                                                }

                                            }
                                            var rcvData = sb.ToString();

                                            sb.Clear();
                                            _response = rcvData;
                                            // Without "Content" in the reply the write block is
                                            // skipped, but the port is still closed and the
                                            // test-data length step below still runs.
                                            if (_response.Contains("Content"))
                                            {
                                                bool install = Convert.ToBoolean(JObject.Parse(_response)["Content"]["RFID Install"].ToString());
                                                if (install)
                                                {

                                                    // Each Set* call sends one item and waits for its
                                                    // reply on the same open port, in this fixed order.
                                                    // A call whose SetrfidConfig slot is blank returns
                                                    // false without sending. The return values are not
                                                    // checked, so a failed item does not stop the ones
                                                    // after it.
                                                    SetRfidActive(_interface, _key);
                                                    SetErrorHandling(_interface, _key);
                                                    SetLabelRetry(_interface, _key);
                                                    SetMaxRetryError(_interface, _key);
                                                    SetMgmtReport(_interface, _key);
                                                    SetWarning(_interface, _key);
                                                    SetTestDataField(_interface, _key);
                                                    SetEarlyWrite(_interface, _key);
                                                    SetOperationOrder(_interface, _key);
                                                    SetWritePowerUsed(_interface, _key);
                                                    SetReadPowerUsed(_interface, _key);
                                                    SetTIDSize(_interface, _key);
                                                    SetTagLength(_interface, _key);

                                                    SetOverstrikeStyle(_interface, _key);
                                                    SetStartPositionInch(_interface, _key);
                                                    SetEndPositionInch(_interface, _key);
                                                    SetStartPosition(_interface, _key);
                                                    SetEndPosition(_interface, _key);

                                                    SetSpeedWhileEncodeInch(_interface, _key);
                                                    SetSpeedWhileEncode(_interface, _key);
                                                    SetTagPosAdjustInch(_interface, _key);
                                                    SetTagPosAdjust(_interface, _key);
                                                    SetEarlyWriteInch(_interface, _key);
                                                    SetEarlyWriteMm(_interface, _key);
                                                    SetUSRSize(_interface, _key);
                                                    SetAdjustedEPCLen(_interface, _key);
                                                    SetEPCSPMin(_interface, _key);
                                                    SetEPCSPMax(_interface, _key);
                                                    SetSeekTOF(_interface, _key);
                                                    SetStepSizeInch(_interface, _key);
                                                    SetStepSize(_interface, _key);
                                                    SetTotalDistanceInch(_interface, _key);
                                                    SetTotalDistance(_interface, _key);


                                                }
                                            }
                                            ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ClosePort_Check();
                                            
                                            // After the main batch, the port is closed and, after
                                            // a one-second pause, opened again for
                                            // SetTestDataLength alone. This step runs even when
                                            // the reply lacked "Content" or RFID Install was
                                            // false.
                                            Thread.Sleep(1000);
                                            
                                            ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.OpenPort_Check();
                                            SetTestDataLength(_interface, _key);
                                            ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ClosePort_Check();


                                        }
                                        finally
                                        {
                                            try
                                            {
                                                // Release sits in finally, so a slot is freed even
                                                // when the task body throws. If a cancelled WaitAll
                                                // has already left the using block and disposed the
                                                // semaphore, Release throws ObjectDisposedException,
                                                // which is ignored. ProgressFinished is set after
                                                // every task, not only the last one.
                                                concurrencySemaphore.Release();
                                                Global.ProgressFinished = true;
                                            }
                                            catch (ObjectDisposedException)
                                            { }
                                        }


                                    }, token);
                                    _taskList.Add(task);
                                }

                            }
                            try
                            {
                                if (_taskList.Count > 0)
                                {
                                    // WaitAll blocks this worker until the current interface's
                                    // batch ends. A task that threw shows up as AggregateException
                                    // and is ignored, so one printer's failure does not stop the
                                    // next interface. A cancelled token throws
                                    // OperationCanceledException instead, which this catch does
                                    // not handle and which reaches the outer catch.
                                    Task.WaitAll(_taskList.ToArray(), token);
                                }
                            }
                            catch (AggregateException)
                            { }
                        }
                    }

                    // jobflag is freed only after every interface has been processed. The outer
                    // catch frees it on any escape.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;

                }
            }
            catch (Exception)
            {
                // Cancellation, a null cell Tag or a failed Wait all end up here, with no error
                // reported to the completion handler.
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }

        /// <summary>
        /// DoWork handler that reads the current RFID settings from USB printers, with the same
        /// arguments, interface batching and concurrency limit as the write job. For each online
        /// printer that reports RFID installed, it sends one Cfg.Item query and copies the returned
        /// values into rfidConfigArray. It then calls the Get* helpers with rfidConfigArrayEx
        /// emptied. bw_DoWork_SendcommandCompleted later shows these lists through FillControl and
        /// FillControlEx.
        /// </summary>
        public void bw_DoWork_Sendcommand(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The jobflag gate and the token reset follow bw_DoWork_Sendcommand_Set. Starting
                // this read therefore cancels any job still waiting on the old token.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken token = Global.cts.Token;

                    List<DataGridViewRow> _row = (e.Argument as SortedList)["SelectedRow"] as List<DataGridViewRow>;

                    string _cmd = (e.Argument as SortedList)["Command"] as string;

                    using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxTask))
                    {
                        for (int p = 0; p < Global._Interface.Length; p++)
                        {
                            List<Task> _taskList = new List<Task>();
                            foreach (DataGridViewRow r in _row)
                            {
                                if ((r.Cells["Column_Status"].Tag as string).Equals("Offline"))
                                {
                                    continue;
                                }


                                if ((r.Cells["Column_Interface"].Tag as string).Equals(Global._Interface[p]))
                                {
                                    concurrencySemaphore.Wait(token);
                                    Task task = Task.Factory.StartNew(() =>
                                    {
                                        try
                                        {
                                            string _interface = r.Cells["Column_Interface"].Tag as string;//interface
                                            string _key = r.Cells["Column_Key"].Value as string;//index
                                            // _Usbkey is a shared field that every task
                                            // overwrites. With several rows, it ends up holding
                                            // the key of whichever task assigned it last.
                                            _Usbkey = _key;
                                            StringBuilder sb = new StringBuilder();

                                            ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.OpenPort_Check();
                                            ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.SendLargeData_Check(System.Text.Encoding.ASCII.GetBytes(_cmd));

                                            bool recvDone = false;
                                            string _response = "";
                                            // A printer that sends nothing for Global.ConnectTimeOut ends the read.
                                            DateTime lastData = DateTime.Now;
                                            while (true)
                                            {
                                                byte[] data = ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ReceiveData_Check();
                                                lastData = data.Length > 0 ? DateTime.Now : lastData;
                                                Thread.Sleep(10);

                                                System.Text.Encoding.UTF8.GetString(data);
                                                if ((recvDone || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && data.Length == 0)
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    sb.Append(System.Text.Encoding.UTF8.GetString(data, 0, data.Length));
                                                    _response = sb.ToString();
                                                    if (_response.Contains("}}") || _response.Contains("}\r\n}") || _response.Contains("}\n}"))
                                                    {
                                                        recvDone = true;
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        continue;
                                                    }
                                                }

                                            }
                                            var rcvData = sb.ToString();

                                            // sb is cleared here so the second read below builds
                                            // the query reply from an empty buffer.
                                            sb.Clear();
                                            _response = rcvData;
                                            if (_response.Contains("Content"))
                                            {
                                                JObject _jsonResponse = JObject.Parse(_response);
                                                bool install = Convert.ToBoolean(_jsonResponse["Content"]["RFID Install"].ToString());
                                                if (install)
                                                {

                                                    // The query lists fifteen keys, each with a null
                                                    // value. The same keys, in the same order, are read
                                                    // back from the reply's "Content" further down. The
                                                    // "From" and "TrackNo" fields match the ones the
                                                    // Set* helpers send.
                                                    string _Command = "!PTR_SETUP\r\nUPMC\r\n{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", " +
                                                    "\"Content\": { \"RFID.Active-b\": null," +
                                                        "\"RFID.ErrorHandle\": null," +
                                                        "\"RFID.RetryNum-d\": null," +
                                                        "\"RFID.MaxRetryErr-b\": null," +
                                                        "\"RFID.MgmtReport-b\": null," +
                                                        "\"RFID.Warning-b\": null," +
                                                        "\"RFID.Cal.Test.Field\": null," +
                                                        "\"RFID.Cal.EarlyWrite-b\": null," +
                                                        "\"RFID.Encode.Order\": null," +
                                                        "\"RFID.Power.Write.Used-d\": null," +
                                                        "\"RFID.Power.Read.Used-d\": null," +
                                                        "\"RFID.Power.Write.Cal-d\": null," +
                                                        "\"RFID.Power.Read.Cal-d\": null," +
                                                        "\"RFID.Chip.TID.Size-d\": null," +
                                                        "\"RFID.Chip.Length-d\": null} }\r\nPTR_END\r\n";
                                                    // e.Result receives the value SendLargeData_Check
                                                    // returns for the query. Every task writes it, so
                                                    // the completion handler sees the value from
                                                    // whichever task wrote last.
                                                    e.Result = ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.SendLargeData_Check(System.Text.Encoding.ASCII.GetBytes(_Command));

                                                    recvDone = false;
                                                    _response = "";
                                                    lastData = DateTime.Now;
                                                    // Same polling loop as the probe read, with
                                                    // recvDone, the silence timer and the buffer reset
                                                    // so the query reply is judged on its own.
                                                    while (true)
                                                    {
                                                        byte[] data = ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ReceiveData_Check();
                                                        lastData = data.Length > 0 ? DateTime.Now : lastData;
                                                        Thread.Sleep(10);

                                                        System.Text.Encoding.UTF8.GetString(data);
                                                        if ((recvDone || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && data.Length == 0)
                                                        {
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            sb.Append(System.Text.Encoding.UTF8.GetString(data, 0, data.Length));
                                                            _response = sb.ToString();
                                                            if (_response.Contains("}}") || _response.Contains("}\r\n}") || _response.Contains("}\n}"))
                                                            {
                                                                recvDone = true;
                                                                continue;
                                                            }
                                                            else
                                                            {
                                                                continue;
                                                            }
                                                        }

                                                    }
                                                    _response = sb.ToString();
                                                    Console.WriteLine("response: " + _response);
                                                    if (_response.Contains("Content"))
                                                    {
                                                        _jsonResponse = JObject.Parse(_response);
                                                        // Only a reply that names RFID.Active-b is stored. A
                                                        // key missing from "Content" makes the indexer
                                                        // return null, and ToString then throws before the
                                                        // lock is taken. That ends this task and leaves both
                                                        // lists as they were. A key that is present with a
                                                        // JSON null yields an empty string.
                                                        if (_response.Contains("RFID.Active-b"))
                                                        {
                                                            string _RFID_Active_b = _jsonResponse["Content"]["RFID.Active-b"].ToString();
                                                            string _RFID_ErrorHandle = _jsonResponse["Content"]["RFID.ErrorHandle"].ToString();
                                                            string _RFID_RetryNum_d = _jsonResponse["Content"]["RFID.RetryNum-d"].ToString();
                                                            string _RFID_MaxRetryErr_b = _jsonResponse["Content"]["RFID.MaxRetryErr-b"].ToString();
                                                            string _RFID_MgmtReport_b = _jsonResponse["Content"]["RFID.MgmtReport-b"].ToString();
                                                            string _RFID_Warning_b = _jsonResponse["Content"]["RFID.Warning-b"].ToString();
                                                            string _RFID_Cal_Test_Field = _jsonResponse["Content"]["RFID.Cal.Test.Field"].ToString();
                                                            string _RFID_Cal_EarlyWrite_b = _jsonResponse["Content"]["RFID.Cal.EarlyWrite-b"].ToString();
                                                            string _RFID_Encode_Order = _jsonResponse["Content"]["RFID.Encode.Order"].ToString();
                                                            string _RFID_Power_Write_Used_d = _jsonResponse["Content"]["RFID.Power.Write.Used-d"].ToString();
                                                            string _RFID_Power_Read_Used_d = _jsonResponse["Content"]["RFID.Power.Read.Used-d"].ToString();
                                                            string _RFID_Power_Write_Cal_d = _jsonResponse["Content"]["RFID.Power.Write.Cal-d"].ToString();
                                                            string _RFID_Power_Read_Cal_d = _jsonResponse["Content"]["RFID.Power.Read.Cal-d"].ToString();
                                                            string _RFID_Chip_TID_Size_d = _jsonResponse["Content"]["RFID.Chip.TID.Size-d"].ToString();
                                                            string _RFID_Chip_Length_d = _jsonResponse["Content"]["RFID.Chip.Length-d"].ToString();

                                                            // Several printers are read at once, so each fills both lists under one lock.
                                                            lock (rfidConfigArray)
                                                            {
                                                                // The list index follows the query order: 0 is
                                                                // RFID.Active-b, 1 is RFID.ErrorHandle, and so on up
                                                                // to 14, RFID.Chip.Length-d. Each printer clears and
                                                                // refills the list, so with several printers the
                                                                // controls show the last one to take the lock.
                                                                rfidConfigArray.Clear();
                                                                rfidConfigArray.Add(_RFID_Active_b);
                                                                rfidConfigArray.Add(_RFID_ErrorHandle);
                                                                rfidConfigArray.Add(_RFID_RetryNum_d);
                                                                rfidConfigArray.Add(_RFID_MaxRetryErr_b);
                                                                rfidConfigArray.Add(_RFID_MgmtReport_b);
                                                                rfidConfigArray.Add(_RFID_Warning_b);
                                                                rfidConfigArray.Add(_RFID_Cal_Test_Field);
                                                                rfidConfigArray.Add(_RFID_Cal_EarlyWrite_b);
                                                                rfidConfigArray.Add(_RFID_Encode_Order);
                                                                rfidConfigArray.Add(_RFID_Power_Write_Used_d);
                                                                rfidConfigArray.Add(_RFID_Power_Read_Used_d);
                                                                rfidConfigArray.Add(_RFID_Power_Write_Cal_d);
                                                                rfidConfigArray.Add(_RFID_Power_Read_Cal_d);
                                                                rfidConfigArray.Add(_RFID_Chip_TID_Size_d);
                                                                rfidConfigArray.Add(_RFID_Chip_Length_d);

                                                                // rfidConfigArrayEx is emptied, and the Get* calls
                                                                // then run in this fixed order while the lock is
                                                                // held. One printer's sequence of device reads
                                                                // therefore finishes before another printer's task
                                                                // can refill the lists.
                                                                rfidConfigArrayEx.Clear();
                                                                GetOverstrikeStyle(_interface, _key);
                                                                GetStartPosition_Inch(_interface, _key);
                                                                GetEndPosition_Inch(_interface, _key);
                                                                GetStartPosition(_interface, _key);
                                                                GetEndPosition(_interface, _key);
                                                                GetEncodeSpeed_Inch(_interface, _key);
                                                                GetEncodeSpeed(_interface, _key);
                                                                GetEncodeTagPos_Inch(_interface, _key);
                                                                GetEncodeTagPos(_interface, _key);
                                                                GetEncodeMove_Inch(_interface, _key);
                                                                GetEncodeMove(_interface, _key);
                                                                GetTagPosAdjust_Inch(_interface, _key);
                                                                GetTagPosAdjust(_interface, _key);
                                                                GetEncodeEarlyWrite_Inch(_interface, _key);
                                                                GetEncodeEarlyWrite(_interface, _key);
                                                                GetChipUSRSize(_interface, _key);
                                                                GetAdjUSRLen(_interface, _key);
                                                                GetAdjustedEPCLen(_interface, _key);
                                                                GetESCSPMin(_interface, _key);
                                                                GetESCSPMax(_interface, _key);
                                                                GetSeekTOF(_interface, _key);
                                                                GetStepSize_Inch(_interface, _key);
                                                                GetStepSize(_interface, _key);
                                                                GetTotalDistance_Inch(_interface, _key);
                                                                GetTotalDistance(_interface, _key);
                                                                GetTagID(_interface, _key);
                                                                GetSiliconName(_interface, _key);
                                                                GetTagPC(_interface, _key);
                                                                GetRfidTagsPassed(_interface, _key);
                                                                GetWriteTagsFail(_interface, _key);
                                                                GetReadTagsFail(_interface, _key);
                                                                GetLockTagsFail(_interface, _key);
                                                                GetRFIDTagsFail(_interface, _key);
                                                                GetRFIDReaderFW(_interface, _key);
                                                                GetRFIDReaderHW(_interface, _key);
                                                                GetCalTestLength(_interface, _key);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ClosePort_Check();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                concurrencySemaphore.Release();
                                                Global.ProgressFinished = true;
                                            }
                                            catch (ObjectDisposedException)
                                            { }
                                        }


                                    }, token);
                                    _taskList.Add(task);
                                }

                            }
                            try
                            {
                                if (_taskList.Count > 0)
                                {
                                    Task.WaitAll(_taskList.ToArray(), token);
                                }
                            }
                            catch (AggregateException)
                            { }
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
        /// Completion handler for the network write job. It only closes the waiting dialog, since
        /// the worker catches its own errors.
        /// </summary>
        private void bw_DoWork_SendcommandCompleted_Network_Set(object sender, RunWorkerCompletedEventArgs e)
        {
            timeWaitingDialog_BGWorker.Close();
        }
        /// <summary>
        /// Completion handler for the USB write job. Nothing is read back, so it only closes the
        /// waiting dialog.
        /// </summary>
        private void bw_DoWork_SendcommandCompleted_Set(object sender, RunWorkerCompletedEventArgs e)
        {
            timeWaitingDialog_BGWorker.Close();
        }

        /// <summary>
        /// Runs after the read job and refills the controls before closing the waiting dialog. It
        /// fills from rfidConfigArray and then from rfidConfigArrayEx, whatever the worker last
        /// stored, including contents from an earlier run if no printer replied.
        /// </summary>
        private void bw_DoWork_SendcommandCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FillControl();
            FillControlEx();
            timeWaitingDialog_BGWorker.Close();
        }

        /// <summary>
        /// Sends one JSON command on persistentSocket, which must already be connected, and returns
        /// the reply text. The read stops when the gathered text contains "}}", Receive returns 0,
        /// or the socket reports TimedOut or WouldBlock. Any other exception is logged and the
        /// method returns an empty string, which every Set* caller treats as failure.
        /// </summary>
        private string SetCommonFunc_Network(string _interface, string _key, string _jsonCommand)
        {


            string _string = "";

            try
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(_jsonCommand);
                persistentSocket.Send(bytes);

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                byte[] buffer = new byte[1024];
                int bytesRead = 0;
                do
                {
                    try
                    {
                        bytesRead = persistentSocket.Receive(buffer);
                        if (bytesRead > 0)
                        {
                            sb.Append(System.Text.Encoding.UTF8.GetString(buffer, 0, bytesRead));
                            // Only the compact "}}" ending stops the read early here. A reply that
                            // closes with "}\r\n}" is read until the peer closes or the socket
                            // times out.
                            if (sb.ToString().Contains("}}"))
                                break;
                        }
                    }
                    catch (SocketException ex)
                    {
                        if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
                        {
                            break;
                        }
                        throw;
                    }
                } while (bytesRead > 0);
                _string = sb.ToString();
                sb.Clear();

            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
            }


            return _string;
        }
        /// <summary>
        /// Same send-and-read sequence as SetCommonFunc_Network on the shared persistentSocket,
        /// with the same "}}" early stop and the same empty string on error. Callers expecting a
        /// value must check for empty text.
        /// </summary>
        private string GetCommonFunc_Network(string _interface, string _key, string _jsonCommand)
        {
            string _string = "";
            try
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(_jsonCommand);
                persistentSocket.Send(bytes);

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                byte[] buffer = new byte[1024];
                int bytesRead = 0;
                do
                {
                    try
                    {
                        bytesRead = persistentSocket.Receive(buffer);
                        if (bytesRead > 0)
                        {
                            sb.Append(System.Text.Encoding.UTF8.GetString(buffer, 0, bytesRead));
                            if (sb.ToString().Contains("}}"))
                                break;
                        }
                    }
                    catch (SocketException ex)
                    {
                        if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
                        {
                            break;
                        }
                        throw;
                    }
                } while (bytesRead > 0);
                _string = sb.ToString();
                sb.Clear();

            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
            }


            return _string;
        }
        /// <summary>
        /// Sends one command on a device port that the caller has already opened, encoding it as
        /// ASCII so any non-ASCII character goes out as '?'. It then polls for the reply with the
        /// same end rule as the workers: an empty read after a closing pattern or after
        /// Global.ConnectTimeOut of silence. The reply is logged and returned, and an empty string
        /// means nothing arrived.
        /// </summary>
        private string SetCommonFunc(string _interface, string _key, string _jsonCommand)
        {
            bool recvDone = false;
            string _response = "";

            ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.SendLargeData_Check(System.Text.Encoding.ASCII.GetBytes(_jsonCommand));


            StringBuilder sb = new StringBuilder();
            // A printer that sends nothing for Global.ConnectTimeOut ends the read.
            DateTime lastData = DateTime.Now;
            while (true)
            {
                byte[] data = ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ReceiveData_Check();
                lastData = data.Length > 0 ? DateTime.Now : lastData;
                Thread.Sleep(10);

                System.Text.Encoding.UTF8.GetString(data);
                if ((recvDone || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && data.Length == 0)
                {
                    break;
                }
                else
                {
                    sb.Append(System.Text.Encoding.UTF8.GetString(data, 0, data.Length));
                    _response = sb.ToString();
                    if (_response.Contains("}}") || _response.Contains("}\r\n}") || _response.Contains("}\n}"))
                    {
                        recvDone = true;
                        continue;
                    }
                    else
                    {
                        continue;
                    }
                }

            }
            var rcvData = sb.ToString();
            sb.Clear();
            Console.WriteLine("response: " + rcvData);

            return rcvData;
        }
        /// <summary>
        /// Same send and poll as SetCommonFunc, returning the raw reply text for the caller to
        /// parse. The port must already be open, and the device is looked up in Global.Device_List
        /// the same way.
        /// </summary>
        private string GetCommonFunc(string _interface, string _key, string _jsonCommand)
        {
            bool recvDone = false;
            string _response = "";

            ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.SendLargeData_Check(System.Text.Encoding.ASCII.GetBytes(_jsonCommand));

            recvDone = false;
            _response = "";
            StringBuilder sb = new StringBuilder();
            // A printer that sends nothing for Global.ConnectTimeOut ends the read.
            DateTime lastData = DateTime.Now;
            while (true)
            {
                byte[] data = ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.ReceiveData_Check();
                lastData = data.Length > 0 ? DateTime.Now : lastData;
                Thread.Sleep(10);

                System.Text.Encoding.UTF8.GetString(data);
                if ((recvDone || DateTime.Now - lastData > TimeSpan.FromMilliseconds(Global.ConnectTimeOut)) && data.Length == 0)
                {
                    break;
                }
                else
                {
                    sb.Append(System.Text.Encoding.UTF8.GetString(data, 0, data.Length));
                    _response = sb.ToString();
                    if (_response.Contains("}}") || _response.Contains("}\r\n}") || _response.Contains("}\n}"))
                    {
                        recvDone = true;
                        continue;
                    }
                    else
                    {
                        continue;
                    }
                }

            }
            var rcvData = sb.ToString();
            sb.Clear();
            Console.WriteLine("response: " + rcvData);

            return rcvData;
        }

        /// <summary>
        /// Writes RFID.Active-b from SetrfidConfig[0], a DataRow choice: error sends false, replay
        /// sends true, and blank or any other value sends nothing and returns false. An interface
        /// name containing "USB" selects the USB envelope and SetCommonFunc. Any other name uses
        /// the bare form over persistentSocket. It returns true only if the reply text contains
        /// "Success".
        /// </summary>
        private bool SetRfidActive(string _interface, string _key)
        {
            string _Command = "";
            string _response = "";
            string _value = "";
            int _row = SetrfidConfig[0];
            switch (_row)
            {
                case (int)DataRow.blank:
                    _value = " ";
                    break;
                case (int)DataRow.error://default
                    _value = "false";
                    break;
                case (int)DataRow.replay://replay
                    _value = "true";
                    break;
                default:
                    _value = " ";
                    break;
            }
            // A single space marks "no value chosen", so the item is skipped without contacting
            // the printer.
            if (_value == " ")
            {
                return false;
            }

            // The network form is the bare JSON line ending in CRLF. The USB form wraps the same
            // JSON between "!PTR_SETUP\r\nUPMC\r\n" and "\r\nPTR_END\r\n".
            if (!_interface.Contains("USB"))
            {
                _Command = "{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"RFID.Active-b\": "
                     + _value + "} }\r\n";
            }
            else
            {
                _Command = "!PTR_SETUP\r\nUPMC\r\n{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"RFID.Active-b\": "
                     + _value + "} }\r\nPTR_END\r\n";
            }

            if (_interface.Contains("USB"))
            {
                _response = SetCommonFunc(_interface, _key, _Command);
            }
            else
            {
                _response = SetCommonFunc_Network(_interface, _key, _Command);
            }



            // The check is a plain substring test, so any reply text containing "Success" counts.
            // An empty reply from a timeout or error returns false.
            if (_response.Contains("Success"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Writes RFID.ErrorHandle from SetrfidConfig[1], which picks one of three JSON strings:
        /// error gives "eNone", replay gives "eOverstrike", and the value one above replay gives
        /// "eStop". Example: SetrfidConfig[1] equal to (int)DataRow.replay + 1 sends
        /// "RFID.ErrorHandle": "eStop". Blank or any other value returns false without sending.
        /// </summary>
        private bool SetErrorHandling(string _interface, string _key)
        {
            string _Command = "";
            string _response = "";
            string _value = "";
            int _row = SetrfidConfig[1];
            switch (_row)
            {
                case (int)DataRow.blank:
                    _value = " ";
                    return false;
                case (int)DataRow.error://default
                    // The quotes are part of the value, so the enum name goes out as a JSON
                    // string, while the boolean items send bare true or false.
                    _value = "\"eNone\"";
                    break;
                case (int)DataRow.replay://replay
                    _value = "\"eOverstrike\"";
                    break;
                case (int)DataRow.replay + 1:
                    _value = "\"eStop\"";
                    break;
                default:
                    return false;
            }

            if (!_interface.Contains("USB"))
            {
                _Command = "{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"RFID.ErrorHandle\": "
                    + _value + "} }\r\n";
            }
            else
            {
                _Command = "!PTR_SETUP\r\nUPMC\r\n{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"RFID.ErrorHandle\": "
                    + _value + "} }\r\nPTR_END\r\n";
            }

            if (_interface.Contains("USB"))
            {
                _response = SetCommonFunc(_interface, _key, _Command);
            }
            else
            {
                _response = SetCommonFunc_Network(_interface, _key, _Command);
            }


            if (_response.Contains("Success"))
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Writes RFID.RetryNum-d with SetrfidConfig[2] taken as the number itself, not as a row
        /// choice. Example: a value of 3 sends "RFID.RetryNum-d": 3. A value equal to
        /// (int)DataRow.blank counts as blank, so that number is never sent and the method returns
        /// false.
        /// </summary>
        private bool SetLabelRetry(string _interface, string _key)
        {
            string _Command = "";
            string _response = "";
            if (SetrfidConfig[2] == (int)DataRow.blank)
            {
                return false;
            }

            int _value = SetrfidConfig[2];

            string _str = _value.ToString();
            if (!_interface.Contains("USB"))
            {
                _Command = "{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"RFID.RetryNum-d\": "
                    + _str + "} }\r\n";
            }
            else
            {
                _Command = "!PTR_SETUP\r\nUPMC\r\n{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"RFID.RetryNum-d\": "
                    + _str + "} }\r\nPTR_END\r\n";
            }

            if (_interface.Contains("USB"))
            {
                _response = SetCommonFunc(_interface, _key, _Command);
            }
            else
            {
                _response = SetCommonFunc_Network(_interface, _key, _Command);
            }

            if (_response.Contains("Success"))
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Writes RFID.MaxRetryErr-b from SetrfidConfig[3], using the same mapping as
        /// SetRfidActive: error sends false and replay sends true. Blank or any other value returns
        /// false before anything is sent. The result is true only when the reply contains
        /// "Success".
        /// </summary>
        private bool SetMaxRetryError(string _interface, string _key)
        {
            string _Command = "";
            string _response = "";
            string _value = "";
            int _row = SetrfidConfig[3];
            switch (_row)
            {
                case (int)DataRow.blank:
                    _value = " ";
                    return false;
                case (int)DataRow.error://default
                    _value = "false";
                    break;
                case (int)DataRow.replay://replay
                    _value = "true";
                    break;
                default:
                    _value = " ";
                    return false;
            }

            if (!_interface.Contains("USB"))
            {
                _Command = "{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"RFID.MaxRetryErr-b\": "
                    + _value + "} }\r\n";
            }
            else
            {
                _Command = "!PTR_SETUP\r\nUPMC\r\n{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"RFID.MaxRetryErr-b\": "
                    + _value + "} }\r\nPTR_END\r\n";
            }

            if (_interface.Contains("USB"))
            {
                _response = SetCommonFunc(_interface, _key, _Command);
            }
            else
            {
                _response = SetCommonFunc_Network(_interface, _key, _Command);
            }


            if (_response.Contains("Success"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Writes RFID.MgmtReport-b from SetrfidConfig[4], with error sending false and replay
        /// sending true. Blank and unknown choices return false without contacting the printer. The
        /// USB or network route is chosen from the interface name, as in the other Set* helpers.
        /// </summary>
        private bool SetMgmtReport(string _interface, string _key)
        {
            string _Command = "";
            string _response = "";
            string _value = "";
            int _row = SetrfidConfig[4];
            switch (_row)
            {
                case (int)DataRow.blank:
                    _value = " ";
                    return false;
                case (int)DataRow.error://default
                    _value = "false";
                    break;
                case (int)DataRow.replay://replay
                    _value = "true";
                    break;
                default:
                    _value = " ";
                    return false;
            }

            if (!_interface.Contains("USB"))
            {
                _Command = "{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"RFID.MgmtReport-b\": "
                    + _value + "} }\r\n";
            }
            else
            {
                _Command = "!PTR_SETUP\r\nUPMC\r\n{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"RFID.MgmtReport-b\": "
                    + _value + "} }\r\nPTR_END\r\n";
            }

            if (_interface.Contains("USB"))
            {
                _response = SetCommonFunc(_interface, _key, _Command);
            }
            else
            {
                _response = SetCommonFunc_Network(_interface, _key, _Command);
            }


            if (_response.Contains("Success"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
