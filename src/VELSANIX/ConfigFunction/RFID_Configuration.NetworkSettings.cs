/*
 * Reads and writes a printer's RFID settings over TCP sockets that carry JSON text, then shows the
 * values read in the form's combo boxes and text boxes. bw_DoWork_Sendcommand_Network sends the
 * caller's command and passes the same address to GetSettings_Network only when the reply reports
 * "RFID Install" as true. GetSettings_Network fetches fifteen RFID.* items with one Cfg.Item
 * request into rfidConfigArray. It then opens a second connection in persistentSocket and runs a
 * chain of Get calls while that connection is open. When the worker completes, FillControl and
 * FillControlEx copy rfidConfigArray and rfidConfigArrayEx into controls by position, using combo
 * index 0 or an empty text box whenever a value fails to parse or is out of range.
 * SetSettings_Network runs its Set calls through the same persistentSocket field over two
 * connections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VELSANIX.ConfigFunction;
using VELSANIX.GlobalData;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace VELSANIX.ConfigFunction
{
    public partial class RFID_Configuration : Form
    {
        /// <summary>
        /// Fills rfidConfigArray from one JSON request on pStream. Only when the reply holds
        /// "Content" does it clear rfidConfigArrayEx and run the Get chain on a new
        /// persistentSocket connection. Both sockets are form fields, not locals, so each is set to
        /// null once closed. If the first connect fails, both lists keep their earlier contents. If
        /// only the second connect fails, rfidConfigArray is refilled and rfidConfigArrayEx is left
        /// empty.
        /// </summary>
        private void GetSettings_Network(string IP)
        {
            // Any exception below, whether from a socket call, from JSON parsing or from a missing
            // key, ends in the catch at the bottom. That catch only writes the message to the
            // console, so the caller sees an ordinary return.
            try
            {
                // IPv4 TCP stream socket, the same kind every connection in these methods uses.
                pStream = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                pStream.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

                // BeginConnect starts the connect without blocking, which lets the next step put a
                // time limit on it; json_port is the port every method here connects to.
                var result = pStream.BeginConnect(IP, json_port, null, null);

                // Waits at most GlobalData.Global.ConnectTimeOut. A signalled handle alone is not
                // enough, because a refused or failed connect also completes the operation, so
                // Connected must be true as well.
                bool success = result.AsyncWaitHandle.WaitOne(GlobalData.Global.ConnectTimeOut, true) && pStream.Connected;
                if (!success)
                {
                    // NOTE, MUST CLOSE THE SOCKET
                    pStream.Close();
                    // Clearing the shared field means a closed socket is never left in pStream for
                    // the next method that uses it.
                    pStream = null;

                    // Returns without touching rfidConfigArray, so FillControl then shows whatever
                    // the list already held, or changes nothing if it is empty.
                    return;
                }

                // The request names fifteen keys with null values and expects the reply to carry
                // them under "Content". The fifteen lookups below take them back out in this same
                // order.
                string commandJSON = @"{ ""Command"": ""Cfg.Item"", ""From"": ""1443144"", ""TrackNo"": ""2"", ""Content"": { ""RFID.Active-b"": null,""RFID.ErrorHandle"": null,""RFID.RetryNum-d"": null,""RFID.MaxRetryErr-b"": null,""RFID.MgmtReport-b"": null,""RFID.Warning-b"": null,""RFID.Cal.Test.Field"": null,""RFID.Cal.EarlyWrite-b"": null,""RFID.Encode.Order"": null,""RFID.Power.Write.Used-d"": null,""RFID.Power.Read.Used-d"": null,""RFID.Power.Write.Cal-d"": null,""RFID.Power.Read.Cal-d"": null,""RFID.Chip.TID.Size-d"": null,""RFID.Chip.Length-d"": null} }";
                // UTF-8 is used in both directions: the request is encoded here, and the reply
                // chunks are decoded the same way in the loop.
                byte[] b = Encoding.UTF8.GetBytes(commandJSON);

                // The whole request is sent before any reply is read: one request, then one reply
                // read to its end.
                pStream.Send(b);

                // Reply text builds up here across Receive calls, because a reply longer than 1024
                // bytes, or one split by TCP, arrives in several pieces.
                var totalResponse = new StringBuilder();
                var localBuffer = new byte[1024];
                int localNumRead = 0;

                // The 2000 ms receive timeout is what ends the read loop when the printer keeps
                // the connection open after replying. Each request here can therefore wait up to
                // about two seconds after the last chunk arrives.
                pStream.ReceiveTimeout = 2000;

                // Loops until Receive returns 0, meaning the remote side closed its sending
                // direction, or until a read times out. Either way, totalResponse then holds
                // everything received.
                do
                {
                    try
                    {
                        // Blocks for at most ReceiveTimeout and returns how many bytes were placed
                        // in localBuffer: from 1 to 1024, or 0 on an orderly close.
                        localNumRead = pStream.Receive(localBuffer);
                        // A zero count is not appended, and it also ends the loop through the
                        // while condition.
                        if (localNumRead > 0)
                        {
                            // Only the bytes just read are decoded, so stale bytes left in
                            // localBuffer by an earlier, longer read are never appended.
                            totalResponse.Append(Encoding.UTF8.GetString(localBuffer, 0, localNumRead));
                        }
                    }
                    catch (SocketException ex)
                    {
                        // A timeout or WouldBlock is the normal end of a reply and just leaves the
                        // loop with the text gathered so far.
                        if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
                        {
                            break;
                        }
                        else
                        {
                            // Any other socket error, such as a reset connection, is rethrown to
                            // the outer catch, so a partial reply is never parsed.
                            throw;
                        }
                    }
                }
                while (localNumRead > 0);

                // A plain substring test. A reply with no "Content" anywhere goes to the else
                // branch, which only closes the socket. A reply that contains the word but is not
                // valid JSON still reaches JObject.Parse, which throws into the outer catch.
                if (totalResponse.ToString().Contains("Content"))
                {
                    string json2 = totalResponse.ToString();
                    // Parses the gathered text as a single JSON object.
                    JObject results = JObject.Parse(json2);
                    // Each lookup indexes "Content" and then one key. An absent key yields null,
                    // and calling ToString on it throws into the catch before the list is touched.
                    // A JSON null becomes an empty string, which FillControl maps to the blank
                    // entry.
                    string rfidActiveJSON = results["Content"]["RFID.Active-b"].ToString();
                    string errorHandlingJSON = results["Content"]["RFID.ErrorHandle"].ToString();
                    string retryJSON = results["Content"]["RFID.RetryNum-d"].ToString();
                    string maxRetryErrorJSON = results["Content"]["RFID.MaxRetryErr-b"].ToString();
                    string autoIdMgrRptJSON = results["Content"]["RFID.MgmtReport-b"].ToString();
                    string nonRfidWarningJSON = results["Content"]["RFID.Warning-b"].ToString();
                    string testDataFieldJSON = results["Content"]["RFID.Cal.Test.Field"].ToString();
                    string earlyWriteJSON = results["Content"]["RFID.Cal.EarlyWrite-b"].ToString();
                    string operationOrderJSON = results["Content"]["RFID.Encode.Order"].ToString();
                    // Values are carried on as text whatever their JSON type: a number such as 15
                    // becomes "15", and a boolean becomes "True" or "False", which are the forms
                    // FillControl's parsers accept.
                    string writePwrUsedJSON = results["Content"]["RFID.Power.Write.Used-d"].ToString();
                    string readPwrUsedJSON = results["Content"]["RFID.Power.Read.Used-d"].ToString();
                    string writePwrCalJSON = results["Content"]["RFID.Power.Write.Cal-d"].ToString();
                    string readPwrCalJSON = results["Content"]["RFID.Power.Read.Cal-d"].ToString();
                    string tidSizeJSON = results["Content"]["RFID.Chip.TID.Size-d"].ToString();
                    string tagLengthJSON = results["Content"]["RFID.Chip.Length-d"].ToString();
                    // Every lookup above has already succeeded, so clearing here and adding all
                    // fifteen keeps the list whole. FillControl reads positions 0 to 14 in exactly
                    // this Add order.
                    rfidConfigArray.Clear();
                    rfidConfigArray.Add(rfidActiveJSON);
                    rfidConfigArray.Add(errorHandlingJSON);
                    rfidConfigArray.Add(retryJSON);
                    rfidConfigArray.Add(maxRetryErrorJSON);
                    rfidConfigArray.Add(autoIdMgrRptJSON);
                    rfidConfigArray.Add(nonRfidWarningJSON);
                    rfidConfigArray.Add(testDataFieldJSON);
                    rfidConfigArray.Add(earlyWriteJSON);
                    rfidConfigArray.Add(operationOrderJSON);
                    rfidConfigArray.Add(writePwrUsedJSON);
                    rfidConfigArray.Add(readPwrUsedJSON);
                    rfidConfigArray.Add(writePwrCalJSON);
                    rfidConfigArray.Add(readPwrCalJSON);
                    rfidConfigArray.Add(tidSizeJSON);
                    rfidConfigArray.Add(tagLengthJSON);

                    //Close oBj socket
                    pStream.Disconnect(false);
                    // The first socket is shut down and released before the second is opened, so
                    // this method never holds two connections to the printer at once.
                    pStream.Close();
                    pStream.Dispose();

                    // pStream stays null from here on; the rest of the method uses only
                    // persistentSocket.
                    pStream = null;

                    // Emptied before the Get chain, so FillControlEx shows only values gathered on
                    // this new connection. If the connect below fails, the list stays empty and
                    // FillControlEx changes no control.
                    rfidConfigArrayEx.Clear();

                    // A second connection to the same address and port, held in the
                    // persistentSocket field and kept open for the whole Get chain below.
                    persistentSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    persistentSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

                    // persistentResult is also a field; it holds the pending connect that the next
                    // step waits on.
                    persistentResult = persistentSocket.BeginConnect(IP, json_port, null, null);

                    // Same rule as the first connect: the wait must finish within ConnectTimeOut
                    // and the socket must report Connected.
                    bool success1 = persistentResult.AsyncWaitHandle.WaitOne(GlobalData.Global.ConnectTimeOut, true) && persistentSocket.Connected;
                    if (!success1)
                    {
                        // NOTE, MUST CLOSE THE SOCKET
                        persistentSocket.Close();
                        persistentSocket = null;

                        // Returns with rfidConfigArray already refilled and rfidConfigArrayEx
                        // empty, so the completion handler changes only the first group of
                        // controls.
                        return;
                    }

                    // Every Receive made on this connection during the Get chain times out after
                    // two seconds.
                    persistentSocket.ReceiveTimeout = 2000;

                    // Each call receives the tag "NET" and the address. FillControlEx reads
                    // rfidConfigArrayEx by index in this same order, from 0 for overstrike style
                    // to 35 for test data length, so the two sequences must stay in step when
                    // either is edited.
                    GetOverstrikeStyle("NET", IP);
                    // Start and end positions come in inch form first, then millimetre form. They
                    // match indices 1 to 4 in FillControlEx: start inch, end inch, start mm, end
                    // mm.
                    GetStartPosition_Inch("NET", IP);
                    GetEndPosition_Inch("NET", IP);
                    GetStartPosition("NET", IP);
                    GetEndPosition("NET", IP);
                    GetEncodeSpeed_Inch("NET", IP);
                    GetEncodeSpeed("NET", IP);
                    GetEncodeTagPos_Inch("NET", IP);
                    GetEncodeTagPos("NET", IP);
                    GetEncodeMove_Inch("NET", IP);
                    GetEncodeMove("NET", IP);
                    GetTagPosAdjust_Inch("NET", IP);
                    GetTagPosAdjust("NET", IP);
                    GetEncodeEarlyWrite_Inch("NET", IP);
                    GetEncodeEarlyWrite("NET", IP);
                    // From GetChipUSRSize to GetTotalDistance the calls match indices 15 to 24,
                    // which FillControlEx turns into text or combo indices after range checks.
                    GetChipUSRSize("NET", IP);
                    GetAdjUSRLen("NET", IP);
                    GetAdjustedEPCLen("NET", IP);
                    GetESCSPMin("NET", IP);
                    GetESCSPMax("NET", IP);
                    GetSeekTOF("NET", IP);
                    GetStepSize_Inch("NET", IP);
                    GetStepSize("NET", IP);
                    GetTotalDistance_Inch("NET", IP);
                    GetTotalDistance("NET", IP);
                    // From GetTagID to GetRFIDReaderHW the calls match indices 25 to 34, which
                    // FillControlEx shows as text unless the value contains "Not Available".
                    GetTagID("NET", IP);
                    GetSiliconName("NET", IP);
                    GetTagPC("NET", IP);
                    GetRfidTagsPassed("NET", IP);
                    GetWriteTagsFail("NET", IP);
                    GetReadTagsFail("NET", IP);
                    GetLockTagsFail("NET", IP);
                    GetRFIDTagsFail("NET", IP);
                    GetRFIDReaderFW("NET", IP);
                    GetRFIDReaderHW("NET", IP);
                    GetCalTestLength("NET", IP);

                    //Close oBj socket
                    persistentSocket.Disconnect(false);
                    // Disconnect, Close and Dispose run in turn and the field is then nulled, the
                    // same teardown applied to both sockets in this method.
                    persistentSocket.Close();
                    persistentSocket.Dispose();

                    persistentSocket = null;
                }
                else
                {
                    //Close oBj socket
                    pStream.Disconnect(false);
                    // Reached when the reply has no "Content". The first socket is torn down,
                    // rfidConfigArray keeps its earlier contents and the Get chain never runs.
                    pStream.Close();
                    pStream.Dispose();

                    pStream = null;
                }
            }
            catch (Exception ex)
            {
                // The message goes only to the console. When this method is called from
                // bw_DoWork_Sendcommand_Network, the worker still finishes normally and the form
                // fills controls from whatever the two lists hold.
                Console.WriteLine("An error occurred: " + ex.Message);
            }
        }

        /// <summary>
        /// Opens persistentSocket, runs 33 Set calls on it, closes it, waits one second, then opens
        /// a new connection for SetTestDataLength alone. A failed connect at either point returns
        /// early. If the second connect fails, the first 33 calls have already run.
        /// </summary>
        private void SetSettings_Network(string IP)
        {
            try
            {
                // Same connect pattern as GetSettings_Network: an IPv4 TCP socket, BeginConnect to
                // json_port and a bounded wait.
                persistentSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                persistentSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

                persistentResult = persistentSocket.BeginConnect(IP, json_port, null, null);

                // The connect counts only if it completes within ConnectTimeOut and leaves the
                // socket Connected.
                bool success = persistentResult.AsyncWaitHandle.WaitOne(GlobalData.Global.ConnectTimeOut, true) && persistentSocket.Connected;
                if (!success)
                {
                    // NOTE, MUST CLOSE THE SOCKET
                    persistentSocket.Close();
                    persistentSocket = null;

                    return;
                }

                // Applies to every Receive made on this socket until it is closed.
                persistentSocket.ReceiveTimeout = 2000;
                // Calls run in this fixed order over one connection, each given "NET" and the
                // address. An exception from any of them skips the remaining calls and goes to the
                // catch.
                SetRfidActive("NET", IP);
                SetErrorHandling("NET", IP);
                SetLabelRetry("NET", IP);
                SetMaxRetryError("NET", IP);
                SetMgmtReport("NET", IP);
                SetWarning("NET", IP);
                SetTestDataField("NET", IP);
                SetEarlyWrite("NET", IP);
                SetOperationOrder("NET", IP);
                SetWritePowerUsed("NET", IP);
                SetReadPowerUsed("NET", IP);
                SetTIDSize("NET", IP);
                SetTagLength("NET", IP);
                SetOverstrikeStyle("NET", IP);
                SetStartPositionInch("NET", IP);
                SetEndPositionInch("NET", IP);
                SetStartPosition("NET", IP);
                SetEndPosition("NET", IP);
                SetSpeedWhileEncodeInch("NET", IP);
                SetSpeedWhileEncode("NET", IP);
                SetTagPosAdjustInch("NET", IP);
                SetTagPosAdjust("NET", IP);
                SetEarlyWriteInch("NET", IP);
                SetEarlyWriteMm("NET", IP);
                SetUSRSize("NET", IP);
                SetAdjustedEPCLen("NET", IP);
                SetEPCSPMin("NET", IP);
                SetEPCSPMax("NET", IP);
                SetSeekTOF("NET", IP);
                SetStepSizeInch("NET", IP);
                SetStepSize("NET", IP);
                SetTotalDistanceInch("NET", IP);
                SetTotalDistance("NET", IP);

                //Close oBj socket
                persistentSocket.Disconnect(false);
                // The first connection is fully closed and released before the pause, so the
                // reconnect below starts a new TCP session.
                persistentSocket.Close();
                persistentSocket.Dispose();

                persistentSocket = null;

                // Blocks the calling thread for one second before the second connection is opened.
                Thread.Sleep(1000);

                // A closed Socket cannot be connected again, so a new instance is created.
                persistentSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                persistentSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);

                persistentResult = persistentSocket.BeginConnect(IP, json_port, null, null);

                bool success1 = persistentResult.AsyncWaitHandle.WaitOne(GlobalData.Global.ConnectTimeOut, true) && persistentSocket.Connected;
                if (!success1)
                {
                    // NOTE, MUST CLOSE THE SOCKET
                    persistentSocket.Close();
                    persistentSocket = null;

                    // Returns with the 33 earlier settings already sent; only SetTestDataLength is
                    // skipped.
                    return;
                }

                persistentSocket.ReceiveTimeout = 2000;

                // SetTestDataLength is the only call made on this second connection.
                SetTestDataLength("NET", IP);

                //Close oBj socket
                persistentSocket.Disconnect(false);
                persistentSocket.Close();
                persistentSocket.Dispose();

                persistentSocket = null;
            }
            catch (Exception ex)
            {
                // Failures are only written to the console, so the caller gets no sign of which
                // settings, if any, were not sent.
                Console.WriteLine("An error occurred: " + ex.Message);
            }
        }

        /// <summary>
        /// A DoWork handler, so it runs on the worker thread. e.Argument must be a SortedList
        /// holding the address under "IP" and the JSON command under "Command". The "RFID Install"
        /// value in the reply decides whether GetSettings_Network runs.
        /// </summary>
        public void bw_DoWork_Sendcommand_Network(object sender, DoWorkEventArgs e)
        {
            try
            {
                pStream = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                pStream.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);
                // The cast throws if the argument is not a SortedList. The as casts give null for
                // a missing key or a non-string value, which then fails at BeginConnect or
                // GetBytes. Every one of these failures ends in the catch below.
                SortedList ips = (SortedList)e.Argument;
                string printerIpAddress = ips["IP"] as string;
                string commandJSON = ips["Command"] as string;

                // Same bounded connect as in GetSettings_Network, to the address taken from the
                // argument.
                var result = pStream.BeginConnect(printerIpAddress, json_port, null, null);

                bool success = result.AsyncWaitHandle.WaitOne(GlobalData.Global.ConnectTimeOut, true) && pStream.Connected;
                if (!success)
                {
                    // NOTE, MUST CLOSE THE SOCKET
                    pStream.Close();
                    pStream = null;

                    return;
                }

                // The command text from the caller is sent unchanged; only the "Content" object of
                // its reply is inspected.
                byte[] b = Encoding.UTF8.GetBytes(commandJSON);

                pStream.Send(b);

                var totalResponse = new StringBuilder();
                var localBuffer = new byte[1024];
                int localNumRead = 0;

                pStream.ReceiveTimeout = 2000;

                // Same read loop as in GetSettings_Network: it gathers chunks until the printer
                // closes the connection or a two-second read times out.
                do
                {
                    try
                    {
                        localNumRead = pStream.Receive(localBuffer);
                        if (localNumRead > 0)
                        {
                            totalResponse.Append(Encoding.UTF8.GetString(localBuffer, 0, localNumRead));
                        }
                    }
                    catch (SocketException ex)
                    {
                        // A timeout ends the reply normally; other socket errors go to the outer
                        // catch.
                        if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
                        {
                            break;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                while (localNumRead > 0);

                // A reply without "Content" counts as no answer: the socket is closed and neither
                // list changes.
                if (totalResponse.ToString().Contains("Content"))
                {
                    string json2 = totalResponse.ToString();
                    JObject results = JObject.Parse(json2);
                    // Convert.ToBoolean accepts "True" or "False" in any letter case. Anything
                    // else, including the empty string from a JSON null, throws FormatException,
                    // and a missing "RFID Install" key throws on ToString. Both cases end in the
                    // catch without reading any settings.
                    bool rfidInstall = Convert.ToBoolean(results["Content"]["RFID Install"].ToString());
                    if (rfidInstall) // is RFID then do specific action
                    {
                        //Close oBj socket
                        pStream.Disconnect(false);
                        // pStream is closed and nulled before GetSettings_Network runs, because
                        // that method assigns a new socket to the same field.
                        pStream.Close();
                        pStream.Dispose();

                        pStream = null;

                        // Runs on this same worker thread, so the worker completes only after the
                        // whole settings read, including the Get chain, has finished.
                        GetSettings_Network(printerIpAddress);
                    }
                    else
                    {
                        //Close oBj socket
                        pStream.Disconnect(false);
                        pStream.Close();
                        pStream.Dispose();

                        pStream = null;

                        // A printer that reports no RFID leaves both lists unchanged, so the
                        // completion handler fills controls from their earlier contents, if there
                        // are any.
                        return;
                    }
                }
                else
                {
                    //Close oBj socket
                    pStream.Disconnect(false);
                    // No "Content" in the reply: the socket is closed and GetSettings_Network is
                    // not run.
                    pStream.Close();
                    pStream.Dispose();

                    pStream = null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
            }
        }

        /// <summary>
        /// RunWorkerCompleted handler. It fills both groups of controls and then closes the waiting
        /// dialog, and it runs whether or not the read inside DoWork succeeded, because DoWork
        /// catches its own exceptions.
        /// </summary>
        private void bw_DoWork_SendcommandCompleted_Network(object sender, RunWorkerCompletedEventArgs e)
        {
            FillControl();
            FillControlEx();

            // The waiting dialog closes only after both fill methods have returned.
            timeWaitingDialog_BGWorker.Close();
        }

        /// <summary>
        /// Copies the fifteen strings in rfidConfigArray, positions 0 to 14 in the order
        /// GetSettings_Network adds them, into controls. It does nothing when the list is empty.
        /// Each combo box uses index 0 as the blank or "None" entry when a value is unparsable or
        /// out of range, and each text box is emptied in the same case.
        /// </summary>
        private void FillControl()
        {
            // GetSettings_Network clears the list and adds all fifteen entries together after
            // every lookup has succeeded, so a list filled by that method always holds positions 0
            // to 14.
            if (rfidConfigArray.Count > 0)
            {
                //RFID Active
                bool value_RFIDActive;
                // Three-way mapping used for every boolean item here. Text that bool.TryParse
                // rejects, such as the empty string from a JSON null, selects 0; "False" selects 1
                // and "True" selects 2. TryParse ignores letter case.
                comboBox_RFIDActive.SelectedIndex
                    = bool.TryParse(rfidConfigArray[0], out value_RFIDActive) ? (value_RFIDActive is true ? 2 : 1) : 0;

                //Error Handling
                string value_ErrorHandling = rfidConfigArray[1];
                // Three enumeration names map to items 1 to 3. Any other text, including an empty
                // string, falls to 0 through TryGetValue, and the default dictionary comparer is
                // case-sensitive.
                Dictionary<string, int> errorHandling = new Dictionary<string, int>
                {
                    { "eNone", 1 },
                    { "eOverstrike", 2 },
                    { "eStop", 3 }
                };

                // The out variable index declared here is reused by the later TryGetValue calls
                // for Test Data Field and Operation Order.
                comboBox_ErrorHandling.SelectedIndex = errorHandling.TryGetValue(value_ErrorHandling, out int index) ? index : 0;

                //Label Retry
                int value_LabelRetry = int.TryParse(rfidConfigArray[2], out value_LabelRetry) ? value_LabelRetry : -1;
                // Non-integer text, such as the empty string from a null value, gives -1 and so the
                // blank entry. A retry count from 1 to 10 selects the item with the same index.
                if (value_LabelRetry >= 1 && value_LabelRetry <= 10)
                {
                    comboBox_LabelRetry.SelectedIndex = value_LabelRetry;
                }
                else
                {
                    //"None" option
                    comboBox_LabelRetry.SelectedIndex = 0;
                }

                //Max Retry Error
                bool value_MaxRetryError;
                comboBox_MaxRetryError.SelectedIndex
                    = bool.TryParse(rfidConfigArray[3], out value_MaxRetryError) ? (value_MaxRetryError is true ? 2 : 1) : 0;

                //Auto ID Mgr Report
                bool value_AutoIDMgrRpt;
                comboBox_AutoIDMgrRpt.SelectedIndex
                    = bool.TryParse(rfidConfigArray[4], out value_AutoIDMgrRpt) ? (value_AutoIDMgrRpt is true ? 2 : 1) : 0;

                //Non RFID Warning
                bool value_NonRFIDWarning;
                comboBox_NonRFIDWarning.SelectedIndex
                    = bool.TryParse(rfidConfigArray[5], out value_NonRFIDWarning) ? (value_NonRFIDWarning is true ? 2 : 1) : 0;

                //Test Data Field
                string value_TestDataField = rfidConfigArray[6];
                // Four names map to items 1 to 4; anything else selects 0.
                Dictionary<string, int> testDataField = new Dictionary<string, int>
                {
                    { "eEpc", 1 },
                    { "eKil", 2 },
                    { "eAcs", 3 },
                    { "eUsr", 4 }
                };

                comboBox_TestDataField.SelectedIndex = testDataField.TryGetValue(value_TestDataField, out index) ? index : 0;

                //Early Write
                bool value_EarlyWrite;
                comboBox_EarlyWrite.SelectedIndex
                    = bool.TryParse(rfidConfigArray[7], out value_EarlyWrite) ? (value_EarlyWrite is true ? 2 : 1) : 0;

                //Operation Order
                string value_OperationOrder = rfidConfigArray[8];
                // Three encode-order names map to items 1 to 3; any other text selects 0.
                Dictionary<string, int> operationOrder = new Dictionary<string, int>
                {
                    { "eBeforePrint", 1 },
                    { "eDuringPrint", 2 },
                    { "eAfterPrint", 3 }
                };

                comboBox_OperationOrder.SelectedIndex = operationOrder.TryGetValue(value_OperationOrder, out index) ? index : 0;

                //Write Power Used
                value_LabelRetry = int.TryParse(rfidConfigArray[9], out value_LabelRetry) ? value_LabelRetry : -1;
                // value_LabelRetry is reused as a scratch integer. A power value from 1 to 27
                // selects the item with the same index, so 15 selects 15. Zero, negative values,
                // values above 27 and non-integer text such as "12.5" select 0.
                if (value_LabelRetry >= 1 && value_LabelRetry <= 27)
                {
                    comboBox_WritePowerUsed.SelectedIndex = value_LabelRetry;
                }
                else
                {
                    //"None" option
                    comboBox_WritePowerUsed.SelectedIndex = 0;
                }

                //Read Power Used
                value_LabelRetry = int.TryParse(rfidConfigArray[10], out value_LabelRetry) ? value_LabelRetry : -1;
                // Same 1-to-27 rule as the write power, applied to position 10.
                if (value_LabelRetry >= 1 && value_LabelRetry <= 27)
                {
                    comboBox_ReadPowerUsed.SelectedIndex = value_LabelRetry;
                }
                else
                {
                    //"None" option
                    comboBox_ReadPowerUsed.SelectedIndex = 0;
                }

                //Write Power Calibration
                string value_WriteCalibrating = rfidConfigArray[11];
                // When the value parses as a double, the original text goes into the box rather
                // than a reformatted number, so "12.50" stays "12.50". Otherwise the box is
                // emptied; no range is checked.
                if (double.TryParse(value_WriteCalibrating, out double value_WritePowerCalibrating))
                {
                    textBox_WritePowerCal.Text = value_WriteCalibrating;
                }
                else
                {
                    textBox_WritePowerCal.Text = "";
                }

                //Read Power Calibration
                string value_ReadCalibrating = rfidConfigArray[12];
                // Same rule as the write calibration, applied to position 12.
                if (double.TryParse(value_ReadCalibrating, out double value_ReadPowerCalibrating))
                {
                    textBox_ReadPowerCal.Text = value_ReadCalibrating;
                }
                else
                {
                    textBox_ReadPowerCal.Text = "";
                }


                //TID Size
                value_LabelRetry = int.TryParse(rfidConfigArray[13], out value_LabelRetry) ? value_LabelRetry : -1;
                // A TID size from 0 to 64 is shifted up by one to leave item 0 blank: 0 selects 1,
                // 32 selects 33 and 64 selects 65.
                if (value_LabelRetry >= 0 && value_LabelRetry <= 64)
                {
                    comboBox_TIDSize.SelectedIndex = value_LabelRetry + 1;
                }
                else
                {
                    //"None" option
                    comboBox_TIDSize.SelectedIndex = 0;
                }

                //Tag Length
                value_LabelRetry = int.TryParse(rfidConfigArray[14], out value_LabelRetry) ? value_LabelRetry : -1;
                // A tag length from 8 to 64 selects the value minus 7: 8 selects 1, 16 selects 9
                // and 64 selects 57. Values below 8 or above 64 select 0.
                if( value_LabelRetry >= 8 && value_LabelRetry <= 64 )
                {
                    comboBox_TagLength.SelectedIndex = value_LabelRetry - 8 + 1;
                }
                else
                {
                    //"None" option
                    comboBox_TagLength.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Copies rfidConfigArrayEx, which GetSettings_Network clears before its Get chain, into
        /// controls by position. Unlike FillControl, every block first checks Count, so a list
        /// shorter than 36 entries fills the leading controls and leaves the rest untouched instead
        /// of blanking them. Numeric values go through a parse and usually a range check before a
        /// combo index is derived from them.
        /// </summary>
        private void FillControlEx()
        {
            // An empty list, which is what a failed second connect in GetSettings_Network leaves,
            // changes no control.
            if (rfidConfigArrayEx.Count > 0)
            {
                // Each block tests a count one above the index it reads, so it runs only when that
                // position exists.
                if (rfidConfigArrayEx.Count >= 1)
                {
                    //Overstrike Style
                    string value_OverstrikeStyle = rfidConfigArrayEx[0];
                    // Five style names map to items 1 to 5; anything else selects 0.
                    Dictionary<string, int> overstrikeStyle = new Dictionary<string, int>
                    {
                        { "eGrey", 1 },
                        { "eCheckerBoard", 2 },
                        { "eErrorMsg", 3 },
                        { "eFineGrid", 4 },
                        { "overcust", 5 },
                    };

                    comboBox_OverstrikeStyle.SelectedIndex = overstrikeStyle.TryGetValue(value_OverstrikeStyle, out int index) ? index : 0;
                }

                if (rfidConfigArrayEx.Count >= 2)
                {
                    //Start Position ( inch )
                    string value_StartInch = rfidConfigArrayEx[1];
                    // The text is shown as received; the parsed double is used only for the range
                    // check.
                    if (double.TryParse(value_StartInch, out double value_StartPosInch))
                    {
                        // The start position in inches must lie between 0.05 and 4.10 inclusive,
                        // so 0.04 or 4.2 empties the box even though it parses.
                        if (value_StartPosInch >= 0.05 && value_StartPosInch <= 4.10)
                        {
                            textBox_StartPosition_Inch.Text = value_StartInch;
                        }
                        else
                        {
                            textBox_StartPosition_Inch.Text = "";
                        }
                    }
                    else
                    {
                        textBox_StartPosition_Inch.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 3)
                {
                    //Stop Position ( inch )
                    string value_EndInch = rfidConfigArrayEx[2];
                    if (double.TryParse(value_EndInch, out double value_EndPosInch))
                    {
                        // The end position allows 0 as its lower bound, unlike the start
                        // position's 0.05.
                        if (value_EndPosInch >= 0 && value_EndPosInch <= 4.10)
                        {
                            textBox_EndPosition_Inch.Text = value_EndInch;
                        }
                        else
                        {
                            textBox_EndPosition_Inch.Text = "";
                        }
                    }
                    else
                    {
                        textBox_EndPosition_Inch.Text = "";
                    }
                }

                // The millimetre blocks run end before start, index 4 then index 3. Each has its
                // own Count check and sets only its own box, so this order does not change the
                // result.
                if (rfidConfigArrayEx.Count >= 5)
                {
                    //Stop Position ( mm )
                    string value_EndMm = rfidConfigArrayEx[4];
                    // int.TryParse rejects fractional text, so "12.5" empties the box even though
                    // 12.5 lies inside 1 to 159.
                    if (int.TryParse(value_EndMm, out int value_EndPosMm))
                    {
                        if (value_EndPosMm >= 1 && value_EndPosMm <= 159)
                        {
                            textBox_EndPosition.Text = value_EndMm;
                        }
                        else
                        {
                            textBox_EndPosition.Text = "";
                        }
                    }
                    else
                    {
                        textBox_EndPosition.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 4)
                {
                    //Sttart Position ( mm )
                    string value_StartMm = rfidConfigArrayEx[3];
                    if (int.TryParse(value_StartMm, out int value_StartPosMm))
                    {
                        // Same whole-number 1-to-159 rule as the end position in millimetres.
                        if (value_StartPosMm >= 1 && value_StartPosMm <= 159)
                        {
                            textBox_StartPosition.Text = value_StartMm;
                        }
                        else
                        {
                            textBox_StartPosition.Text = "";
                        }
                    }
                    else
                    {
                        textBox_StartPosition.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 6)
                {
                    //Speed Ecoding ( Inch )
                    string value_EncodeInch = rfidConfigArrayEx[5];
                    // The speed in inches must be a whole number from 1 to 6 and selects the item
                    // with the same index.
                    if (int.TryParse(value_EncodeInch, out int value_EncodePosInch))
                    {
                        if (value_EncodePosInch >= 1 && value_EncodePosInch <= 6)
                        {
                            comboBox_SpeedWhileEncode_Inch.SelectedIndex = value_EncodePosInch;
                        }
                        else
                        {
                            comboBox_SpeedWhileEncode_Inch.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        comboBox_SpeedWhileEncode_Inch.SelectedIndex = 0;
                    }
                }

                if (rfidConfigArrayEx.Count >= 7)
                {
                    //Encoding Speed
                    string value_EncodeMm = rfidConfigArrayEx[6];
                    // Millimetre speeds arrive as names, not numbers, and must match exactly; six
                    // names map to items 1 to 6.
                    Dictionary<string, int> encodeMm = new Dictionary<string, int>
                    {
                        { "e25.4", 1 },
                        { "e50.8", 2 },
                        { "e76.2", 3 },
                        { "e101.6", 4 },
                        { "e127.0", 5 },
                        { "e152.4", 6 }
                    };

                    comboBox_SpeedWhileEncode.SelectedIndex = encodeMm.TryGetValue(value_EncodeMm, out int index) ? index : 0;
                }

                if (rfidConfigArrayEx.Count >= 8)
                {
                    //RFID Tag Position ( inch )
                    string value_TagInch = rfidConfigArrayEx[7];
                    // The tag position, move-to-encode and chip size values that follow are shown
                    // as received whenever they parse as a double, with no range check.
                    if (double.TryParse(value_TagInch, out double value_TagPosInch))
                    {
                        textBox_TagPosition_Inch.Text = value_TagInch;
                    }
                    else
                    {
                        textBox_TagPosition_Inch.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 9)
                {
                    //RFID Tag Position ( mm )
                    string value_TagMm = rfidConfigArrayEx[8];
                    if (double.TryParse(value_TagMm, out double value_TagPosMm))
                    {
                        textBox_TagPosition.Text = value_TagMm;
                    }
                    else
                    {
                        textBox_TagPosition.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 10)
                {
                    //Move to encode ( inch )
                    string value_MoveToEncodeInch = rfidConfigArrayEx[9];
                    if (double.TryParse(value_MoveToEncodeInch, out double value_MovetoEncodeInch))
                    {
                        textBox_MoveToEncode_Inch.Text = value_MoveToEncodeInch;
                    }
                    else
                    {
                        textBox_MoveToEncode_Inch.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 11)
                {
                    //Move to encode ( mm )
                    string value_MoveToEncodeMm = rfidConfigArrayEx[10];
                    if (double.TryParse(value_MoveToEncodeMm, out double value_MoveToEncodeMm1))
                    {
                        textBox_MoveToEncode.Text = value_MoveToEncodeMm;
                    }
                    else
                    {
                        textBox_MoveToEncode.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 12)
                {
                    //TAG Position Adjust ( inch )
                    string value_TagAdjInch = rfidConfigArrayEx[11];
                    if (double.TryParse(value_TagAdjInch, out double value_TagAdjPosInch))
                    {
                        if (value_TagAdjPosInch >= -3 && value_TagAdjPosInch <= 3)
                        {
                            // Steps of 0.01 inch from -3 to 3. Adding 3 and dividing by 0.01
                            // counts steps up from the lowest value, and the added 1 skips the
                            // blank item, so -3 selects 1 and 0 selects 301. The cast truncates
                            // any remainder.
                            comboBox_TagPosAdjust_Inch.SelectedIndex = (int)(((value_TagAdjPosInch + 3) / 0.01)) + 1;
                        }
                        else
                        {
                            comboBox_TagPosAdjust_Inch.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        comboBox_TagPosAdjust_Inch.SelectedIndex = 0;
                    }
                }

                if (rfidConfigArrayEx.Count >= 13)
                {
                    //Tag Position Adjust ( mm )
                    string value_TagAdj = rfidConfigArrayEx[12];
                    if (double.TryParse(value_TagAdj, out double value_TagAdjPos))
                    {
                        if (value_TagAdjPos >= -254 && value_TagAdjPos <= 254)
                        {
                            // Whole millimetres from -254 to 254: -254 selects 1, 0 selects 255
                            // and 254 selects 509. A fraction is truncated, so 10.7 selects 265,
                            // the same item as 10.
                            comboBox_TagPosAdjust.SelectedIndex = (int)(value_TagAdjPos + 254) + 1;
                        }
                        else
                        {
                            comboBox_TagPosAdjust.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        comboBox_TagPosAdjust.SelectedIndex = 0;
                    }
                }

                if (rfidConfigArrayEx.Count >= 14)
                {
                    //Early Write ( inch )
                    string value_EarlyInch = rfidConfigArrayEx[13];
                    if (double.TryParse(value_EarlyInch, out double value_EarlyWriteInch))
                    {
                        if (value_EarlyWriteInch >= 0 && value_EarlyWriteInch <= 3)
                        {
                            // Steps of 0.01 inch from 0 to 3: the value divided by 0.01, plus one
                            // for the blank item, so 0 selects 1 and 3 selects 301.
                            comboBox_EncodeEarlyWrite_Inch.SelectedIndex = (int)(value_EarlyWriteInch / 0.01) + 1;
                        }
                        else
                        {
                            comboBox_EncodeEarlyWrite_Inch.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        comboBox_EncodeEarlyWrite_Inch.SelectedIndex = 0;
                    }
                }

                if (rfidConfigArrayEx.Count >= 15)
                {
                    //Early Write ( mm )
                    string value_EarlyMm = rfidConfigArrayEx[14];
                    if (double.TryParse(value_EarlyMm, out double value_EarlyWriteMm))
                    {
                        if (value_EarlyWriteMm >= 0 && value_EarlyWriteMm <= 762)
                        {
                            // Whole millimetres from 0 to 762 select the value plus one, so 0
                            // selects 1 and 762 selects 763; fractions are truncated.
                            comboBox_EncodeEarlyWrite.SelectedIndex = (int)value_EarlyWriteMm + 1;
                        }
                        else
                        {
                            comboBox_EncodeEarlyWrite.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        comboBox_EncodeEarlyWrite.SelectedIndex = 0;
                    }
                }

                if (rfidConfigArrayEx.Count >= 16)
                {
                    //Chip USR Size
                    string value_UsrSize = rfidConfigArrayEx[15];
                    if (double.TryParse(value_UsrSize, out double value_UsrChipSize))
                    {
                        textBox_UsrSize.Text = value_UsrSize;
                    }
                    else
                    {
                        textBox_UsrSize.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 17)
                {
                    //Chip Length
                    string value_ChipLength = rfidConfigArrayEx[16];
                    if (double.TryParse(value_ChipLength, out double value_ChipLength1))
                    {
                        // Position 16 goes to textBox_AdjUSRLen; any value that parses as a double
                        // is shown as received.
                        textBox_AdjUSRLen.Text = value_ChipLength;
                    }
                    else
                    {
                        textBox_AdjUSRLen.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 18)
                {
                    //Adjusted Chip Length
                    string value_AdjustedChipLength = rfidConfigArrayEx[17];
                    if (double.TryParse(value_AdjustedChipLength, out double value_AdjustedChipLength1))
                    {
                        if (value_AdjustedChipLength1 >= 96 && value_AdjustedChipLength1 <= 496)
                        {
                            // EPC lengths from 96 to 496 in steps of 16. Dividing by 16 and
                            // subtracting 5 maps 96 to 1, 128 to 3 and 496 to 26. Integer division
                            // sends an off-step value such as 100 to the same item as 96.
                            comboBox_AdjustedEPCLen.SelectedIndex = ((int)value_AdjustedChipLength1 / 16) - 6 + 1;
                        }
                        else
                        {
                            comboBox_AdjustedEPCLen.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        comboBox_AdjustedEPCLen.SelectedIndex = 0;
                    }
                }

                if (rfidConfigArrayEx.Count >= 19)
                {
                    //ESC SP Min
                    string value_ESCMin = rfidConfigArrayEx[18];
                    if (int.TryParse(value_ESCMin, out int value_ESCMin1))
                    {
                        // Accepted only as a whole number in the unsigned 16-bit range, 0 to
                        // 65535; anything else empties the box.
                        if (value_ESCMin1 >= 0 && value_ESCMin1 <= 65535)
                        {
                            textBox_ESC_SP_Min.Text = value_ESCMin;
                        }
                        else
                        {
                            textBox_ESC_SP_Min.Text = "";
                        }
                    }
                    else
                    {
                        textBox_ESC_SP_Min.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 20)
                {
                    //ESC SP Max
                    string value_ESCMax = rfidConfigArrayEx[19];
                    if (int.TryParse(value_ESCMax, out int value_ESCMax1))
                    {
                        // Same 0-to-65535 rule as the minimum, applied to position 19.
                        if (value_ESCMax1 >= 0 && value_ESCMax1 <= 65535)
                        {
                            textBox_ESC_SP_Max.Text = value_ESCMax;
                        }
                        else
                        {
                            textBox_ESC_SP_Max.Text = "";
                        }
                    }
                    else
                    {
                        textBox_ESC_SP_Max.Text = "";
                    }
                }

                if (rfidConfigArrayEx.Count >= 21)
                {
                    //Seek TOF
                    string value_seekTOF = rfidConfigArrayEx[20];
                    // Two names map to items 1 and 2; anything else selects 0.
                    Dictionary<string, int> seekTOF = new Dictionary<string, int>
                    {
                        { "eNo", 1 },
                        { "eYes", 2 }
                    };

                    comboBox_SeekTOF.SelectedIndex = seekTOF.TryGetValue(value_seekTOF, out int index) ? index : 0;
                }

                if (rfidConfigArrayEx.Count >= 22)
                {
                    //Step Size ( inch )
                    string value_stepSize = rfidConfigArrayEx[21];
                    // Step sizes arrive as names carrying a unit suffix and must match exactly.
                    Dictionary<string, int> stepSize = new Dictionary<string, int>
                    {
                        { "e0.05_in", 1 },
                        { "e0.1_in", 2 }
                    };

                    comboBox_StepSize_Inch.SelectedIndex = stepSize.TryGetValue(value_stepSize, out int index) ? index : 0;
                }

                if (rfidConfigArrayEx.Count >= 23)
                {
                    //Step Size ( mm )
                    string value_stepMm = rfidConfigArrayEx[22];
                    Dictionary<string, int> stepMm = new Dictionary<string, int>
                    {
                        { "e1.27_mm", 1 },
                        { "e2.54_mm", 2 }
                    };

                    comboBox_StepSize.SelectedIndex = stepMm.TryGetValue(value_stepMm, out int index) ? index : 0;
                }

                if (rfidConfigArrayEx.Count >= 24)
                {
                    //Total Distance ( inch )
                    string value_TotDistanceInch = rfidConfigArrayEx[23];
                    if (double.TryParse(value_TotDistanceInch, out double value_TotDistanceInch1))
                    {
                        if (value_TotDistanceInch1 >= 0.5 && value_TotDistanceInch1 <= 50)
                        {
                            // Half-inch steps from 0.5 to 50, with no extra 1 added because 0.5
                            // already selects 1. So 10 selects 20, 50 selects 100 and item 0 stays
                            // blank. A value between steps, such as 0.7, truncates to the lower
                            // step.
                            comboBox_TotalDistance_Inch.SelectedIndex = (int)(value_TotDistanceInch1 / 0.5);
                        }
                        else
                        {
                            comboBox_TotalDistance_Inch.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        comboBox_TotalDistance_Inch.SelectedIndex = 0;
                    }
                }

                if (rfidConfigArrayEx.Count >= 25)
                {
                    //Total Distance ( mm )
                    string value_TotDistanceMm = rfidConfigArrayEx[24];
                    if (double.TryParse(value_TotDistanceMm, out double value_TotDistanceMm1))
                    {
                        if (value_TotDistanceMm1 >= 12.7 && value_TotDistanceMm1 <= 1270)
                        {
                            // Steps of 12.7 mm from 12.7 to 1270, the millimetre form of the
                            // half-inch steps above: 12.7 selects 1, 127 selects 10 and 1270
                            // selects 100.
                            comboBox_TotalDistance.SelectedIndex = (int)(value_TotDistanceMm1 / 12.7);
                        }
                        else
                        {
                            comboBox_TotalDistance.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        comboBox_TotalDistance.SelectedIndex = 0;
                    }
                }

                if (rfidConfigArrayEx.Count >= 26)
                {
                    //Tag ID
                    string value_TagID = rfidConfigArrayEx[25];
                    // From here through the reader hardware version, values are copied as
                    // received. The exception is any value containing "Not Available" anywhere,
                    // which leaves the box empty.
                    if (value_TagID.Contains("Not Available"))
                    {
                        textBox_TagID.Text = "";
                    }
                    else
                    {
                        textBox_TagID.Text = value_TagID;
                    }
                }

                if (rfidConfigArrayEx.Count >= 27)
                {
                    //Silicon Name
                    string value_SiliconName = rfidConfigArrayEx[26];
                    if (value_SiliconName.Contains("Not Available"))
                    {
                        textBox_SiliconName.Text = "";
                    }
                    else
                    {
                        textBox_SiliconName.Text = value_SiliconName;
                    }
                }

                if (rfidConfigArrayEx.Count >= 28)
                {
                    //Tag PC
                    string value_TagPC = rfidConfigArrayEx[27];
                    if (value_TagPC.Contains("Not Available"))
                    {
                        textBox_TagPC.Text = "";
                    }
                    else
                    {
                        textBox_TagPC.Text = value_TagPC;
                    }
                }

                if (rfidConfigArrayEx.Count >= 29)
                {
                    //RFID Tags Passed
                    string value_TagPassed = rfidConfigArrayEx[28];
                    if (value_TagPassed.Contains("Not Available"))
                    {
                        textBox_RFIDTagsPassed.Text = "";
                    }
                    else
                    {
                        textBox_RFIDTagsPassed.Text = value_TagPassed;
                    }
                }

                if (rfidConfigArrayEx.Count >= 30)
                {
                    //Write Tags Fail
                    string value_WriteFail = rfidConfigArrayEx[29];
                    if (value_WriteFail.Contains("Not Available"))
                    {
                        textBox_WriteTagsFail.Text = "";
                    }
                    else
                    {
                        textBox_WriteTagsFail.Text = value_WriteFail;
                    }
                }

                if (rfidConfigArrayEx.Count >= 31)
                {
                    //Read Tags Fail
                    string value_ReadPassed = rfidConfigArrayEx[30];
                    if (value_ReadPassed.Contains("Not Available"))
                    {
                        textBox_ReadTagsFail.Text = "";
                    }
                    else
                    {
                        textBox_ReadTagsFail.Text = value_ReadPassed;
                    }
                }

                if (rfidConfigArrayEx.Count >= 32)
                {
                    //Lock Tags Fail
                    string value_LockPassed = rfidConfigArrayEx[31];
                    if (value_LockPassed.Contains("Not Available"))
                    {
                        textBox_LockTagsFail.Text = "";
                    }
                    else
                    {
                        textBox_LockTagsFail.Text = value_LockPassed;
                    }
                }

                if (rfidConfigArrayEx.Count >= 33)
                {
                    //RFID Tags Fail
                    string value_TagFail = rfidConfigArrayEx[32];
                    if (value_TagFail.Contains("Not Available"))
                    {
                        textBox_RFIDTagsFail.Text = "";
                    }
                    else
                    {
                        textBox_RFIDTagsFail.Text = value_TagFail;
                    }
                }

                if (rfidConfigArrayEx.Count >= 34)
                {
                    //RFID Tags Reader FW
                    string value_FW = rfidConfigArrayEx[33];
                    if (value_FW.Contains("Not Available"))
                    {
                        textBox_RFIDReaderFW.Text = "";
                    }
                    else
                    {
                        textBox_RFIDReaderFW.Text = value_FW;
                    }
                }

                if (rfidConfigArrayEx.Count >= 35)
                {
                    //RFID Tags Reader HW
                    string value_HW = rfidConfigArrayEx[34];
                    if (value_HW.Contains("Not Available"))
                    {
                        textBox_RFIDReaderHW.Text = "";
                    }
                    else
                    {
                        textBox_RFIDReaderHW.Text = value_HW;
                    }
                }

                if (rfidConfigArrayEx.Count >= 36)
                {
                    //Test Data Length
                    int value_LengthList = int.TryParse(rfidConfigArrayEx[35], out value_LengthList) ? value_LengthList : -1;
                    // Covers lengths from 16 to 256 in steps of 16: 16 selects 1, 128 selects 8,
                    // and 256 selects 16. Integer division sends 20 to 1. Non-integer text selects
                    // the blank entry.
                    if (value_LengthList >= 16 && value_LengthList <= 256)
                    {
                        comboBox_TestDataLength.SelectedIndex = value_LengthList / 16;
                    }
                    else
                    {
                        //"None" option
                        comboBox_TestDataLength.SelectedIndex = 0;
                    }
                }
            }
        }
    }
}
