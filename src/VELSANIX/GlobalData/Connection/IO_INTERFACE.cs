using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;

namespace VELSANIX.GlobalData.Connection
{
    /// <summary>
    /// A connection to one printer. Subclasses (USB, NET, COM, LPT) supply the transport; this
    /// class holds what is written on it: the raw helpers, the utility commands, and the text
    /// command path ("DIAGNOSTIC REPORT NAME" to read a setting, "NAME value" to write one) used
    /// by printers without the keyed protocol.
    /// </summary>
    public abstract class IO_INTERFACE
    {
        public static byte[] wifi_cert_Redpine = new byte[0];
        public static byte[] wifi_cert_KCode = new byte[0];
        public static byte[] wifi_cert_XPico = new byte[0];
        public static byte[] _8021X_CACert = new byte[0];
        public static byte[] _8021X_ClientCert = new byte[0];
        public static byte[] _8021X_ClientKey = new byte[0];

        protected const int ERROR_IO_PENDING = 997;
        protected Structure.DeviceInfo deviceInfo;
        /// <summary>Percent of the current SendLargeData sent; -1 after a failure.</summary>
        protected int currentProgress = 0;
        protected virtual int SEND_BLOCK => 4096;

        public abstract object GetInterfaceInfo();
        public abstract bool OpenCommandPort();
        public abstract bool OpenDataPort();
        public abstract bool ClosePort();
        public abstract void ClearBuffer();
        /// <summary>Returns the number of bytes written: Length, or 0 on failure.</summary>
        public abstract int SendData(byte[] pData, uint Length);
        /// <summary>Reads what is pending, up to Length bytes, without waiting; returns the count.</summary>
        public abstract int ReadData(ref byte[] pData, uint Length);

        /// <summary>One pending byte into b[0]; false when nothing is pending.</summary>
        public bool ReadByte(ref byte[] b)
        {
            byte[] one = new byte[1];
            if (ReadData(ref one, 1) <= 0)
                return false;
            b = one;
            return true;
        }

        /// <summary>Sends data in SEND_BLOCK pieces; with progress set, currentProgress follows the send.</summary>
        public bool SendLargeData(byte[] data, bool progress)
        {
            int sent = 0;
            while (sent < data.Length)
            {
                int size = Math.Min(SEND_BLOCK, data.Length - sent);
                byte[] block = new byte[size];
                Buffer.BlockCopy(data, sent, block, 0, size);
                if (SendData(block, (uint)size) != size)
                {
                    currentProgress = -1;
                    return false;
                }
                sent += size;
                if (progress)
                    currentProgress = sent * 100 / data.Length;
            }
            return true;
        }

        /// <summary>Opens the command port, sends, and closes it again when close is set.</summary>
        public bool SendByteCMD_CommandPort(byte[] cmd, bool close)
        {
            if (!OpenCommandPort())
                return false;
            bool ok = SendLargeData(cmd, true);
            if (close || !ok)
                ClosePort();
            return ok;
        }

        /// <summary>Opens the data port, sends, and closes it again when close is set.</summary>
        public bool SendByteCMD_DataPort(byte[] cmd, bool close)
        {
            if (!OpenDataPort())
                return false;
            bool ok = SendLargeData(cmd, true);
            if (close || !ok)
                ClosePort();
            return ok;
        }

        public bool SendTSPLCMD(string cmd, bool close)
        {
            return SendByteCMD_DataPort(Encoding.GetEncoding("BIG5").GetBytes(cmd), close);
        }

        /// <summary>
        /// Sends CmdString and reads the reply until CheckString appears (or, without one, until
        /// the reply stops). 0 reply read, 1 port not opened, 2 send failed, 3 no reply.
        /// </summary>
        public virtual int CheckKeyword(byte[] CmdString, string CheckString, ref string Value, bool dataport = false, int Delay = 200)
        {
            Value = "";
            if (!(dataport ? OpenDataPort() : OpenCommandPort()))
                return 1;
            if (!SendLargeData(CmdString, true))
            {
                ClosePort();
                return 2;
            }
            if (Delay > 0)
                Thread.Sleep(Delay);
            byte[] reply = ReadReply(CheckString, 1000);
            ClosePort();
            Value = Encoding.GetEncoding("BIG5").GetString(reply);
            if (reply.Length == 0 || (!string.IsNullOrEmpty(CheckString) && !Value.Contains(CheckString)))
                return 3;
            return 0;
        }

        /// <summary>Collects pending bytes until the keyword is seen or quietMs pass with nothing new.</summary>
        protected byte[] ReadReply(string keyword, int quietMs)
        {
            List<byte> reply = new List<byte>();
            byte[] b = new byte[0];
            int quiet = 0;
            while (quiet < quietMs)
            {
                bool got = false;
                while (ReadByte(ref b))
                {
                    reply.Add(b[0]);
                    got = true;
                }
                string text = Encoding.GetEncoding("BIG5").GetString(reply.ToArray());
                if (!string.IsNullOrEmpty(keyword) ? text.Contains(keyword) : (got == false && reply.Count > 0) || CompleteFrame(text))
                    break;
                if (!got)
                {
                    Thread.Sleep(20);
                    quiet += 20;
                }
            }
            return reply.ToArray();
        }

        private static bool CompleteFrame(string text)
        {
            int bar = text.IndexOf('|');
            int length;
            return text.StartsWith("{") && bar > 0 && int.TryParse(text.Substring(1, bar - 1), out length) && text.Length >= bar + length + 2;
        }

        // ---- Raw access for the tools (the data port) ----

        public bool OpenPort_Check()
        {
            return OpenDataPort();
        }

        public bool SendLargeData_Check(byte[] data)
        {
            return SendLargeData(data, true);
        }

        /// <summary>What the printer has sent since the last call; empty when nothing.</summary>
        public byte[] ReceiveData_Check()
        {
            List<byte> data = new List<byte>();
            byte[] b = new byte[0];
            while (ReadByte(ref b))
                data.Add(b[0]);
            return data.ToArray();
        }

        public bool ClosePort_Check()
        {
            return ClosePort();
        }

        // ---- Utility commands ----

        public void ResetPrinter() { SendByteCMD_CommandPort(Parser.PrinterResetCmd, true); }
        public void IgnoreAUTOBAS() { SendByteCMD_CommandPort(Parser.IgnoreAUTOBASCmd, true); }
        public void EnterLineMode() { SendByteCMD_CommandPort(Parser.EnterLineModeCmd, true); }
        public void ExitLineMode() { SendByteCMD_CommandPort(Parser.ExitLineModeCmd, true); }
        public void TurnOnXPico270BT() { SendByteCMD_CommandPort(Parser.XPico270BTOnCmd, true); }
        public void TurnOffXPico270BT() { SendByteCMD_CommandPort(Parser.XPico270BTOffCmd, true); }
        public void WirelessReady() { SendByteCMD_CommandPort(Parser.WirelessReadyCmd, true); }
        public void PrintTestPage() { SendByteCMD_DataPort(Encoding.ASCII.GetBytes("SELFTEST PATTERN\r\n"), true); }

        public virtual void FactoryDefault() { SendTSPLCMD("INITIALPRINTER\r\n", true); }
        public virtual void PrintConfPage() { SendTSPLCMD("SELFTEST\r\n", true); }
        public virtual void WirelessDefault() { SendTSPLCMD("WLANDEFAULT\r\n", true); }

        // ---- The text command path ----

        /// <summary>The text names of the settings the text path reads and writes, with their fields.</summary>
        private static readonly string[,] TextSettings = new string[,] {
            { "SPEED", "Speed" }, { "DENSITY", "Density" }, { "DIRCTION", "Direction" }, { "MIRROR", "Mirror" },
            { "PAPERWIDTH", "PaperWidth" }, { "PAPERHEIGHT", "PaperHeight" }, { "GAPSIZE", "GapSize" }, { "GAPOFFSET", "GapOffset" },
            { "SENSORMODE", "SensorMode" }, { "OFFSET", "Offset" }, { "SHIFTX", "ShiftX" }, { "SHIFT", "ShiftY" },
            { "REFERENCEX", "ReferenceX" }, { "REFERENCEY", "ReferenceY" }, { "HEAD", "Head" }, { "PRINTOUT", "PrintOut" },
            { "RIBBON", "Ribbon" }, { "REPRINT", "Reprint" }, { "SLEEPTIME", "SleepTime" }, { "STANDBYTIME", "StandByTime" },
            { "CODEPAGE", "CodePage" }, { "COUNTRY", "Country" }, { "BAUDRATE", "BaudRate" }, { "DATABIT", "DataBit" },
            { "PARITY", "Parity" }, { "STOPBIT", "StopBit" } };

        /// <summary>Settings held as an index into one of Parser's tables.</summary>
        private static string[] TextTable(string name)
        {
            switch (name)
            {
                case "CODEPAGE": return Parser.CodePageNameTable;
                case "COUNTRY": return Parser.CountryNameTable;
                case "BAUDRATE": return Parser.BaudrateStr;
                case "DATABIT": return Parser.DataBitsTable;
                case "PARITY": return Parser.ParityTable;
                case "STOPBIT": return Parser.StopBitTable;
                default: return null;
            }
        }

        /// <summary>Sends one text query on the open command port; the payload of its answer, or null.</summary>
        protected string TextQuery(string name)
        {
            ClearPending();
            if (!SendLargeData(Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT " + name + "\r\n"), true))
                return null;
            byte[] reply = ReadReply(null, 1000);
            return reply.Length == 0 ? null : Parser.SplitDiagResult(Encoding.GetEncoding("BIG5").GetString(reply));
        }

        private void ClearPending()
        {
            byte[] b = new byte[0];
            while (ReadByte(ref b)) { }
        }

        /// <summary>Sends "NAME value" lines on the command port, one per setting.</summary>
        protected bool TextSet(IEnumerable<KeyValuePair<string, string>> settings)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> s in settings)
                sb.Append(s.Key).Append(' ').Append(s.Value).Append("\r\n");
            return sb.Length == 0 || SendByteCMD_CommandPort(Encoding.GetEncoding("BIG5").GetBytes(sb.ToString()), true);
        }

        /// <summary>The printer's status from the 8-byte status answer (STX s1..s4 ETX CR LF); null when none came.</summary>
        protected string ReadStatus()
        {
            ClearPending();
            if (!SendLargeData(Parser.PrinterExtAskCmd, true))
                return null;
            byte[] r = ReadReply("\r\n", 1000);
            if (r.Length < 8 || r[0] != 0x02 || r[5] != 0x03)
                return null;
            if (r[1] == 0x40 && r[2] == 0x40 && r[3] == 0x40 && r[4] == 0x40)
                return "Ready";
            if ((r[4] & 0x41) == 0x41) return "Out of Paper";
            if ((r[4] & 0x42) == 0x42) return "Paper Jam";
            if ((r[4] & 0x44) == 0x44) return "Out of Ribbon";
            if ((r[4] & 0x60) == 0x60) return "Head Open";
            if ((r[3] & 0x44) == 0x44) return "Print Head Error";
            if ((r[1] & 0x60) == 0x60) return "Pause";
            if ((r[1] & 0x42) == 0x42) return "Printing";
            return "Other Error";
        }

        /// <summary>0 read, 1 port not opened, 3 no status answer.</summary>
        public virtual int GetDeviceInfo(bool StatusOnly = false)
        {
            deviceInfo._last_update_time = DateTime.Now;
            if (!OpenCommandPort())
            {
                deviceInfo._status = "Offline";
                return 1;
            }
            try
            {
                string status = ReadStatus();
                if (status == null)
                {
                    deviceInfo._status = "Offline";
                    return 3;
                }
                deviceInfo._status = status;
                if (!StatusOnly)
                {
                    string[] version = (TextQuery("VERSION") ?? "").Split(new string[] { "Version: " }, StringSplitOptions.RemoveEmptyEntries);
                    if (version.Length == 2)
                    {
                        deviceInfo._model_name = version[0].Trim();
                        deviceInfo._fw_version = version[1].Trim();
                    }
                    deviceInfo._serial = TextQuery("SERIAL") ?? deviceInfo._serial;
                    deviceInfo._mileage = TextQuery("MILAGE") ?? deviceInfo._mileage;
                    deviceInfo._dpi = TextQuery("DPI") ?? deviceInfo._dpi;
                }
                deviceInfo._last_update_success_time = deviceInfo._last_update_time;
                return 0;
            }
            finally
            {
                ClosePort();
            }
        }

        public virtual string GetStatus()
        {
            if (!OpenCommandPort())
                return "Offline";
            string status = ReadStatus();
            ClosePort();
            return status ?? "Offline";
        }

        public virtual int GetXPicoWaitTime()
        {
            return Global.GetDefaultWaitTime();
        }

        public virtual void GetPrinterConfig(ref PrinterConfigStruct _config)
        {
            if (!OpenCommandPort())
                return;
            object boxed = _config;
            try
            {
                for (int i = 0; i < TextSettings.GetLength(0); i++)
                {
                    string value = TextQuery(TextSettings[i, 0]);
                    if (value == null || value.Length == 0)
                        continue;
                    FieldInfo field = typeof(PrinterConfigStruct).GetField(TextSettings[i, 1]);
                    string[] table = TextTable(TextSettings[i, 0]);
                    object converted;
                    if (table != null)
                        converted = Array.IndexOf(table, value);
                    else if (!Parser.IsNumeric(value))
                        continue;
                    else
                        converted = Convert.ChangeType(Convert.ToDouble(value, CultureInfo.InvariantCulture), field.FieldType, CultureInfo.InvariantCulture);
                    field.SetValue(boxed, converted);
                    typeof(PrinterConfigStruct).GetField(TextSettings[i, 1] + "Flag").SetValue(boxed, (byte)FUNC_FLAG.ON);
                }
                PrinterConfigStruct filled = (PrinterConfigStruct)boxed;
                filled.Serial = TextQuery("SERIAL") ?? "";
                filled.Verion = TextQuery("VERSION") ?? "";
                filled.Milage = TextQuery("MILAGE") ?? "";
                _config = filled;
            }
            finally
            {
                ClosePort();
                Global.ProgressFinished = true;
            }
        }

        /// <summary>Writes every setting of the text path whose flag is on.</summary>
        public virtual void SetPrinterConfig(PrinterConfigStruct _config)
        {
            List<KeyValuePair<string, string>> settings = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < TextSettings.GetLength(0); i++)
            {
                if (Convert.ToInt32(typeof(PrinterConfigStruct).GetField(TextSettings[i, 1] + "Flag").GetValue(_config)) != FUNC_FLAG.ON)
                    continue;
                object value = typeof(PrinterConfigStruct).GetField(TextSettings[i, 1]).GetValue(_config);
                string[] table = TextSettings[i, 0] == "BAUDRATE" ? Parser.BaudRateSetTable_6101 : TextTable(TextSettings[i, 0]);
                if (table != null)
                {
                    int index = (int)value;
                    if (index < 0 || index >= table.Length)
                        continue;
                    value = table[index];
                }
                settings.Add(new KeyValuePair<string, string>(TextSettings[i, 0], Convert.ToString(value, CultureInfo.InvariantCulture)));
            }
            TextSet(settings);
            Global.ProgressFinished = true;
        }

        public virtual void GetPrinterTPHCare(ref PrinterConfigStruct _config) { }

        public virtual Structure._RTCArray GetRTC()
        {
            return new Structure._RTCArray();
        }

        public virtual bool SetRTC(Structure._RTCArray _rtc)
        {
            return TextSet(new Dictionary<string, string> {
                { "YEAR", _rtc.Year.ToString() }, { "MONTH", _rtc.Month.ToString() }, { "DATE", _rtc.Date.ToString() },
                { "HOUR", _rtc.Hour.ToString() }, { "MINUTE", _rtc.Minute.ToString() }, { "SECOND", _rtc.Second.ToString() } });
        }

        public virtual Structure._SOTIArray GetSotiConfig() { return new Structure._SOTIArray(); }
        public virtual int GetSotiStatus() { return -2; }

        /// <summary>Writes the MQTT server settings under the names GetSotiConfig reads them by.</summary>
        public virtual bool SetSotiConfig(Structure._SOTIArray _soti)
        {
            return TextSet(new Dictionary<string, string> {
                { "SOTIMQTTSERVERADDR", _soti.SOTIMQTTServerAddr }, { "SOTIMQTTSERVERPORT", _soti.SOTIMQTTServerPort },
                { "SOTIMQTTSECURED", _soti.SOTIMQTTSecured }, { "SOTIMQTTCA", _soti.SOTIMQTTCA },
                { "SOTIFILESTORECA", _soti.SOTIFileStoreCA }, { "SOTITENANTID", _soti.SOTITenantID } });
        }
        public virtual Structure._RFIDArray GetRFID() { return new Structure._RFIDArray(); }
        public virtual Structure._WiFiAdvanced GetWiFIAdvanced() { return new Structure._WiFiAdvanced(); }

        public virtual bool SetWiFiAdvanced(Structure._WiFiAdvanced _wifiAdvanced)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            if (_wifiAdvanced.WiFiTrigFlag == FUNC_FLAG.ON) settings.Add("WIFIROAMTRIG", _wifiAdvanced.WiFiTrig);
            if (_wifiAdvanced.WiFiDeltaFlag == FUNC_FLAG.ON) settings.Add("WIFIROAMDELTA", _wifiAdvanced.WiFiDelta);
            if (_wifiAdvanced.WiFiFreqSelFlag == FUNC_FLAG.ON) settings.Add("WIFIFREQSEL", _wifiAdvanced.WiFiFreqSel.ToString());
            if (_wifiAdvanced.WiFiReJoinFlag == FUNC_FLAG.ON) settings.Add("WIFIREJOIN", _wifiAdvanced.WiFiReJoin.ToString());
            return TextSet(settings);
        }

        public virtual Structure.GpioSettings GetGPIO() { return new Structure.GpioSettings(); }
        public virtual Structure._IPV6 GetIPV6() { return new Structure._IPV6(); }
        public virtual string[] GetMediaInfo() { return new string[0]; }
        public virtual string GetDeviceLife() { return ""; }
        public virtual Structure.new_DeviceConfigStruct GetDeviceConfig() { return null; }

        public virtual bool SetDeviceConfig(Structure.new_DeviceConfigStruct cfg)
        {
            return TextSet(new Dictionary<string, string> {
                { "PSNCONDITION", string.Join(",", cfg.Maintenance_Condition, cfg.TPH_Condition, cfg.Platen_Condition, cfg.Cutter_Condition, cfg.Label_Condition) },
                { "PSNRESET", string.Join(",", cfg.Maintenance_Reset ? 1 : 0, cfg.TPH_Reset ? 1 : 0, cfg.Platen_Reset ? 1 : 0, cfg.Cutter_Reset ? 1 : 0, cfg.Label_Reset ? 1 : 0) } });
        }

        public virtual int GetPSNEnable() { return -1; }

        public virtual void SetPSNEnable(bool OnOff)
        {
            TextSet(new Dictionary<string, string> { { "PSN", OnOff ? "1" : "0" } });
        }

        /// <summary>Media type 0 gap, 1 black mark, 2 continuous, with that sensor's intensity and the reference.</summary>
        public virtual void Calibrate_GetCalibrate(ref int MediaType, ref string Inten, ref string Reference)
        {
            if (!OpenCommandPort())
                return;
            string mode = TextQuery("SENSORMODE");
            if (mode != null && Parser.IsNumeric(mode))
            {
                MediaType = Math.Min(Convert.ToInt32(mode), 2);
                Inten = TextQuery(MediaType == 0 ? "GAPINTEN" : MediaType == 1 ? "BLINEINTEN" : "CONINTEN") ?? Inten;
                Reference = TextQuery("AUTOTHRESHOLD") ?? Reference;
            }
            ClosePort();
        }

        /// <summary>Writes what Calibrate_GetCalibrate reads: the media type, its sensor intensity and the reference.</summary>
        public virtual void Calibrate_SetCalibrate(int MediaType, string Inten, string Reference)
        {
            TextSet(new Dictionary<string, string> {
                { "SENSORMODE", MediaType.ToString() }, { MediaType == 0 ? "GAPINTEN" : MediaType == 1 ? "BLINEINTEN" : "CONINTEN", Inten },
                { "AUTOTHRESHOLD", Reference } });
        }

        public virtual void Calibrate_GetSensorValue(int MediaType, ref string[] sensor_array)
        {
            if (!OpenCommandPort())
                return;
            string values = TextQuery(MediaType == 0 ? "GAPSENSOR" : "BLINESENSOR");
            ClosePort();
            if (!string.IsNullOrEmpty(values))
                sensor_array = values.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Fills the four memory devices (F, C, U, E): their files ('*'-separated) and space in bytes.</summary>
        public virtual void GetFileInfo(ref object _o_FileInfo)
        {
            Structure._FileInfo[] info = (Structure._FileInfo[])_o_FileInfo;
            if (!OpenCommandPort())
                return;
            string[] memories = new string[] { "F", "C", "U", "E" };
            for (int i = 0; i < 4 && i < info.Length; i++)
            {
                info[i].FileName = TextQuery("FILES" + memories[i]) ?? "";
                string physical = TextQuery("PHYSICALSPACE" + memories[i]);
                string free = TextQuery("FREESPACE" + memories[i]);
                info[i].PhysicalSpaceFlag = Parser.IsNumeric(physical);
                info[i].PhysicalSpace = info[i].PhysicalSpaceFlag ? Convert.ToInt32(physical) : 0;
                info[i].FreeSpaceFlag = Parser.IsNumeric(free);
                info[i].FreeSpace = info[i].FreeSpaceFlag ? Convert.ToInt32(free) : 0;
            }
            ClosePort();
        }

        public virtual void DeleteFile(string FilesName, string FileLocateMem)
        {
            foreach (string name in FilesName.Split('*'))
                SendTSPLCMD("KILL " + FileLocateMem + "\"" + name + "\"\r\n", true);
        }

        public virtual void FormatStorage(int storage)
        {
            SendTSPLCMD("KILL " + (storage == 3 ? "U," : storage == 2 ? "C," : storage == 1 ? "F," : string.Empty) + "\"*.*\"\r\n", true);
        }
    }
}
