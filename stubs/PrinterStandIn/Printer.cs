// Stand-in for a label printer (a device, not rebuilt): it keeps one printer's state and answers
// the program's protocols from it on 127.0.0.1 - the keyed protocol (ESC STX R/W/E ... ETX), the
// text protocol (DIAGNOSTIC REPORT, "NAME value", ESC ! commands), the JSON Cfg.Item channel,
// UDP discovery, SNMP GetNext for its MAC address, and the same text protocol on a serial path.
// It has a print head with TPH Care (a dot scan that finds the bad dots) and a smart battery.
// Every command it receives is recorded in Received so that a test can see it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace PrinterStandIn
{
    /// <summary>
    /// Runs a small server that keeps one printer's settings in the shared dictionaries Keys, Text,
    /// Json and Files and answers requests from them. Start must come first: it sets running,
    /// starts an accept thread for each of the three TCP ports and a receive loop for each UDP port
    /// it can bind. Stop clears running and closes the listeners, UDP sockets, connections and
    /// serial stream. Each accepted connection, like the serial path, gets its own Serve thread,
    /// which appends incoming bytes to a buffer and, holding a lock on the Printer, calls Next
    /// until no complete command is left. Next chooses the protocol by the leading bytes, takes
    /// that command off the buffer (the whole buffer for a bare JSON object) and passes it to
    /// Keyed, Control, JsonCommand, JsonReply, Download or TextLine, which read and change the
    /// dictionaries and ClockOffset; an empty reply sends nothing back. UDP requests go to Discover
    /// and Snmp without that lock.
    /// </summary>
    public class Printer
    {
        public string Address = "127.0.0.1";
        public int CommandPort = 6101, DataPort = 9100, JsonPort = 3007, DiscoveryPort = 22368, SnmpPort = 161;
        public string Model = "LP-4000", Firmware = "V1.0.0", Serial = "SN000001", Name = "LABEL-PRINTER";
        public string Mac = "00:1B:82:00:00:01";

        /// <summary>Values by key of the keyed protocol ("201" speed, "10B" status bytes, ...).</summary>
        public Dictionary<string, string> Keys = new Dictionary<string, string>();
        /// <summary>Values by name of the text protocol (DIAGNOSTIC REPORT NAME / "NAME value").</summary>
        public Dictionary<string, string> Text = new Dictionary<string, string>();
        /// <summary>Text names that are the same setting as a key of the keyed protocol.</summary>
        public static readonly Dictionary<string, string> TextKey = new Dictionary<string, string> {
            { "SPEED", "201" }, { "DENSITY", "202" }, { "PAPERWIDTH", "204" }, { "PAPERHEIGHT", "205" }, { "SENSORMODE", "206" },
            { "GAPINTEN", "21D" }, { "BLINEINTEN", "21E" }, { "CONINTEN", "21F" }, { "AUTOTHRESHOLD", "220" },
            { "GAPSENSOR", "008" }, { "BLINESENSOR", "009" }, { "CODEPAGE", "218" }, { "COUNTRY", "219" },
            { "BAUDRATE", "301" }, { "PARITY", "302" }, { "DATABIT", "303" }, { "STOPBIT", "304" },
            { "CUTCOUNTER", "105" }, { "RESETCUTCOUNTER", "107" }, { "PRINTERMILAGE", "104" }, { "RESETMILAGE", "106" },
            { "DOTSCANREADY", "030" }, { "DOTSCAN", "031" }, { "DOTSCANNOTICE", "033" }, { "TPHBADDOT", "022" },
            { "SMBSERIAL", "B01" }, { "SMBVOLTAGE", "B02" }, { "SMBREMCAPCITY", "B03" }, { "SMBTEMPERATURE", "B04" },
            { "SMBREPLACECOUNT", "B05" }, { "SMBMANUDATE", "B06" }, { "SMBLIFE", "B07" } };
        /// <summary>Keys of lengths the program writes with their unit; the printer keeps and reports them in dots.</summary>
        private static readonly string[] LengthKeys = { "204", "205", "207", "208" };
        /// <summary>Values by name of the JSON Cfg.Item channel.</summary>
        public Dictionary<string, string> Json = new Dictionary<string, string>();
        /// <summary>Files by memory device ("F", "C", "U", "E"), each name to its bytes.</summary>
        public Dictionary<string, Dictionary<string, byte[]>> Files = new Dictionary<string, Dictionary<string, byte[]>>();
        /// <summary>The printer clock is this computer's clock plus this offset.</summary>
        public TimeSpan ClockOffset = TimeSpan.Zero;
        /// <summary>The print head's dots (4 inches at the printer's dpi, from 0) that the dot scan finds bad.</summary>
        public List<int> BadDots = new List<int> { 150, 151, 600 };
        /// <summary>Every command received, in order: keyed bodies ("E014"), text lines, "ESC!R", ...</summary>
        public List<string> Received = new List<string>();

        private readonly List<TcpListener> listeners = new List<TcpListener>();
        private readonly List<UdpClient> udps = new List<UdpClient>();
        private readonly List<IDisposable> open = new List<IDisposable>();
        private volatile bool running;

        public Printer()
        {
            foreach (string m in new[] { "F", "C", "U", "E" })
                Files[m] = new Dictionary<string, byte[]>();
            Files["F"]["AUTO.BAS"] = Encoding.ASCII.GetBytes("PRINT 1\r\n");
            foreach (string k in new[] { "101", "601", "602", "606" })
                Keys[k] = "";   // answered from the fields above
            Keys["10B"] = "@@@@";
            Keys["001"] = "109";
            Keys["003"] = "203";
            Keys["005"] = "1";
            Keys["023"] = "12.5";
            Keys["104"] = "12.5";
            Keys["105"] = "25";
            Keys["102"] = Serial;
            Keys["201"] = "4";
            Keys["202"] = "8";
            Keys["204"] = "100";
            Keys["205"] = "50";
            Keys["206"] = "0";
            Keys["21D"] = "3";
            Keys["21E"] = "4";
            Keys["21F"] = "5";
            Keys["220"] = "120";
            Keys["008"] = "10,20,30,200,210,220";
            Keys["009"] = "40,50,60,180,190,195";
            Keys["301"] = "9600";
            Keys["302"] = "None";
            Keys["303"] = "8";
            Keys["304"] = "1";
            Keys["401"] = "0";
            Keys["501"] = "0";
            Keys["007"] = "";
            Keys["405"] = "";
            Keys["406"] = "";
            Keys["S01"] = "mqtt.example.invalid";
            Keys["S02"] = "1883";
            Keys["S03"] = "0";
            Keys["S08"] = "0";
            Keys["P22"] = "1";
            Keys["030"] = "1";
            Keys["031"] = "1";
            Keys["033"] = "4";
            string[] battery = { "B01", "SMB0001", "B02", "8120", "B03", "85", "B04", "27", "B05", "12", "B06", "2024/03/15", "B07", "Good" };
            for (int i = 0; i < battery.Length; i += 2)
                Keys[battery[i]] = battery[i + 1];
            Json["MQTT.TopicPrefix"] = "printers";
            Json["Ethernet.IPMode"] = "DHCP";
            string[] rfid = { "RFID Install", "True", "RFID.Active-b", "True", "RFID.ErrorHandle", "eOverstrike", "RFID.RetryNum-d", "3",
                "RFID.MaxRetryErr-b", "False", "RFID.MgmtReport-b", "False", "RFID.Warning-b", "True", "RFID.Cal.Test.Field", "eEpc",
                "RFID.Cal.EarlyWrite-b", "False", "RFID.Encode.Order", "eBeforePrint", "RFID.Power.Write.Used-d", "18", "RFID.Power.Read.Used-d", "16",
                "RFID.Power.Write.Cal-d", "18.5", "RFID.Power.Read.Cal-d", "16.25", "RFID.Chip.TID.Size-d", "12", "RFID.Chip.Length-d", "12",
                "RFID.Overstrike.Style", "eGrey", "RFID.Cal.Start.Inch-d", "0.5", "RFID.Cal.End.Inch-d", "2", "RFID.Cal.Start-d", "13", "RFID.Cal.End-d", "51",
                "RFID.Cal.Test.Length-d", "96", "RFID.Encode.Speed.Inch-d", "2", "RFID.Encode.Speed", "e50.8", "RFID.Encode.TagPos.Inch-d", "0.8",
                "RFID.Encode.TagPos-d", "20.3", "RFID.Encode.Move.Inch-d", "0.4", "RFID.Encode.Move-d", "10.2", "RFID.Encode.TagPosAdjust.Inch-d", "0",
                "RFID.Encode.TagPosAdjust-d", "0", "RFID.Encode.EarlyWrite.Inch-d", "0", "RFID.Encode.EarlyWrite-d", "0", "RFID.Chip.USR.Size-d", "64",
                "RFID.Chip.USR.AdjLength-d", "512", "RFID.Chip.EPC.AdjLength-d", "128", "RFID.Chip.EPC.SP.Min-d", "0", "RFID.Chip.EPC.SP.Max-d", "65535",
                "RFID.Profile.SeekTOF", "eNo", "RFID.Profile.StepSize.Inch", "e0.05_in", "RFID.Profile.StepSize", "e1.27_mm",
                "RFID.Profile.Distance.Inch-d", "5", "RFID.Profile.Distance-d", "127", "RFID.Tag.ID", "E28011606000020A", "RFID.Tag.Silicon", "CHIP-96",
                "RFID.Tag.PC", "3000", "RFID.Stats.Passed-d", "120", "RFID.Stats.WriteFail-d", "3", "RFID.Stats.ReadFail-d", "2",
                "RFID.Stats.LockFail-d", "1", "RFID.Reader.FW", "2.1.0", "RFID.Reader.HW", "1.0" };
            for (int i = 0; i < rfid.Length; i += 2)
                Json[rfid[i]] = rfid[i + 1];
        }

        /// <summary>Ready, or one of the status texts the program shows (sets status key 10B).</summary>
        public string Status
        {
            set
            {
                switch (value)
                {
                    case "Ready": Keys["10B"] = "@@@@"; break;
                    case "Pause": Keys["10B"] = "`@@@"; break;
                    case "Out of Paper": Keys["10B"] = "@@@A"; break;
                    case "Head Open": Keys["10B"] = "@@@`"; break;
                    default: Keys["10B"] = "E@@@"; break;
                }
            }
        }

        public void Start()
        {
            running = true;
            foreach (int port in new[] { CommandPort, DataPort, JsonPort })
            {
                TcpListener l = new TcpListener(IPAddress.Parse(Address), port);
                l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                l.Start();
                listeners.Add(l);
                new Thread(() => Accept(l)) { IsBackground = true }.Start();
            }
            StartUdp(DiscoveryPort, Discover);
            StartUdp(SnmpPort, Snmp);
        }

        /// <summary>Serves the text protocol on a serial device (e.g. one end of a socat pseudo-terminal pair).</summary>
        public void StartSerial(string path)
        {
            running = true;
            FileStream port = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            lock (open) open.Add(port);
            new Thread(() => Serve(port)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            running = false;
            foreach (TcpListener l in listeners) l.Stop();
            foreach (UdpClient u in udps) u.Close();
            lock (open)
                foreach (IDisposable d in open) d.Dispose();
            listeners.Clear();
            udps.Clear();
        }

        private void StartUdp(int port, Func<byte[], byte[]> answer)
        {
            UdpClient u;
            try
            {
                u = new UdpClient(new IPEndPoint(IPAddress.Parse(Address), port));
            }
            catch (SocketException)
            {
                return;   // e.g. a port this user may not bind
            }
            udps.Add(u);
            new Thread(() =>
            {
                while (running)
                {
                    try
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] request = u.Receive(ref from);
                        byte[] reply = answer(request);
                        if (reply != null)
                            u.Send(reply, reply.Length, from);
                    }
                    catch (Exception)
                    {
                        if (!running) return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private void Accept(TcpListener l)
        {
            while (running)
            {
                try
                {
                    TcpClient c = l.AcceptTcpClient();
                    lock (open) open.Add(c);
                    new Thread(() => Serve(c.GetStream())) { IsBackground = true }.Start();
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        private void Record(string command)
        {
            lock (Received) Received.Add(command);
        }

        /// <summary>True once a command equal to or starting with prefix has been received.</summary>
        public bool Got(string prefix)
        {
            lock (Received) return Received.Any(r => r.StartsWith(prefix));
        }

        // ---- One connection: splits the byte stream into commands and answers each ----

        private void Serve(Stream s)
        {
            List<byte> buf = new List<byte>();
            byte[] chunk = new byte[65536];
            try
            {
                while (running)
                {
                    int n = s.Read(chunk, 0, chunk.Length);
                    if (n <= 0)
                        return;
                    lock (this)
                    {
                        buf.AddRange(chunk.Take(n));
                        byte[] reply;
                        while ((reply = Next(buf)) != null)
                            if (reply.Length > 0)
                                s.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Takes one complete command off the front of buf and returns its answer; null when none is complete.</summary>
        private byte[] Next(List<byte> buf)
        {
            if (buf.Count == 0)
                return null;
            byte[] data = buf.ToArray();
            string text = Encoding.GetEncoding("BIG5").GetString(data);
            if (data[0] == 0x1B && data.Length >= 2 && data[1] == 0x02)
            {
                int end = Array.IndexOf(data, (byte)0x03);
                if (end < 0) return null;
                buf.RemoveRange(0, end + 1);
                return Keyed(Encoding.GetEncoding("BIG5").GetString(data, 2, end - 2));
            }
            if (data[0] == 0x1B && data.Length >= 3 && data[1] == (byte)'!')
            {
                int length = data[2] == (byte)'B' ? 4 : 3;
                if (data.Length < length) return null;
                buf.RemoveRange(0, length);
                return Control(Encoding.ASCII.GetString(data, 1, length - 1));
            }
            if (text.StartsWith("!PTR_SETUP"))
            {
                int end = text.IndexOf("PTR_END\r\n");
                if (end < 0) return null;
                buf.RemoveRange(0, Encoding.GetEncoding("BIG5").GetByteCount(text.Substring(0, end + 9)));
                return JsonCommand(text.Substring(0, end));
            }
            if (text.StartsWith("{"))
            {
                try
                {
                    JObject request = JObject.Parse(text);
                    buf.Clear();
                    return JsonReply(request);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            if (text.StartsWith("DOWNLOAD "))
                return Download(buf, data);
            int eol = text.IndexOf("\r\n");
            if (eol < 0)
            {
                if (data[0] < 0x20) { buf.RemoveAt(0); return new byte[0]; }
                return null;
            }
            buf.RemoveRange(0, Encoding.GetEncoding("BIG5").GetByteCount(text.Substring(0, eol + 2)));
            return TextLine(text.Substring(0, eol));
        }

        private static byte[] Bytes(string s)
        {
            return Encoding.GetEncoding("BIG5").GetBytes(s);
        }

        private static string Frame(string value)
        {
            return "{" + value.Length + "|" + value + "}";
        }

        private string Clock(int part)
        {
            DateTime t = DateTime.Now + ClockOffset;
            return new[] { (t.Year % 100).ToString(), t.Month.ToString(), t.Day.ToString(), t.Hour.ToString(), t.Minute.ToString(), t.Second.ToString() }[part];
        }

        private void SetClock(int part, string value)
        {
            DateTime t = DateTime.Now + ClockOffset;
            int[] p = { t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second };
            int v;
            if (!int.TryParse(value, out v)) return;
            p[part] = part == 0 && v < 100 ? 2000 + v : v;
            try { ClockOffset = new DateTime(p[0], p[1], p[2], p[3], p[4], p[5]) - DateTime.Now; } catch (ArgumentException) { }
        }

        private string Value(string key)
        {
            int clock = Array.IndexOf(new[] { "A01", "A02", "A03", "A04", "A05", "A06" }, key);
            if (clock >= 0) return Clock(clock);
            switch (key)
            {
                case "101": return Convert.ToBase64String(Encoding.UTF8.GetBytes(Model + " Version: " + Firmware));
                case "102": return Serial;
                case "601": return Convert.ToBase64String(Encoding.UTF8.GetBytes(Name));
                case "602": return Mac;
                case "606": return Address;
                case "022": return BadDots.Count.ToString();
                case "901": case "902": case "903": case "904":
                    return Convert.ToBase64String(Encoding.GetEncoding("BIG5").GetBytes(string.Join("*", Files[Memory(key)].Keys)));
                case "905": case "906": case "907": case "908": return "1048576";
                case "909": case "90A": case "90B": case "90C":
                    return (1048576 - Files[Memory(key)].Values.Sum(f => f.Length)).ToString();
            }
            string v;
            return Keys.TryGetValue(key, out v) ? v : null;
        }

        private static string Memory(string key)
        {
            return new[] { "F", "C", "U", "E" }[(Convert.ToInt32(key.Substring(1), 16) - 1) % 4];
        }

        /// <summary>The keys a read asks for: "x00" is every key of group x.</summary>
        private IEnumerable<string> Expand(string key)
        {
            if (key == "A00") return new[] { "A01", "A02", "A03", "A04", "A05", "A06" };
            if (key == "900") return new[] { "901", "902", "903", "904", "905", "906", "907", "908", "909", "90A", "90B", "90C" };
            if (key == "007") return new[] { "007", "405", "406" };
            if (key.Length == 3 && key.EndsWith("00"))
                return Keys.Keys.Where(k => k.Length == 3 && k[0] == key[0] && k != key).OrderBy(k => k).ToList();
            return new[] { key };
        }

        private byte[] KeyedReply(IEnumerable<string> keys)
        {
            StringBuilder sb = new StringBuilder("\x1B\x02");
            foreach (string k in keys.SelectMany(Expand))
            {
                string v = Value(k);
                if (v != null)
                    sb.Append(' ').Append(k).Append(':').Append(Frame(v));
            }
            return Bytes(sb.Append('\x03').ToString());
        }

        private byte[] Keyed(string body)
        {
            Record(body);
            if (body.Length == 0) return new byte[0];
            string rest = body.Substring(1);
            switch (body[0])
            {
                case 'R':
                    return KeyedReply(rest.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                case 'W':
                    foreach (string pair in rest.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int colon = pair.IndexOf(':');
                        if (colon < 0) continue;
                        string key = pair.Substring(0, colon), value = pair.Substring(colon + 1);
                        int clock = Array.IndexOf(new[] { "A01", "A02", "A03", "A04", "A05", "A06" }, key);
                        if (clock >= 0) SetClock(clock, value);
                        else if (key == "P21") Keys["P22"] = value == "On" ? "1" : "0";
                        else if (key == "601") Name = Encoding.UTF8.GetString(Convert.FromBase64String(value));
                        else if (LengthKeys.Contains(key)) Keys[key] = Dots(value);
                        else Keys[key] = value;
                    }
                    return new byte[0];
                case 'E':
                    string code = rest.Split(':')[0];
                    string arg = rest.Contains(":") ? Encoding.GetEncoding("BIG5").GetString(Convert.FromBase64String(rest.Substring(rest.IndexOf(':') + 1))) : "";
                    switch (code)
                    {
                        case "014": case "013": case "00B": case "590": case "00A": case "015":
                            return new byte[0];
                        case "00E": case "00F": case "010": case "011":
                            string memory = code == "00F" ? "F" : code == "010" ? "C" : code == "011" ? "U" : "E";
                            if (arg == "*.*") Files[memory].Clear(); else Files[memory].Remove(arg);
                            return new byte[0];
                        case "035":   // the profile, one {row|dots} group per row, dots comma-separated
                            return Bytes("\x1B\x02 035:" + string.Concat(Profile().Select((row, i) => "{" + i + "|" + string.Join(",", row.ToCharArray()) + "}")) + "\x03");
                        default:
                            return KeyedReply(rest.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                    }
            }
            return new byte[0];
        }

        private byte[] Control(string command)
        {
            Record("ESC" + command);
            if (command == "!S")
            {
                string status = Keys["10B"];
                return new byte[] { 0x02, (byte)status[0], (byte)status[1], (byte)status[2], (byte)status[3], 0x03, 0x0D, 0x0A };
            }
            return new byte[0];
        }

        private byte[] TextLine(string line)
        {
            Record(line);
            if (line.StartsWith("DIAGNOSTIC REPORT "))
            {
                string name = line.Substring(18).Trim();
                string v;
                switch (name)
                {
                    case "VERSION": v = Model + " Version: " + Firmware; break;
                    case "SERIAL": v = Serial; break;
                    case "MACADDR": v = Mac; break;
                    case "LASTUSEDIP": v = Address; break;
                    case "NETNAME": v = Name; break;
                    case "DPI": v = Keys["003"]; break;
                    case "EDITION": v = Keys["001"]; break;
                    case "MILAGE": v = Keys["023"]; break;
                    case "YEAR": v = Clock(0); break;
                    case "MONTH": v = Clock(1); break;
                    case "DATE": v = Clock(2); break;
                    case "HOUR": v = Clock(3); break;
                    case "MINUTE": v = Clock(4); break;
                    case "SECOND": v = Clock(5); break;
                    default:
                        if (name.StartsWith("FILES")) v = string.Join("*", Files[name.Substring(5)].Keys);
                        else if (name.StartsWith("PHYSICALSPACE")) v = "1048576";
                        else if (name.StartsWith("FREESPACE")) v = (1048576 - Files[name.Substring(9)].Values.Sum(f => f.Length)).ToString();
                        else if (TextKey.ContainsKey(name)) v = Value(TextKey[name]) ?? "";
                        else if (!Text.TryGetValue(name, out v)) v = "";
                        break;
                }
                return Bytes(Frame(v));
            }
            if (line == "DOTSCAN PROFILE")
                return Bytes(Frame(string.Join("\r\n", Profile())));
            if (line == "ADV CLEAR CUTCOUNTER" || line == "ADV CLEAR MILAGE")
            {
                string counter = line.EndsWith("MILAGE") ? "104" : "105", before = line.EndsWith("MILAGE") ? "106" : "107";
                Keys[before] = Keys[counter];
                Keys[counter] = "0";
                return new byte[0];
            }
            if (line.StartsWith("INTERFACE "))
                return Bytes(Frame(line.Substring(10)));
            if (line.StartsWith("KILL "))
            {
                string[] parts = line.Substring(5).Split(',');
                string memory = parts.Length > 1 ? parts[0] : "E";
                string name = parts[parts.Length - 1].Trim('"');
                if (name == "*.*") Files[memory].Clear(); else Files[memory].Remove(name);
                return new byte[0];
            }
            int space = line.IndexOf(' ');
            if (space > 0 && line.Substring(0, space).All(c => char.IsUpper(c) || char.IsDigit(c)) && !line.StartsWith("SELFTEST"))
            {
                string name = line.Substring(0, space);
                int clock = Array.IndexOf(new[] { "YEAR", "MONTH", "DATE", "HOUR", "MINUTE", "SECOND" }, name);
                if (clock >= 0) SetClock(clock, line.Substring(space + 1));
                else if (TextKey.ContainsKey(name)) Keys[TextKey[name]] = line.Substring(space + 1);
                else Text[name] = line.Substring(space + 1);
            }
            return new byte[0];
        }

        /// <summary>A length written as "50.00 mm", "400 dot" or in inches ("1.97", "1.97 inch"), in whole dots at the printer's dpi.</summary>
        private string Dots(string length)
        {
            string[] parts = length.Split(' ');
            double v, dpi = double.Parse(Keys["003"], CultureInfo.InvariantCulture);
            if (!double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return length;
            string unit = parts.Length > 1 ? parts[1] : "";
            return Math.Round(unit == "mm" ? v * dpi / 25.4 : unit == "dot" ? v : v * dpi).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The dot-scan profile: the head's dots in seven rows (the program reads rows 0 to 6), '1' a bad dot, '0' a good one.</summary>
        private List<string> Profile()
        {
            int dots = 4 * int.Parse(Keys["003"]), width = (dots + 6) / 7;
            string head = new string(Enumerable.Range(0, dots).Select(d => BadDots.Contains(d) ? '1' : '0').ToArray());
            return Enumerable.Range(0, 7).Select(r => head.Substring(r * width, Math.Min(width, dots - r * width))).ToList();
        }

        /// <summary>DOWNLOAD m,"name",length,bytes: stores the file (memory F unless m names another).</summary>
        private byte[] Download(List<byte> buf, byte[] data)
        {
            string head = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 512));
            string[] parts = head.Substring(9).Split(new[] { ',' }, 4);
            int start = parts[0].StartsWith("\"") ? 0 : 1;
            if (parts.Length < start + 3) return null;
            string name = parts[start].Trim('"');
            int length;
            if (!int.TryParse(parts[start + 1], out length)) return null;
            int offset = 9 + parts.Take(start + 2).Sum(p => p.Length + 1);
            if (data.Length < offset + length) return null;
            string memory = start == 1 ? parts[0].Trim() : "E";
            if (!Files.ContainsKey(memory)) memory = "F";
            Files[memory][name] = data.Skip(offset).Take(length).ToArray();
            Record("DOWNLOAD " + memory + ",\"" + name + "\"," + length);
            buf.RemoveRange(0, offset + length);
            return new byte[0];
        }

        private byte[] JsonCommand(string block)
        {
            int start = block.IndexOf('{');
            return start < 0 ? new byte[0] : JsonReply(JObject.Parse(block.Substring(start)));
        }

        /// <summary>The RFID tag counters: passed, then the write, read and lock failures ("RFID.Stats.Fail-d" is their sum).</summary>
        private static readonly List<string> RfidStats = new List<string> { "RFID.Stats.Passed-d", "RFID.Stats.WriteFail-d", "RFID.Stats.ReadFail-d", "RFID.Stats.LockFail-d" };

        /// <summary>
        /// Cfg.Item: a null value asks for the setting, another value sets it ("Success"); setting
        /// "RFID.Stats.Clear-b" clears the tag counters. Sys.Info tells whether RFID is installed.
        /// </summary>
        private byte[] JsonReply(JObject request)
        {
            Record("JSON " + request.ToString(Newtonsoft.Json.Formatting.None));
            JObject content = new JObject();
            foreach (JProperty p in ((JObject)request["Content"] ?? new JObject()).Properties())
            {
                if (p.Name == "Ethernet.MAC") { content[p.Name] = Mac.Replace(":", ""); continue; }
                if (p.Name == "RFID.Stats.Fail-d") { content[p.Name] = RfidStats.Skip(1).Sum(k => int.Parse(Json[k])).ToString(); continue; }
                if (p.Name == "RFID.Stats.Clear-b") { RfidStats.ForEach(k => Json[k] = "0"); content[p.Name] = "Success"; continue; }
                if (p.Value.Type == JTokenType.Null)
                {
                    string v;
                    content[p.Name] = Json.TryGetValue(p.Name, out v) ? (JToken)v : JValue.CreateNull();
                }
                else
                {
                    Json[p.Name] = p.Value.ToString();
                    content[p.Name] = "Success";
                }
            }
            if ((string)request["Command"] == "Sys.Info")
                content["RFID Install"] = Json["RFID Install"];
            JObject reply = new JObject { ["Command"] = request["Command"], ["TrackNo"] = request["TrackNo"], ["Content"] = content };
            return Encoding.UTF8.GetBytes(reply.ToString(Newtonsoft.Json.Formatting.None));
        }

        // ---- UDP ----

        /// <summary>Answers a discovery request with the request's header, its MAC, name, address and model.</summary>
        private byte[] Discover(byte[] request)
        {
            if (request.Length < 32)
                return null;
            Record("DISCOVER");
            byte[] reply = new byte[32 + 32 + 4 + 32 + 4];
            Array.Copy(request, reply, 32);
            byte[] mac = Mac.Split(':').Select(h => Convert.ToByte(h, 16)).ToArray();
            Array.Copy(mac, 0, reply, 20, 6);
            Encoding.ASCII.GetBytes(Name).CopyTo(reply, 32);
            IPAddress.Parse(Address).GetAddressBytes().CopyTo(reply, 64);
            Encoding.ASCII.GetBytes(Model).CopyTo(reply, 68);
            return reply;
        }

        /// <summary>Answers an SNMP v1 request with the next object after ifPhysAddress: the MAC address.</summary>
        private byte[] Snmp(byte[] request)
        {
            try
            {
                int pos = 0;
                // The community is copied into the reply without any check, so a request with any
                // community gets an answer, whereas an SNMP agent drops requests whose community
                // it does not accept.
                Skip(request, ref pos, true);             // message
                Skip(request, ref pos, false);            // version
                int communityStart = pos;
                Skip(request, ref pos, false);            // community
                byte[] community = request.Skip(communityStart).Take(pos - communityStart).ToArray();
                Skip(request, ref pos, true);             // pdu
                int idStart = pos;
                Skip(request, ref pos, false);            // request id
                byte[] id = request.Skip(idStart).Take(pos - idStart).ToArray();
                Record("SNMP");
                // The requested object identifier and the PDU type are never read. Whatever is
                // asked, the reply is a GetResponse with error status 0 that binds this fixed
                // identifier to the MAC, whereas an agent answering GetNext returns the object
                // that follows the one requested.
                byte[] oid = { 0x06, 0x0A, 0x2B, 6, 1, 2, 1, 2, 2, 1, 6, 1 };
                byte[] mac = Mac.Split(':').Select(h => Convert.ToByte(h, 16)).ToArray();
                byte[] vb = Tlv(0x30, oid.Concat(Tlv(0x04, mac)).ToArray());
                byte[] pdu = Tlv(0xA2, id.Concat(new byte[] { 2, 1, 0, 2, 1, 0 }).Concat(Tlv(0x30, vb)).ToArray());
                // The reply always carries version 0 (SNMP v1), whatever version the request gave.
                return Tlv(0x30, new byte[] { 2, 1, 0 }.Concat(community).Concat(pdu).ToArray());
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static void Skip(byte[] d, ref int pos, bool into)
        {
            pos++;
            int length = d[pos++];
            if ((length & 0x80) != 0)
            {
                int n = length & 0x7F;
                length = 0;
                for (int i = 0; i < n; i++) length = (length << 8) | d[pos++];
            }
            if (!into) pos += length;
        }

        private static byte[] Tlv(byte tag, byte[] content)
        {
            return new[] { tag, (byte)content.Length }.Concat(content).ToArray();
        }
    }
}
