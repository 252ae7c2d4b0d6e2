/*
 * Holds the program's plain data types as nested members of one static class, mostly public fields
 * with no behaviour. DeviceInfo, _RS232Setting, _UserStruct, _IPV6 and new_DeviceConfigStruct
 * start their strings as "", while the structs and the report classes leave theirs null until
 * assigned, so readers must handle both. Only two members compute anything:
 * DeviceInfo._xPicoWaitTime, which asks the device's interface or falls back to a global default,
 * and _RTCArray.deviation1day, which compares the printer clock with the local one. UTILHEADER and
 * DISCOVER are fixed byte layouts for marshaling discovery packets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;
using VELSANIX.GlobalData.Connection;

namespace VELSANIX.GlobalData
{
    /// <summary>
    /// The data types the program passes between its screens, the connection layer and the store.
    /// </summary>
    public static class Structure
    {
        /// <summary>One printer: how it is reached and what it last reported.</summary>
        public class DeviceInfo
        {
            /// <summary>
            /// The connection object for this printer; _xPicoWaitTime checks it for null, so a
            /// DeviceInfo can exist before a connection is attached.
            /// </summary>
            public IO_INTERFACE _io_interface;
            public string _io_interface_info = "";
            public string _device_key = "";
            public string _status = "";
            public string _manual_name = "";
            public string _printer_name = "";
            public string _model_name = "";
            public string _fw_version = "";
            public string _serial = "";
            public string _eth_mac = "";
            public string _wifi_mac = "";
            public string _wifi_version = "";
            public string _bt_mac = "";
            public string _bt_version = "";
            /// <summary>
            /// Counters and sizes such as _mileage, _dpi and _print_count are kept as text, not
            /// parsed; _DeviceReportStruct holds DPI as a double, so the text must be converted
            /// when a record is filled.
            /// </summary>
            public string _mileage = "";
            public string _dpi = "";
            public string _psn_dpi = "";
            public string _battery_capacity = "";
            public string _battery_health = "";
            public string _download_remark = "";
            public string _tph_serial = "";
            public string _cutter_serial = "";
            public string _cutter_count = "";
            public string _print_count = "";
            public string _speed = "";
            public string _density = "";
            public string _label_w = "";
            public string _label_h = "";
            public string _last_tph_baddot = "";
            public string _last_tph_scan_data = "";
            public string _last_tph_scan_mileage = "";
            /// <summary>
            /// _edition starts at 0, and the bool and DateTime fields below start at false and
            /// DateTime.MinValue until set.
            /// </summary>
            public int _edition;
            public bool IsWiFi, IsBT;
            public bool _selected, _not_in_group, _IsUsing;
            public DateTime _last_update_time, _last_update_success_time;
            /// <summary>
            /// The maintenance fields come in groups of four per part (Current, Next, Condition,
            /// Enable), all text; new_DeviceConfigStruct repeats the Condition and Enable fields
            /// for some parts and _DeviceReportStruct the Current and Next ones.
            /// </summary>
            public string PaperInfo = "", RibbonInfo = "", Maintenance_Status = "";
            public string Maintenance_Current = "", Maintenance_Next = "", Maintenance_Condition = "", Maintenance_Enable = "";
            public string TPH_Current = "", TPH_Next = "", TPH_Condition = "", TPH_Enable = "";
            public string Gear_Current = "", Gear_Next = "", Gear_Condition = "", Gear_Enable = "";
            public string Peeler_Current = "", Peeler_Next = "", Peeler_Condition = "", Peeler_Enable = "";
            public string Platen_Current = "", Platen_Next = "", Platen_Condition = "", Platen_Enable = "";
            public string Unwinder_Current = "", Unwinder_Next = "", Unwinder_Condition = "", Unwinder_Enable = "";
            public string Rewinder_Current = "", Rewinder_Next = "", Rewinder_Condition = "", Rewinder_Enable = "";
            public string Cutter_Current = "", Cutter_Next = "", Cutter_Condition = "", Cutter_Enable = "";
            public string Label_Current = "", Label_Next = "", Label_Condition = "", Label_Enable = "";

            /// <summary>Seconds the printer needs after its XPico module restarts, as it reports them.</summary>
            public int _xPicoWaitTime
            {
                // With no interface the global default is returned, so reading this property never
                // dereferences a null _io_interface.
                get { return _io_interface == null ? Global.GetDefaultWaitTime() : _io_interface.GetXPicoWaitTime(); }
            }
        }

        /// <summary>
        /// As a struct, its strings default to null rather than "", and assigning it to another
        /// variable copies every field.
        /// </summary>
        public struct DeviceInfo_Net
        {
            public string Key, NETIP, _manual_name, _printer_name;
            public int NETSupport6101;
        }

        public struct _NetSetting
        {
            public string net_type, net_ip, snmp_mac;
            public bool support6101;
        }

        public class _RS232Setting
        {
            public string comport_portnumber = "", comport_baudrate = "", comport_databit = "", comport_parity = "", comport_stopbit = "";
        }

        public struct _GroupStruct
        {
            public string Column_Name, Column_Interface, Column_IP, Column_Model;
            public int Column_InUse;
        }

        /// <summary>
        /// Login looks an entry up by the typed ID and compares UserPasword with Equals, an exact
        /// case-sensitive match; AvalibleGroup is an untyped ArrayList, so its items need a cast
        /// when read.
        /// </summary>
        public class _UserStruct
        {
            public string UserID = "", UserPasword = "";
            public bool Admin, UserPermission_Add, UserPermission_Set;
            public ArrayList AvalibleGroup = new ArrayList();
        }

        public struct TIMEZONE
        {
            public long Index, Offset;
            public string Description;

            /// <summary>
            /// The constructor sets all three fields; the default struct value has Index and Offset
            /// 0 and a null Description.
            /// </summary>
            public TIMEZONE(long index, long offset, string description)
            {
                Index = index;
                Offset = offset;
                Description = description;
            }
        }

        /// <summary>The printer's clock. Year is two digits on the wire.</summary>
        public struct _RTCArray
        {
            public int Year, Month, Date, Hour, Minute, Second;

            /// <summary>True when the clock is more than a day away from this computer's clock.</summary>
            public bool deviation1day()
            {
                try
                {
                    // A Year below 100 is taken as 2000 plus the value; a four-digit Year is used
                    // as is.
                    DateTime rtc = new DateTime(Year < 100 ? 2000 + Year : Year, Month, Date, Hour, Minute, Second);
                    // TotalDays counts fractions, so a gap of 25 hours (about 1.04 days) returns
                    // true while exactly 24 hours returns false; the comparison is against local
                    // time, in either direction.
                    return Math.Abs((rtc - DateTime.Now).TotalDays) > 1;
                }
                catch (ArgumentOutOfRangeException)
                {
                    // The DateTime constructor throws for parts out of range, such as Month 0 or
                    // Date 31 in a 30-day month, and such a clock counts as deviating; this
                    // includes an all-default value, whose Month is 0.
                    return true;
                }
            }
        }

        public struct _SOTIArray
        {
            /// <summary>
            /// All values, the port and flags included, are text; MQTT_Setup writes "1" or "0" to
            /// SOTIMQTTSecured and shows only "1" as secured.
            /// </summary>
            public string SOTIMQTTServerAddr, SOTIMQTTServerPort, SOTIMQTTSecured, SOTIMQTTCA, SOTIFileStoreCA, SOTITenantID,
                SOTIAgentID, SOTISTATUS, SOTIMQTTCLIETCERT, SOTIMQTTKEY, SOTIMQTTKEYPASS, SOTIMQTTUSERNAME, SOTIMQTTPASSWORD,
                SOTIMQTTTOPICPREFIX;
            public bool SOTIMQTTTOPICPREFIXFLAG;
        }

        public struct _RFIDArray
        {
            public string RFIDActive, ErrorHandling, LabelRetry, MaxRetryError, TagPosition, WritePower, ReadPower,
                TagWriteCount, TagFailedCount, TagReadCount;
        }

        public struct _WiFiAdvanced
        {
            public int WiFiTrigFlag, WiFiDeltaFlag, WiFiFreqSelFlag, WiFiFreqSel, WiFiReJoinFlag, WiFiReJoin;
            public string WiFiTrig, WiFiDelta;
        }

        public class GpioSettings
        {
            public int ApplicatorPort, ApplicatorPortFlag, StartPrintSIG, StartPrintSIGFlag, ReprintMode, ReprintModeFlag,
                RibbonLowMode, RibbonLowModeFlag, ErrorOnPause, RibbonLowOutput, Backfeed;
            /// <summary>
            /// DataReadyDelay is nullable, so null is a value distinct from 0; the other ints
            /// default to 0.
            /// </summary>
            public int? DataReadyDelay;
        }

        public class _IPV6
        {
            public int IPV6ModeFlag, IPV6AddressFlag, IPV6PrefixFlag, IPV6GatewayFlag, DNSSrv1Flag, DNSSrv2Flag, IPV4ModeFlag;
            public string IPV6Mode = "", IPV6Address = "", IPV6Prefix = "", IPV6Gateway = "", DNSSrv1 = "", DNSSrv2 = "", IPV4Mode = "";
        }

        public class new_DeviceConfigStruct
        {
            public string _dpi = "", _psn_dpi = "";
            public string Maintenance_Condition = "", Maintenance_Enable = "";
            public string TPH_Condition = "", TPH_Enable = "";
            public string Platen_Condition = "", Platen_Enable = "";
            public string Cutter_Condition = "", Cutter_Enable = "";
            public string Label_Condition = "", Label_Enable = "";
            public string Gear_Enable = "", Peeler_Enable = "", Unwinder_Enable = "", Rewinder_Enable = "";
            /// <summary>
            /// The Reset flags default to false.
            /// </summary>
            public bool Maintenance_Reset, TPH_Reset, Platen_Reset, Cutter_Reset, Label_Reset;
        }

        public struct _FileInfo
        {
            public string FileName;
            public bool PhysicalSpaceFlag, FreeSpaceFlag;
            public int PhysicalSpace, FreeSpace;
        }

        public struct _MediaSettingStruct
        {
            public string MediaType, MediaName, MediaLength, LabelPieces, GroupBy;
        }

        public struct _LifeCycle_Status
        {
            public string Interface, Key, Maintenance_Status;
        }

        /// <summary>One stored record of a printer (FileIO_SQLite's report table).</summary>
        public class _DeviceReportStruct
        {
            /// <summary>
            /// Only Time and DPI are typed; every other value, counters included, is text and null
            /// until assigned, since this class has no initializers.
            /// </summary>
            public string Key, Status, IP, Model, Firmware, Serial, Mileage, BattCap, BattHealth;
            public DateTime Time;
            public double DPI;
            public string TPH_SERIAL, CUTTER_SERIAL, CUTTER_COUNT, LABEL_COUNT, LABEL_W, LABEL_H, SPEED, DENSITY;
            public string PrinterName, Interface, TPHBadDot, TPHScanMileage, TPHProfile;
            public string Maintenance_Current, Maintenance_Next, TPH_Current, TPH_Next, Platen_Current, Platen_Next;
            public string Cutter_Current, Cutter_Next, Label_Current, Label_Next, Maintenance_Status, PaperInfo, RibbonInfo;
            public string Gear_Current, Gear_Next, Peeler_Current, Peeler_Next, Unwinder_Current, Unwinder_Next, Rewinder_Current, Rewinder_Next;
        }

        /// <summary>The part of a record that the life-cycle statistics use.</summary>
        public class _DeviceReportStruct_Statictics
        {
            /// <summary>
            /// DPI and PSN_DPI are doubles here, while DeviceInfo stores _dpi and _psn_dpi as text.
            /// </summary>
            public string Key, Model, Interface, TPHBadDot, TPHProfile;
            public DateTime Time;
            public double DPI, PSN_DPI;
            public string Maintenance_Current, Maintenance_Next, TPH_Current, TPH_Next, Platen_Current, Platen_Next;
            public string Cutter_Current, Cutter_Next, Label_Current, Label_Next, PaperInfo, RibbonInfo;
        }

        public class _DeviceReportStruct_TPH
        {
            public DateTime Time;
            public string TPHBadDot, TPHProfile;
        }

        /// <summary>What FontMaker makes: the Windows font to draw, the printer font's name and layout.</summary>
        public struct _FontAttr
        {
            public string FontName;
            /// <summary>
            /// Font and Graphics are disposable reference types; copying this struct copies the
            /// references, so every copy shares the same objects and they need disposing only once.
            /// </summary>
            public Font font;
            public Graphics graphics;
            public int codePage;
            public Parser._FontPitch FontPitch;
            public Parser._FontByte FontByte;
            public Parser._AsiaDecoder AsiaDecode;
            public int FontWidth, FontHeight, ItalicWidth, PitchTuning;
            public int StartChar, EndChar, TotalChar;
            public bool UseTable;
            /// <summary>
            /// TableLength is stored apart from EncodeTable, and UseTable is a separate switch, so
            /// an array may be present while UseTable is false.
            /// </summary>
            public byte[] EncodeTable;
            public int TableLength;
        }

        public class Paging
        {
            /// <summary>
            /// Only holds the numbers; nothing here derives TotalPages from TotalRows and
            /// RowPerPage.
            /// </summary>
            public int RowPerPage, TotalPages, TotalRows;
        }

        public class MySeries
        {
            public List<DataPoint> Points;
            public Series Series;

            /// <summary>
            /// Both references are stored as given; the list is not copied, so later changes to it
            /// show here.
            /// </summary>
            public MySeries(List<DataPoint> points, Series series)
            {
                Points = points;
                Series = series;
            }
        }

        /// <summary>UDP discovery header (32 bytes, shorts in network order).</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct UTILHEADER
        {
            /// <summary>
            /// Sequential layout with Pack 1 and Ansi chars makes each char one byte, so fields sit
            /// at the offsets in their numeric suffixes: type at 7, opcode at 8, sid at 14, mac at
            /// 20 and err_code at 30.
            /// </summary>
            public Int16 header_len;
            public Int16 unknown2;
            public Int16 unknown4;
            public char unknown6;
            public char type;
            public Int16 opcode;
            public Int16 data_len;
            public Int16 xid;
            /// <summary>
            /// ByValArray with SizeConst 6 gives sid and mac exactly 6 bytes each in the layout,
            /// whatever length the managed arrays have.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] sid;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] mac;
            public Int16 unknown26;
            public Int16 unknown28;
            public Int16 err_code;
        }

        /// <summary>UDP discovery reply: the header, then name, address, model and state.</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct DISCOVER
        {
            /// <summary>
            /// The 32-byte header comes first, so name starts at offset 32, ip_addr at 64, model at
            /// 68 and the trailing int at 100, 104 bytes in all.
            /// </summary>
            public UTILHEADER header;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] name;
            /// <summary>
            /// Marshaling copies bytes as they are, so on a little-endian machine ip_addr and the
            /// header's Int16 fields hold the network-order bytes reversed.
            /// </summary>
            public uint ip_addr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] model;
            public int unknown40;
        }
    }
}
