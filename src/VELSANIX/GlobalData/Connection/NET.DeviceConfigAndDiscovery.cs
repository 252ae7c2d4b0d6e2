/*
 * Reads and writes printer settings over a network connection, and finds printers on the local
 * network by UDP broadcast. Each getter opens a port and then takes one of two paths chosen by
 * support6101. When it is false, the getter sends the command at Parser.InterFaceCmd[3], drains
 * the echo and sends one text DIAGNOSTIC REPORT query per value. When it is true, the getter sends
 * one framed read that lists parameter codes and looks each code up in a SortedList built from the
 * reply. Setters return false while the device status is "Offline", defer to the base class
 * without 6101, and otherwise send one framed "W" command of code:value pairs. broadcast_discover
 * sends one packet built from sUtil, decodes each reply with decode_discover_data and keeps the
 * distinct printer addresses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using VELSANIX.GlobalData;
using Newtonsoft.Json.Linq;
using XmlNodes;
using XmlWriters;

namespace VELSANIX.GlobalData.Connection
{
    /// <summary>
    /// 6101 command settings support of Status/Get/Set about NET.
    /// </summary>
    public partial class NET : IO_INTERFACE
    {
        /// <summary>
        /// Destination port for the single discovery packet sent by broadcast_discover.
        /// </summary>
        public const int udp_port = 22368;
        /// <summary>
        /// Byte image of sUtil, rebuilt on each broadcast_discover call and shared by every
        /// instance. Its length is also the minimum size a reply must have before it is decoded.
        /// </summary>
        protected static byte[] UDP_discover_cmd;
        /// <summary>
        /// Picks the protocol for every getter and setter in this class. AddDeviceGetDeviceInfo may
        /// turn it off, and it then stays off for this instance.
        /// </summary>
        public bool support6101 = false;

        /// <summary>
        /// Get IPV6 setting.
        /// </summary>
        /// <returns></returns>
        public override Structure._IPV6 GetIPV6()
        {
            // Every flag starts OFF and every string starts empty. A failed port open, a failed
            // query or a missing key therefore leaves that field marked absent, so callers should
            // test each Flag before reading its value.
            Structure._IPV6 _ipv6 = new Structure._IPV6();
            _ipv6.IPV4ModeFlag = FUNC_FLAG.OFF;
            _ipv6.IPV4Mode = "";
            _ipv6.IPV6ModeFlag = FUNC_FLAG.OFF;
            _ipv6.IPV6Mode = "";
            _ipv6.IPV6AddressFlag = FUNC_FLAG.OFF;
            _ipv6.IPV6Address = "";
            _ipv6.IPV6PrefixFlag = FUNC_FLAG.OFF;
            _ipv6.IPV6Prefix = "";
            _ipv6.IPV6GatewayFlag = FUNC_FLAG.OFF;
            _ipv6.IPV6Gateway = "";
            _ipv6.DNSSrv1Flag = FUNC_FLAG.OFF;
            _ipv6.DNSSrv1 = "";
            _ipv6.DNSSrv2Flag = FUNC_FLAG.OFF;
            _ipv6.DNSSrv2 = "";

            try
            {
                byte[] recv = new byte[0];
                byte[] byteReceive = new byte[0];

                // This query goes through the data port, while the other getters here use the
                // command port.
                if (OpenDataPort() == false)
                {
                    return _ipv6;
                }

                // After a short pause, any pending bytes are drained so that leftover output
                // cannot be read as the start of the JSON reply.
                Thread.Sleep(50);
                byte[] array = new byte[0];
                while (ReadByte(ref array)) { }

                /// System Cfg.
                string result = "";
                // A JSON Cfg.Item request framed by the setup, UPMC and PTR_END lines. Each wanted
                // key is sent with a null value, and the reply's Content object is expected to
                // return the same keys with their values filled in.
                byte[] arrayToSend = Encoding.UTF8.GetBytes("!PTR_SETUP\r\n" + "UPMC\r\n" + "{\r\n" +
                    "\"Command\":\"Cfg.Item\",\r\n" +
                    "\"From\": \"SOLVOFENConsole\",\r\n" +
                    "\"To\": \"PrintEngine\",\r\n" +
                    "\"TrackNo\": \"IPv6Get\",\r\n" +
                    "\"Content\":{\r\n" +
                    "\"Ethernet.IPMode\":null,\r\n" +
                    "\"Ethernet.IPv6.Mode\":null,\r\n" +
                    "\"Ethernet.IPv6.IP\":null,\r\n" +
                    "\"Ethernet.IPv6.Prefix-d\":null,\r\n" +
                    "\"Ethernet.IPv6.Gateway\":null,\r\n" +
                    "\"Ethernet.IPv6.DNSSrvAddr1\":null,\r\n" +
                    "\"Ethernet.IPv6.DNSSrvAddr2\":null\r\n" + "}\r\n" + "}\r\n" + "PTR_END\r\n");
                // A return of 0 counts as success, and result then holds the reply text that is
                // parsed as JSON. Any other return skips parsing, so every field keeps its
                // default.
                if (CheckKeyword(arrayToSend,
                    null, ref result, false, 500) == 0)
                {
                    // JObject.Parse throws on text that is not JSON, and the catch below then
                    // returns the defaults. The as-cast yields null when Content is missing or is
                    // not an object.
                    JObject content = JObject.Parse(result)["Content"] as JObject;

                    if (content != null)
                    {
                        // Each key follows the same rule. An absent key or a JSON null keeps the
                        // flag OFF, and any other token is stored through ToString with its flag
                        // set ON. For example, "Ethernet.IPv6.IP":"fe80::1" sets IPV6AddressFlag
                        // ON and IPV6Address to fe80::1, without the quotes, because
                        // JValue.ToString returns the raw value.
                        JToken AppSetting = content["Ethernet.IPMode"];
                        if (AppSetting != null && AppSetting.Type != JTokenType.Null)
                        {
                            _ipv6.IPV4ModeFlag = FUNC_FLAG.ON;
                            _ipv6.IPV4Mode = AppSetting.ToString();
                        }

                        AppSetting = content["Ethernet.IPv6.Mode"];
                        if (AppSetting != null && AppSetting.Type != JTokenType.Null)
                        {
                            _ipv6.IPV6ModeFlag = FUNC_FLAG.ON;
                            _ipv6.IPV6Mode = AppSetting.ToString();
                        }

                        AppSetting = content["Ethernet.IPv6.IP"];
                        if (AppSetting != null && AppSetting.Type != JTokenType.Null)
                        {
                            _ipv6.IPV6AddressFlag = FUNC_FLAG.ON;
                            _ipv6.IPV6Address = AppSetting.ToString();
                        }

                        AppSetting = content["Ethernet.IPv6.Prefix-d"];
                        if (AppSetting != null && AppSetting.Type != JTokenType.Null)
                        {
                            _ipv6.IPV6PrefixFlag = FUNC_FLAG.ON;
                            _ipv6.IPV6Prefix = AppSetting.ToString();
                        }

                        AppSetting = content["Ethernet.IPv6.Gateway"];
                        if (AppSetting != null && AppSetting.Type != JTokenType.Null)
                        {
                            _ipv6.IPV6GatewayFlag = FUNC_FLAG.ON;
                            _ipv6.IPV6Gateway = AppSetting.ToString();
                        }

                        AppSetting = content["Ethernet.IPv6.DNSSrvAddr1"];
                        if (AppSetting != null && AppSetting.Type != JTokenType.Null)
                        {
                            _ipv6.DNSSrv1Flag = FUNC_FLAG.ON;
                            _ipv6.DNSSrv1 = AppSetting.ToString();
                        }

                        AppSetting = content["Ethernet.IPv6.DNSSrvAddr2"];
                        if (AppSetting != null && AppSetting.Type != JTokenType.Null)
                        {
                            _ipv6.DNSSrv2Flag = FUNC_FLAG.ON;
                            _ipv6.DNSSrv2 = AppSetting.ToString();
                        }
                    }
                }

                ClosePort();
                return _ipv6;
            }
            catch (Exception)
            {
                // Exceptions are swallowed. Fields filled before the failure stay in the returned
                // value.
                ClosePort();
                return _ipv6;
            }
            finally
            {
                // Runs on every exit, including the early return when the data port cannot be
                // opened.
                Global.ProgressFinished = true;
            }
        }

        /// <summary>
        /// Fills a new_DeviceConfigStruct with the DPI, the TPH value and each part's maintenance
        /// condition and enable state. It returns null when the port cannot be opened, the first
        /// send fails or any exception occurs. Otherwise it returns the struct, with only those
        /// fields set whose replies were present and parsed.
        /// </summary>
        public override Structure.new_DeviceConfigStruct GetDeviceConfig()
        {

            Structure.new_DeviceConfigStruct _device_cfg = new Structure.new_DeviceConfigStruct();

            try
            {
                byte[] recv = new byte[0];
                byte[] byteReceive = new byte[0];

                // On this failure the method returns null rather than an empty struct, so callers
                // can tell an unreachable device from one that gave no values.
                if (OpenCommandPort() == false)
                {
                    _device_cfg = null;
                    return _device_cfg;
                }

                if (support6101 == false)
                {
                    // The BIG5-encoded interface command is sent first. After a 1 s wait its
                    // output is drained to the console so that it does not come before the
                    // diagnostic answers read next.
                    if (SendLargeData(Encoding.GetEncoding("BIG5").GetBytes(Parser.InterFaceCmd[3]), true) == false) //discovery
                    {
                        ClosePort();
                        _device_cfg = null;
                        return _device_cfg;
                    }

                    Thread.Sleep(1000);
                    byte[] array = new byte[0];
                    int num_recv9 = 0;
                    while (ReadByte(ref array))
                    {
                        Console.Write(Encoding.UTF8.GetString(array)); //pop-out while recevied successfully.
                    }

                    // DPI.
                    string result = "";
                    byte[] arrayToSend = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DPI\r\n");
                    // SplitDiagResult extracts the value from the reply. It is stored only when
                    // numeric, so an error text leaves _dpi at its default.
                    if (CheckKeyword(arrayToSend,
                        null, ref result, false, 1000) == 0)
                    {
                        string resultString = Parser.SplitDiagResult(result);
                        if (Parser.IsNumeric(resultString))
                        {
                            _device_cfg._dpi = resultString;
                        }
                    }

                    // PSN TPH config
                    arrayToSend = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNTPHDPI\r\n");
                    // The result variable is reused from the DPI query without being cleared.
                    // Nothing is stored unless this query itself returns 0, so an older reply is
                    // never stored here.
                    if (CheckKeyword(arrayToSend,
                        null, ref result, false, 1000) == 0)
                    {
                        string resultString = Parser.SplitDiagResult(result);
                        if (Parser.IsNumeric(resultString))
                        {
                            _device_cfg._psn_dpi = resultString;
                        }
                    }

                    // PSN Maintain Alert status
                    arrayToSend = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNMAINTAININFO\r\n");
                    if (CheckKeyword(arrayToSend,
                        null, ref result, false, 1000) == 0)
                    {
                        string[] resultlist = result.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        if (Parser.IsNumeric(Parser.AfterSlash(resultlist[0])))
                        {
                            int pn_counter = Convert.ToInt32(Parser.AfterSlash(resultlist[0]));

                            if (resultlist.Length > pn_counter + 1 && Parser.IsNumeric(Parser.AfterSlash(resultlist[pn_counter + 1])))
                            {
                                int cutter_label_counter = Convert.ToInt32(Parser.AfterSlash(resultlist[pn_counter + 1]));

                                // Position i-1 among the part entries picks the target field: 0 is
                                // maintenance, 1 is TPH and 4 is platen. Positions 2 and 3, and
                                // any beyond 4, are read but not stored.
                                for (int i = 1; i < 1 + pn_counter; i++)
                                {
                                    string[] line = Parser.AfterSlash(resultlist[i]).Split(':');
                                    switch ((i - 1))
                                    {
                                        case 0: //maintenace.
                                            _device_cfg.Maintenance_Condition = line[2];
                                            _device_cfg.Maintenance_Enable = line[3];
                                            break;
                                        case 1: //tph.
                                            _device_cfg.TPH_Condition = line[2];
                                            _device_cfg.TPH_Enable = line[3];
                                            break;
                                        case 4:
                                            _device_cfg.Platen_Condition = line[2];
                                            _device_cfg.Platen_Enable = line[3];
                                            break;
                                    }
                                }

                                for (int j = 1; j < 1 + cutter_label_counter; j++)
                                {
                                    string[] line = Parser.AfterSlash(resultlist[j + pn_counter + 1]).Split(':');
                                    switch ((j - 1))
                                    {
                                        case 0: //cutter.
                                            _device_cfg.Cutter_Condition = line[2];
                                            _device_cfg.Cutter_Enable = line[3];
                                            break;
                                        case 1: //label.
                                            _device_cfg.Label_Condition = line[2];
                                            _device_cfg.Label_Enable = line[3];
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    ClosePort();
                    return _device_cfg;
                }
                else //6101.
                {
                    // A single framed read, made of the R prefix and the ';'-separated codes 003
                    // and P01. These codes match the keys looked up below in the parsed reply.
                    byte[] arrayToSend = Parser.byte_array_combine(Global.imm_command_head,
                        Encoding.ASCII.GetBytes("R003" + ';' + "P01"),
                        Global.imm_command_foot);

                    if (SendLargeData(arrayToSend, true) == false) //discovery
                    {
                        ClosePort();
                        _device_cfg = null;
                        return _device_cfg;
                    }

                    // After a 1 s wait the reply is read one byte at a time, and recv grows by one
                    // element per byte. The whole buffer is then decoded as BIG5 and split into a
                    // code-to-value list.
                    Thread.Sleep(1000);
                    int num_recv9 = 0;
                    while (ReadByte(ref byteReceive))
                    {
                        num_recv9++;
                        Array.Resize<byte>(ref recv, num_recv9);
                        recv[num_recv9 - 1] = byteReceive[0];
                    }

                    SortedList list_6101_result = Parser.Split6101Result(Encoding.GetEncoding("BIG5").GetString(recv));

                    // DPI.
                    if (list_6101_result.Contains("003"))
                    {
                        // Unlike the text branch, the value is stored without a numeric check.
                        _device_cfg._dpi = list_6101_result["003"].ToString();
                    }

                    // PSN Maintain Alert status
                    if (list_6101_result.Contains("P01"))
                    {
                        // Same line layout as the text branch, but the entries carry no slash
                        // prefix, so they are split directly.
                        string[] resultlist = list_6101_result["P01"].ToString().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        if (Parser.IsNumeric(resultlist[0]))
                        {
                            int pn_counter = Convert.ToInt32(resultlist[0]);

                            if (resultlist.Length > pn_counter + 1 && Parser.IsNumeric(resultlist[pn_counter + 1]))
                            {
                                int cutter_label_counter = Convert.ToInt32(resultlist[pn_counter + 1]);

                                for (int i = 1; i < 1 + pn_counter; i++)
                                {
                                    string[] line = resultlist[i].Split(':');

                                    switch ((i - 1))
                                    {
                                        case 0: //maintenace.
                                            _device_cfg.Maintenance_Condition = line[2];
                                            _device_cfg.Maintenance_Enable = line[3];
                                            break;
                                        case 1: //tph.
                                            _device_cfg.TPH_Condition = line[2];
                                            _device_cfg.TPH_Enable = line[3];
                                            break;
                                        case 4:
                                            _device_cfg.Platen_Condition = line[2];
                                            _device_cfg.Platen_Enable = line[3];
                                            break;
                                    }
                                }

                                for (int i = 1; i < 1 + cutter_label_counter; i++)
                                {
                                    string[] line = resultlist[i + pn_counter + 1].Split(':');

                                    switch ((i - 1))
                                    {
                                        case 0: //cutter.
                                            _device_cfg.Cutter_Condition = line[2];
                                            _device_cfg.Cutter_Enable = line[3];
                                            break;
                                        case 1: //label.
                                            _device_cfg.Label_Condition = line[2];
                                            _device_cfg.Label_Enable = line[3];
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // PSN TPH Threshold.
                    if (list_6101_result.Contains("P23"))
                    {
                        // The value is copied only when the reply contains a P23 entry.
                        _device_cfg._psn_dpi = list_6101_result["P23"].ToString();
                    }

                    ClosePort();
                    return _device_cfg;
                }
            }
            catch (Exception)
            {
                // Any exception discards the fields already gathered and returns null.
                ClosePort();
                _device_cfg = null;
                return _device_cfg;
            }
            finally
            {
                Global.ProgressFinished = true;
            }
        }

        /// <summary>
        /// Returns a two-element array holding the media info at index 0 and the ribbon info at
        /// index 1. Each element stays empty when its value is unavailable. This getter has no
        /// finally block, so it does not set Global.ProgressFinished.
        /// </summary>
        public override string[] GetMediaInfo()
        {
            string[] _media_info = new string[] { "", "" };
            try
            {
                byte[] recv = new byte[0];
                byte[] byteReceive = new byte[0];

                if (OpenCommandPort() == false)
                {
                    return _media_info;
                }

                if (support6101 == false)
                {
                    if (SendLargeData(Encoding.GetEncoding("BIG5").GetBytes(Parser.InterFaceCmd[3]), true) == false) //discovery
                    {
                        ClosePort();
                        return _media_info;
                    }

                    Thread.Sleep(1000);
                    byte[] array = new byte[0];
                    int num_recv9 = 0;
                    while (ReadByte(ref array))
                    {
                        Console.Write(Encoding.UTF8.GetString(array));
                    }

                    // PSN MediaINFO.
                    string result = "";
                    byte[] arrayToSend = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNMEDIAINFO\r\n");
                    if (CheckKeyword(arrayToSend,
                        null, ref result, false, 1000) == 0)
                    {
                        // The text after the slash loses its last character, so a remainder of
                        // seven characters keeps the first six. An empty remainder makes Substring
                        // throw, and the catch then returns whatever was already gathered.
                        string resultString = Parser.AfterSlash(result);
                        _media_info[0] = resultString.Substring(0, resultString.Length - 1);
                    }

                    // PSN RibboInfo.
                    arrayToSend = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNRIBBOINFO\r\n");
                    if (CheckKeyword(arrayToSend,
                        null, ref result, false, 1000) == 0)
                    {
                        string resultString = Parser.AfterSlash(result);
                        _media_info[1] = resultString.Substring(0, resultString.Length - 1);
                    }

                    ClosePort();
                    return _media_info;
                }
                else //6101.
                {
                    // Requests codes P10 and P14, which are read back below into index 0 and index
                    // 1.
                    byte[] arrayToSend = Parser.byte_array_combine(Global.imm_command_head,
                        Encoding.ASCII.GetBytes("RP10" + ';' + "P14"),
                        Global.imm_command_foot);

                    if (SendLargeData(arrayToSend, true) == false) //discovery
                    {
                        ClosePort();
                        return _media_info;
                    }

                    Thread.Sleep(1000);
                    int num_recv9 = 0;
                    while (ReadByte(ref byteReceive))
                    {
                        num_recv9++;
                        Array.Resize<byte>(ref recv, num_recv9);
                        recv[num_recv9 - 1] = byteReceive[0];
                    }

                    SortedList list_6101_result = Parser.Split6101Result(Encoding.GetEncoding("BIG5").GetString(recv));

                    // PSN MediaINFO.
                    if (list_6101_result.Contains("P10"))
                    {
                        _media_info[0] = list_6101_result["P10"].ToString();
                    }

                    // PSN RibbonINFO
                    if (list_6101_result.Contains("P14"))
                    {
                        _media_info[1] = list_6101_result["P14"].ToString();
                    }

                    ClosePort();
                    return _media_info;
                }
            }
            catch (Exception)
            {
                // Returns the array as it stood when the exception occurred.
                ClosePort();
                return _media_info;
            }
        }

        /// <summary>
        /// Returns the maintenance status text reported by the device. It returns an empty string
        /// when the port cannot be opened, the send fails, an exception occurs or the device gives
        /// no answer.
        /// </summary>
        public override string GetDeviceLife()
        {
            try
            {
                string result = "";
                byte[] recv = new byte[0];
                byte[] byteReceive = new byte[0];

                if (OpenCommandPort() == false)
                {
                    return "";
                }

                if (support6101 == false)
                {
                    if (SendLargeData(Encoding.GetEncoding("BIG5").GetBytes(Parser.InterFaceCmd[3]), true) == false) //discovery
                    {
                        ClosePort();
                        return "";
                    }

                    Thread.Sleep(1000);
                    byte[] array = new byte[0];
                    int num_recv9 = 0;
                    while (ReadByte(ref array))
                    {
                        Console.Write(Encoding.UTF8.GetString(array));
                    }

                    // PSN Maintain Status.
                    string result_value = "";
                    byte[] arrayToSend = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PSNMAINTAINSTATUS\r\n");
                    if (CheckKeyword(arrayToSend,
                        null, ref result_value, false, 1000) == 0)
                    {
                        // As in GetMediaInfo, the text after the slash is kept without its final
                        // character.
                        result = Parser.AfterSlash(result_value);
                        result = result.Substring(0, result.Length - 1);
                    }
                }
                else
                {
                    // Requests code P03 only.
                    byte[] arrayToSend = Parser.byte_array_combine(Global.imm_command_head,
                        Encoding.ASCII.GetBytes("RP03"),
                        Global.imm_command_foot);

                    if (SendLargeData(arrayToSend, true) == false) //discovery
                    {
                        ClosePort();
                        return "";
                    }

                    Thread.Sleep(1000);
                    int num_recv9 = 0;
                    while (ReadByte(ref byteReceive))
                    {
                        num_recv9++;
                        Array.Resize<byte>(ref recv, num_recv9);
                        recv[num_recv9 - 1] = byteReceive[0];
                    }

                    SortedList list_6101_result = Parser.Split6101Result(Encoding.GetEncoding("BIG5").GetString(recv));

                    // PSN Maintain Status.
                    if (list_6101_result.Contains("P03"))
                    {
                        result = list_6101_result["P03"].ToString();
                    }
                }

                // Both branches end here, so the port is closed once whichever path was taken.
                ClosePort();
                return result;
            }
            catch (Exception)
            {
                ClosePort();
                return "";
            }
            finally
            {
                Global.ProgressFinished = true;
            }
        }

        /// <summary>
        /// Reduces the SOTI status reply to 0 or 1, and to -1 for a failure or any other value.
        /// Because result starts as "-1", a missing answer also maps to -1.
        /// </summary>
        public override int GetSotiStatus()
        {
            try
            {
                string result = "-1";
                byte[] recv = new byte[0];
                byte[] byteReceive = new byte[0];

                if (OpenCommandPort() == false)
                {
                    return -1;
                }

                if (support6101 == false)
                {
                    if (SendLargeData(Encoding.GetEncoding("BIG5").GetBytes(Parser.InterFaceCmd[3]), true) == false) //discovery
                    {
                        ClosePort();
                        return -1;
                    }

                    Thread.Sleep(1000);
                    byte[] array = new byte[0];
                    int num_recv9 = 0;
                    while (ReadByte(ref array))
                    {
                        Console.Write(Encoding.UTF8.GetString(array));
                    }

                    // SOTI Status.
                    string result_str = "";
                    byte[] arrayToSend = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SOTISTATUS\r\n");
                    if (CheckKeyword(arrayToSend,
                        null, ref result_str, false, 1000) == 0)
                    {
                        // SplitDiagResult leaves the value in result as a string, and the
                        // comparison after the branches maps it to a number.
                        result = Parser.SplitDiagResult(result_str);
                    }
                    // Each branch closes the port itself before the shared mapping below.
                    ClosePort();
                }
                else // 6101.
                {
                    // Requests code S08 only.
                    byte[] arrayToSend = Parser.byte_array_combine(Global.imm_command_head,
                        Encoding.ASCII.GetBytes("RS08"),
                        Global.imm_command_foot);

                    if (SendLargeData(arrayToSend, true) == false) //discovery
                    {
                        ClosePort();
                        return -1;
                    }

                    Thread.Sleep(1000);
                    int num_recv9 = 0;
                    while (ReadByte(ref byteReceive))
                    {
                        num_recv9++;
                        Array.Resize<byte>(ref recv, num_recv9);
                        recv[num_recv9 - 1] = byteReceive[0];
                    }

                    SortedList list_6101_result = Parser.Split6101Result(Encoding.GetEncoding("BIG5").GetString(recv));

                    // SOTI Status.
                    if (list_6101_result.Contains("S08"))
                    {
                        result = list_6101_result["S08"].ToString();
                    }
                    ClosePort();
                }

                // Only exact strings count. For example, "01" or "1 " with a trailing space both
                // give -1.
                if (result == "0")
                {
                    return 0;
                }
                else if (result == "1")
                {
                    return 1;
                }
                else
                {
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
        /// Without 6101 the call is passed to the base class. With 6101 the clock is sent as codes
        /// A01 to A06 in one "W" command. Success means only that the send succeeded, because no
        /// reply is read.
        /// </summary>
        public override bool SetRTC(Structure._RTCArray _rtc)
        {
            if (this.deviceInfo._status.Equals("Offline"))
            {
                return false;
            }

            if (support6101 == false)
            {
                // Not Support 6101.
                return base.SetRTC(_rtc);
            }
            else // 6101.
            {
                try
                {
                    byte[] recv = new byte[0];
                    byte[] byteReceive = new byte[0];

                    if (OpenCommandPort() == false)
                    {
                        return false;
                    }

                    byte[] arrayToSend = Parser.byte_array_combine(Global.imm_command_head, Encoding.ASCII.GetBytes("W"));
                    // Year % 100 keeps the last two digits, so a Year of 123 is sent as 23. No
                    // field is zero-padded, so a Month of 3 is sent as 3. The A06 pair has no
                    // trailing ';'.
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("A01" + ':' + Convert.ToString(_rtc.Year % 100) + ';'));
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("A02" + ':' + Convert.ToString(_rtc.Month) + ';'));
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("A03" + ':' + Convert.ToString(_rtc.Date) + ';'));
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("A04" + ':' + Convert.ToString(_rtc.Hour) + ';'));
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("A05" + ':' + Convert.ToString(_rtc.Minute) + ';'));
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("A06" + ':' + Convert.ToString(_rtc.Second)));
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Global.imm_command_foot);

                    if (SendLargeData(arrayToSend, true) == false) //Set.
                    {
                        ClosePort();
                        return false;
                    }

                    ClosePort();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public override bool SetSotiConfig(Structure._SOTIArray _soti)
        {
            if (this.deviceInfo._status.Equals("Offline"))
            {
                return false;
            }

            if (support6101 == false)
            {
                return base.SetSotiConfig(_soti);
            }

            // The keys GetSotiConfig reads back (RS00): S01 host, S02 port, S03 secured, S04 MQTT CA,
            // S05 file store CA, S06 tenant ID.
            byte[] arrayToSend = Parser.byte_array_combine(Global.imm_command_head, Encoding.GetEncoding("BIG5").GetBytes("WS01:" + _soti.SOTIMQTTServerAddr + ";S02:" + _soti.SOTIMQTTServerPort + ";S03:" + _soti.SOTIMQTTSecured + ";S04:" + _soti.SOTIMQTTCA + ";S05:" + _soti.SOTIFileStoreCA + ";S06:" + _soti.SOTITenantID), Global.imm_command_foot);
            // Values are joined unescaped, so a ';' or ':' inside an address or CA text becomes
            // part of the command structure. This method opens no port itself, unlike the other
            // 6101 setters here.
            return SendByteCMD_CommandPort(arrayToSend, true);
        }

        /// <summary>
        /// With 6101, only the settings whose Flag is ON are written, under codes 517, 518, 520 and
        /// 521. Each pair ends with ';'. When no flag is ON, the command holds only the W between
        /// head and foot.
        /// </summary>
        public override bool SetWiFiAdvanced(Structure._WiFiAdvanced _wifiAdvanced)
        {
            if (this.deviceInfo._status.Equals("Offline"))
            {
                return false;
            }

            if (support6101 == false)
            {
                // Not Support 6101.
                return base.SetWiFiAdvanced(_wifiAdvanced);
            }
            else // 6101.
            {
                try
                {
                    byte[] recv = new byte[0];
                    byte[] byteReceive = new byte[0];

                    if (OpenCommandPort() == false)
                    {
                        return false;
                    }

                    byte[] arrayToSend = Parser.byte_array_combine(Global.imm_command_head, Encoding.ASCII.GetBytes("W"));

                    if (_wifiAdvanced.WiFiTrigFlag == FUNC_FLAG.ON)
                    {
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("517" + ':' + _wifiAdvanced.WiFiTrig + ';'));
                    }

                    if (_wifiAdvanced.WiFiDeltaFlag == FUNC_FLAG.ON)
                    {
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("518" + ':' + _wifiAdvanced.WiFiDelta + ';'));
                    }

                    if (_wifiAdvanced.WiFiFreqSelFlag == FUNC_FLAG.ON)
                    {
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("520" + ':' + _wifiAdvanced.WiFiFreqSel.ToString() + ';'));
                    }

                    if (_wifiAdvanced.WiFiReJoinFlag == FUNC_FLAG.ON)
                    {
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("521" + ':' + _wifiAdvanced.WiFiReJoin.ToString() + ';'));
                    }

                    arrayToSend = Parser.byte_array_combine(arrayToSend, Global.imm_command_foot);

                    // Returns true as soon as the send succeeds, because the device's answer is
                    // not read.
                    if (SendLargeData(arrayToSend, true) == false) //Set.
                    {
                        ClosePort();
                        return false;
                    }

                    ClosePort();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes the maintenance conditions (P05), enable states (P02) and resets (P07) for the
        /// maintenance, TPH, platen, cutter and label parts in one "W" command. The condition
        /// values are either sent as given or scaled by the device's DPI first.
        /// </summary>
        public override bool SetDeviceConfig(Structure.new_DeviceConfigStruct cfg)
        {
            if (this.deviceInfo._status.Equals("Offline"))
            {
                return false;
            }

            if (support6101 == false)
            {
                // Not Support 6101.
                return base.SetDeviceConfig(cfg);
            }
            else // 6101.
            {
                try
                {
                    byte[] recv = new byte[0];
                    byte[] byteReceive = new byte[0];

                    if (OpenCommandPort() == false)
                    {
                        return false;
                    }

                    byte[] arrayToSend = Parser.byte_array_combine(Global.imm_command_head, Encoding.ASCII.GetBytes("W"));
                    // A separate read of code 003, framed with ESC, STX and ETX instead of
                    // imm_command_head. It is used only when cfg._dpi is empty.
                    byte[] arrayToSend_Diag = Encoding.UTF8.GetBytes("\u001b\u0002R003\u0003");

                    // A non-empty _dpi means the conditions are sent unchanged. An empty _dpi
                    // makes the method query the DPI and convert three of the conditions before
                    // sending them.
                    if (cfg._dpi.Equals("") == false)
                    {
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P05:MAINTENANCE" + ',' + cfg.Maintenance_Condition + ';'));
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P05:TPH" + ',' + cfg.TPH_Condition + ';'));
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P05:PLATEN" + ',' + cfg.Platen_Condition + ';'));
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P05:CUTTER" + ',' + cfg.Cutter_Condition + ';'));
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P05:LABEL" + ',' + cfg.Label_Condition + ';'));
                    }
                    else
                    {
                        double dpi_param = 0;
                        string pParamList = "";
                        // The method returns false when this query fails or its reply lacks code
                        // 003, and then nothing is written.
                        if (CheckKeyword_Quick(arrayToSend_Diag,
                            ref pParamList, false, 100) == 0)
                        {
                            SortedList list_6101_result = Parser.Split6101Result(pParamList);

                            // DPI.
                            if (list_6101_result.Contains("003"))
                            {
                                // The invariant culture parses the device's decimal point the same
                                // way on every system locale.
                                dpi_param = Convert.ToDouble(list_6101_result["003"], System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }

                        // Maintenance, TPH and platen conditions are sent as condition × 10^6 ×
                        // dpi / 25.4, rounded by Convert.ToInt32. For example, with a condition of
                        // 1 and a dpi of 203: 1 × 10^6 × 203 / 25.4 = 7992125.98, which is sent as
                        // 7992126. Cutter and label are sent unconverted. The condition is parsed
                        // with the current culture, not the invariant one.
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P05:MAINTENANCE" + ',' + Convert.ToInt32(Convert.ToDouble(cfg.Maintenance_Condition) * Math.Pow(10, 6) * dpi_param / 25.4).ToString() + ';'));
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P05:TPH" + ',' + Convert.ToInt32(Convert.ToDouble(cfg.TPH_Condition) * Math.Pow(10, 6) * dpi_param / 25.4).ToString() + ';'));
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P05:PLATEN" + ',' + Convert.ToInt32(Convert.ToDouble(cfg.Platen_Condition) * Math.Pow(10, 6) * dpi_param / 25.4).ToString() + ';'));
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P05:CUTTER" + ',' + cfg.Cutter_Condition + ';'));
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P05:LABEL" + ',' + cfg.Label_Condition + ';'));
                    }

                    // Enable states for all five parts are sent on every call, whichever branch
                    // ran above.
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P02:MAINTENANCE" + ',' + cfg.Maintenance_Enable + ';'));
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P02:TPH" + ',' + cfg.TPH_Enable + ';'));
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P02:PLATEN" + ',' + cfg.Platen_Enable + ';'));
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P02:CUTTER" + ',' + cfg.Cutter_Enable + ';'));
                    arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P02:LABEL" + ',' + cfg.Label_Enable + ';'));

                    // A reset entry carries no value and is added only for parts whose Reset flag
                    // is true.
                    if (cfg.Maintenance_Reset == true)
                    {
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P07:MAINTENANCE;"));
                    }

                    if (cfg.TPH_Reset == true)
                    {
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P07:TPH;"));
                    }

                    if (cfg.Platen_Reset == true)
                    {
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P07:PLATEN;"));
                    }

                    if (cfg.Cutter_Reset == true)
                    {
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P07:CUTTER;"));
                    }

                    if (cfg.Label_Reset == true)
                    {
                        arrayToSend = Parser.byte_array_combine(arrayToSend, Encoding.ASCII.GetBytes("P07:LABEL;"));
                    }

                    arrayToSend = Parser.byte_array_combine(arrayToSend, Global.imm_command_foot);

                    // As with the other setters, success means only that the send succeeded.
                    if (SendLargeData(arrayToSend, true) == false) //Set.
                    {
                        ClosePort();
                        return false;
                    }

                    ClosePort();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Tries GetDeviceInfo with the current protocol first, and 0 means success. If that fails,
        /// the caller allows the 9100 fallback and 6101 was on, support6101 is cleared and the
        /// query is retried once. The flag stays cleared even when the retry also fails, and the
        /// retry's code is then returned.
        /// </summary>
        public int AddDeviceGetDeviceInfo(bool Support_9100_Add_Printer = false)
        {
            int result = GetDeviceInfo(false);
            if (result == 0)
                return 0;

            if (Support_9100_Add_Printer == true && support6101 == true)
            {
                support6101 = false;
                result = GetDeviceInfo(false);
                if (result == 0)
                    return 0;
                else
                    return result;
            }
            else
                return result;
        }

        public static List<string> broadcast_discover()
        {
            List<string> ipList = new List<string>();

            // An IPv4 UDP socket with broadcast enabled. The 500 ms receive timeout caps each
            // wait, so the ten attempts below take about 5 s at most when no printer answers.
            Socket senderSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            senderSocket.EnableBroadcast = true;
            senderSocket.ReceiveTimeout = 500;
            senderSocket.SendTimeout = 1000;

            // Multi-byte header fields are stored in network byte order through the Int16 overload
            // of HostToNetworkOrder. The mac field is all 0xFF bytes, and xid is fixed at 1 on
            // every call.
            int xid = 1;
            sUtil.header_len = IPAddress.HostToNetworkOrder((Int16)32);
            sUtil.unknown2 = IPAddress.HostToNetworkOrder((Int16)1);
            sUtil.unknown4 = IPAddress.HostToNetworkOrder((Int16)1);
            sUtil.unknown6 = '\u0008';
            sUtil.type = '\0';
            sUtil.opcode = IPAddress.HostToNetworkOrder((Int16)2);
            sUtil.data_len = IPAddress.HostToNetworkOrder((Int16)0);
            sUtil.xid = IPAddress.HostToNetworkOrder((Int16)xid);
            sUtil.sid = new byte[6] { 1, 0, 0, 0, 0, 0 };
            sUtil.mac = new byte[6] { 255, 255, 255, 255, 255, 255 };
            sUtil.unknown28 = IPAddress.HostToNetworkOrder((Int16)0);
            sUtil.err_code = IPAddress.HostToNetworkOrder((Int16)0);

            // StructToByte turns the filled structure into the packet bytes, and those bytes are
            // kept in the static field for the size check below.
            UDP_discover_cmd = Parser.StructToByte(sUtil);
            // Sent once to Global.DiscoveryAddress (the limited broadcast unless configured
            // otherwise) on udp_port.
            senderSocket.SendTo(UDP_discover_cmd, new IPEndPoint(IPAddress.Parse(Global.DiscoveryAddress), udp_port));

            // Count counts receive attempts, not devices. Each timeout, short packet or duplicate
            // reply uses one of the ten attempts, so at most ten printers can be found per call.
            int Count = 0;
            EndPoint epSender = new IPEndPoint(IPAddress.Any, 0);
            byte[] buffer = new byte[2048];
            while (Count < 10)
            {
                int size;

                try
                {
                    // Timeouts and other receive errors are turned into a size of 0, so the loop
                    // goes on to its next attempt instead of ending.
                    size = senderSocket.ReceiveFrom(buffer, ref epSender);
                }
                catch
                {
                    size = 0;
                }

                // Packets shorter than the request are ignored without being decoded.
                if (size >= UDP_discover_cmd.Length)
                {
                    DateTime endTime = System.DateTime.Now;

                    string[] info = decode_discover_data(buffer);
                    // The decoded address is replaced by the address the packet actually came
                    // from.
                    info[2] = ((IPEndPoint)epSender).Address.ToString();

                    if (info[3].Contains("UTILITY") == false
                        && info[2].Equals("0.0.0.0") == false
                        && info[1].Split(':').Length == 6
                        && ipList.Contains(info[2]) == false)
                    {
                        ipList.Add(info[2]);
                    }
                }
                Count++;
            }

            return ipList;
        }

        /// <summary>
        /// Turns a raw discovery reply into five strings in this order: name, MAC, IP, model and a
        /// status word.
        /// </summary>
        protected static string[] decode_discover_data(byte[] pData)
        {
            Structure.DISCOVER ds = Parser.ByteToStruct<Structure.DISCOVER>(pData);
            string[] _structure_deviceData = new string[5];
            int num_structure_deviceData = 0;

            // The name array is cut at its first NUL. Without a NUL the whole array is kept.
            int NullPos = Array.IndexOf<char>(ds.name, '\0');

            if (NullPos >= 0)
            {
                Array.Resize<char>(ref ds.name, NullPos);
            }

            _structure_deviceData[num_structure_deviceData++] = new string(ds.name);

            //mac address
            _structure_deviceData[num_structure_deviceData++] =
                String.Format("{0:X2}", ds.header.mac[0]) + ":"
                + String.Format("{0:X2}", ds.header.mac[1]) + ":"
                + String.Format("{0:X2}", ds.header.mac[2]) + ":"
                + String.Format("{0:X2}", ds.header.mac[3]) + ":"
                + String.Format("{0:X2}", ds.header.mac[4]) + ":"
                + String.Format("{0:X2}", ds.header.mac[5]);

            //ip address
            _structure_deviceData[num_structure_deviceData++] = (new IPAddress((long)ds.ip_addr)).ToString();

            // The model array is trimmed the same way as the name.
            NullPos = Array.IndexOf<char>(ds.model, '\0');

            if (NullPos >= 0)
            {
                Array.Resize<char>(ref ds.model, NullPos);
            }

            _structure_deviceData[num_structure_deviceData++] = new string(ds.model);

            // The low byte of unknown40 picks the state: 1 is Printing, 2 is Pause, 3 is an error
            // and any other value is Ready. For example, 0x1203 has low byte 0x03, so it is an
            // error with detail byte 0x12.
            if ((ds.unknown40 & 0xFF) == 0x1)
            {
                _structure_deviceData[num_structure_deviceData] = "Printing";
            }
            else if ((ds.unknown40 & 0xFF) == 0x2)
            {
                _structure_deviceData[num_structure_deviceData] = "Pause";
            }
            else if ((ds.unknown40 & 0xFF) == 0x3)
            {
                // The second byte holds the error bits. They are tested against the ERROR_* masks
                // in the order below, so only the first matching condition is reported.
                int _Status = (ds.unknown40 & 0xFF00) >> 8;

                if ((_Status & ERROR_TPH_OPEN) > 0)
                {
                    _structure_deviceData[num_structure_deviceData] = "Head Open";
                }
                else if ((_Status & ERROR_TPH_OVERHEAT) > 0 || (_Status & ERROR_MOTOR_OVERHEAT) > 0)
                {
                    _structure_deviceData[num_structure_deviceData] = "Over Heat";
                }
                else if ((_Status & ERROR_PAPER_JAM) > 0)
                {
                    _structure_deviceData[num_structure_deviceData] = "Paper Jam";
                }
                else if ((_Status & ERROR_PAPER_EMPTY) > 0)
                {
                    _structure_deviceData[num_structure_deviceData] = "Out of Paper";
                }
                else if ((_Status & ERROR_RIBBON_JAM) > 0)
                {
                    _structure_deviceData[num_structure_deviceData] = "Ribbon Encoder Err.";
                }
                else if ((_Status & ERROR_RIBBON_EMPTY) > 0)
                {
                    _structure_deviceData[num_structure_deviceData] = "Out of Ribbon";
                }
                else if ((_Status & ERROR_CUTTER) > 0)
                {
                    _structure_deviceData[num_structure_deviceData] = "Cutter Error";
                }
                else
                {
                    _structure_deviceData[num_structure_deviceData] = "Other Error";
                }
            }
            else
            {
                _structure_deviceData[num_structure_deviceData] = "Ready";
            }

            // The status is written to index 4 without advancing the counter, so all five slots
            // are filled.
            return _structure_deviceData;
        }

        public static bool IPCheck(String IP)
        {
            try
            {
                if (IP == null)
                {
                    return false;
                }
                return Regex.IsMatch(IP, "^((2[0-4]\\d|25[0-5]|[01]?\\d\\d?)\\.){3}(2[0-4]\\d|25[0-5]|[01]?\\d\\d?)$");
            }
            catch
            {
                return false;
            }
        }

    }
}
