/*
 * Polls one network-attached printer and writes what it learns into the shared deviceInfo record
 * and the NetType field. It reports the outcome as an integer code. After OpenCommandPort, one of
 * three routes runs. When support6101 is set, one batched keyed request is parsed into a
 * SortedList by Parser.Split6101Result. Otherwise a framed status reply is read byte by byte, and
 * then many text DIAGNOSTIC REPORT queries go out one at a time through CheckKeyword_Quick. When
 * support3007 is also set, that older route opens its own socket on json_port and only asks for a
 * MAC address in JSON.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;

namespace VELSANIX.GlobalData.Connection
{
    public partial class NET : IO_INTERFACE
    {
        /// <summary>
        /// StatusOnly matters only on the non-6101 route: when true, the status frame poll still
        /// runs but every DIAGNOSTIC REPORT query is skipped, while the 6101 route always reads its
        /// full key set. Return values are 0 when the poll completes, 1 when the command port or
        /// JSON socket cannot be opened, 2 when the status request cannot be sent, 3 for a short,
        /// misframed or empty reply, 7 when the printer reports Printing, and 8 for any exception.
        /// </summary>
        public override int GetDeviceInfo(bool StatusOnly = false)
        {
            try
            {

                // pByteResult collects the raw status frame on the older route and later holds the
                // 10B value on the 6101 route. pReadRecvData is the buffer that ReadByte fills,
                // and its first byte is appended after each successful call. pByteExtResult
                // carries each encoded diagnostic command.
                byte[] pByteResult = new byte[0];
                byte[] pReadRecvData = new byte[0];
                byte[] pByteExtResult = new byte[0];
                // When the command port cannot be opened, the record is marked Offline with a
                // fresh timestamp and 1 is returned. _last_update_success_time is left untouched,
                // so it keeps the time of the last good poll.
                if (!OpenCommandPort())
                {
                    deviceInfo._status = "Offline";
                    deviceInfo._last_update_time = DateTime.Now;
                    return 1;
                }
                // support6101 selects the batched keyed protocol in the else branch much further
                // down; everything in this branch talks to printers without it.
                if (!support6101)
                {
                    // A status of "EZP" is set by the VERSION query below when the firmware text
                    // contains that marker. It suppresses the status frame poll, so the status
                    // stays "EZP" and only the diagnostic queries run. With StatusOnly also true,
                    // nothing is queried at all and the method falls through to return 0.
                    if (!deviceInfo._status.Equals("EZP"))
                    {
                        //讀取狀態
                        // Three misframed replies end the poll as a short one does.
                        int tries = 0;
                        // Each pass sends the status request, drains every byte that arrives and
                        // checks the frame. The loop repeats only when a reply of eight or more
                        // bytes fails the framing test in the while clause.
                        do
                        {
                            // tries is pre-incremented, so passes 1, 2 and 3 proceed, and the
                            // fourth entry closes the port and returns 3.
                            if (++tries > 3)
                            {
                                ClosePort();
                                return 3;
                            }
                            // The result buffer is reset on every pass so that bytes from a
                            // rejected frame are not mixed into the next reply.
                            pByteResult = new byte[0];
                            // With support3007 the pass skips the byte status frame entirely. It
                            // copies _last_update_time into _last_update_success_time, replaces
                            // pStream with a new TCP socket to json_port and asks for the Ethernet
                            // MAC in JSON. It then returns from inside the loop, so the status
                            // decoding below never runs for these printers.
                            if (support3007)
                            {
                                deviceInfo._last_update_success_time = deviceInfo._last_update_time;
                                ClosePort();
                                pStream = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                pStream.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.DontLinger, false);
                                // BeginConnect starts the connection without blocking, and the
                                // WaitOne below bounds the wait by Global.ConnectTimeOut. If that
                                // expires, the socket is closed, pStream is set to null,
                                // currentProgress is set to -1 and 1 is returned.
                                IAsyncResult result = pStream.BeginConnect(_ip, json_port, null, null);
                                if (result.AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true))
                                {
                                    // 已經連上
                                    //Send請求獲取MAC Address Cmd
                                    String msg = "{ \"Command\": \"Cfg.Item\", \"From\": \"5502939\", \"TrackNo\": \"2\", \"Content\": {\"Ethernet.MAC\": null} }";
                                    // The JSON request is sent as UTF-8 with nothing appended. The
                                    // reply is read until the peer closes the connection (Receive
                                    // returns 0) or two seconds pass with no data.
                                    byte[] pReadBufferData = Encoding.UTF8.GetBytes(msg);
                                    pStream.Send(pReadBufferData);
                                    // receivedData accumulates text across chunks because one JSON
                                    // reply may arrive over several Receive calls.
                                    StringBuilder receivedData = new StringBuilder();
                                    byte[] buffer = new byte[1024];
                                    int bytesRead = 0;
                                    // 設置讀取超時時間（例如2秒）
                                    pStream.ReceiveTimeout = 2000;
                                    // Chunks of up to 1024 bytes are appended as UTF-8 text. A
                                    // receive timeout ends the loop normally with whatever has
                                    // arrived. Any other SocketException propagates to the outer
                                    // catch, and the method returns 8.
                                    do
                                    {
                                        try
                                        {
                                            //Recive請求獲取MAC Address
                                            bytesRead = pStream.Receive(buffer);
                                            if (bytesRead > 0)
                                            {
                                                receivedData.Append(Encoding.UTF8.GetString(buffer, 0, bytesRead));
                                            }
                                        }
                                        catch (SocketException ex)
                                        {
                                            // 捕獲超時異常
                                            if (ex.SocketErrorCode == SocketError.TimedOut)
                                            {
                                                break; // 超時退出循環
                                            }
                                            throw; // 其他異常重新拋出
                                        }
                                    } while (bytesRead > 0);
                                    // The reply is parsed only when it contains "Content". An
                                    // empty reply after a timeout therefore leaves _eth_mac
                                    // unchanged and still ends in the return 0 below.
                                    string result0 = receivedData.ToString();
                                    bool Get_MAC_Failed = false;
                                    if (result0.Contains("Content"))
                                    {
                                        // JObject.Parse needs the whole buffer to be a single JSON
                                        // object, so text with anything around it throws and the
                                        // method returns 8. When Ethernet.MAC is absent, the
                                        // indexer yields null and the ToString call throws, with
                                        // the same result.
                                        string str = JObject.Parse(result0)["Content"]["Ethernet.MAC"].ToString();
                                        // There are four outcomes. A 12-character value is taken
                                        // as bare hex digits and gets colons inserted. A
                                        // 17-character value is stored as is. "Error.NotAvail"
                                        // switches to the Wi-Fi MAC query. Any other length
                                        // throws, and the outer catch turns that into 8.
                                        if (str.Length != 12)
                                        {
                                            if (str.Equals("Error.NotAvail"))
                                            {
                                                Get_MAC_Failed = true;
                                            }
                                            else if (str.Length==17)
                                            {
                                                deviceInfo._eth_mac = str;
                                            }
                                            else
                                            {
                                                throw new ArgumentException("Invalid MAC address length.");
                                            }
                                        }
                                        else
                                        {
                                            // Inserts a colon after every pair except the last.
                                            // For "0011AABBCCDD" the loop runs i = 0, 2, 4, 6, 8,
                                            // 10, adding a colon while i < 10, which gives
                                            // "00:11:AA:BB:CC:DD".
                                            string formatted = "";
                                            for (int i = 0; i < str.Length; i += 2)
                                            {
                                                formatted += str.Substring(i, 2);
                                                if (i < str.Length - 2)
                                                    formatted += ":";
                                            }
                                            deviceInfo._eth_mac = formatted;
                                        }
                                    }
                                    // The Ethernet socket is closed before the optional Wi-Fi
                                    // query, which opens a fresh connection to the same address
                                    // and port.
                                    ClosePort();
                                    // Only the "Error.NotAvail" answer leads here. The second
                                    // exchange repeats the connect, send and timed receive with
                                    // WiFi.MAC as the requested item.
                                    if (Get_MAC_Failed)
                                    {
                                        pStream = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                        pStream.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, false);
                                        result = pStream.BeginConnect(_ip, json_port, null, null);
                                        if (result.AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true))
                                        {
                                            // Same framing as the Ethernet request; only the item
                                            // name inside Content differs, and the reply is read
                                            // with the same two-second receive timeout.
                                            msg = "{ \"Command\": \"Cfg.Item\", \"From\": \"5502939\", \"TrackNo\": \"2\", \"Content\": {\"WiFi.MAC\": null} }";
                                            pReadBufferData = Encoding.UTF8.GetBytes(msg);
                                            pStream.Send(pReadBufferData);
                                            receivedData = new StringBuilder();
                                            buffer = new byte[1024];
                                            bytesRead = 0;
                                            // 設置讀取超時時間（例如2秒）
                                            pStream.ReceiveTimeout = 2000;
                                            do
                                            {
                                                try
                                                {
                                                    //Recive請求獲取MAC Address
                                                    bytesRead = pStream.Receive(buffer);
                                                    if (bytesRead > 0)
                                                    {
                                                        receivedData.Append(Encoding.UTF8.GetString(buffer, 0, bytesRead));
                                                    }
                                                }
                                                catch (SocketException ex)
                                                {
                                                    // 捕獲超時異常
                                                    if (ex.SocketErrorCode == SocketError.TimedOut)
                                                    {
                                                        break; // 超時退出循環
                                                    }
                                                    throw; // 其他異常重新拋出
                                                }
                                            } while (bytesRead > 0);
                                            result0 = receivedData.ToString();
                                            if (result0.Contains("Content"))
                                            {
                                                var hashResult = JObject.Parse(result0);
                                                // SelectToken uses bracket syntax because the key
                                                // itself contains a dot. A missing key leaves
                                                // _wifi_mac and NetType unchanged instead of
                                                // throwing. Unlike the Ethernet case, only a
                                                // 12-character value is accepted here; anything else
                                                // throws and ends in 8.
                                                if (hashResult.SelectToken("Content['WiFi.MAC']") != null)
                                                {
                                                    string str = hashResult["Content"]["WiFi.MAC"].ToString();
                                                    if (str.Length != 12)
                                                    {
                                                        throw new ArgumentException("Invalid MAC address length.");
                                                    }
                                                    else
                                                    {
                                                        string formatted = "";
                                                        for (int i = 0; i < str.Length; i += 2)
                                                        {
                                                            formatted += str.Substring(i, 2);
                                                            if (i < str.Length - 2)
                                                                formatted += ":";
                                                        }
                                                        // A Wi-Fi MAC answer is the only way this JSON route
                                                        // sets NetType; it marks the printer as reached over
                                                        // Wi-Fi.
                                                        deviceInfo._wifi_mac = formatted;
                                                        NetType = "Wi-Fi";
                                                    }
                                                }
                                                ClosePort();                                               
                                            }
                                        }
                                        else
                                        {
                                            // 連接超時
                                            pStream.Close();
                                            pStream = null;
                                            currentProgress = -1;
                                            return 1;
                                        }
                                    }
                                    
                                    
                                }
                                else
                                {
                                    // 連接超時
                                    pStream.Close();
                                    pStream = null;
                                    currentProgress = -1;
                                    return 1;
                                }
                                // Once connected, the JSON route always ends the poll here with 0,
                                // whether or not a MAC was found. The _last_update_success_time
                                // copy made before connecting is the only timestamp it updates.
                                return 0;
                            }
                            else if (!SendLargeData(Parser.PrinterExtAskCmd, true))
                            {
                                // If the status request cannot be sent, the port is closed, the
                                // record is marked Offline with a new timestamp, and 2 is
                                // returned.
                                ClosePort();
                                deviceInfo._status = "Offline";
                                deviceInfo._last_update_time = DateTime.Now;
                                return 2;
                            }
                            // The one-second pause gives the printer time to send the whole frame
                            // before it is drained. ReadByte is then called until it returns
                            // false, and pByteResult grows by one element per byte received.
                            Thread.Sleep(1000);
                            int index = 0;
                            while (ReadByte(ref pReadRecvData))
                            {
                                index++;
                                Array.Resize<byte>(ref pByteResult, index);
                                pByteResult[index - 1] = pReadRecvData[0];
                            }
                            // With fewer than eight bytes the frame cannot be checked, so 3 is
                            // returned at once instead of retrying. The while test then requires
                            // byte 0 to be 0x02 (STX), byte 5 to be 0x03 (ETX), and bytes 6 and 7
                            // to be CR and LF. That leaves bytes 1 to 4 as the four status bytes.
                            if (pByteResult.Length < 8)
                                return 3;
                        } while (pByteResult[0] != 0x02 || pByteResult[5] != 0x03 || pByteResult[6] != 0x0D || pByteResult[7] != 0x0A);
                        // When all four status bytes equal 0x40, the status is Ready. Otherwise
                        // the status starts as Ready and four groups of mask tests follow, one per
                        // byte. Each group can overwrite what an earlier group set, so byte 4 wins
                        // over byte 3, byte 3 over byte 2, and byte 2 over byte 1. For example,
                        // bytes 0x42, 0x40, 0x40, 0x41 first give Printing and then Out of Paper,
                        // which is what gets stored.
                        if (pByteResult[1] == 0x40 && pByteResult[2] == 0x40 && pByteResult[3] == 0x40 && pByteResult[4] == 0x40)
                            deviceInfo._status = "Ready";
                        else
                        {
                            deviceInfo._status = "Ready";
                            //印刷中
                            if ((pByteResult[1] & 0x42) == 0x42 || (pByteResult[1] & 0x46) == 0x46 || (pByteResult[1] & 0x50) == 0x50)
                                deviceInfo._status = "Printing";
                            //暫停
                            else if ((pByteResult[1] & 0x60) == 0x60)
                                deviceInfo._status = "Pause";
                            //fatal error
                            if ((pByteResult[2] & 0x60) == 0x60)
                                deviceInfo._status = "Unhealthy TPH Dots";
                            else if ((pByteResult[2] & 0x41) == 0x41)
                                deviceInfo._status = "Paper Low";
                            else if ((pByteResult[2] & 0x42) == 0x42)
                                deviceInfo._status = "Ribbon Low";
                            else if ((pByteResult[2] & 0x44) == 0x44)
                                deviceInfo._status = "Low Battery";
                            // Within one byte the first matching mask wins because the tests are
                            // chained with else if. A byte 3 of 0x43 matches 0x41 first and
                            // reports Over Heat.
                            if ((pByteResult[3] & 0x41) == 0x41 || (pByteResult[3] & 0x42) == 0x42)
                                deviceInfo._status = "Over Heat";
                            else if ((pByteResult[3] & 0x44) == 0x44)
                                deviceInfo._status = "Print Head Error";
                            else if ((pByteResult[3] & 0x48) == 0x48)
                                deviceInfo._status = "Cutter Jam";
                            else if ((pByteResult[3] & 0x50) == 0x50)
                                deviceInfo._status = "Insufficient Memory";
                            // A byte 4 of 0x61 matches 0x41 before the 0x60 test is reached, so it
                            // reports Out of Paper rather than Head Open.
                            if ((pByteResult[4] & 0x41) == 0x41)
                                deviceInfo._status = "Out of Paper";
                            else if ((pByteResult[4] & 0x42) == 0x42)
                                deviceInfo._status = "Paper Jam";
                            else if ((pByteResult[4] & 0x44) == 0x44)
                                deviceInfo._status = "Out of Ribbon";
                            else if ((pByteResult[4] & 0x48) == 0x48)
                                deviceInfo._status = "Ribbon Encoder Err.";
                            else if ((pByteResult[4] & 0x60) == 0x60)
                                deviceInfo._status = "Head Open";
                            // Other Error is reported only when no group moved the status away
                            // from Ready. A byte 1 of 0x45 matches none of the Printing or Pause
                            // masks: 0x45 & 0x42 is 0x40, & 0x46 is 0x44, & 0x50 is 0x40, and &
                            // 0x60 is 0x40. So it falls through and ends up here.
                            if (deviceInfo._status.Equals("Ready") && (pByteResult[1] & 0x45) == 0x45)
                                deviceInfo._status = "Other Error";
                        }
                    }
                    // The rest of this branch runs only for a full poll, with each item sent as a
                    // separate text command. A CheckKeyword_Quick result of 0 is taken as success,
                    // with strDATA holding the reply. Any other result leaves the matching
                    // deviceInfo field at its previous value.
                    if (!StatusOnly)
                    {
                        // A printer that is printing is not queried further, and 7 is returned.
                        // None of the diagnostic fields or timestamps change during that poll.
                        if (deviceInfo._status.Equals("Printing"))
                            return 7;
                        // strDATA is reused as the reply buffer for every query below, so each
                        // value has to be taken out before the next CheckKeyword_Quick call
                        // overwrites it.
                        string strDATA = "";

                    //補償
                    byte[] pByteCompense = Encoding.UTF8.GetBytes(Parser.InterFaceCmd[3]);
                        if (CheckKeyword_Quick(pByteCompense, ref strDATA, false,1000) == 0) { Parser.SplitDiagResult(strDATA); }

                        //型號、韌體版本
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT VERSION\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            string _version = Parser.SplitDiagResult(strDATA);
                            // LastIndexOf > 0 requires the marker to appear after the first
                            // character. When it is present, the status becomes "EZP", which makes
                            // the next poll skip the status frame. When it has vanished from a
                            // printer already marked "EZP", the status is reset to Ready.
                            int EZPindex = _version.LastIndexOf("EZP");
                            if (EZPindex > 0)
                                deviceInfo._status = "EZP";
                            else if ((deviceInfo._status == "EZP") && (EZPindex == -1))
                                deviceInfo._status = "Ready";
                            // The version text is split on "Version: " and used only when it
                            // yields exactly two non-empty parts. For example, "ModelA Version:
                            // 1.0" gives model "ModelA" and firmware "1.0" after trimming. Text
                            // with the separator missing or repeated is ignored.
                            string[] infos = _version.Split(new string[] { "Version: " }, StringSplitOptions.RemoveEmptyEntries);
                            if (infos.Length == 2)
                            {
                                deviceInfo._model_name = infos[0].Trim();
                                deviceInfo._fw_version = infos[1].Trim();
                            }
                        }

                        //網路類型
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT LASTUSEDIP\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            // The local _ip holds the printer's last used address and shadows the
                            // field, so this._ip is the address this connection was opened to. A
                            // match means Ethernet; anything else means Wi-Fi. When this query
                            // fails, NetType keeps its value from an earlier poll, and both
                            // printer-name queries below depend on it.
                            string _ip = Parser.SplitDiagResult(strDATA);
                            if (this._ip.Equals(_ip))
                                NetType = "Ethernet";
                            else
                                NetType = "Wi-Fi";                            
                        }

                        //網路名稱
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT NETNAME\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            string _name = Parser.SplitDiagResult(strDATA);
                            // The network name is taken only when NetType says Ethernet, and the
                            // Wi-Fi name query further down only when it says Wi-Fi. So at most
                            // one of the two sets _printer_name per poll.
                            if (NetType.Equals("Ethernet"))
                                deviceInfo._printer_name = _name;
                        }

                        //有線MAC Address
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT MACADDR\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            // The MAC reply goes through SplitDiagResult twice, while every other
                            // item here takes a single pass.
                            string _name = Parser.SplitDiagResult(Parser.SplitDiagResult(strDATA));
                            deviceInfo._eth_mac = _name;
                        }

                        //機種ID
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT EDITION\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            string _Edition = Parser.SplitDiagResult(strDATA);
                            // Only a value that Parser.IsNumeric accepts is converted and stored;
                            // otherwise _edition keeps its previous value.
                            if (Parser.IsNumeric(_Edition))
                                deviceInfo._edition = Convert.ToInt32(_Edition);

                        }
                        //序號
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SERIAL\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            string _Serial = Parser.SplitDiagResult(strDATA);
                            deviceInfo._serial = _Serial;
                        }

                        //列印公里數
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT TPHMILAGE\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            string _Mileage = Parser.SplitDiagResult(strDATA);
                            deviceInfo._mileage = _Mileage;
                        }
                        // The MILAGE query is a fallback, sent only when the TPHMILAGE step left
                        // _mileage as an empty string. If TPHMILAGE failed but an earlier poll had
                        // stored a value, that older value is kept and no fallback is sent.
                        if (deviceInfo._mileage.Equals(""))
                        {
                            //列印公里數
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT MILAGE\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                            {
                                string _Mileage = Parser.SplitDiagResult(strDATA);
                                deviceInfo._mileage = _Mileage;
                            }
                        }

                        //DPI
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DPI\r\n");
                        // _dpi and _psn_dpi are stored as text, and only after Parser.IsNumeric
                        // accepts the reply.
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            string _DPI = Parser.SplitDiagResult(strDATA);
                            if (Parser.IsNumeric(_DPI))
                                deviceInfo._dpi = (_DPI);

                        }

                        //PSN DPI
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNTPHDPI\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false, 100) == 0)
                        {
                            string _DPI = Parser.SplitDiagResult(strDATA);
                            if (Parser.IsNumeric(_DPI))
                                deviceInfo._psn_dpi = _DPI;

                        }

                        //Wi-Fi功能
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ISWIFI\r\n");
                        // "1" becomes true and any other numeric text false. A non-numeric reply
                        // also sets false, while a failed query leaves IsWiFi unchanged.
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            string _IsWiFi = Parser.SplitDiagResult(strDATA);
                            if (Parser.IsNumeric(_IsWiFi))
                                deviceInfo.IsWiFi = Convert.ToBoolean(_IsWiFi.Equals("1") ? 1 : 0);
                            else
                                deviceInfo.IsWiFi = false;
                        }


                        //WiFi名稱
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIPRINTNAME\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            string _name = Parser.SplitDiagResult(strDATA);
                            if (NetType.Equals("Wi-Fi"))
                                deviceInfo._printer_name = _name;
                        }

                        //WiFi MAC Address
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIMAC\r\n");
                        // The Wi-Fi and Bluetooth MAC and version replies are stored as received.
                        // The colon formatting from the JSON route is not applied here.
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            string _name = Parser.SplitDiagResult(strDATA);
                            deviceInfo._wifi_mac = _name;
                        }

                        //WiFi 版本
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIVER\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false, 100) == 0)
                        {
                            string _name = Parser.SplitDiagResult(strDATA);
                            deviceInfo._wifi_version = _name;
                        }

                        //藍芽功能
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ISBT\r\n");
                        // Same conversion rule as IsWiFi: numeric "1" gives true, other text gives
                        // false, and a failed query leaves IsBT as it was.
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA,false, 100) == 0)
                        {
                            string _IsBT = Parser.SplitDiagResult(strDATA);
                            if (Parser.IsNumeric(_IsBT))
                                deviceInfo.IsBT = Convert.ToBoolean(_IsBT.Equals("1") ? 1 : 0);
                            else
                                deviceInfo.IsBT = false;
                        }

                        //藍芽版本
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT BTVERSION\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA,false, 100) == 0)
                        {
                            string _name = Parser.SplitDiagResult(strDATA);
                            deviceInfo._bt_version = _name;
                        }

                        //藍芽MAC Address
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT BTLOCALMAC\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA,false, 100) == 0)
                        {
                            string _name = Parser.SplitDiagResult(strDATA);
                            deviceInfo._bt_mac = _name;
                        }

                        // _last_update_time is stamped here, after the identity queries and before
                        // the battery and reporting ones. It is copied into
                        // _last_update_success_time at the end of the method.
                        deviceInfo._last_update_time = DateTime.Now;

                        ///////// 優化項目 /////////
                        //電池容量
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMBREMCAPCITY\r\n");
                        // Battery capacity is kept only when numeric. Battery health from SMBLIFE
                        // is stored as whatever text arrives.
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                        {
                            string _temp = Parser.SplitDiagResult(strDATA);
                            if (Parser.IsNumeric(_temp))
                                deviceInfo._battery_capacity = _temp;
                        }

                        //電池壽命
                        pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMBLIFE\r\n");
                        if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false, 100) == 0)
                        {
                            string _temp = Parser.SplitDiagResult(strDATA);
                            deviceInfo._battery_health = _temp;
                        }

                        // Global.OpenReportingFunction decides whether the reporting items below
                        // are read or cleared. When it is off, the text fields become empty
                        // strings and the Current and Next counters become "0". This overwrites
                        // values stored by an earlier poll that ran with reporting enabled.
                        if (Global.OpenReportingFunction)
                        {
                            //TPH序號
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT TPHSERIAL\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                            {
                                string _temp = Parser.SplitDiagResult(strDATA);
                                // These reporting replies have CR and LF removed after
                                // SplitDiagResult, so each value is stored as a single line.
                                deviceInfo._tph_serial = _temp.Replace("\r", "").Replace("\n", "");
                            }

                            //Cutter序號
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT CUTSERIAL\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                            {
                                string _temp = Parser.SplitDiagResult(strDATA);
                                deviceInfo._cutter_serial = _temp.Replace("\r", "").Replace("\n", "");
                            }

                            //Cutter累計切刀數
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT CUTCOUNTER\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                            {
                                string _temp = Parser.SplitDiagResult(strDATA);
                                deviceInfo._cutter_count = _temp.Replace("\r", "").Replace("\n", "");
                            }

                            //列印張數
                            pByteExtResult = Encoding.UTF8.GetBytes("OUT GETSETTING$(\"SYSTEM\",\"RECORD\",\"LABEL COUNTER\")\r\n");
                            // The label counter is read with a GETSETTING$ expression rather than
                            // a DIAGNOSTIC REPORT item. Its reply still goes through the same
                            // SplitDiagResult step.
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                            {
                                string _temp = Parser.SplitDiagResult(strDATA);
                                deviceInfo._print_count = _temp.Replace("\r", "").Replace("\n", "");
                            }

                            //列印速度
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SPEED\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA,false,100) == 0)
                            {
                                string _temp = Parser.SplitDiagResult(strDATA);
                                deviceInfo._speed = _temp.Replace("\r", "").Replace("\n", "");
                            }

                            //列印濃度
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DENSITY\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA,false,100) == 0)
                            {
                                string _temp = Parser.SplitDiagResult(strDATA);
                                deviceInfo._density = _temp.Replace("\r", "").Replace("\n", "");
                            }

                            //標籤寬度
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PAPERWIDTH\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA,false,100) == 0)
                            {
                                string _temp = Parser.SplitDiagResult(strDATA);
                                deviceInfo._label_w = _temp.Replace("\r", "").Replace("\n", "");
                            }

                            //標籤長度
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PAPERHEIGHT\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA,false,100) == 0)
                            {
                                string _temp = Parser.SplitDiagResult(strDATA);
                                deviceInfo._label_h = _temp.Replace("\r", "").Replace("\n", "");
                            }

                            //組件耗材 Current  Next
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNMAINTAININFO\r\n");
                            // The maintenance reply is used raw, not through SplitDiagResult, and
                            // is split on CRLF with empty lines dropped. Its layout is a header
                            // whose text after the slash is the component count N, then N
                            // component entries. Next comes an entry whose text after the slash is
                            // the consumable count M, then M consumable entries.
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                            {
                                string mt_info = strDATA;
                                if (!mt_info.Equals(""))
                                {

                                    Console.WriteLine(mt_info);
                                    string[] Maintain_lines = mt_info.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                    if (Parser.IsNumeric(Parser.AfterSlash(Maintain_lines[0])))//組件
                                    {
                                        int count_num = Convert.ToInt32(Parser.AfterSlash(Maintain_lines[0]));
                                        // With N = 7 and M = 2, more than 8 entries are required
                                        // to get past this check. Entries 1 to 7 fill Maintenance,
                                        // TPH, Gear, Peeler, Platen, Unwinder and Rewinder. Entry
                                        // 8 holds M, and entries 9 and 10 fill Cutter and Label.
                                        // Components past the seventh and consumables past the
                                        // second are split but not stored.
                                        if (Maintain_lines.Length > count_num + 1)
                                        {
                                            if (Parser.IsNumeric(Parser.AfterSlash(Maintain_lines[count_num + 1])))//耗材
                                            {
                                                // The consumable count is read from the entry right
                                                // after the last component, so the value of N
                                                // decides where every later entry is looked for.
                                                int count_num2 = Convert.ToInt32(Parser.AfterSlash(Maintain_lines[count_num + 1]));
                                                //組件部分
                                                for (int i = 1; i < (1 + count_num); i++)
                                                {
                                                    // Component entries pass through Parser.AfterSlash
                                                    // before being split on ':'. Each must yield at
                                                    // least four fields, in the order current, next,
                                                    // condition, enable. Fewer fields raise an
                                                    // IndexOutOfRangeException, which the outer catch
                                                    // turns into 8.
                                                    string[] viewitem_info = Parser.AfterSlash(Maintain_lines[i]).Split(':');
                                                    switch (i)
                                                    {
                                                        case 1:
                                                            deviceInfo.Maintenance_Current = viewitem_info[0];
                                                            deviceInfo.Maintenance_Next = viewitem_info[1];
                                                            deviceInfo.Maintenance_Condition = viewitem_info[2];
                                                            deviceInfo.Maintenance_Enable = viewitem_info[3];
                                                            break;
                                                        case 2:
                                                            deviceInfo.TPH_Current = viewitem_info[0];
                                                            deviceInfo.TPH_Next = viewitem_info[1];
                                                            deviceInfo.TPH_Condition = viewitem_info[2];
                                                            deviceInfo.TPH_Enable = viewitem_info[3];
                                                            break;
                                                        case 3:
                                                            deviceInfo.Gear_Current = viewitem_info[0];
                                                            deviceInfo.Gear_Next = viewitem_info[1];
                                                            deviceInfo.Gear_Condition = viewitem_info[2];
                                                            deviceInfo.Gear_Enable = viewitem_info[3];
                                                            break;
                                                        case 4:
                                                            deviceInfo.Peeler_Current = viewitem_info[0];
                                                            deviceInfo.Peeler_Next = viewitem_info[1];
                                                            deviceInfo.Peeler_Condition = viewitem_info[2];
                                                            deviceInfo.Peeler_Enable = viewitem_info[3];
                                                            break;
                                                        case 5:
                                                            deviceInfo.Platen_Current = viewitem_info[0];
                                                            deviceInfo.Platen_Next = viewitem_info[1];
                                                            deviceInfo.Platen_Condition = viewitem_info[2];
                                                            deviceInfo.Platen_Enable = viewitem_info[3];
                                                            break;
                                                        case 6:
                                                            deviceInfo.Unwinder_Current = viewitem_info[0];
                                                            deviceInfo.Unwinder_Next = viewitem_info[1];
                                                            deviceInfo.Unwinder_Condition = viewitem_info[2];
                                                            deviceInfo.Unwinder_Enable = viewitem_info[3];
                                                            break;
                                                        case 7:
                                                            deviceInfo.Rewinder_Current = viewitem_info[0];
                                                            deviceInfo.Rewinder_Next = viewitem_info[1];
                                                            deviceInfo.Rewinder_Condition = viewitem_info[2];
                                                            deviceInfo.Rewinder_Enable = viewitem_info[3];
                                                            break;
                                                    }
                                                }

                                                //耗材部分
                                                for (int i = 1; i < (1 + count_num2); i++)
                                                {
                                                    // Consumable entries are split on ':' directly,
                                                    // without Parser.AfterSlash, starting at index
                                                    // count_num + 2. If the reply has fewer than M such
                                                    // entries, the index throws and the method returns
                                                    // 8.
                                                    string[] viewitem_info = Maintain_lines[i + count_num + 1].Split(':');
                                                    switch (i)
                                                    {
                                                        case 1:
                                                            deviceInfo.Cutter_Current = viewitem_info[0];
                                                            deviceInfo.Cutter_Next = viewitem_info[1];
                                                            deviceInfo.Cutter_Condition = viewitem_info[2];
                                                            deviceInfo.Cutter_Enable = viewitem_info[3];
                                                            break;
                                                        case 2:
                                                            deviceInfo.Label_Current = viewitem_info[0];
                                                            deviceInfo.Label_Next = viewitem_info[1];
                                                            deviceInfo.Label_Condition = viewitem_info[2];
                                                            deviceInfo.Label_Enable = viewitem_info[3];
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            //維護狀態
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNMAINTAINSTATUS\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false, 100) == 0)
                            {
                                string mt_sta = Parser.SplitDiagResult(strDATA);
                                deviceInfo.Maintenance_Status = mt_sta;
                            }

                            //紙張資訊
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNMEDIAINFO\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA,false,100) == 0)
                            {
                                string _info = strDATA;
                                // The media and ribbon replies are stored raw, except that their
                                // final character is removed. An empty reply is stored as empty
                                // without trimming.
                                if (_info.Length > 0)
                                    _info = _info.Substring(0, _info.Length - 1);
                                deviceInfo.PaperInfo = _info;
                            }

                            //色帶資訊
                            pByteExtResult = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNRIBBOINFO\r\n");
                            if (CheckKeyword_Quick(pByteExtResult, ref strDATA, false,100) == 0)
                            {
                                string _info = strDATA;
                                if (_info.Length > 0)
                                    _info = _info.Substring(0, _info.Length - 1);
                                deviceInfo.RibbonInfo = _info;
                            }
                        }
                        else
                        {

                            deviceInfo._tph_serial = "";
                            deviceInfo._cutter_serial = "";
                            deviceInfo._cutter_count = "";
                            deviceInfo._print_count = "";
                            deviceInfo._speed = "";
                            deviceInfo._density = "";
                            deviceInfo._label_w = "";
                            deviceInfo._label_h = "";

                            deviceInfo. Maintenance_Current = "0";
                            deviceInfo.Maintenance_Next = "0";
                            deviceInfo.TPH_Current = "0";
                            deviceInfo.TPH_Next = "0";
                            deviceInfo.Gear_Current = "0";
                            deviceInfo.Gear_Next = "0";
                            deviceInfo.Peeler_Current = "0";
                            deviceInfo.Peeler_Next = "0";
                            deviceInfo.Platen_Current = "0";
                            deviceInfo.Platen_Next = "0";
                            deviceInfo.Unwinder_Current = "0"; 
                            deviceInfo.Unwinder_Next = "0";
                            deviceInfo.Rewinder_Current = "0";
                            deviceInfo.Rewinder_Next = "0";
                            deviceInfo.Cutter_Current = "0";
                            deviceInfo.Cutter_Next = "0";
                            deviceInfo.Label_Current = "0";
                            deviceInfo.Label_Next = "0";

                            deviceInfo.Maintenance_Status = "";
                            deviceInfo.PaperInfo = "";
                            deviceInfo.RibbonInfo = "";
                        }
                    }
                }
                else
                {
                    // On the 6101 route all values come from two requests sent through
                    // CheckKeyword_WithoutOpen. Each expects a reply ending in ETX (0x03) and
                    // passes a timeout argument of 2000.
                    string strDATA = "";
                    byte[] pByteCompense = new byte[0];
                    byte[] pByteCutCompense = new byte[0];
                    // ALL_DATA is looked up by the same key codes listed in the request. Every
                    // deviceInfo field below is read only when its key is present, so a key the
                    // printer leaves out keeps that field's previous value.
                    SortedList ALL_DATA = new SortedList();

                    #region //最終版
                    {
                        // The request is ESC, STX, the letter R, a semicolon-separated list of key
                        // codes, then ETX. The six keys after 10B's list are appended only when
                        // Global.OpenReportingFunction is on, and those keys are read only inside
                        // the matching reporting block below.
                        pByteCompense = Encoding.UTF8.GetBytes("\x1B\x02R10B;001;003;020;023;040;101;102;104;105;10A;201;202;204;205;401;405;406;601;602;606;501;512;516;B03;B07" + (Global.OpenReportingFunction ? ";022;P01;P03;P10;P14;P23" : "") + "\x03");
                        SortedList tmp = new SortedList();
                        // E007 is sent as a separate request, and its reply goes into tmp. The
                        // Wi-Fi version is read from tmp, not from ALL_DATA.
                        pByteCutCompense = Encoding.UTF8.GetBytes("\u001B\u0002E007\u0003");
                        // Each reply is parsed only when the call returns 0. A failed batch leaves
                        // ALL_DATA empty, which ends the poll as Offline just below.
                        if (CheckKeyword_WithoutOpen(pByteCompense, "\x03", ref strDATA,false, 2000) == 0)
                        {
                            ALL_DATA = Parser.Split6101Result(strDATA);
                        }
                        if (CheckKeyword_WithoutOpen(pByteCutCompense, "\x03", ref strDATA, false, 2000) == 0)
                        {
                            tmp = Parser.Split6101Result(strDATA);
                        }
                        // An empty key list and a list without 10B are both treated as no reply.
                        // The port is closed, the status becomes Offline, and 3 is returned before
                        // any other field is touched.
                        if (ALL_DATA.Count > 0)
                        {
                            // The 10B value is prefixed with a space so its four characters land
                            // at indices 1 to 4. Those are the positions the status bytes hold in
                            // the older route's framed reply, so the same mask tests apply
                            // unchanged. A value shorter than four characters makes the indexing
                            // throw, and the method returns 8.
                            if (ALL_DATA.Contains("10B"))
                            {
                                //狀態
                                pByteResult = Encoding.ASCII.GetBytes(" " + ALL_DATA["10B"]);
                                if (pByteResult[1] == 0x40 && pByteResult[2] == 0x40 && pByteResult[3] == 0x40 && pByteResult[4] == 0x40)
                                    deviceInfo._status = "Ready";
                                else
                                {
                                    // In the byte 2 group, a value of 0x44 fails the 0x60, 0x41
                                    // and 0x42 tests (each AND gives 0x40) and reports Low
                                    // Battery. A value of 0x60 or 0x61 reports Unhealthy TPH Dots
                                    // first.
                                    deviceInfo._status = "Ready";
                                    //印刷中
                                    if ((pByteResult[1] & 0x42) == 0x42 || (pByteResult[1] & 0x46) == 0x46 || (pByteResult[1] & 0x50) == 0x50)
                                        deviceInfo._status = "Printing";
                                    //暫停
                                    else if ((pByteResult[1] & 0x60) == 0x60)
                                        deviceInfo._status = "Pause";
                                    //fatal error
                                    if ((pByteResult[2] & 0x60) == 0x60)
                                        deviceInfo._status = "Unhealthy TPH Dots";
                                    else if ((pByteResult[2] & 0x41) == 0x41)
                                        deviceInfo._status = "Paper Low";
                                    else if ((pByteResult[2] & 0x42) == 0x42)
                                        deviceInfo._status = "Ribbon Low";
                                    else if ((pByteResult[2] & 0x44) == 0x44)
                                        deviceInfo._status = "Low Battery";
                                    // In the byte 3 group, a value of 0x50 gives 0x40 against
                                    // 0x41, 0x42, 0x44 and 0x48, and reports Insufficient Memory.
                                    if ((pByteResult[3] & 0x41) == 0x41 || (pByteResult[3] & 0x42) == 0x42)
                                        deviceInfo._status = "Over Heat";
                                    else if ((pByteResult[3] & 0x44) == 0x44)
                                        deviceInfo._status = "Print Head Error";
                                    else if ((pByteResult[3] & 0x48) == 0x48)
                                        deviceInfo._status = "Cutter Jam";
                                    else if ((pByteResult[3] & 0x50) == 0x50)
                                        deviceInfo._status = "Insufficient Memory";
                                    // In the byte 4 group, 0x44 reports Out of Ribbon and 0x48
                                    // reports Ribbon Encoder Err.; either one replaces whatever
                                    // bytes 1 to 3 set.
                                    if ((pByteResult[4] & 0x41) == 0x41)
                                        deviceInfo._status = "Out of Paper";
                                    else if ((pByteResult[4] & 0x42) == 0x42)
                                        deviceInfo._status = "Paper Jam";
                                    else if ((pByteResult[4] & 0x44) == 0x44)
                                        deviceInfo._status = "Out of Ribbon";
                                    else if ((pByteResult[4] & 0x48) == 0x48)
                                        deviceInfo._status = "Ribbon Encoder Err.";
                                    else if ((pByteResult[4] & 0x60) == 0x60)
                                        deviceInfo._status = "Head Open";
                                    if (deviceInfo._status.Equals("Ready") && (pByteResult[1] & 0x45) == 0x45)
                                        deviceInfo._status = "Other Error";
                                }

                            }
                            else
                            {
                                ClosePort();
                                deviceInfo._status = "Offline";
                                deviceInfo._last_update_time = DateTime.Now;
                                return 3;
                            }
                            // Key 101 holds Base64 text, which is decoded as UTF-8 and split on
                            // "Version: " the same way as the older VERSION reply. Invalid Base64
                            // throws a FormatException, and the poll returns 8. No EZP check is
                            // made on this route.
                            if (ALL_DATA.Contains("101"))
                            {
                                var _version_info = Encoding.GetEncoding("utf-8").GetString(Convert.FromBase64String((string)ALL_DATA["101"])).Split(new string[] { "Version: " }, StringSplitOptions.RemoveEmptyEntries);
                                if (_version_info.Length == 2)
                                {
                                    deviceInfo._model_name = _version_info[0].Trim();
                                    deviceInfo._fw_version = _version_info[1].Trim();
                                }
                            }
                            if (ALL_DATA.Contains("606"))
                            {
                                // Key 606 is compared with the address this connection uses. A
                                // match means Ethernet with the name from 601; otherwise it is
                                // Wi-Fi with the name from 516. Both names are Base64 and decoded
                                // as UTF-8. Without 606, neither NetType nor _printer_name
                                // changes.
                                if (_ip.Equals((string)ALL_DATA["606"]))
                                {
                                    if (ALL_DATA.Contains("601"))
                                        deviceInfo._printer_name = Encoding.GetEncoding("utf-8").GetString(Convert.FromBase64String((string)ALL_DATA["601"]));
                                    NetType = "Ethernet";
                                }
                                else
                                {
                                    if (ALL_DATA.Contains("516"))
                                        deviceInfo._printer_name = Encoding.GetEncoding("utf-8").GetString(Convert.FromBase64String((string)ALL_DATA["516"]));
                                    NetType = "Wi-Fi";
                                }
                            }
                            // MAC addresses, versions, serial and battery values are copied as
                            // plain text. Only key 001 is converted to a number, and only after
                            // Parser.IsNumeric accepts it.
                            if (ALL_DATA.Contains("602"))
                            {
                                deviceInfo._eth_mac = (string)ALL_DATA["602"];
                            }
                            if (ALL_DATA.Contains("512"))
                            {
                                deviceInfo._wifi_mac = (string)ALL_DATA["512"];
                            }
                            if (ALL_DATA.Contains("001"))
                            {
                                if (Parser.IsNumeric((string)ALL_DATA["001"]))
                                    deviceInfo._edition = Convert.ToInt32((string)ALL_DATA["001"]);
                            }
                            // Unlike the older route, there is no IsNumeric check here: "1" gives
                            // true and every other value, including non-numeric text, gives false.
                            // Key 401 follows the same rule for IsBT.
                            if (ALL_DATA.Contains("501"))
                            {
                                deviceInfo.IsWiFi = Convert.ToBoolean(((string)ALL_DATA["501"]).Equals("1") ? 1 : 0);
                            }
                            if (tmp.Contains("007"))
                            {
                                deviceInfo._wifi_version = (string)tmp["007"];
                            }
                            if (ALL_DATA.Contains("401"))
                            {
                                deviceInfo.IsBT = Convert.ToBoolean(((string)ALL_DATA["401"]).Equals("1") ? 1 : 0);
                            }
                            if (ALL_DATA.Contains("405"))
                            {
                                deviceInfo._bt_version = (string)ALL_DATA["405"];
                            }
                            if (ALL_DATA.Contains("406"))
                            {
                                deviceInfo._bt_mac = (string)ALL_DATA["406"];
                            }
                            if (ALL_DATA.Contains("102"))
                            {
                                deviceInfo._serial = (string)ALL_DATA["102"];
                            }
                            // Mileage prefers 023 and falls back to 104 when 023 is missing or
                            // empty. For example, 023 = "" and 104 = "12.5" stores "12.5". The
                            // result feeds the TPH scan scheduling at the end of this branch.
                            if (ALL_DATA.Contains("023"))
                            {
                                deviceInfo._mileage = (string)ALL_DATA["023"];
                                if (deviceInfo._mileage.Equals("") && ALL_DATA.Contains("104"))
                                    deviceInfo._mileage = (string)ALL_DATA["104"];
                            }
                            else if (ALL_DATA.Contains("104"))
                            {
                                deviceInfo._mileage = (string)ALL_DATA["104"];
                            }
                            if (ALL_DATA.Contains("003"))
                            {
                                deviceInfo._dpi = (string)ALL_DATA["003"];
                            }

                            if (ALL_DATA.Contains("B03"))
                            {
                                deviceInfo._battery_capacity = (string)ALL_DATA["B03"];
                            }
                            if (ALL_DATA.Contains("B07"))
                            {
                                deviceInfo._battery_health = (string)ALL_DATA["B07"];
                            }

                            // These keys are requested only with reporting on, so this block and
                            // the request string go together. When reporting is off, the else
                            // branch overwrites the same fields with empty text and "0" counters.
                            if (Global.OpenReportingFunction)
                            {
                                //TPH序號
                                if (ALL_DATA.Contains("020"))
                                {
                                    deviceInfo._tph_serial = (string)ALL_DATA["020"];
                                }

                                //Cutter序號
                                if (ALL_DATA.Contains("040"))
                                {
                                    deviceInfo._cutter_serial = (string)ALL_DATA["040"];
                                }

                                //Cutter累計切刀數
                                if (ALL_DATA.Contains("105"))
                                {
                                    // Only the cutter count has CR and LF stripped on this route;
                                    // the other reporting values are stored as received.
                                    deviceInfo._cutter_count = ((string)ALL_DATA["105"]).Replace("\r", "").Replace("\n", "");
                                }

                                //列印張數
                                if (ALL_DATA.Contains("10A"))
                                {
                                    deviceInfo._print_count = (string)ALL_DATA["10A"];
                                }

                                //列印速度
                                if (ALL_DATA.Contains("201"))
                                {
                                    deviceInfo._speed = (string)ALL_DATA["201"];
                                }

                                //列印濃度
                                if (ALL_DATA.Contains("202"))
                                {
                                    deviceInfo._density = (string)ALL_DATA["202"];
                                }

                                //標籤寬度
                                if (ALL_DATA.Contains("204"))
                                {
                                    deviceInfo._label_w = (string)ALL_DATA["204"];
                                }

                                //標籤長度
                                if (ALL_DATA.Contains("205"))
                                {
                                    deviceInfo._label_h = (string)ALL_DATA["205"];
                                }


                                //組件 耗材 Current  Next
                                if (ALL_DATA.Contains("P01"))
                                {
                                    // P01 has the same layout as the older PSNMAINTAININFO reply,
                                    // but here both count entries are bare numbers. Every entry is
                                    // split on ':' without Parser.AfterSlash. For example,
                                    // "2\r\n1:5:0:1\r\n3:9:0:1\r\n0" gives N = 2 and passes the
                                    // length check with 4 entries. It sets Maintenance and TPH
                                    // from entries 1 and 2, and reads M = 0 so no consumables are
                                    // set.
                                    string[] Maintain_lines = ((string)ALL_DATA["P01"]).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                    if (Parser.IsNumeric(Maintain_lines[0]))//組件
                                    {
                                        int count_num = Convert.ToInt32(Maintain_lines[0]);
                                        if (Maintain_lines.Length > count_num + 1)
                                        {
                                            if (Parser.IsNumeric(Maintain_lines[count_num + 1]))//耗材
                                            {
                                                int count_num2 = Convert.ToInt32(Maintain_lines[count_num + 1]);
                                                //組件部分
                                                for (int i = 1; i < (1 + count_num); i++)
                                                {
                                                    string[] viewitem_info = Maintain_lines[i].Split(':');
                                                    switch (i)
                                                    {
                                                        case 1:
                                                            deviceInfo.Maintenance_Current = viewitem_info[0];
                                                            deviceInfo.Maintenance_Next = viewitem_info[1];
                                                            deviceInfo.Maintenance_Condition = viewitem_info[2];
                                                            deviceInfo.Maintenance_Enable = viewitem_info[3];
                                                            break;
                                                        case 2:
                                                            deviceInfo.TPH_Current = viewitem_info[0];
                                                            deviceInfo.TPH_Next = viewitem_info[1];
                                                            deviceInfo.TPH_Condition = viewitem_info[2];
                                                            deviceInfo.TPH_Enable = viewitem_info[3];
                                                            break;
                                                        case 3:
                                                            deviceInfo.Gear_Current = viewitem_info[0];
                                                            deviceInfo.Gear_Next = viewitem_info[1];
                                                            deviceInfo.Gear_Condition = viewitem_info[2];
                                                            deviceInfo.Gear_Enable = viewitem_info[3];
                                                            break;
                                                        case 4:
                                                            deviceInfo.Peeler_Current = viewitem_info[0];
                                                            deviceInfo.Peeler_Next = viewitem_info[1];
                                                            deviceInfo.Peeler_Condition = viewitem_info[2];
                                                            deviceInfo.Peeler_Enable = viewitem_info[3];
                                                            break;
                                                        case 5:
                                                            deviceInfo.Platen_Current = viewitem_info[0];
                                                            deviceInfo.Platen_Next = viewitem_info[1];
                                                            deviceInfo.Platen_Condition = viewitem_info[2];
                                                            deviceInfo.Platen_Enable = viewitem_info[3];
                                                            break;
                                                        case 6:
                                                            deviceInfo.Unwinder_Current = viewitem_info[0];
                                                            deviceInfo.Unwinder_Next = viewitem_info[1];
                                                            deviceInfo.Unwinder_Condition = viewitem_info[2];
                                                            deviceInfo.Unwinder_Enable = viewitem_info[3];
                                                            break;
                                                        case 7:
                                                            deviceInfo.Rewinder_Current = viewitem_info[0];
                                                            deviceInfo.Rewinder_Next = viewitem_info[1];
                                                            deviceInfo.Rewinder_Condition = viewitem_info[2];
                                                            deviceInfo.Rewinder_Enable = viewitem_info[3];
                                                            break;
                                                    }
                                                }

                                                //耗材部分
                                                for (int i = 1; i < (1 + count_num2); i++)
                                                {
                                                    string[] viewitem_info = Maintain_lines[i + count_num + 1].Split(':');
                                                    switch (i)
                                                    {
                                                        case 1:
                                                            deviceInfo.Cutter_Current = viewitem_info[0];
                                                            deviceInfo.Cutter_Next = viewitem_info[1];
                                                            deviceInfo.Cutter_Condition = viewitem_info[2];
                                                            deviceInfo.Cutter_Enable = viewitem_info[3];
                                                            break;
                                                        case 2:
                                                            deviceInfo.Label_Current = viewitem_info[0];
                                                            deviceInfo.Label_Next = viewitem_info[1];
                                                            deviceInfo.Label_Condition = viewitem_info[2];
                                                            deviceInfo.Label_Enable = viewitem_info[3];
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                //紙張資訊
                                if (ALL_DATA.Contains("P10"))
                                {
                                    // P10 and P14 are stored whole, without the trailing-character
                                    // trim that the older route applies to its media and ribbon
                                    // replies.
                                    deviceInfo.PaperInfo = (string)ALL_DATA["P10"];
                                }

                                //色帶資訊
                                if (ALL_DATA.Contains("P14"))
                                {
                                    deviceInfo.RibbonInfo = (string)ALL_DATA["P14"];
                                }

                                //維護狀態
                                if (ALL_DATA.Contains("P03"))
                                {
                                    // P03 is part of the reporting keys in the request string.
                                    deviceInfo.Maintenance_Status = (string)ALL_DATA["P03"];
                                }

                                //PSN DPI
                                if (ALL_DATA.Contains("P23"))
                                {
                                    // P23 is stored without the IsNumeric check that the older
                                    // PSNTPHDPI query applies.
                                    deviceInfo._psn_dpi = (string)ALL_DATA["P23"];
                                }
                            }
                            else
                            {
                                deviceInfo._tph_serial = "";
                                deviceInfo._cutter_serial = "";
                                deviceInfo._cutter_count = "";
                                deviceInfo._print_count = "";
                                deviceInfo._speed = "";
                                deviceInfo._density = "";
                                deviceInfo._label_w = "";
                                deviceInfo._label_h = "";

                                deviceInfo.Maintenance_Current = "0";
                                deviceInfo.Maintenance_Next = "0";
                                deviceInfo.TPH_Current = "0";
                                deviceInfo.TPH_Next = "0";
                                deviceInfo.Gear_Current = "0";
                                deviceInfo.Gear_Next = "0";
                                deviceInfo.Peeler_Current = "0";
                                deviceInfo.Peeler_Next = "0";
                                deviceInfo.Platen_Current = "0";
                                deviceInfo.Platen_Next = "0";
                                deviceInfo.Unwinder_Current = "0";
                                deviceInfo.Unwinder_Next = "0";
                                deviceInfo.Rewinder_Current = "0";
                                deviceInfo.Rewinder_Next = "0";
                                deviceInfo.Cutter_Current = "0";
                                deviceInfo.Cutter_Next = "0";
                                deviceInfo.Label_Current = "0";
                                deviceInfo.Label_Next = "0";

                                deviceInfo.Maintenance_Status = "";
                                deviceInfo.PaperInfo = "";
                                deviceInfo.RibbonInfo = "";
                            }
                            // On this route the update time is taken after all reporting keys have
                            // been read.
                            deviceInfo._last_update_time = DateTime.Now;
                        }
                        else
                        {
                            ClosePort();
                            deviceInfo._status = "Offline";
                            deviceInfo._last_update_time = DateTime.Now;
                            return 3;
                        }
                    }
                    #endregion

                    // TPH scan scheduling runs only with reporting on and a numeric mileage. It
                    // sends an E035 scan whenever mileage has grown by at least
                    // Global.Auto_Scan_TPH_Duration since the last stored scan mileage. Every
                    // branch that skips the scan clears _last_tph_scan_data.
                    if (Global.OpenReportingFunction)
                    {
                        //TPH Auto Detection
                        if (Parser.IsNumeric(deviceInfo._mileage))
                        {
                            // Mileage is parsed with the invariant culture, so a decimal point is
                            // expected regardless of the machine's regional settings.
                            double this_km = Convert.ToDouble(deviceInfo._mileage, System.Globalization.CultureInfo.InvariantCulture);

                            if (deviceInfo._last_tph_scan_mileage == null || deviceInfo._last_tph_scan_mileage == String.Empty)
                            {
                                if (Parser.IsNumeric(deviceInfo._mileage))
                                {
                                    // An empty last-scan mileage is seeded with minus the
                                    // duration, so the first poll scans at once. With a duration
                                    // of 5 and mileage 12.3, last_km is -5, the threshold -5 + 5
                                    // is 0, and 12.3 >= 0 starts a scan. After a successful scan,
                                    // the stored mileage becomes 12.3 and the next threshold is
                                    // 17.3.
                                    deviceInfo._last_tph_scan_mileage = (-1 * Global.Auto_Scan_TPH_Duration).ToString(); ;
                                }
                            }

                            if (Parser.IsNumeric(deviceInfo._last_tph_scan_mileage) && Parser.IsNumeric(deviceInfo._mileage))
                            {
                                double last_km = Convert.ToDouble(deviceInfo._last_tph_scan_mileage, System.Globalization.CultureInfo.InvariantCulture);
                                double dpi = Convert.ToDouble(deviceInfo._dpi, System.Globalization.CultureInfo.InvariantCulture);

                                string strScanDATA = "";

                                // Continuing the example, a stored scan mileage of 17.3 with a
                                // duration of 5 means a reading of 22.0 clears the scan data
                                // instead of scanning, while 22.4 starts a scan.
                                if (this_km >= (last_km + Global.Auto_Scan_TPH_Duration))
                                {
                                    // The scan timeout argument is 2000 for 203 dpi, 4000 for 300
                                    // dpi, and 6000 for 600 dpi or any other value.
                                    int iTimeOut = 6000;
                                    if (dpi.Equals(203))
                                    {
                                        iTimeOut = 2000;
                                    }
                                    else if (dpi.Equals(300))
                                    {
                                        iTimeOut = 4000;
                                    }
                                    else if (dpi.Equals(600))
                                    {
                                        iTimeOut = 6000;
                                    }

                                    // The bad-dot value from key 022 is copied only on polls where
                                    // a scan is due.
                                    if (ALL_DATA.Contains("022"))
                                    {
                                        deviceInfo._last_tph_baddot = (string)ALL_DATA["022"];
                                    }
                                    pByteCutCompense = Encoding.UTF8.GetBytes("\u001B\u0002E035\u0003");
                                    // E035 is sent with an empty terminator string and the
                                    // dpi-based timeout. _last_tph_scan_mileage advances only when
                                    // this call returns 0, so a failed scan is tried again on the
                                    // next poll.
                                    if (CheckKeyword_WithoutOpen(pByteCutCompense, "", ref strScanDATA, false, iTimeOut) == 0)
                                    {
                                        // A reply without "035:" still counts as a completed scan:
                                        // the scan data is cleared, but the scan mileage below is
                                        // still advanced.
                                        if (strScanDATA.Contains("035:"))
                                        {
                                            // The first seven characters are dropped. Then commas,
                                            // the "{n|" group openers, the frame prefix and
                                            // existing CRLFs are removed, and each "}" becomes
                                            // CRLF, so every group ends up on its own line. "{1|1"
                                            // is removed before "{1|", so its trailing 1 goes too.
                                            // Old CRLFs are removed before new ones are inserted,
                                            // so only group breaks remain. After the first seven
                                            // characters, "{0|12,34}{0|56}" becomes "1234", CRLF,
                                            // "56", CRLF.
                                            deviceInfo._last_tph_scan_data = strScanDATA.Substring(7).Replace(",", "").Replace("{6|", "").Replace("{5|", "").Replace("{4|", "").Replace("{3|", "").Replace("{2|", "").Replace("{1|1", "").Replace("{1|", "").Replace("{0|", "").Replace("\x1B\x02 035:", "").Replace("\r\n", "").Replace("}", "\r\n").Replace("{", "").Replace("\x03", "");
                                        }
                                        else
                                            deviceInfo._last_tph_scan_data = "";
                                        deviceInfo._last_tph_scan_mileage = deviceInfo._mileage;
                                    }
                                }
                                else
                                {
                                    // Below the threshold, no scan is sent, and any earlier scan
                                    // text is cleared so it is not reported as current.
                                    deviceInfo._last_tph_scan_data = "";
                                }
                            }
                            else
                            {
                                deviceInfo._last_tph_scan_data = "";
                            }
                        }
                        else
                        {
                            deviceInfo._last_tph_scan_data = "";
                        }
                    }
                }
                // Reaching this point counts as success on both the older and the 6101 routes.
                // _last_update_success_time takes the latest _last_update_time, the port is
                // closed, and 0 is returned.
                deviceInfo._last_update_success_time = deviceInfo._last_update_time;
                ClosePort();
                return 0;
            }
            #pragma warning disable CS0168 // The variable 'ex' is declared but never used
            catch (Exception ex)
            #pragma warning restore CS0168 // The variable 'ex' is declared but never used
            {
                // Any exception thrown in the body ends the poll with 8. That includes a JSON
                // parse error, a socket error other than a receive timeout, an invalid MAC length,
                // bad Base64, or an out-of-range index from a short reply. deviceInfo keeps
                // whatever was written before the throw.
                return 8;
            }

        }
    }
}
