/*
 * Sends commands to a networked device and parses its replies, and also sweeps subnets with SNMP.
 * Most overrides return early when the device is offline and defer to the base class when
 * support6101 is false. Otherwise they wrap a short ASCII command between Global.imm_command_head
 * and Global.imm_command_foot. Reads go through get_6101return or the CheckKeyword family: each
 * sends with SendLargeData, gathers the reply one byte at a time with ReadByte, and decodes it as
 * BIG5. get_6101return and CheckKeyword open and close the port themselves, while
 * CheckKeyword_Quick and CheckKeyword_WithoutOpen need the caller to have opened it.
 * Refresh_MappingTable queries every host of each configured subnet through snmp_get and stores
 * each reply shaped like a six-byte hardware address.
 */
namespace VELSANIX.GlobalData.Connection
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.IO;
    using System.IO.Ports;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using System.Text.RegularExpressions;
    using System.Diagnostics;
    using System.Windows.Forms;
    using SnmpSharpNet;
    using System.Threading.Tasks;

    #endregion

    public partial class NET : IO_INTERFACE
    {
        protected static Structure.UTILHEADER sUtil = new Structure.UTILHEADER();
        /// <summary>
        /// Error codes are powers of two (1 to 128), so they can be combined as bit flags; in this
        /// file CheckKeyword returns ERROR_TPH_OPEN and the CheckKeyword variants return
        /// ERROR_PAPER_JAM as plain codes.
        /// </summary>
        protected static int ERROR_TPH_OPEN = 1;
        protected static int ERROR_PAPER_JAM = 2;
        protected static int ERROR_PAPER_EMPTY = 4;
        protected static int ERROR_RIBBON_JAM = 8;
        protected static int ERROR_RIBBON_EMPTY = 16;
        protected static int ERROR_CUTTER = 32;
        protected static int ERROR_TPH_OVERHEAT = 64;
        protected static int ERROR_MOTOR_OVERHEAT = 128;
        public static int success_event_count = 0;

        public static bool SubnetCheck(String IP)
        {
            try
            {
                if (IP == null)
                {
                    return false;
                }
                else
                {
                    return Regex.IsMatch(IP, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}\*$");
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs one request/response exchange on the command port and returns the whole reply as
        /// BIG5 text. It returns an empty string if the port cannot be opened or the send fails, so
        /// parsers downstream see no keys at all.
        /// </summary>
        public string get_6101return(Byte[] _cmd)
        {
            Byte[] Result = new Byte[0];
            Byte[] Resp = new Byte[0];
            string readback = "";

            if (!OpenCommandPort())                
                return "";

            if (!SendLargeData(_cmd, true))
            {                
                ClosePort();
                return "";
            }
            // The read loop below stops the moment no byte is waiting, so this fixed one-second
            // pause is the only time the device gets to start answering.
            Thread.Sleep(1000);

            int count = 0;
            while (ReadByte(ref Resp))
            {
                count++;
                Array.Resize(ref Result, count);
                Result[count - 1] = (byte)Resp[0];
            }            
            ClosePort();
            // The bytes are decoded only once the read is complete, so a multi-byte BIG5 character
            // is never split across reads.
            readback = Encoding.GetEncoding("BIG5").GetString(Result);
            return readback;
        }
       
        #region get_Calibrate
        /// <summary>
        /// Reads the media type, the three per-media intensities and the reference value in one
        /// request, then returns only the intensity that belongs to the reported media type.
        /// </summary>
        public override void Calibrate_GetCalibrate(ref int MediaType, ref string Inten, ref string Reference)
        {
            // An offline device is skipped entirely, and the ref arguments keep whatever the
            // caller passed in.
            if (deviceInfo._status.Equals("Offline"))
            {
                return;
            }

            // Devices without 6101 support use the base class protocol instead of the framed R/W/E
            // commands below.
            if (!support6101)
            {
                base.Calibrate_GetCalibrate(ref MediaType, ref Inten, ref Reference);
                return;
            }

            // Read commands are 'R' followed by keys separated by ';'. The reply is split into a
            // key-to-value SortedList by Parser.Split6101Result.
            Byte[] _cmd = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R206;21D;21E;21F;220"), Global.imm_command_foot);

            SortedList sl = Parser.Split6101Result(get_6101return(_cmd));

            // MediaType is reset before parsing, so a reply without key 206 reports 0. In that
            // case Inten and Reference are left unchanged.
            MediaType = 0;

            if (sl.Contains("206"))
            {
                if (Parser.IsNumeric((String)sl["206"])) MediaType = Convert.ToInt32((String)sl["206"]);

                // Any value above 2 is clamped to 2. For example, a reply of 206=5 gives MediaType
                // 2, and the intensity is then taken from key 21F.
                if (MediaType > 2) MediaType = 2;
                if (MediaType == 0)
                {
                    if (sl.Contains("21D")) Inten = (String)sl["21D"];
                }
                else if (MediaType == 1)
                {
                    if (sl.Contains("21E")) Inten = (String)sl["21E"];
                }
                else if (MediaType == 2)
                {
                    if (sl.Contains("21F")) Inten = (String)sl["21F"];
                }

                if (sl.Contains("220")) Reference = (String)sl["220"];
            }
        }

        /// <summary>
        /// Requests the sensor readings for media type 0 with R008 and for media type 1 with R009.
        /// Any other media type leaves the command as an empty byte array, which is still passed to
        /// get_6101return.
        /// </summary>
        public override void Calibrate_GetSensorValue(int MediaType, ref string[] sensor_array)
        {
            if (deviceInfo._status.Equals("Offline"))
            {
                return;
            }

            if (!support6101)
            {
                base.Calibrate_GetSensorValue(MediaType, ref sensor_array);
                return;
            }

            Byte[] _cmd = new Byte[0];
            if (MediaType == 0)
            {
                _cmd = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R008"), Global.imm_command_foot);
            }
            else if (MediaType == 1)
            {
                _cmd = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R009"), Global.imm_command_foot);
            }

            string return_string = get_6101return(_cmd);
            
            // The caller's array is replaced only when the reply yields at least one value, so a
            // failed or empty read keeps the previous readings.
            if (Parser.SplitSensorValue(return_string).Length != 0)
                sensor_array = Parser.SplitSensorValue(return_string);
        }
        #endregion
        #region Set_Calibrate

        /// <summary>
        /// Writes back the keys that Calibrate_GetCalibrate reads. For example, MediaType 1, Inten
        /// "12" and Reference "3" build "W206:1;21E:12;220:3". Every MediaType above 1 writes to
        /// 21F.
        /// </summary>
        public override void Calibrate_SetCalibrate(int MediaType, string Inten, string Reference)
        {
            if (deviceInfo._status.Equals("Offline"))
            {
                return;
            }

            if (!support6101)
            {
                base.Calibrate_SetCalibrate(MediaType, Inten, Reference);
                return;
            }

            // The keys Calibrate_GetCalibrate reads back: 206, the intensity of that media type, 220.
            Byte[] _cmd = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes("W206:" + MediaType + ";" + (MediaType == 0 ? "21D" : MediaType == 1 ? "21E" : "21F") + ":" + Inten + ";220:" + Reference), Global.imm_command_foot);
            // The write goes through SendByteCMD_CommandPort and no reply is read, so the caller
            // gets no confirmation that the values were accepted.
            SendByteCMD_CommandPort(_cmd, true);
        }

        public override void FactoryDefault()
        {
            if (deviceInfo._status.Equals("Offline"))
            {
                return;
            }

            if (!support6101)
            {
                base.FactoryDefault();
                return;
            }

            // E014 is sent without reading any reply.
            Byte[] _cmd = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes("E014"), Global.imm_command_foot);
            SendByteCMD_CommandPort(_cmd, true);
        }

        public override void PrintConfPage()
        {
            if (deviceInfo._status.Equals("Offline"))
            {
                return;
            }

            if (!support6101)
            {
                base.PrintConfPage();
                return;
            }

            // E013 is sent the same way, with no reply read.
            Byte[] _cmd = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes("E013"), Global.imm_command_foot);
            SendByteCMD_CommandPort(_cmd, true);
        }

        #endregion

        #region Wireless Default

        /// <summary>
        /// Sends E00B on a port opened here. Unlike the other E commands it does not use
        /// SendByteCMD_CommandPort.
        /// </summary>
        public override void WirelessDefault()
        {
            if (deviceInfo._status.Equals("Offline"))
            {
                return;
            }

            if (!support6101)
            {
                base.WirelessDefault();
                return;
            }

            Byte[] _cmd = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes("E00B"), Global.imm_command_foot);

            if (!OpenCommandPort())
                return;

            if (!SendLargeData(_cmd, true))
            {                
                ClosePort();
                return;
            }
            // The port is kept open for one second after sending and then closed without reading
            // anything back.
            Thread.Sleep(1000);
            ClosePort();
        }
        #endregion

        #region File Keeper

        /// <summary>
        /// Fills four file-info slots from a single R900 query: keys 901 to 904 give the file
        /// names, 905 to 908 the physical space and 909 to 90C the free space of slots 0 to 3 in
        /// turn.
        /// </summary>
        public override void GetFileInfo(ref object _o_FileInfo)
        {
            if (deviceInfo._status.Equals("Offline"))
            {
                return;
            }

            if (!support6101)
            {
                base.GetFileInfo(ref _o_FileInfo);
                return;
            }

            // The object must be a Structure._FileInfo array with at least four elements. Because
            // the cast keeps the same array, the writes below reach the caller's object.
            Structure._FileInfo[] o_FileInfo = (Structure._FileInfo[])_o_FileInfo;
            string _return = "";

            Byte[] _cmd = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R900"), Global.imm_command_foot);

            // The port is opened here because CheckKeyword_WithoutOpen expects an open port and
            // leaves it open when it succeeds. It is closed at the end of this method.
            if (!OpenCommandPort())
                return;

            SortedList ResultList = new SortedList();
            if (CheckKeyword_WithoutOpen(_cmd, "\u0003", ref _return, false, 2000) == 0)
                ResultList = Parser.Split6101Result_FileInfo(_return);

            // A missing name key leaves that slot's name as an empty string rather than its old
            // value.
            if (ResultList.Contains("901")) o_FileInfo[0].FileName = ResultList["901"].ToString(); else o_FileInfo[0].FileName = "";
            if (ResultList.Contains("902")) o_FileInfo[1].FileName = ResultList["902"].ToString(); else o_FileInfo[1].FileName = "";
            if (ResultList.Contains("903")) o_FileInfo[2].FileName = ResultList["903"].ToString(); else o_FileInfo[2].FileName = "";
            if (ResultList.Contains("904")) o_FileInfo[3].FileName = ResultList["904"].ToString(); else o_FileInfo[3].FileName = "";

            // Each size is paired with a flag, so the caller can tell a reported size from a
            // missing one: missing keys set the flag to false and the size to 0.
            if (ResultList.Contains("905"))
            {
                o_FileInfo[0].PhysicalSpaceFlag = true;
                o_FileInfo[0].PhysicalSpace = Convert.ToInt32(ResultList["905"].ToString());
            }
            else
            {
                o_FileInfo[0].PhysicalSpaceFlag = false;
                o_FileInfo[0].PhysicalSpace = 0;
            }

            if (ResultList.Contains("906")) 
            {
                o_FileInfo[1].PhysicalSpaceFlag = true;
                o_FileInfo[1].PhysicalSpace = Convert.ToInt32(ResultList["906"].ToString());
            }
            else 
            {
                o_FileInfo[1].PhysicalSpaceFlag = false;
                o_FileInfo[1].PhysicalSpace = 0;
            }
            if (ResultList.Contains("907"))
            {
                o_FileInfo[2].PhysicalSpaceFlag = true;
                o_FileInfo[2].PhysicalSpace = Convert.ToInt32(ResultList["907"].ToString());
            }
            else 
            {
                o_FileInfo[2].PhysicalSpaceFlag = false;
                o_FileInfo[2].PhysicalSpace = 0;
            }
            if (ResultList.Contains("908"))
            {
                o_FileInfo[3].PhysicalSpaceFlag = true;
                o_FileInfo[3].PhysicalSpace = Convert.ToInt32(ResultList["908"].ToString());
            }
            else
            {
                o_FileInfo[3].PhysicalSpaceFlag = false;
                o_FileInfo[3].PhysicalSpace = 0;
            }

            // Free-space keys follow the same pattern, with 909 to 90C mapped to slots 0 to 3.
            if (ResultList.Contains("909")) 
            {
                o_FileInfo[0].FreeSpaceFlag = true;
                o_FileInfo[0].FreeSpace = Convert.ToInt32(ResultList["909"].ToString());
            }
            else 
            {
                o_FileInfo[0].FreeSpaceFlag = false;
                o_FileInfo[0].FreeSpace = 0;
            }
            if (ResultList.Contains("90A"))  
            {
                o_FileInfo[1].FreeSpaceFlag = true;
                o_FileInfo[1].FreeSpace = Convert.ToInt32(ResultList["90A"].ToString());
            }
            else
            {
                o_FileInfo[1].FreeSpaceFlag = false;
                o_FileInfo[1].FreeSpace = 0;
            }
            if (ResultList.Contains("90B"))  
            {
                o_FileInfo[2].FreeSpaceFlag = true;
                o_FileInfo[2].FreeSpace = Convert.ToInt32(ResultList["90B"].ToString());
            }
            else 
            {
                o_FileInfo[2].FreeSpaceFlag = false;
                o_FileInfo[2].FreeSpace = 0;            
            }
            if (ResultList.Contains("90C")) 
            {
                o_FileInfo[3].FreeSpaceFlag = true;
                o_FileInfo[3].FreeSpace = Convert.ToInt32(ResultList["90C"].ToString());
            }
            else 
            {
                o_FileInfo[3].FreeSpaceFlag = false;
                o_FileInfo[3].FreeSpace = 0;            
            }

            ClosePort();
        }

        /// <summary>
        /// Sends one delete command per file name. Several names are passed in one string joined by
        /// '*', so "A.BAS*B.PCX" produces two commands.
        /// </summary>
        public override void DeleteFile(String FilesName, String FileLocateMem)
        {
            if (deviceInfo._status.Equals("Offline"))
            {
                return;
            }

            if (!support6101)
            {
                base.DeleteFile(FilesName, FileLocateMem);
                return;
            }

            String[] _t_strFilesName = FilesName.Split('*');
            for (int i = 0; i < _t_strFilesName.Length; i++)
            {
                // The memory prefix chooses the command: "F," gives E00F, "C," gives E010, "U,"
                // gives E011, and anything else gives E00E.
                String Data = FileLocateMem.Equals("F,") ? "E00F" : FileLocateMem.Equals("C,") ? "E010" : FileLocateMem.Equals("U,") ? "E011" : "E00E";
                // The file name is BIG5-encoded and then Base64-encoded, so it can travel as ASCII
                // after the ':' separator.
                Byte[] _cmd = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes(Data + ":" + Convert.ToBase64String(System.Text.Encoding.GetEncoding("BIG5").GetBytes(_t_strFilesName[i]))), Global.imm_command_foot);
                SendByteCMD_CommandPort(_cmd, true);
            }
        }

        /// <summary>
        /// Clears all files on one storage: 1 is "F,", 2 is "C,", 3 is "U,", and any other value
        /// uses no prefix, or E00E on the 6101 path.
        /// </summary>
        public override void FormatStorage(int storage)
        {
            if (deviceInfo._status.Equals("Offline"))
            {
                return;
            }

            if (!support6101)
            {
                // Without 6101 support a TSPL command is sent, for example storage 1 gives KILL
                // F,"*.*" followed by CR LF.
                string _cmd = "KILL " + (storage == 3 ? "U," : storage == 2 ? "C," : storage == 1 ? "F," : string.Empty) + "\"*.*\"" + "\r\n";
                SendTSPLCMD(_cmd, true);
                return;
            }
            // Uses the same E00x codes as DeleteFile, with the wildcard "*.*" as the Base64 file
            // name.
            Byte[] _cmd_2 = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes((storage == 3 ? "E011" : storage == 2 ? "E010" : storage == 1 ? "E00F" : "E00E") + ":" + Convert.ToBase64String(System.Text.Encoding.GetEncoding("BIG5").GetBytes("*.*"))), Global.imm_command_foot);
            SendByteCMD_CommandPort(_cmd_2, true);
        }
        #endregion

        #region Common - Device specific

        /// <summary>
        /// Opens the command port, or the data port when dataport is true, and sends CmdString.
        /// Returns 1 if opening fails, 2 if sending fails, 3 if the keyword never appears or
        /// nothing is read, and 0 on success with the BIG5 reply in Value. The port is closed on
        /// every return after it was opened.
        /// </summary>
        public override int CheckKeyword(Byte[] CmdString, String CheckString, ref String Value, Boolean dataport = false, Int32 Delay = 200)
        {
            Byte[] Result = new Byte[0];
            Byte[] Resp = new Byte[0];

            // Value is cleared first, so every failure path leaves it empty.
            Value = "";

            if (dataport == false)
            {
                if (!OpenCommandPort())
                    return ERROR_TPH_OPEN;
            }
            else
            {
                if (!OpenDataPort())
                    return ERROR_TPH_OPEN;
            }
            if (!SendLargeData(CmdString, true))
            {                
                ClosePort();
                return ERROR_PAPER_JAM;
            }

            try
            {
                // The initial delay is taken before any polling. The default of 200 ms is added to
                // the idle time allowed below.
                if (Delay > 0) Thread.Sleep(Delay);
            }
            catch (Exception)
            {
            }
            int count = 0;

            bool hit = false;
            if (CheckString != null && CheckString.Length > 0)
            {
                int i = 0;
                while (true)
                {
                    // Each received byte triggers a BIG5 decode of the whole buffer and a keyword
                    // check. The loop stops as soon as the keyword appears, so bytes after it are
                    // left unread.
                    while (ReadByte(ref Resp))
                    {
                        i = 0;
                        count++;
                        Array.Resize(ref Result, count);
                        Result[count - 1] = Resp[0];
                        String result_string = Encoding.GetEncoding("BIG5").GetString(Result);
                        if (result_string.Contains(CheckString))
                        {
                            hit = true;                       
                            break;
                        }            
                    }

                    // i counts consecutive rounds with no new byte and is reset whenever a byte
                    // arrives. With no match, the wait ends on the tenth idle round, after nine
                    // pauses of 100 ms, about 0.9 s of silence.
                    i++;
                    if (i < 10 && (count == 0 || hit == false))
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    break;
                }

                // Only a miss on the keyword returns 3 here. A hit always means Result is
                // non-empty.
                if (!hit)
                {                    
                    ClosePort();
                    return 3;
                }
            }
            else
            {
                // With no keyword, polling continues only while nothing has arrived. Once bytes
                // have been read, the first round that drains the buffer ends the wait.
                int i = 0;
                while (true)
                {
                    while (ReadByte(ref Resp))
                    {
                        i = 0;
                        count++;

                        Array.Resize(ref Result, count);
                        Result[count - 1] = Resp[0];
                    }

                    i++;
                    if (i < 10 && count == 0)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    break;
                }
            }

            Value = Encoding.GetEncoding("BIG5").GetString(Result);            
            ClosePort();
            // An empty reply can reach this point only on the no-keyword path, and it returns 3
            // with Value empty.
            if (Result.Length == 0)
            {
                return 3;
            }

            return 0;
        }

        /// <summary>
        /// Same return codes as CheckKeyword, but it neither opens the port nor closes it on
        /// success, so the caller can send several commands on one connection. It has no initial
        /// delay, and Value is left unchanged when the keyword is missed.
        /// </summary>
        public int CheckKeyword_Quick(Byte[] CmdString, String CheckString, ref String Value, Boolean dataport = false, Int32 Delay = 200)
        {
            Byte[] Result = new Byte[0];
            Byte[] Resp = new Byte[0];           
            // The port is closed only when the send fails. The caller remains responsible for
            // closing it in every other case.
            if (!SendLargeData(CmdString, true))
            {
                ClosePort();
                return ERROR_PAPER_JAM;
            }
            int count = 0;

            bool hit = false;
            if (CheckString != null && CheckString.Length > 0)
            {
                int i = 0;
                while (true)
                {
                    while (ReadByte(ref Resp))
                    {
                        i = 0;
                        count++;
                        Array.Resize(ref Result, count);
                        Result[count - 1] = Resp[0];
                        String result_string = Encoding.GetEncoding("BIG5").GetString(Result);
                        if (result_string.Contains(CheckString))
                        {
                            hit = true;
                            break;
                        }
                    }

                    i++;
                    // This variant polls faster and longer: up to 30 rounds with 20 ms pauses,
                    // about 0.58 s of silence before giving up.
                    if (i < 30 && (count == 0 || hit == false))
                    {
                        Thread.Sleep(20);
                        continue;
                    }
                    break;
                }

                if (!hit)
                {                    
                    return 3;
                }
            }
            else
            {
                int i = 0;
                while (true)
                {
                    while (ReadByte(ref Resp))
                    {
                        i = 0;
                        count++;

                        Array.Resize(ref Result, count);
                        Result[count - 1] = Resp[0];
                    }

                    i++;
                    if (i < 30 && count == 0)
                    {
                        Thread.Sleep(20);
                        continue;
                    }
                    break;
                }
            }

            // Value is assigned only on the paths that reach here, so a caller reusing the same
            // string may still see the output of an earlier command after a miss.
            Value = Encoding.GetEncoding("BIG5").GetString(Result);            
            if (Result.Length == 0)
            {
                return 3;
            }

            return 0;
        }

        /// <summary>
        /// Reads a reply framed as '{' length '|' payload '}' on an already open port. Returns 3
        /// when the length field is not numeric or nothing is received, and 2 when the send fails.
        /// </summary>
        public int CheckKeyword_Quick(Byte[] CmdString, ref String Value, Boolean dataport = false, Int32 Delay = 200)
        {
            Byte[] Result = new Byte[0];
            Byte[] Resp = new Byte[0];
            if (!SendLargeData(CmdString, true))
            {
                ClosePort();
                return ERROR_PAPER_JAM;
            }
            int count = 0;

            int i = 0;
            while (true)
            {
                while (ReadByte(ref Resp))
                {
                    i = 0;
                    count++;
                    Array.Resize(ref Result, count);
                    Result[count - 1] = Resp[0];
                }

                // The frame is located by the first '{', the first '|' and the last '}' in the
                // bytes gathered so far.
                var left_curly_position = Array.IndexOf(Result, (byte)'{');
                var seperator_position = Array.IndexOf(Result, (byte)'|');
                var right_curly_position = Array.LastIndexOf(Result, (byte)'}');
                if (left_curly_position != -1 && seperator_position != -1 && right_curly_position != -1)
                {
                    var length = Encoding.ASCII.GetString(Result.Skip(left_curly_position + 1).Take(seperator_position - left_curly_position - 1).ToArray());
                    if (Parser.IsNumeric(length))
                    {
                        int int_length = Convert.ToInt32(length);
                        // A frame is complete when the payload is exactly the stated length. For
                        // example, "{5|hello}" has '|' at 2 and '}' at 8, and 2 + 5 + 1 = 8.
                        if (seperator_position + int_length + 1 == right_curly_position)
                            break;
                    }
                    else
                    {
                        // A non-numeric length returns at once, without setting Value and without
                        // closing the port.
                        return 3;
                    }
                }

                // If no complete frame was found, waiting continues only while nothing has been
                // received, for up to 30 rounds of 20 ms.
                i++;
                if (i < 30 && count == 0)
                {
                    Thread.Sleep(20);
                    continue;
                }
                break;
            }

            Value = Encoding.GetEncoding("BIG5").GetString(Result);
            if (Result.Length == 0)
            {
                return 3;
            }

            return 0;
        }

        /// <summary>
        /// Behaves like CheckKeyword on a port the caller has already opened. On success the port
        /// stays open for further commands, while a failed send or a missed keyword closes it
        /// before returning.
        /// </summary>
        public int CheckKeyword_WithoutOpen(Byte[] CmdString, String CheckString, ref String Value, Boolean dataport = false, Int32 Delay = 200)
        {
            Byte[] Result = new Byte[0];
            Byte[] Resp = new Byte[0];            
            
            // The dataport argument is never consulted here, because the port is chosen by whoever
            // opened it.
            if (!SendLargeData(CmdString, true))
            {                
                ClosePort();
                return ERROR_PAPER_JAM;
            }

            try
            {
                if (Delay > 0) Thread.Sleep(Delay);
            }
            catch(Exception)
            {
            }
            int count = 0;

            bool hit = false;
            if (CheckString != null && CheckString.Length > 0)
            {
                int i = 0;
                while (true)
                {
                    while (ReadByte(ref Resp))
                    {
                        i = 0;
                        count++;
                        Array.Resize(ref Result, count);
                        Result[count - 1] = Resp[0];
                        String result_string = Encoding.GetEncoding("BIG5").GetString(Result);
                        if (result_string.Contains(CheckString))
                        {
                            hit = true;
                            break;
                        }
                    }

                    i++;
                    if (i < 10 && (count == 0 || hit == false))
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    break;
                }

                // Closing here means a caller that also closes the port afterwards, as GetFileInfo
                // does, issues a second ClosePort.
                if (!hit)
                {                    
                    ClosePort();
                    return 3;
                }
            }
            else
            {
                int i = 0;
                while (true)
                {
                    while (ReadByte(ref Resp))
                    {
                        i = 0;
                        count++;

                        Array.Resize(ref Result, count);
                        Result[count - 1] = Resp[0];
                    }

                    i++;
                    if (i < 10 && count == 0)
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    break;
                }
            }

            // An empty reply on the no-keyword path returns 3 with the port still open.
            Value = Encoding.GetEncoding("BIG5").GetString(Result);            
            if (Result.Length == 0)
            {
                return 3;
            }

            return 0;
        }

        #endregion

        /// <summary>
        /// Rebuilds the IP-to-hardware-address table by querying hosts .1 to .254 of every subnet
        /// in Global.SNMP_SubnetList, at most Global.MaxThread_snmp at a time. All errors,
        /// including cancellation, end up in the catch blocks and are written to the console.
        /// </summary>
        public static void Refresh_MappingTable()
        {
            try
            {
                // Cancelling the previous token first stops an earlier sweep that is still queuing
                // hosts before this new sweep starts.
                Global.cts_SNMP.Cancel();
                Global.cts_SNMP = new CancellationTokenSource();
                CancellationToken ct = Global.cts_SNMP.Token;

                List<String> Target_IP = new List<String>();
                for (int i = 0; i < Global.SNMP_SubnetList.Count; i++)
                {
                    String _t_IP = Global.SNMP_SubnetList[i].Substring(0, Global.SNMP_SubnetList[i].LastIndexOf('.') + 1);
                    for (int j = 1; j <= 254; j++)
                    {
                        Target_IP.Add(_t_IP + j.ToString());
                    }
                }

                // The semaphore limits how many SNMP requests are in flight. Each task releases
                // its slot when it finishes, which lets the next host be queued.
                using (SemaphoreSlim concurrencySemaphore = new SemaphoreSlim(Global.MaxThread_snmp))
                {
                    List<Task> tasks = new List<Task>();
                    for (int i = 0; i < Target_IP.Count; i++)
                    {
                        // Wait throws OperationCanceledException once a newer sweep cancels this
                        // one, and the outer catch ends the loop.
                        concurrencySemaphore.Wait(ct);
                        var _IP = Target_IP[i];

                        Task t = Task.Factory.StartNew(() =>
                        {
                            try
                            {
                                String snmpresult = snmp_get(_IP);
                                // Matches six hex byte pairs, each optionally separated by a
                                // colon, tab or whitespace, so only replies shaped like a hardware
                                // address are stored.
                                string _pattern = @"^[A-Fa-f0-9]{2}[\t\s:]?[A-Fa-f0-9]{2}[\t\s:]?[A-Fa-f0-9]{2}[\t\s:]?[A-Fa-f0-9]{2}[\t\s:]?[A-Fa-f0-9]{2}[\t\s:]?[A-Fa-f0-9]{2}$";
                                if (Regex.Match(snmpresult, _pattern).Success)
                                {
                                    FileIO_SQLite.SNMP_InsertUpdate(new string[] { _IP, snmpresult });
                                }
                            }
                            finally
                            {
                                // After a cancelled wait the using block can dispose the semaphore
                                // while tasks are still running, so a late Release is allowed to
                                // fail quietly.
                                try { concurrencySemaphore.Release(); }
                                catch (ObjectDisposedException) { }
                            }
                        },
                            ct, TaskCreationOptions.LongRunning, TaskScheduler.Default);   // each waits on a thread of its own, not on the pool's that the status poll needs
                        tasks.Add(t);
                    }
                    try
                    {
                        // WaitAll with the token throws OperationCanceledException, not
                        // AggregateException, when the sweep is cancelled, so that case reaches
                        // the outer catch.
                        if (tasks.Count > 0)
                            Task.WaitAll(tasks.ToArray(), ct);
                    }
                    catch (AggregateException ex)
                    {
                        Console.WriteLine(ex.StackTrace);
                    }
                }
            }
            catch(Exception e)
            {
                Console.WriteLine(e.StackTrace);
            }
        }
        /// <summary>
        /// Performs one SNMPv1 GetNext on the IF-MIB interface physical-address column and returns
        /// the first value as a string. It returns an empty string on an error status, no response,
        /// an unexpected varbind count or any exception.
        /// </summary>
        protected static String snmp_get(String ipaddress)
        {
            String result = "";
            UdpTarget target = null;
            try
            {
                // Uses the read community "public" with protocol version 1.
                AgentParameters param = new AgentParameters(new OctetString("public"));
                param.Version = SnmpVersion.Ver1;                
                
                // Port 161, a 3000 ms timeout and zero retries, so an unreachable host costs about
                // three seconds of one concurrency slot.
                target = new UdpTarget((IPAddress)new IpAddress(ipaddress), 161, 3000, 0);

                Oid oid = (Oid)(new Oid("1.3.6.1.2.1.2.2.1.6")).Clone();
                Pdu pdu = new Pdu(PduType.GetNext);
                if (pdu.RequestId != 0)
                {
                    pdu.RequestId += 1;
                }

                pdu.VbList.Clear();
                pdu.VbList.Add(oid);

                SnmpV1Packet result1 = (SnmpV1Packet)target.Request(pdu, param);

                if (result1 != null)
                {
                    if (result1.Pdu.ErrorStatus != 0)
                    {
                        Console.WriteLine("Error in SNMP reply. Error {0} index {1}",
                            result1.Pdu.ErrorStatus,
                            result1.Pdu.ErrorIndex);
                    }
                    else
                    {
                        // Only a reply with exactly one varbind is accepted.
                        if (result1.Pdu.VbList.Count == 1)
                        {
                            result = ((Vb)result1.Pdu.VbList[0]).Value.ToString();
                        }
                    }
                }
                else
                {
                    Console.WriteLine("Error in SNMP reply. No response received.");
                }
                target.Close();
            }
            catch(Exception)
            {
                // The target is closed on the exception path too, because the exception may be
                // thrown after it was created.
                if (target != null) target.Close();
            }
            return result;
        }

        /// <summary>
        /// When another device already owns base_IP, this device drops its own address and
        /// interface description so the same IP is not listed twice.
        /// </summary>
        public void checkIPDuplicate(String base_IP)
        {
            if (_ip.Equals(base_IP))
            {
                _ip = "";
                deviceInfo._io_interface_info = "";
            }
        }
        /// <summary>
        /// Returns 1 when PSN is enabled, 0 when it is disabled and -1 when the state cannot be
        /// read. Global.ProgressFinished is set on every exit through the finally block.
        /// </summary>
        public override int GetPSNEnable()
        {
            try
            {
                Byte[] Result = new Byte[0];
                Byte[] Resp = new Byte[0];
                
                if (!OpenCommandPort())
                    return -1;

                // The non-6101 path keeps one connection open for the whole sequence and closes it
                // explicitly, because CheckKeyword_Quick does not manage the port.
                if (!support6101)
                {
                    // Parser.InterFaceCmd[3] is sent first, and whatever it returns within a
                    // second is only echoed to the console.
                    if (!SendLargeData(Encoding.GetEncoding("BIG5").GetBytes(Parser.InterFaceCmd[3]), true))
                    {
                        ClosePort();
                        return -1;
                    }
                    Thread.Sleep(1000);
                    Byte[] Resp1 = new Byte[0];
                    while (ReadByte(ref Resp1))
                    {
                        Console.Write(Encoding.UTF8.GetString(Resp1));
                    }
                    String _out = "";
                    var _cmd = System.Text.Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNREADY\r\n");                    
                    // PSN is queried only when DIAGNOSTIC REPORT PSNREADY answers "1". Any other
                    // answer, or a failed query, falls through to -1.
                    if (CheckKeyword_Quick(_cmd, null, ref _out, false, 1000) == 0)
                    {
                        if (Parser.SplitDiagResult(_out).Equals("1"))
                        {
                            _cmd = System.Text.Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSN\r\n");
                            if (CheckKeyword_Quick(_cmd, null, ref _out, false, 1000) == 0)
                            {
                                ClosePort();
                                if (Parser.SplitDiagResult(_out).Equals("1"))
                                {
                                    return 1;
                                }
                                else
                                {
                                    return 0;
                                }
                            }
                        }
                    }
                    ClosePort();
                    return -1;
                }
                else
                {
                    // On 6101 devices, key P22 is read with RP22, and a value of "1" means
                    // enabled.
                    Byte[] _cmd = Parser.byte_array_combine(Global.imm_command_head, System.Text.Encoding.ASCII.GetBytes("RP22"), Global.imm_command_foot);

                    if (!SendLargeData(_cmd, true))
                    {
                        ClosePort();
                        return -1;
                    }
                    Thread.Sleep(1000);

                    int count = 0;
                    while (ReadByte(ref Resp))
                    {
                        count++;
                        Array.Resize(ref Result, count);
                        Result[count - 1] = (byte)Resp[0];                        
                    }

                    ClosePort();

                    SortedList response = Parser.Split6101Result(Encoding.GetEncoding("BIG5").GetString(Result));

                    // A reply without P22 returns -1, just as a failed exchange does.
                    if (response.Contains("P22"))
                    {
                        if (response["P22"].ToString().Equals("1")) return 1;
                        else return 0;
                    }
                    return -1;
                }
            }
            catch (Exception)
            {
                ClosePort();
                return -1;
            }
            finally
            {
                Global.ProgressFinished = true;
            }
        }
        /// <summary>
        /// Writes P21 as "On" or "Off" in a single W command. Unlike the other overrides it has no
        /// offline check, and any exception is swallowed.
        /// </summary>
        public override void SetPSNEnable(bool OnOff)
        {
            if (!support6101)
            {
                base.SetPSNEnable(OnOff);
                return;
            }

            try
            {
                if (!OpenCommandPort())
                    return;

                String _f_OnOff = OnOff ? "On" : "Off";

                // The frame is built in three steps: the head plus "W", then "P21:On;" or
                // "P21:Off;", then the foot.
                Byte[] _cmd = Parser.byte_array_combine(Global.imm_command_head, Encoding.ASCII.GetBytes("W"));
                _cmd = Parser.byte_array_combine(_cmd, Encoding.ASCII.GetBytes("P21:" + _f_OnOff + ";"));
                _cmd = Parser.byte_array_combine(_cmd, Global.imm_command_foot);

                // The result is sent without reading a reply, and the port is closed whether or
                // not the send succeeded.
                if (!SendLargeData(_cmd, true))
                {
                    ClosePort();
                    return;
                }
                ClosePort();
            }
            catch (Exception)
            {
            }
        }
    }
}
