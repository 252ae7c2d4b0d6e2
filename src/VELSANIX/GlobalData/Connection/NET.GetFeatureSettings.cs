/*
 * Reads printer settings over the network connection into result structures: the dot-scan
 * print-head report, the real-time clock, the SOTI-named MQTT settings, RFID settings, advanced
 * WiFi roaming settings and GPIO modes. Every method chooses one of two protocols by
 * `support6101`. When it is false, the method sends `Parser.InterFaceCmd[3]` and then one or more
 * "DIAGNOSTIC REPORT" text lines, and `Parser.SplitDiagResult` or `SplitMultiDiagResult` extracts
 * the values. When it is true, one read command is framed by `Global.imm_command_head` and
 * `imm_command_foot`, and the keyed reply is split by `Parser.Split6101Result` into a
 * `SortedList`. Results start from defaults, so any item that is not returned keeps its default.
 * Every method except `GetRTC` sets `Global.ProgressFinished` in a finally block. Every method
 * except `GetPrinterTPHCare` opens the command port first and closes it before returning.
 */
namespace VELSANIX.GlobalData.Connection {
    using System;                                         // For exceptions, console output, and basic types.
    using System.Collections;                             // For SortedList.
    using System.Collections.Generic;
    using System.Text;

    public partial class NET : IO_INTERFACE
    {   
        /// <summary>
        /// Fills `_config.DotScanReady` and `_config.BadDotScan` through the ref parameter only. It
        /// calls `CheckKeyword` directly and never opens or closes a port itself. On paths that
        /// return early or fail a query, the fields keep whatever the caller passed in, except
        /// where a branch sets `BadDotScan` to "" on purpose.
        /// </summary>
        public override void GetPrinterTPHCare(ref PrinterConfigStruct _config)
        {
            try
            {
                // Selects the text "DIAGNOSTIC REPORT" protocol (false) or the framed command
                // protocol (true). The two branches share no code, so a change to the DPI timing
                // or the result handling must be made in both.
                if (support6101 == false)
                {
                    string strResult = "";
                    // This empty array is only a placeholder. Every path assigns a real command to
                    // it before sending.
                    byte[] bytCmd = new byte[] { };

                    // The `Parser.InterFaceCmd[3]` preamble goes first with an empty keyword and a
                    // 200 ms read. A nonzero return ends the method before either config field is
                    // touched, though the finally block still sets `ProgressFinished`.
                    byte[] bytDD = Encoding.UTF8.GetBytes(Parser.InterFaceCmd[3]);
                    int iRtn = CheckKeyword(bytDD, "", ref strResult, false, 200);
                    if (iRtn != 0)
                    {
                        return;
                    }

                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOTSCANREADY\r\n");
                    // If this query fails, `DotScanReady` is not written. The test below then uses
                    // the value the caller supplied, so a stale 1 can still lead to a profile
                    // request.
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strDotScanReady = Parser.SplitDiagResult(strResult);
                        byte[] bytDotScanReady = Encoding.UTF8.GetBytes(strDotScanReady);
                        // Only the exact string "1" counts as ready. Values such as "01", " 1" or
                        // an empty result all set `DotScanReady` to 0.
                        if (strDotScanReady.Equals("1"))
                        {
                            _config.DotScanReady = 1;
                        }
                        else
                        {
                            _config.DotScanReady = 0;
                        }
                    }

                    // When the printer is ready, the profile is fetched. Otherwise the else branch
                    // clears `BadDotScan` to "", so callers never see an old profile for a printer
                    // that reports not ready.
                    if (_config.DotScanReady == 1)
                    {
                        bytCmd = Encoding.UTF8.GetBytes("DOTSCAN PROFILE\r\n");
                        // The read window grows with resolution, presumably because a denser head
                        // has more dots to report. 203 dpi gives 2000 ms, 300 dpi gives 3000 ms,
                        // and 600 dpi or any other value keeps the 6000 ms default.
                        int iReadDuration = 6000;     //unit: ms
                        // `Equals` on a float is an exact comparison. A `PrinterDPI` of 203.5
                        // matches none of the three cases and keeps 6000 ms.
                        if (_config.PrinterDPI.Equals(203f))
                        {
                            iReadDuration = 2000;
                        }
                        else if (_config.PrinterDPI.Equals(300f))
                        {
                            iReadDuration = 3000;
                        }
                        else if (_config.PrinterDPI.Equals(600f))
                        {
                            iReadDuration = 6000;
                        }
                        // On success the parsed profile replaces `BadDotScan`. On a nonzero return
                        // the field keeps its previous value and control falls through to the
                        // finally block.
                        iRtn = CheckKeyword(bytCmd, null, ref strResult, false, iReadDuration);
                        if (iRtn == 0)
                        {
                            string strBadDotScan;
                            strBadDotScan = Parser.SplitDiagResult(strResult);
                            _config.BadDotScan = strBadDotScan;
                            return;
                        }
                    }
                    else
                    {
                        _config.BadDotScan = "";
                        return;
                    }
                }
                else
                {
                    string strResult = "";
                    byte[] bytCmd = new byte[] { };
                    SortedList slGetResult = new SortedList();

                    // This is the same DPI-to-milliseconds table as the text branch. Both copies
                    // must stay in step.
                    int iReadDuration = 6000;     //unit: ms
                    if (_config.PrinterDPI.Equals(203f))
                    {
                        iReadDuration = 2000;
                    }
                    else if (_config.PrinterDPI.Equals(300f))
                    {
                        iReadDuration = 3000;
                    }
                    else if (_config.PrinterDPI.Equals(600f))
                    {
                        iReadDuration = 6000;
                    }

                    // The command bytes start with ESC and STX and end with ETX. These are the
                    // same control characters the cleanup chain below strips out of the reply.
                    bytCmd = Encoding.UTF8.GetBytes("\u001B\u0002E035\u0003");
                    int iRtn = CheckKeyword(bytCmd, null, ref strResult, false, iReadDuration);
                    if (iRtn == 0)
                    {
                        // A successful reply without "035:" clears `BadDotScan` to "". A nonzero
                        // `iRtn` skips this block and leaves the field unchanged.
                        if (strResult.Contains("035:"))
                        {
                            // The chain drops the first 7 characters and removes commas and the
                            // "{n|" prefixes. It then turns each "}" into a line break and strips
                            // the leftover "{" and ETX. Example: a remainder "{0|12}{3|34}"
                            // becomes "12\r\n34\r\n". "{1|1" is removed before "{1|", so the order
                            // of the Replace calls changes the output. A reply shorter than 7
                            // characters makes `Substring` throw, and that exception leaves the
                            // method after the finally block runs.
                            _config.BadDotScan = strResult.Substring(7).Replace(",", "").Replace("{6|", "").Replace("{5|", "").Replace("{4|", "").Replace("{3|", "").Replace("{2|", "").Replace("{1|1", "").Replace("{1|", "").Replace("{0|", "").Replace("\x1B\x02 035:", "").Replace("\r\n", "").Replace("}", "\r\n").Replace("{", "").Replace("\x03", "");
                        }
                        else
                        {
                            _config.BadDotScan = "";
                        }
                        return;
                    }
                }
            }
            finally
            {
                // The finally block runs on every exit, including the early returns and
                // exceptions. This ensures the shared progress indicator is always released.
                Global.ProgressFinished = true;
            }
        }

        /// <summary>
        /// Reads the printer clock into an `_RTCArray` whose six fields start at 0. Any field the
        /// printer does not supply stays 0. Exceptions are swallowed, so the caller gets whatever
        /// was filled before the failure. Unlike the other methods, this one does not touch
        /// `Global.ProgressFinished`.
        /// </summary>
        public override Structure._RTCArray GetRTC()
        {
            Structure._RTCArray returnResult = new Structure._RTCArray();
            returnResult.Year = 0;
            returnResult.Month = 0;
            returnResult.Date = 0;
            returnResult.Hour = 0;
            returnResult.Minute = 0;
            returnResult.Second = 0;
            try
            {
                int iRtn;
                byte[] bytData = new byte[] { };
                byte[] bytData1 = new byte[] { };
                // If the command port cannot be opened, the all-zero result is returned without
                // sending anything.
                if (!OpenCommandPort())
                {
                    return returnResult;
                }

                if (support6101 == false)
                {
                    // The preamble and all six "DIAGNOSTIC REPORT" lines are joined into one
                    // BIG5-encoded send. The printer therefore answers in a single stream that is
                    // parsed once, instead of six separate round trips.
                    byte[] bytData2 = Encoding.GetEncoding("BIG5").GetBytes(Parser.InterFaceCmd[3] + "DIAGNOSTIC REPORT YEAR\r\nDIAGNOSTIC REPORT MONTH\r\nDIAGNOSTIC REPORT DATE\r\nDIAGNOSTIC REPORT HOUR\r\nDIAGNOSTIC REPORT MINUTE\r\nDIAGNOSTIC REPORT SECOND\r\n");
                    if (!SendLargeData(bytData2, true))
                    {
                        ClosePort();
                        return returnResult;
                    }
                    // This fixed one-second wait gives the printer time to answer all six queries
                    // before draining. Any answer that arrives later is not read, and its field
                    // stays 0.
                    System.Threading.Thread.Sleep(1000);
                    int intIndex1 = 0;
                    // Each successful `ReadByte` appends `bytData1[0]` and grows `bytData` by one
                    // slot. The loop stops at the first false. Example: three bytes arriving leave
                    // `bytData` with length 3 and `intIndex1` equal to 3.
                    while (ReadByte(ref bytData1)) { intIndex1++; Array.Resize(ref bytData, intIndex1); bytData[intIndex1 - 1] = bytData1[0]; }

                    // List entries 1 to 6 map in order to Year, Month, Date, Hour, Minute and
                    // Second; entry 0 is not used. Example: a four-element list fills Year, Month
                    // and Date, while Hour, Minute and Second stay 0.
                    List<string> strArray = Parser.SplitMultiDiagResult(Encoding.GetEncoding("BIG5").GetString(bytData));
                    // The Count guard and the `IsNumeric` check together mean a short or
                    // non-numeric entry leaves its field at 0 instead of throwing.
                    if (strArray.Count > 1 && Parser.IsNumeric(strArray[1]))
                    {
                        returnResult.Year = Convert.ToInt32(strArray[1]);
                    }
                    if (strArray.Count > 2 && Parser.IsNumeric(strArray[2]))
                    {
                        returnResult.Month = Convert.ToInt32(strArray[2]);
                    }
                    if (strArray.Count > 3 && Parser.IsNumeric(strArray[3]))
                    {
                        returnResult.Date = Convert.ToInt32(strArray[3]);
                    }
                    if (strArray.Count > 4 && Parser.IsNumeric(strArray[4]))
                    {
                        returnResult.Hour = Convert.ToInt32(strArray[4]);
                    }
                    if (strArray.Count > 5 && Parser.IsNumeric(strArray[5]))
                    {
                        returnResult.Minute = Convert.ToInt32(strArray[5]);
                    }
                    if (strArray.Count > 6 && Parser.IsNumeric(strArray[6]))
                    {
                        returnResult.Second = Convert.ToInt32(strArray[6]);
                    }
                }
                else 
                {                    
                    // The framed protocol reads the clock with the single code "RA00" between the
                    // shared head and foot bytes.
                    byte[] bytData3 = Parser.byte_array_combine(Global.imm_command_head, System.Text.ASCIIEncoding.ASCII.GetBytes("RA00"), Global.imm_command_foot);
                    if (!SendLargeData(bytData3, true))
                    {
                        ClosePort();
                        return returnResult;
                    }
                    System.Threading.Thread.Sleep(1000);
                    int intIndex1 = 0;
                    while (ReadByte(ref bytData1)) { intIndex1++; Array.Resize(ref bytData, intIndex1); bytData[intIndex1 - 1] = bytData1[0]; }

                    // Keys A01 to A06 map to Year through Second, and a missing key leaves 0. No
                    // numeric check is made here, so a non-numeric value makes `Convert.ToInt32`
                    // throw. The catch below then returns the fields already set.
                    SortedList slGetResult = Parser.Split6101Result(Encoding.GetEncoding("BIG5").GetString(bytData));
                    if (slGetResult.Contains("A01"))
                    {
                        returnResult.Year = Convert.ToInt32(slGetResult["A01"]);
                    }
                    if (slGetResult.Contains("A02"))
                    {
                        returnResult.Month = Convert.ToInt32(slGetResult["A02"]);
                    }
                    if (slGetResult.Contains("A03"))
                    {
                        returnResult.Date = Convert.ToInt32(slGetResult["A03"]);
                    }
                    if (slGetResult.Contains("A04"))
                    {
                        returnResult.Hour = Convert.ToInt32(slGetResult["A04"]);
                    }
                    if (slGetResult.Contains("A05"))
                    {
                        returnResult.Minute = Convert.ToInt32(slGetResult["A05"]);
                    }
                    if (slGetResult.Contains("A06"))
                    {
                        returnResult.Second = Convert.ToInt32(slGetResult["A06"]);
                    }
                }
                // This closes the command port after either branch has parsed its reply.
                ClosePort();
            }
            catch (Exception ex)
            { }

            return returnResult;
        }

        /// <summary>
        /// Reads the SOTI-named settings over the command port, then reads the MQTT topic prefix
        /// over the data port as a JSON request. Only the first eight string fields are initialised
        /// to "" here. The certificate, key and credential fields keep their structure defaults
        /// unless the printer returns them.
        /// </summary>
        public override Structure._SOTIArray GetSotiConfig()
        {
            Structure._SOTIArray returnResult = new Structure._SOTIArray();
            returnResult.SOTIMQTTServerAddr = "";
            returnResult.SOTIMQTTServerPort = "";
            returnResult.SOTIMQTTSecured = "";
            returnResult.SOTIMQTTCA = "";
            returnResult.SOTIFileStoreCA = "";
            returnResult.SOTITenantID = "";
            returnResult.SOTIAgentID = "";
            returnResult.SOTISTATUS = "";
            try
            {
                int iRtn;
                byte[] bytData = new byte[] { };
                byte[] bytData1 = new byte[] { };
                // If the command port does not open, the method returns the defaults, and the
                // finally block still sets `ProgressFinished`.
                if (!OpenCommandPort())
                {
                    return returnResult;
                }

                if (support6101 == false)
                {
                    // The preamble is sent on its own here, not joined with the queries. Its reply
                    // is drained below, so it cannot be mistaken for the answer to the first
                    // query.
                    if (!SendLargeData(Encoding.GetEncoding("BIG5").GetBytes(Parser.InterFaceCmd[3]), true))
                    {
                        ClosePort();
                        return returnResult;
                    }
                    System.Threading.Thread.Sleep(1000);
                    bytData1 = new byte[] { };
                    int intIndex1 = 0;
                    // The drained preamble reply is only echoed to the console and is not kept.
                    while (ReadByte(ref bytData1)) { Console.Write(Encoding.UTF8.GetString(bytData1)); }

                    //-----SOTIMQTTServerAddr-----
                    string strResult = "";
                    byte[] bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIMQTTSERVERADDR\r\n");
                    // Each setting is a separate `CheckKeyword_Quick` call with no keyword and a
                    // 1000 ms window. `strResult` is reused for every call and read only when the
                    // call returns 0. A failed query leaves only that one field at its default and
                    // does not stop the rest.
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSotiMQTTServerAddr = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIMQTTServerAddr = strSotiMQTTServerAddr;
                    }

                    //-----SOTIMQTTServerPort-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIMQTTSERVERPORT\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSotiMQTTServerPort = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIMQTTServerPort = strSotiMQTTServerPort;
                    }

                    //-----SOTIMQTTSecured-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIMQTTSECURED\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSotiMQTTSecured = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIMQTTSecured = strSotiMQTTSecured;
                    }

                    //-----SOTIMQTTCA-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIMQTTCA\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSotiMQTTCA = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIMQTTCA = strSotiMQTTCA;
                    }

                    //-----SOTIFileStoreCA-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIFILESTORECA\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSotiFileStoreCA = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIFileStoreCA = strSotiFileStoreCA;
                    }

                    //-----SOTITenantID-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTITENANTID\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSotiTenantID = Parser.SplitDiagResult(strResult);
                        returnResult.SOTITenantID = strSotiTenantID;
                    }

                    //-----SOTIAgentID-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIAGENTID\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSotiAgentID = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIAgentID = strSotiAgentID;
                    }

                    //-----SOTISTATUS-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTISTATUS\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSotiStatus = Parser.SplitDiagResult(strResult);
                        returnResult.SOTISTATUS = strSotiStatus;
                    }

                    //-----SOTIMQTTCLIETCERT-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIMQTTCLIETCERT\r\n");
                    // The command text and the field both use the spelling "SOTIMQTTCLIETCERT".
                    // The string is sent to the printer exactly as written.
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSOTIMQTTCLIETCERT = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIMQTTCLIETCERT = strSOTIMQTTCLIETCERT;
                    }

                    //-----SOTIMQTTKEY-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIMQTTKEY\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSOTIMQTTKEY = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIMQTTKEY = strSOTIMQTTKEY;
                    }

                    //-----SOTIMQTTKEYPASS-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIMQTTKEYPASS\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSOTIMQTTKEYPASS = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIMQTTKEYPASS = strSOTIMQTTKEYPASS;
                    }

                    //-----SOTIMQTTUSERNAME-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIMQTTUSERNAME\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSOTIMQTTUSERNAME = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIMQTTUSERNAME = strSOTIMQTTUSERNAME;
                    }

                    //-----SOTIMQTTPASSWORD-----
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTIMQTTPASSWORD\r\n");
                    iRtn = CheckKeyword_Quick(bytCmd, (string)null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strSOTIMQTTPASSWORD = Parser.SplitDiagResult(strResult);
                        returnResult.SOTIMQTTPASSWORD = strSOTIMQTTPASSWORD;
                    }
                    // The command port is closed before the data port is opened further down. Both
                    // branches close it on their success paths.
                    ClosePort();
                }
                else 
                {
                    // The framed protocol fetches all thirteen settings with the one code "RS00".
                    byte[] bytData3 = Parser.byte_array_combine(Global.imm_command_head, System.Text.ASCIIEncoding.ASCII.GetBytes("RS00"), Global.imm_command_foot);
                    if (!SendLargeData(bytData3, true))
                    {
                        ClosePort();
                        return returnResult;
                    }
                    System.Threading.Thread.Sleep(1000);
                    int intIndex1 = 0;
                    while (ReadByte(ref bytData1)) { intIndex1++; Array.Resize(ref bytData, intIndex1); bytData[intIndex1 - 1] = bytData1[0]; }

                    // Keys S01 to S13 map in order to the thirteen fields, from server address
                    // through password. Values are stored as `ToString` results, and a missing key
                    // leaves that field's default.
                    SortedList slGetResult = Parser.Split6101Result(Encoding.GetEncoding("BIG5").GetString(bytData));
                    if (slGetResult.Contains("S01"))
                    {
                        returnResult.SOTIMQTTServerAddr = slGetResult["S01"].ToString();
                    }
                    if (slGetResult.Contains("S02"))
                    {
                        returnResult.SOTIMQTTServerPort = slGetResult["S02"].ToString();
                    }
                    if (slGetResult.Contains("S03"))
                    {
                        returnResult.SOTIMQTTSecured = slGetResult["S03"].ToString();
                    }
                    if (slGetResult.Contains("S04"))
                    {
                        returnResult.SOTIMQTTCA = slGetResult["S04"].ToString();
                    }
                    if (slGetResult.Contains("S05"))
                    {
                        returnResult.SOTIFileStoreCA = slGetResult["S05"].ToString();
                    }
                    if (slGetResult.Contains("S06"))
                    {
                        returnResult.SOTITenantID = slGetResult["S06"].ToString();
                    }
                    if (slGetResult.Contains("S07"))
                    {
                        returnResult.SOTIAgentID = slGetResult["S07"].ToString();
                    }
                    if (slGetResult.Contains("S08"))
                    {
                        returnResult.SOTISTATUS = slGetResult["S08"].ToString();
                    }
                    if (slGetResult.Contains("S09"))
                    {
                        returnResult.SOTIMQTTCLIETCERT = slGetResult["S09"].ToString();
                    }
                    if (slGetResult.Contains("S10"))
                    {
                        returnResult.SOTIMQTTKEY = slGetResult["S10"].ToString();
                    }
                    if (slGetResult.Contains("S11"))
                    {
                        returnResult.SOTIMQTTKEYPASS = slGetResult["S11"].ToString();
                    }
                    if (slGetResult.Contains("S12"))
                    {
                        returnResult.SOTIMQTTUSERNAME = slGetResult["S12"].ToString();
                    }
                    if (slGetResult.Contains("S13"))
                    {
                        returnResult.SOTIMQTTPASSWORD = slGetResult["S13"].ToString();
                    }
                    ClosePort();
                }
                // The data port is tried whichever protocol branch ran. If it does not open, the
                // topic-prefix fields keep their defaults.
                if (OpenDataPort())
                {
                    try
                    {
                        //-----SOTIMQTTTOPICPREFIX-----
                        byte[] bytJsonCmd = System.Text.UTF8Encoding.UTF8.GetBytes("!PTR_SETUP\r\nUPMC\r\n{\r\n\"Command\":\"Cfg.Item\",\r\n\"From\": \"SOLVOFENConsole\",\r\n\"To\": \"PrintEngine\",\r\n\"TrackNo\": \"MQTTGet\",\r\n\"Content\":{\r\n\"MQTT.TopicPrefix\":null\r\n}\r\n}\r\nPTR_END\r\n");
                        string strResult = "";
                        iRtn = CheckKeyword_Quick(bytJsonCmd, (string)null, ref strResult, false, 1000);
                        if (iRtn == 0)
                        {
                            Newtonsoft.Json.Linq.JObject getResult = null;
                            // The whole reply must be a single JSON object. If it is not valid
                            // JSON, `JObject.Parse` throws. If "Content" or the key is missing,
                            // the indexer chain fails. Either way the inner catch sets the prefix
                            // to "" and the flag to false.
                            getResult = Newtonsoft.Json.Linq.JObject.Parse(strResult);
                            // Example: the reply {"Content":{"MQTT.TopicPrefix":"plant1"}} stores
                            // "plant1" in `SOTIMQTTTOPICPREFIX`.
                            string strSotiMQTTPrefix = getResult["Content"]["MQTT.TopicPrefix"].ToString();
                            returnResult.SOTIMQTTTOPICPREFIX = strSotiMQTTPrefix;
                        }
                        else
                        {
                            returnResult.SOTIMQTTTOPICPREFIX = "";
                            returnResult.SOTIMQTTTOPICPREFIXFLAG = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        returnResult.SOTIMQTTTOPICPREFIX = "";
                        returnResult.SOTIMQTTTOPICPREFIXFLAG = false;
                    }
                    // The data port is closed after the inner try, whether the prefix was read or
                    // not.
                    ClosePort();
                }
                return returnResult;
            }
            catch (Exception ex)
            {
                // Any exception from the command-port work lands here. The port is closed and the
                // defaults, or the fields already set, are returned.
                ClosePort();
                return returnResult;
            }
            finally
            {
                Global.ProgressFinished = true;
            }
        }

        /// <summary>
        /// Reads RFID settings and counters into ten string fields that all start as "". Each query
        /// is independent, so a failure blanks only that one item.
        /// </summary>
        public override Structure._RFIDArray GetRFID()
        {
            Structure._RFIDArray returnResult = new Structure._RFIDArray();
            returnResult.RFIDActive = "";
            returnResult.ErrorHandling = "";
            returnResult.LabelRetry = "";
            returnResult.MaxRetryError = "";
            returnResult.TagPosition = "";
            returnResult.WritePower = "";
            returnResult.ReadPower = "";
            returnResult.TagWriteCount = "";
            returnResult.TagFailedCount = "";
            returnResult.TagReadCount = "";

            try
            {
                int iRtn;
                byte[] bytData = new byte[] { };
                byte[] bytData1 = new byte[] { };
                if (!OpenCommandPort())
                {
                    return returnResult;
                }

                if (support6101 == false)
                {
                    // As in the other text-protocol readers, the preamble is sent alone and its
                    // reply drained to the console before the per-setting queries begin.
                    if (!SendLargeData(Encoding.GetEncoding("BIG5").GetBytes(Parser.InterFaceCmd[3]), true))
                    {
                        ClosePort();
                        return returnResult;
                    }
                    System.Threading.Thread.Sleep(1000);
                    bytData1 = new byte[] { };
                    int intIndex1 = 0;
                    while (ReadByte(ref bytData1)) { Console.Write(Encoding.UTF8.GetString(bytData1)); }

                    //------------------------------Enable------------------------------
                    string strResult = "";
                    byte[] bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RFIDACTIVE\r\n");
                    // Unlike the SOTI reader, these queries use `CheckKeyword`, not
                    // `CheckKeyword_Quick`, with no keyword and a 1000 ms window each.
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        // Values are stored exactly as `SplitDiagResult` returns them. No numeric
                        // check is made, even for the power and counter fields.
                        string eanbleStatus = Parser.SplitDiagResult(strResult);
                        returnResult.RFIDActive = eanbleStatus;
                    }

                    //------------------------------ErrorHandling------------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RFIDERROR\r\n");
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string errorStatus = Parser.SplitDiagResult(strResult);
                        returnResult.ErrorHandling = errorStatus;
                    }

                    //------------------------------LabelRetry------------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RFIDRETRYNUMBER\r\n");
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string LabelRetry = Parser.SplitDiagResult(strResult);
                        returnResult.LabelRetry = LabelRetry;
                    }

                    //------------------------------MaxRetryError------------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RFIDRETRYERROR\r\n");
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string MaxRetryError = Parser.SplitDiagResult(strResult);
                        returnResult.MaxRetryError = MaxRetryError;
                    }

                    //------------------------------TagPosition------------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RFIDPOSITION\r\n");
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string TagPosition = Parser.SplitDiagResult(strResult);
                        returnResult.TagPosition = TagPosition;
                    }

                    //------------------------------Writepower------------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RFIDWRITEPOWER\r\n");
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string WriteTagPower = Parser.SplitDiagResult(strResult);
                        returnResult.WritePower = WriteTagPower;
                    }

                    //------------------------------readpower------------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RFIDREADPOWER\r\n");
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string ReadTagPower = Parser.SplitDiagResult(strResult);
                        returnResult.ReadPower = ReadTagPower;
                    }

                    //------------------------------WriteCounter------------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RFIDWRITECOUNT\r\n");
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string TagWriteCount = Parser.SplitDiagResult(strResult);
                        returnResult.TagWriteCount = TagWriteCount;
                    }

                    //------------------------------FailedCounter------------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RFIDFAILCOUNT\r\n");
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string TagFailedCount = Parser.SplitDiagResult(strResult);
                        returnResult.TagFailedCount = TagFailedCount;
                    }

                    //------------------------------ReadCounter------------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RFIDREADCOUNT\r\n");
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string TagReadCount = Parser.SplitDiagResult(strResult);
                        returnResult.TagReadCount = TagReadCount;
                    }
                    ClosePort();
                }
                else 
                {
                    // The framed protocol asks for the RFID group with the single code "RR00".
                    byte[] bytData3 = Parser.byte_array_combine(Global.imm_command_head, System.Text.ASCIIEncoding.ASCII.GetBytes("RR00"), Global.imm_command_foot);
                    if (!SendLargeData(bytData3, true))
                    {
                        ClosePort();
                        return returnResult;
                    }
                    System.Threading.Thread.Sleep(1000);
                    int intIndex1 = 0;
                    while (ReadByte(ref bytData1)) { intIndex1++; Array.Resize(ref bytData, intIndex1); bytData[intIndex1 - 1] = bytData1[0]; }

                    SortedList slGetResult = Parser.Split6101Result(Encoding.GetEncoding("BIG5").GetString(bytData));
                    // Keys R02 to R11 are read, and R01 is not used. Note that R07 maps to
                    // `ReadPower` and R08 maps to `WritePower`, though the checks appear below in
                    // the order R08 then R07.
                    if (slGetResult.Contains("R02"))
                    {
                        returnResult.RFIDActive = slGetResult["R02"].ToString();
                    }
                    if (slGetResult.Contains("R03"))
                    {
                        returnResult.ErrorHandling = slGetResult["R03"].ToString();
                    }
                    if (slGetResult.Contains("R04"))
                    {
                        returnResult.LabelRetry = slGetResult["R04"].ToString();
                    }
                    if (slGetResult.Contains("R05"))
                    {
                        returnResult.MaxRetryError = slGetResult["R05"].ToString();
                    }
                    if (slGetResult.Contains("R06"))
                    {
                        returnResult.TagPosition = slGetResult["R06"].ToString();
                    }
                    if (slGetResult.Contains("R08"))
                    {
                        returnResult.WritePower = slGetResult["R08"].ToString();
                    }
                    if (slGetResult.Contains("R07"))
                    {
                        returnResult.ReadPower = slGetResult["R07"].ToString();
                    }
                    if (slGetResult.Contains("R09"))
                    {
                        returnResult.TagWriteCount = slGetResult["R09"].ToString();
                    }
                    if (slGetResult.Contains("R10"))
                    {
                        returnResult.TagFailedCount = slGetResult["R10"].ToString();
                    }
                    if (slGetResult.Contains("R11"))
                    {
                        returnResult.TagReadCount = slGetResult["R11"].ToString();
                    }
                    ClosePort();
                }

                // Reached only after one branch has completed and closed the port.
                return returnResult;
            }
            catch (Exception ex)
            {
                ClosePort();
                return returnResult;
            }
            finally
            {
                Global.ProgressFinished = true;
            }
        }

        /// <summary>
        /// Each of the four WiFi values is paired with a `FUNC_FLAG` that starts as OFF beside a
        /// default value. A flag turns ON only when its value was actually read, so the caller can
        /// tell a printer value from a default.
        /// </summary>
        public override Structure._WiFiAdvanced GetWiFIAdvanced()
        {
            Structure._WiFiAdvanced returnResult = new Structure._WiFiAdvanced();
            returnResult.WiFiTrigFlag = FUNC_FLAG.OFF;
            returnResult.WiFiTrig = "-47";
            returnResult.WiFiDeltaFlag = FUNC_FLAG.OFF;
            returnResult.WiFiDelta = "4";
            returnResult.WiFiFreqSelFlag = FUNC_FLAG.OFF;
            returnResult.WiFiFreqSel = 0;
            returnResult.WiFiReJoinFlag = FUNC_FLAG.OFF;
            returnResult.WiFiReJoin = 0;

            try
            {
                int iRtn;
                byte[] bytData = new byte[] { };
                byte[] bytData1 = new byte[] { };

                if (!OpenCommandPort())
                {
                    return returnResult;
                }

                if (support6101 == false)
                {                   
                    // If the preamble send fails, the port is closed and all four flags stay OFF.
                    if (!SendLargeData(Encoding.GetEncoding("BIG5").GetBytes(Parser.InterFaceCmd[3]), true))
                    {
                        ClosePort();
                        return returnResult;
                    }
                    System.Threading.Thread.Sleep(1000);
                    bytData1 = new byte[] { };
                    int intIndex1 = 0;
                    while (ReadByte(ref bytData1)) { Console.Write(Encoding.UTF8.GetString(bytData1)); }

                    //------------------------------WiFiTrig----------------------------
                    string strResult = "";
                    byte[] bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIROAMTRIG\r\n"); 
                    // Any successful reply is taken as the trigger string and sets its flag ON.
                    // There is no numeric check, so even an empty parse result replaces the
                    // default.
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strWiFiTrig = Parser.SplitDiagResult(strResult);
                        returnResult.WiFiTrig = strWiFiTrig;
                        returnResult.WiFiTrigFlag = FUNC_FLAG.ON;
                    }

                    //------------------------------WiFiDelttaRssi----------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIROAMDELTA\r\n"); 
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strWiFiDeltaRssi = Parser.SplitDiagResult(strResult);
                        returnResult.WiFiDelta = strWiFiDeltaRssi;
                        returnResult.WiFiDeltaFlag = FUNC_FLAG.ON;
                    }

                    //------------------------------WiFiFreqSel----------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIFREQUENCY\r\n"); 
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strWiFiFreqSel = Parser.SplitDiagResult(strResult);
                        // The frequency choice is accepted only if it is numeric and between 0 and
                        // 2 inclusive. Example: "3" leaves the default of 0 and keeps the flag
                        // OFF.
                        if (Parser.IsNumeric(strWiFiFreqSel))
                        {
                            int intWiFiFreqSel = Convert.ToInt32(strWiFiFreqSel);
                            if (intWiFiFreqSel >= 0 && intWiFiFreqSel <= 2)
                            {
                                returnResult.WiFiFreqSel = intWiFiFreqSel;
                                returnResult.WiFiFreqSelFlag = FUNC_FLAG.ON;
                            }
                        }
                    }

                    //------------------------------WiFiReJoin----------------------------
                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIREJOIN\r\n");
                    iRtn = CheckKeyword(bytCmd, null, ref strResult, false, 1000);
                    if (iRtn == 0)
                    {
                        string strWiFiReJoin = Parser.SplitDiagResult(strResult);
                        // Rejoin must be numeric, but no range limit is applied.
                        if (Parser.IsNumeric(strWiFiReJoin))
                        {
                            returnResult.WiFiReJoin = Convert.ToInt32(strWiFiReJoin);
                            returnResult.WiFiReJoinFlag = FUNC_FLAG.ON;
                        }
                    }
                    ClosePort();
                }
                else 
                {
                    // The framed protocol names four items, 517, 518, 520 and 521, in one request
                    // separated by semicolons. The reply keys are those same numbers.
                    byte[] bytData3 = Parser.byte_array_combine(Global.imm_command_head, System.Text.ASCIIEncoding.ASCII.GetBytes("R517;518;520;521"), Global.imm_command_foot);
                    if (!SendLargeData(bytData3, true))
                    {
                        ClosePort();
                        return returnResult;
                    }
                    System.Threading.Thread.Sleep(1000);
                    int intIndex1 = 0;
                    while (ReadByte(ref bytData1)) { intIndex1++; Array.Resize(ref bytData, intIndex1); bytData[intIndex1 - 1] = bytData1[0]; }

                    SortedList slGetResult = Parser.Split6101Result(Encoding.GetEncoding("BIG5").GetString(bytData));
                    if (slGetResult.Contains("517"))
                    {
                        returnResult.WiFiTrig = slGetResult["517"].ToString();
                        returnResult.WiFiTrigFlag = FUNC_FLAG.ON;
                    }
                    if (slGetResult.Contains("518"))
                    {
                        returnResult.WiFiDelta = slGetResult["518"].ToString();
                        returnResult.WiFiDeltaFlag = FUNC_FLAG.ON;
                    }
                    // Here a numeric value for item 520 is accepted without the 0-to-2 range check
                    // that the text branch applies.
                    if (slGetResult.Contains("520") && Parser.IsNumeric(slGetResult["520"].ToString()))
                    {
                        returnResult.WiFiFreqSel = Convert.ToInt32(slGetResult["520"].ToString());
                        returnResult.WiFiFreqSelFlag = FUNC_FLAG.ON;
                    }
                    if (slGetResult.Contains("521") && Parser.IsNumeric(slGetResult["521"].ToString()))
                    {
                        returnResult.WiFiReJoin = Convert.ToInt32(slGetResult["521"].ToString());
                        returnResult.WiFiReJoinFlag = FUNC_FLAG.ON;
                    }
                    ClosePort();
                }
            }
            catch (Exception ex)
            {
                ClosePort();
                return returnResult;
            }
            finally
            {
                Global.ProgressFinished = true;
            }
            // This is the success path. The defaults plus any flags turned ON are returned after
            // the finally block runs.
            return returnResult;
        }

        /// <summary>
        /// Reads four GPIO modes as integers that start at -1, each with its flag OFF. A value and
        /// its flag change only when the printer returns a numeric answer for that item.
        /// </summary>
        public override Structure.GpioSettings GetGPIO()
        {
            Structure.GpioSettings returnResult = new Structure.GpioSettings();
            returnResult.ApplicatorPortFlag = FUNC_FLAG.OFF;
            returnResult.ApplicatorPort = -1;
            returnResult.StartPrintSIGFlag = FUNC_FLAG.OFF;
            returnResult.StartPrintSIG = -1;
            returnResult.ReprintModeFlag = FUNC_FLAG.OFF;
            returnResult.ReprintMode = -1;
            returnResult.RibbonLowModeFlag = FUNC_FLAG.OFF;
            returnResult.RibbonLowMode = -1;

            try
            {
                int iRtn;
                byte[] bytData = new byte[] { };
                byte[] bytData1 = new byte[] { };
                if (!OpenCommandPort())
                {
                    return returnResult;
                }

                if (support6101 == false)
                {
                    if (!SendLargeData(Encoding.GetEncoding("BIG5").GetBytes(Parser.InterFaceCmd[3]), true))
                    {
                        ClosePort();
                        return returnResult;
                    }
                    // This branch waits only 50 ms before draining the preamble reply, where the
                    // other readers wait 1000 ms. The loop that follows throws away the bytes it
                    // reads.
                    System.Threading.Thread.Sleep(50);
                    bytData1 = new byte[] { };
                    int intIndex1 = 0;
                    while (ReadByte(ref bytData1)) ;

                    string strResult = "";
                    byte[] bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZGPIOPORT\r\n");
                    // Each GPIO query waits for "}" in the reply and passes 0 in the read-duration
                    // slot, where the other readers pass a millisecond window.
                    iRtn = CheckKeyword(bytCmd, "}", ref strResult, false, 0);
                    if (iRtn == 0)
                    {
                        string strPort = Parser.SplitDiagResult(strResult);
                        // A non-numeric answer leaves the port value at -1 and its flag OFF, the
                        // same as a failed query.
                        if (Parser.IsNumeric(strPort))
                        {
                            returnResult.ApplicatorPort = Convert.ToInt32(strPort);
                            returnResult.ApplicatorPortFlag = FUNC_FLAG.ON;
                        }
                    }

                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZGPIOPRINTSIG\r\n");
                    iRtn = CheckKeyword(bytCmd, "}", ref strResult, false, 0);
                    if (iRtn == 0)
                    {
                        string strPrintSIG = Parser.SplitDiagResult(strResult);
                        if (Parser.IsNumeric(strPrintSIG))
                        {
                            returnResult.StartPrintSIG = Convert.ToInt32(strPrintSIG);
                            returnResult.StartPrintSIGFlag = FUNC_FLAG.ON;
                        }
                    }

                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZGPIOREPRINT\r\n");
                    iRtn = CheckKeyword(bytCmd, "}", ref strResult, false, 0);
                    if (iRtn == 0)
                    {
                        string strReprintMode = Parser.SplitDiagResult(strResult);
                        if (Parser.IsNumeric(strReprintMode))
                        {
                            returnResult.ReprintMode = Convert.ToInt32(strReprintMode);
                            returnResult.ReprintModeFlag = FUNC_FLAG.ON;
                        }
                    }

                    bytCmd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZGPIORIBBONLOW\r\n");
                    iRtn = CheckKeyword(bytCmd, "}", ref strResult, false, 0);
                    if (iRtn == 0)
                    {
                        string strRibbonLowMode = Parser.SplitDiagResult(strResult);
                        if (Parser.IsNumeric(strRibbonLowMode))
                        {
                            returnResult.RibbonLowMode = Convert.ToInt32(strRibbonLowMode);
                            returnResult.RibbonLowModeFlag = FUNC_FLAG.ON;
                        }
                    }
                    ClosePort();
                }
                else 
                {
                    // The framed protocol asks for items 780 to 783 in one request, and the reply
                    // keys are those same numbers.
                    byte[] bytData3 = Parser.byte_array_combine(Global.imm_command_head, System.Text.ASCIIEncoding.ASCII.GetBytes("R780;781;782;783"), Global.imm_command_foot);
                    if (!SendLargeData(bytData3, true))
                    {
                        ClosePort();
                        return returnResult;
                    }
                    System.Threading.Thread.Sleep(1000);
                    int intIndex1 = 0;
                    while (ReadByte(ref bytData1)) { intIndex1++; Array.Resize(ref bytData, intIndex1); bytData[intIndex1 - 1] = bytData1[0]; }

                    SortedList slGetResult = Parser.Split6101Result(Encoding.GetEncoding("BIG5").GetString(bytData));
                    // Keys 780, 781, 782 and 783 map in order to the applicator port, start-print
                    // signal, reprint mode and ribbon-low mode. Each value must pass `IsNumeric`
                    // before it is converted.
                    if (slGetResult.Contains("780") && Parser.IsNumeric(slGetResult["780"].ToString()))
                    {
                        returnResult.ApplicatorPort = Convert.ToInt32(slGetResult["780"].ToString());
                        returnResult.ApplicatorPortFlag = FUNC_FLAG.ON;
                    }
                    if (slGetResult.Contains("781") && Parser.IsNumeric(slGetResult["781"].ToString()))
                    {
                        returnResult.StartPrintSIG = Convert.ToInt32(slGetResult["781"].ToString());
                        returnResult.StartPrintSIGFlag = FUNC_FLAG.ON;
                    }
                    if (slGetResult.Contains("782") && Parser.IsNumeric(slGetResult["782"].ToString()))
                    {
                        returnResult.ReprintMode = Convert.ToInt32(slGetResult["782"].ToString());
                        returnResult.ReprintModeFlag = FUNC_FLAG.ON;
                    }
                    if (slGetResult.Contains("783") && Parser.IsNumeric(slGetResult["783"].ToString()))
                    {
                        returnResult.RibbonLowMode = Convert.ToInt32(slGetResult["783"].ToString());
                        returnResult.RibbonLowModeFlag = FUNC_FLAG.ON;
                    }
                    ClosePort();
                }
                
                // Reached after either branch has closed the port. The finally block then sets
                // `ProgressFinished`.
                return returnResult;

            }
            catch (Exception ex)
            {
                // On any exception the command port is closed and the result is returned with
                // whatever fields had already been set.
                ClosePort();
                return returnResult;
            }
            finally
            {
                Global.ProgressFinished = true;
            }
        }

    }
}
