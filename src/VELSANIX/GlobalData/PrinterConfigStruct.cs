/*
 * Holds one printer's settings as a flat value type whose field order and sizes define the bytes
 * written to and read from a file. Strings are fixed 256-character inline buffers and numbers keep
 * their own widths, so the marshalled size never depends on what the strings hold.
 * PrinterConfigEnum names particular values of several fields, and FUNC_FLAG gives the two flag
 * values.
 */
using System.Runtime.InteropServices;

namespace VELSANIX.GlobalData
{
    /// <summary>
    /// One printer's configuration as read and written by the connection layer and the
    /// configuration screen. Each setting "X" has an "XFlag" (FUNC_FLAG.ON when it was read, or
    /// is to be written). Laid out by value so that it can be saved to and loaded from a file.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PrinterConfigStruct
    {
        /// <summary>
        /// The layout is sequential, so each field's offset follows from those before it:
        /// AutoThreshold takes bytes 0–3, AutoThresholdFlag byte 4, and BTMacAddr starts at 6 after
        /// one padding byte. Inserting, removing, reordering or retyping any field moves every
        /// offset after it, and bytes written with the old layout no longer line up.
        /// </summary>
        public int AutoThreshold;
        public byte AutoThresholdFlag;
        /// <summary>
        /// ByValTStr with SizeConst 256 and the Unicode CharSet gives 256 UTF-16 units, 512 bytes,
        /// inline; the marshaller keeps at most 255 characters plus the terminator, so a longer
        /// string is cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BTMacAddr;
        public byte BTMacAddrFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BTMode;
        public byte BTModeFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BTName;
        public byte BTNameFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BTPairMode;
        public byte BTPairModeFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BTPinCode;
        public byte BTPinCodeFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BTSoftware;
        public byte BTSoftwareFlag;
        /// <summary>
        /// BadDotNow and BadDotScan have no Flag field, so the X/XFlag rule cannot mark them; the
        /// same holds for Checksum, LabelCount, MACAddr, Serial and the other fields without a
        /// partner.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BadDotNow;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BadDotScan;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BatteryCapacityPercentage;
        public byte BatteryCapacityPercentageFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BatteryCurrentVoltage;
        public byte BatteryCurrentVoltageFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BatteryDischargedCount;
        public byte BatteryDischargedCountFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BatteryHealthyState;
        public byte BatteryHealthyStateFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BatteryManufactureDate;
        public byte BatteryManufactureDateFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BatterySerialNumber;
        public byte BatterySerialNumberFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BatteryTemperature;
        public byte BatteryTemperatureFlag;
        /// <summary>
        /// Numeric settings are 4-byte int or float; the marshaller pads before them so that they
        /// start on a 4-byte boundary after a string's one-byte Flag.
        /// </summary>
        public int BaudRate;
        public byte BaudRateFlag;
        public int BlineInten;
        public byte BlineIntenFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string Checksum;
        public int CodePage;
        public byte CodePageFlag;
        public int ConInten;
        public byte ConIntenFlag;
        public int Country;
        public byte CountryFlag;
        public byte CutterPieceFlag;
        public int CuttingCounter;
        /// <summary>
        /// UnmanagedType.I1 stores the bool in one byte (0 or 1) instead of the default four-byte
        /// BOOL, which keeps its size and offset fixed.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)] public bool DHCP;
        public byte DHCPFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string DNSIP0;
        public byte DNSIP0Flag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string DNSIP1;
        public byte DNSIP1Flag;
        public int DataBit;
        public byte DataBitFlag;
        public int Density;
        /// <summary>
        /// Fields are in ordinal name order (capitals, then '_', then lower case), which is why
        /// DensityBase and DensityBaseFlag sit between Density and DensityFlag; the same happens
        /// with Offset, Ribbon, ShiftX and ShiftY. A flag must be found by its name, not by its
        /// position.
        /// </summary>
        public int DensityBase;
        public byte DensityBaseFlag;
        public byte DensityFlag;
        public int Direction;
        public byte DirectionFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string DotScan;
        public byte DotScanFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string DotScanNum;
        public byte DotScanNumFlag;
        /// <summary>
        /// A plain byte with no Flag of its own.
        /// </summary>
        public byte DotScanReady;
        public int Edition;
        public int GapInten;
        public byte GapIntenFlag;
        public float GapOffset;
        public byte GapOffsetFlag;
        public float GapSize;
        public byte GapSizeFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string GateWayData;
        /// <summary>
        /// Marshalled as one byte like the flags but typed bool, so code compares it with true and
        /// false instead of with FUNC_FLAG.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)] public bool GetVerticalFlag;
        public int Head;
        public byte HeadFlag;
        /// <summary>
        /// IPData, MaskData and GateWayData are strings without flags, unlike WiFiIP, WiFiMask and
        /// WiFiGateway, which have them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string IPData;
        /// <summary>
        /// The I_, d_ and z_ fields are separate settings: I_PrintSpeed, d_PrintSpeed and
        /// z_PrintSpeed are three floats alongside Speed, and writing one changes none of the
        /// others.
        /// </summary>
        public int I_DarkAdjust;
        public byte I_DarkAdjustFlag;
        public int I_LabelWidth;
        public byte I_LabelWidthFlag;
        public float I_PrintSpeed;
        public byte I_PrintSpeedFlag;
        /// <summary>
        /// IsBT, IsEthernet, IsExBT and IsWiFi are single bytes while IsSMTP and IsSNTP are 4-byte
        /// ints; each width counts in the layout.
        /// </summary>
        public byte IsBT;
        public byte IsEthernet;
        public byte IsExBT;
        public int IsSMTP;
        public int IsSNTP;
        public byte IsWiFi;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string LabelCount;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string LastUsedIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string MACAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string MaskData;
        public float MaximumLength;
        public byte MaximumLengthFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string Milage;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string Milage_TPH;
        public int Mirror;
        public byte MirrorFlag;
        public int Offset;
        public int OffsetBase;
        public byte OffsetBaseFlag;
        public byte OffsetFlag;
        public float PaperHeight;
        public byte PaperHeightFlag;
        public float PaperWidth;
        public byte PaperWidthFlag;
        public int Parity;
        public byte ParityFlag;
        public int PrintOut;
        public byte PrintOutFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string PrintQuality;
        public byte PrintQualityFlag;
        public float PrinterDPI;
        public float PrinterMMDot;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string PrinterName;
        public byte PrinterNameFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string RawPort;
        public byte RawPortFlag;
        public int ReferenceX;
        public byte ReferenceXFlag;
        public int ReferenceY;
        public byte ReferenceYFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string RemainRibbon;
        public int Reprint;
        public byte ReprintFlag;
        public int ResetCuttingCounter;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string ResetMilage;
        public int Ribbon;
        public int RibbonEncoder;
        public byte RibbonEncoderFlag;
        public byte RibbonFlag;
        /// <summary>
        /// PrinterConfigEnum.RIBBONSAVER_OFF names the value 0, which a new struct starts with.
        /// </summary>
        public int RibbonSaver;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string RibbonSaverCounter;
        public byte RibbonSaverFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string RibbonSaverSerial;
        public int RibbonSensor;
        public byte RibbonSensorFlag;
        /// <summary>
        /// The SMTP and SNTP settings are all kept as strings, each with its own Flag.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SMTPAUTHEN;
        public byte SMTPAUTHENFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SMTPERRORNOTIF;
        public byte SMTPERRORNOTIFFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SMTPNOTIFINTERV;
        public byte SMTPNOTIFINTERVFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SMTPPASSWORD;
        public byte SMTPPASSWORDFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SMTPRECVERADDR;
        public byte SMTPRECVERADDRFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SMTPSENDERADDR;
        public byte SMTPSENDERADDRFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SMTPSRVIP;
        public byte SMTPSRVIPFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SMTPUSERNAME;
        public byte SMTPUSERNAMEFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SNTPINTVHOUR;
        public byte SNTPINTVHOURFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SNTPINTVMIN;
        public byte SNTPINTVMINFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SNTPSRVIP1;
        public byte SNTPSRVIP1Flag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SNTPSRVIP2;
        public byte SNTPSRVIP2Flag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SNTPSRVIP3;
        public byte SNTPSRVIP3Flag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SNTPSYNC;
        public byte SNTPSYNCFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string SNTPTIMEZONE;
        public byte SNTPTIMEZONEFlag;
        public int SensorMode;
        public byte SensorModeFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string Serial;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string Serial_Cutter;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string Serial_TPH;
        public int ShiftX;
        public int ShiftXBase;
        public byte ShiftXBaseFlag;
        public byte ShiftXFlag;
        public int ShiftY;
        public int ShiftYBase;
        public byte ShiftYBaseFlag;
        public byte ShiftYFlag;
        public int SleepTime;
        public byte SleepTimeFlag;
        public float Speed;
        public byte SpeedFlag;
        public int StandByTime;
        public byte StandByTimeFlag;
        public int StopBit;
        public byte StopBitFlag;
        /// <summary>
        /// PrinterConfigEnum.UNIT_MM names the value 0 of this field.
        /// </summary>
        public int Unit;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string Verion;
        public byte VerticalFlag;
        public float VerticalVal;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiCGateway;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiCIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiCMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiCaCerFile;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiClientCerFile;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiDNS0;
        public byte WiFiDNS0Flag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiDNS1;
        public byte WiFiDNS1Flag;
        /// <summary>
        /// WiFiEapType and WiFiEncryption are ints with flags; the WiFi certificate and key file
        /// names, WiFiFastPac, WiFiMacAddr, WiFiRSSI and WiFiVer carry no flag.
        /// </summary>
        public int WiFiEapType;
        public byte WiFiEapTypeFlag;
        public int WiFiEncryption;
        public byte WiFiEncryptionFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiFastPac;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiGateway;
        public byte WiFiGatewayFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiIP;
        public byte WiFiIPFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiKey;
        public byte WiFiKeyFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiMacAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiMask;
        public byte WiFiMaskFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiPasswd;
        public byte WiFiPasswdFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiPrinterName;
        public byte WiFiPrinterNameFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiPrivKeyFile;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiRSSI;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiRawPort;
        public byte WiFiRawPortFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiSSID;
        public byte WiFiSSIDFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiUsername;
        public byte WiFiUsernameFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string WiFiVer;
        public int WiFi_802_11r;
        public byte WiFi_802_11rFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string _8021X_CACert;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string _8021X_ClientCert;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string _8021X_ClientKey;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string _8021X_ClientKeyPwd;
        /// <summary>
        /// PrinterConfigEnum._8021X_EAP_NONE and _8021X_EAP_TLS name the values 0 and 13 of this
        /// field.
        /// </summary>
        public int _8021X_EAP;
        public byte _8021X_EAPFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string _8021X_Identity;
        public byte _8021X_IdentityFlag;
        public int _8021X_TLSVer;
        public byte _8021X_TLSVerFlag;
        public int _8021X_Timeout;
        public byte _8021X_TimeoutFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string _8021X_UserName;
        public byte _8021X_UserNameFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string _8021X_UserPwd;
        public byte _8021X_UserPwdFlag;
        public int _8021X_VerifyTLS_Client;
        public byte _8021X_VerifyTLS_ClientFlag;
        public int _8021X_VerifyTLS_Server;
        public byte _8021X_VerifyTLS_ServerFlag;
        /// <summary>
        /// The d_ fields come after every capitalised and '_' field; the named values of
        /// d_PresentSensor, d_CutterEquipped and d_ControlCodes in PrinterConfigEnum start at 1, so
        /// the default 0 matches none of them.
        /// </summary>
        public int d_BarcodeMag;
        public byte d_BarcodeMagFlag;
        public int d_ColumnOffset;
        public byte d_ColumnOffsetFlag;
        public int d_ControlCodes;
        public byte d_ControlCodesFlag;
        public int d_CutByAmount;
        public byte d_CutByAmountFlag;
        public int d_CutterEquipped;
        public byte d_CutterEquippedFlag;
        public int d_DotHeightMul;
        public byte d_DotHeightMulFlag;
        public int d_DotWidthMul;
        public byte d_DotWidthMulFlag;
        public int d_FormatAttrib;
        public byte d_FormatAttribFlag;
        public int d_Heat;
        public byte d_HeatFlag;
        public int d_LabelWidth;
        public byte d_LabelWidthFlag;
        public int d_PresentSensor;
        public byte d_PresentSensorFlag;
        public float d_PrintSpeed;
        public byte d_PrintSpeedFlag;
        public int d_RowOffset;
        public byte d_RowOffsetFlag;
        /// <summary>
        /// z_ControlPrefix, z_DelimiterChar and z_FormatPrefix hold one character each as a byte,
        /// so only codes 0 to 255 fit.
        /// </summary>
        public byte z_ControlPrefix;
        public byte z_ControlPrefixFlag;
        public int z_Darkness;
        public byte z_DarknessFlag;
        public byte z_DelimiterChar;
        public byte z_DelimiterCharFlag;
        public byte z_FormatPrefix;
        public byte z_FormatPrefixFlag;
        public int z_HeadClose;
        public byte z_HeadCloseFlag;
        public int z_LabelTop;
        public byte z_LabelTopFlag;
        public int z_LeftPosition;
        public byte z_LeftPositionFlag;
        public int z_MediaPowerUp;
        public byte z_MediaPowerUpFlag;
        public int z_PrintMode;
        public byte z_PrintModeFlag;
        public float z_PrintSpeed;
        public byte z_PrintSpeedFlag;
        public int z_PrintWidth;
        public byte z_PrintWidthFlag;
        public int z_TearOff;
        /// <summary>
        /// The struct ends here; its marshalled size runs to the end of z_TearOffFlag, rounded up
        /// to the 4-byte alignment of its int and float fields.
        /// </summary>
        public byte z_TearOffFlag;
    }

    /// <summary>
    /// Int constants, yet the flags are bytes: assigning FUNC_FLAG.ON to a byte field compiles
    /// because the constant 1 fits, and comparing a flag with it widens the byte to int.
    /// </summary>
    public static class FUNC_FLAG
    {
        public const int OFF = 0;
        public const int ON = 1;
    }

    /// <summary>
    /// Several members share a value (FLAG_ON, d_PresentSensor_NPN, d_CutterEquipped_No and
    /// d_ControlCodes_S are all 1; three are 0), so ToString or Enum.GetName on a value cannot tell
    /// which field it belongs to; compare each field only with its own members.
    /// </summary>
    public enum PrinterConfigEnum
    {
        /// <summary>
        /// Equal to FUNC_FLAG.ON, so it matches a flag once either side is cast.
        /// </summary>
        FLAG_ON = FUNC_FLAG.ON,
        UNIT_MM = 0,
        RIBBONSAVER_OFF = 0,
        _8021X_EAP_NONE = 0,
        _8021X_EAP_TLS = 13,
        d_PresentSensor_NPN = 1,
        d_PresentSensor_PNP = 2,
        d_CutterEquipped_No = 1,
        d_CutterEquipped_Yes = 2,
        d_ControlCodes_S = 1,
        d_ControlCodes_2 = 3,
    }

    /// <summary>Printer editions from which the later settings exist.</summary>
    public static class TPHEdition
    {
        /// <summary>
        /// Int constants, the same type as PrinterConfigStruct.Edition.
        /// </summary>
        public const int Edition_102 = 102;
        public const int Edition_103 = 103;
        public const int Edition_109 = 109;
    }

    /// <summary>Levels of Global.jobflag taken by a device job.</summary>
    public enum JOB_FLAG
    {
        /// <summary>
        /// Global.jobflag starts at this value; it is stored as int, so values are cast both ways.
        /// </summary>
        JOB_FLAG_FREE = 0,
        JOB_FLAG_CLOSED = 3,
    }
}
