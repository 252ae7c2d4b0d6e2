/*
 * Stateless helpers shared by the screens: numeric checks, IPv4 and dot-distance conversions, byte
 * joining, struct marshaling, DES-plus-Base64 text encoding, reply parsing and profile drawing.
 * Reply parsing is layered. SplitDiagResult takes the first result of SplitMultiDiagResult, which
 * calls ReadFrame repeatedly along the text. Split6101Result finds each key and passes the brace
 * after its colon to the same ReadFrame, and its two variants post-process that list.
 * desEncryptBase64 and desDecryptBase64 undo each other only because both use desKey and desIV.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace VELSANIX.GlobalData
{
    /// <summary>
    /// Conversions and the printer protocol's fixed parts.
    ///
    /// Text protocol (DIAGNOSTIC REPORT queries): every answer is framed "{length|payload}".
    /// Keyed protocol: a request is ESC STX, one letter (R read, W write, E execute) and its body,
    /// then ETX. A reply is ESC STX, then for each key " KEY:{length|value}", then ETX; length is
    /// the value's length in characters.
    /// </summary>
    public static class Parser
    {
        public enum _AsiaDecoder { TC_FONT, SC_FONT, KR_FONT, JP_FONT }
        public enum _FontPitch { FONT_FIXED_PITCH, FONT_VARIABLE_PITCH }
        public enum _FontByte { SINGLE_BYTE, DOUBLE_BYTE }

        /// <summary>Selects the interface the printer answers on: USB, COM, LPT, NET.</summary>
        public static string[] InterFaceCmd = new string[] { "INTERFACE USB\r\n", "INTERFACE COM\r\n", "INTERFACE LPT\r\n", "INTERFACE NET\r\n" };
        /// <summary>Status request; the printer answers STX s1 s2 s3 s4 ETX CR LF.</summary>
        public static byte[] PrinterExtAskCmd = new byte[] { 0x1B, (byte)'!', (byte)'S' };
        /// <summary>
        /// These use the same ESC '!' prefix as PrinterExtAskCmd and differ only in the letter that
        /// follows; the two B commands also add a trailing '1' or '0'.
        /// </summary>
        public static byte[] PrinterResetCmd = new byte[] { 0x1B, (byte)'!', (byte)'R' };
        public static byte[] IgnoreAUTOBASCmd = new byte[] { 0x1B, (byte)'!', (byte)'I' };
        public static byte[] EnterLineModeCmd = new byte[] { 0x1B, (byte)'!', (byte)'L' };
        public static byte[] ExitLineModeCmd = new byte[] { 0x1B, (byte)'!', (byte)'X' };
        public static byte[] XPico270BTOnCmd = new byte[] { 0x1B, (byte)'!', (byte)'B', (byte)'1' };
        public static byte[] XPico270BTOffCmd = new byte[] { 0x1B, (byte)'!', (byte)'B', (byte)'0' };
        public static byte[] WirelessReadyCmd = new byte[] { 0x1B, (byte)'!', (byte)'W' };
        /// <summary>
        /// The ASCII text ~JR as bytes, with no ESC prefix and no line end added here.
        /// </summary>
        public static byte[] PrinterResetCmd_ZPL = Encoding.ASCII.GetBytes("~JR");
        /// <summary>
        /// CR LF; PrinterConfig ends each DLCERT block it builds with these two bytes.
        /// </summary>
        public static byte[] crlf = new byte[] { 0x0D, 0x0A };

        public static string[] CodePageNameTable = new string[] { "437", "850", "852", "860", "863", "865", "857", "861", "862", "855", "866", "737", "851", "869", "1250", "1251", "1252", "1253", "1254", "1255", "1256", "1257", "8859-1", "8859-2", "8859-3", "8859-4", "8859-5", "8859-6", "8859-7", "8859-8", "8859-9", "8859-15", "UTF-8" };
        public static string[] CountryNameTable = new string[] { "001", "002", "003", "031", "032", "033", "034", "036", "038", "039", "041", "042", "044", "045", "046", "047", "048", "049", "055", "061", "351", "358" };
        /// <summary>
        /// This table has no empty first entry, unlike BaudRateSetTable_6101, so index 3 is "9600"
        /// here but "4800" there.
        /// </summary>
        public static string[] BaudrateStr = new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
        /// <summary>Indexed as PrinterConfig's baud-rate list, whose index (0: none chosen) Set sends as it stands.</summary>
        public static string[] BaudRateSetTable_6101 = new string[] { "", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
        public static string[] DataBitsTable = new string[] { "7", "8" };
        public static string[] ParityTable = new string[] { "None", "Odd", "Even" };
        public static string[] StopBitTable = new string[] { "1", "2" };

        // The program's own key for the files and names it encodes.
        private static readonly byte[] desKey = Encoding.ASCII.GetBytes("V3LS4N1X");
        /// <summary>
        /// desKey and desIV are each 8 ASCII bytes, which are DES's key size and block size.
        /// Changing either one stops text encoded before the change from decoding.
        /// </summary>
        private static readonly byte[] desIV = Encoding.ASCII.GetBytes("C0NS0LE1");

        /// <summary>
        /// Null gives false. Otherwise ToString() is trimmed and parsed with invariant Float rules,
        /// so " 3 ", "-1.5" and "1e3" pass, while "1,5" and "" fail.
        /// </summary>
        public static bool IsNumeric(this object value)
        {
            double d;
            return value != null && double.TryParse(value.ToString().Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// Only ASCII '0' to '9' count, so "007" passes and "-1", " 1" and "" fail. Length is not
        /// limited, so a passing string can still overflow an int.
        /// </summary>
        public static bool IsIntegerWhithoutSign(this string s)
        {
            if (string.IsNullOrEmpty(s))
                return false;
            foreach (char c in s)
                if (c < '0' || c > '9')
                    return false;
            return true;
        }

        /// <summary>
        /// The comparison is strict, so a difference exactly equal to epsilon counts as unequal.
        /// </summary>
        public static bool AreDoublesEqual(double a, double b, double epsilon)
        {
            return Math.Abs(a - b) < epsilon;
        }

        /// <summary>An IPv4 address as a number, so that ranges compare in address order.</summary>
        public static long Dot2LongIP(string ip)
        {
            string[] parts = ip.Trim().Split('.');
            if (parts.Length != 4)
                return 0;
            long value = 0;
            foreach (string p in parts)
                value = value * 256 + (Convert.ToInt32(p) & 0xFF);
            return value;
        }

        /// <summary>A distance given in printed dots, at the given resolution, in kilometres.</summary>
        public static double Dot2Km(string dots, double dpi)
        {
            // Dots divided by dpi give inches, times 0.0254 gives metres, and dividing by 1000
            // gives kilometres. For example, "2030000" at 203 dpi is 10000 in, 254 m, 0.254 km.
            // Non-numeric text, or a dpi of zero or less, gives 0.
            if (!IsNumeric(dots) || dpi <= 0)
                return 0;
            return Convert.ToDouble(dots, System.Globalization.CultureInfo.InvariantCulture) / dpi * 0.0254 / 1000.0;
        }

        public static byte[] byte_array_combine(params byte[][] arrays)
        {
            // Works in two passes: the first sums the lengths to size the result, and the second
            // copies each array in argument order at a running offset.
            int length = 0;
            foreach (byte[] a in arrays)
                length += a.Length;
            byte[] result = new byte[length];
            int offset = 0;
            foreach (byte[] a in arrays)
            {
                Buffer.BlockCopy(a, 0, result, offset, a.Length);
                offset += a.Length;
            }
            return result;
        }

        public static byte[] StructToByte<T>(T structure) where T : struct
        {
            // Marshal.SizeOf gives the unmanaged layout size, which can differ from the managed
            // size. The memory is freshly allocated, so fDeleteOld is false, and the finally block
            // frees it even if marshaling throws.
            int size = Marshal.SizeOf(typeof(T));
            byte[] buffer = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, ptr, false);
                Marshal.Copy(ptr, buffer, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return buffer;
        }

        public static T ByteToStruct<T>(byte[] data) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] buffer = new byte[size];
            // Takes at most size bytes from data. Shorter input leaves the remaining bytes zero (5
            // bytes into an 8-byte struct zero-fills the last 3), and longer input has its tail
            // ignored.
            Buffer.BlockCopy(data, 0, buffer, 0, Math.Min(size, data.Length));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(buffer, 0, ptr, size);
                return (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Converts the text to UTF-8, encrypts it with DES using the provider's default CBC mode
        /// and PKCS7 padding, then encodes the result as Base64. Padding fills whole 8-byte blocks,
        /// so a 5-byte text becomes 8 bytes, which is 12 Base64 characters.
        /// </summary>
        public static string desEncryptBase64(this string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform t = des.CreateEncryptor(desKey, desIV))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string desDecryptBase64(this string text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform t = des.CreateDecryptor(desKey, desIV))
            {
                // Text that is not Base64 throws FormatException. Base64 not produced with this
                // key and IV normally fails in TransformFinalBlock with a CryptographicException.
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>The payload of the first "{length|payload}" frame; text without a frame is returned as it is.</summary>
        public static string SplitDiagResult(string reply)
        {
            // With no frame found, or with a null reply, the reply itself is returned, so null
            // gives null.
            List<string> frames = SplitMultiDiagResult(reply);
            return frames.Count > 0 ? frames[0] : reply;
        }

        /// <summary>The payloads of every "{length|payload}" frame in the reply, in order.</summary>
        public static List<string> SplitMultiDiagResult(string reply)
        {
            List<string> result = new List<string>();
            int pos = 0;
            string value;
            // Each ReadFrame call moves pos past the frame it read. The loop stops at the first
            // failure, so frames after a malformed one are not read.
            while (reply != null && ReadFrame(reply, ref pos, out value))
                result.Add(value);
            return result;
        }

        /// <summary>Reads the next "{length|payload}" frame at or after pos; false when none is left.</summary>
        private static bool ReadFrame(string s, ref int pos, out string value)
        {
            value = null;
            // The length field is used only if it lands on a '}', so "{5|hello}" gives "hello".
            // Otherwise the payload runs to the first '}' after the bar, or to the end of the
            // text, so "{9|abc}" gives "abc". A missing bar, or a length that is not a
            // non-negative integer, ends the scan.
            int open = s.IndexOf('{', pos);
            if (open < 0)
                return false;
            int bar = s.IndexOf('|', open);
            int length;
            if (bar < 0 || !int.TryParse(s.Substring(open + 1, bar - open - 1), out length) || length < 0)
                return false;
            if (bar + 1 + length < s.Length && s[bar + 1 + length] == '}')
                value = s.Substring(bar + 1, length);
            else
            {
                int close = s.IndexOf('}', bar);
                if (close < 0)
                    close = s.Length;
                value = s.Substring(bar + 1, close - bar - 1);
            }
            // pos moves just past the closing brace, measured from the payload actually taken; for
            // "{5|hello}{2|ab}" it becomes 9, where the second frame starts.
            pos = bar + 1 + value.Length + 1;
            return true;
        }

        /// <summary>The keyed reply " KEY:{length|value}"... as a key-to-value list.</summary>
        public static SortedList Split6101Result(string reply)
        {
            SortedList result = new SortedList();
            if (reply == null)
                return result;
            int pos = 0;
            while (true)
            {
                // Keys are found by the ":{" marker, and the key is the text after the nearest
                // space or STX before it. So " 001:{2|ab} 002:{1|c}" gives 001→"ab" and 002→"c".
                // Because the search resumes after each frame, a ":{" inside a correctly sized
                // value is not taken as a key.
                int colon = reply.IndexOf(":{", pos);
                if (colon < 0)
                    break;
                int start = reply.LastIndexOfAny(new char[] { ' ', '\u0002' }, colon);
                string key = reply.Substring(start + 1, colon - start - 1);
                int framePos = colon + 1;
                string value;
                if (!ReadFrame(reply, ref framePos, out value))
                    break;
                // A repeated key keeps its last value, and SortedList orders the entries by key,
                // not by their order in the reply.
                result[key] = value;
                pos = framePos;
            }
            return result;
        }

        /// <summary>As Split6101Result; the file-name lists (901 to 904) come Base64-encoded and are decoded.</summary>
        public static SortedList Split6101Result_FileInfo(string reply)
        {
            SortedList result = Split6101Result(reply);
            // Each listed key that holds valid Base64 is replaced by those bytes read as BIG5
            // text. A value that is not Base64 keeps its raw text, because the FormatException is
            // swallowed.
            foreach (string key in new string[] { "901", "902", "903", "904" })
            {
                if (result.Contains(key))
                {
                    try
                    {
                        result[key] = Encoding.GetEncoding("BIG5").GetString(Convert.FromBase64String((string)result[key]));
                    }
                    catch (FormatException)
                    {
                    }
                }
            }
            return result;
        }

        /// <summary>The comma-separated sensor readings of an R008/R009 reply.</summary>
        public static string[] SplitSensorValue(string reply)
        {
            // Key 008 is tried before 009, and the first non-empty one is used. Empty entries are
            // dropped, so "12,,34" gives two readings; with no usable key the result is an empty
            // array.
            SortedList result = Split6101Result(reply);
            foreach (string key in new string[] { "008", "009" })
                if (result.Contains(key) && ((string)result[key]).Length > 0)
                    return ((string)result[key]).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return new string[0];
        }

        /// <summary>The text after the last '/', e.g. "7" of "Component/7".</summary>
        public static string AfterSlash(string s)
        {
            // With no '/', LastIndexOf returns -1 and the whole string comes back trimmed.
            return s.Substring(s.LastIndexOf('/') + 1).Trim();
        }

        /// <summary>Wi-Fi modules whose version names XPICO.</summary>
        public static bool IsXPico(string wifiVersion)
        {
            // ToUpperInvariant makes the match case-insensitive, so "xPico" also matches; null
            // gives false.
            return wifiVersion != null && wifiVersion.ToUpperInvariant().Contains("XPICO");
        }

        /// <summary>Models with the KCODE Wi-Fi module.</summary>
        public static bool IsKCode(string model)
        {
            return model != null && model.ToUpperInvariant().Contains("KCODE");
        }

        /// <summary>
        /// Draws a print-head dot profile: one line of digits per row, '0' a good dot, any other
        /// digit a bad one (red).
        /// </summary>
        public static Bitmap GenerateTPHImage(string profile)
        {
            // Each character becomes one pixel wide and 8 tall. Width is the longest row (at least
            // 1) and height is 8 per row (at least 8). "000\n01" gives a 3×16 image: green cells,
            // a red cell for the '1', and white past the shorter row's end. Any character other
            // than '0' is drawn red, and empty text gives a plain white 1×8 image.
            string[] rows = (profile ?? "").Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            int width = 1;
            foreach (string r in rows)
                width = Math.Max(width, r.Length);
            Bitmap bmp = new Bitmap(width, Math.Max(rows.Length, 1) * 8);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int y = 0; y < rows.Length; y++)
                    for (int x = 0; x < rows[y].Length; x++)
                        g.FillRectangle(rows[y][x] == '0' ? Brushes.Green : Brushes.Red, x, y * 8, 1, 8);
            }
            // The caller owns the returned Bitmap.
            return bmp;
        }

        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                // Nearest-neighbour scaling copies pixels without blending, so a one-pixel red
                // column stays a solid red band when enlarged.
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.DrawImage(image, 0, 0, width, height);
            }
            return result;
        }
    }
}
