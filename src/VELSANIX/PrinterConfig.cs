/*
 * Declares the state and the two constructors of PrinterConfig, a Windows Forms dialog split
 * across partial class files. Alongside roughly four hundred control references, it holds two
 * PrinterConfigStruct fields, capability and wireless-default flags, a list of selected grid rows,
 * a reset event, a tooltip and a background worker. Both constructors run the same steps in the
 * same order: they build the controls, fill the selected-row list, call Initialize, then call
 * SetButtonEnablePermission, and last store the result of CheckWLANDefaultforUSB in
 * ShowWLANDefault. The only difference between them is where the rows come from: the first takes
 * the list held by Global, and the second takes one row passed in by the caller.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;

namespace VELSANIX
{
    public partial class PrinterConfig : Form
    {
        #region Config Field
        /// <summary>
        /// Has no access modifier, so C# makes it private, and no initializer, so it is null until
        /// other code in the class assigns it.
        /// </summary>
        TimeWaitingDialog timeWaitingDialog;
        #endregion
        #region New Config
        /// <summary>
        /// Holds a PrinterConfigStruct value that nothing in this part assigns, so it keeps the
        /// type's default until other methods of the class set it.
        /// </summary>
        private PrinterConfigStruct _config;
        /// <summary>
        /// A second field of the same type as _config, kept separately from it. Code that fills one
        /// does not fill the other, so a change to one field leaves the other field unchanged.
        /// </summary>
        private PrinterConfigStruct _config_for_setting;
        #endregion New Config

        #region Private Fields

        /// <summary>
        /// Neither this flag nor the two below has an initializer, so each starts false, the C#
        /// default for bool. Nothing in this part sets them, so any true value comes from other
        /// methods of the class.
        /// </summary>
        private bool ContainXPico_WiFi;

        private bool ContainXPico_BT;
        private bool ContainKCode;
        /// <summary>
        /// The only public field in this file, so code outside the form can read or reset it, for
        /// example after the dialog has closed. It starts false explicitly, which gives the same
        /// value as the bool default.
        /// </summary>
        public bool NeedRefreshMappingTable = false;
        /// <summary>
        /// Starts at 0, the int default. Nothing here assigns it.
        /// </summary>
        private int SetPart;
        /// <summary>
        /// Created with false, so the event starts non-signaled and a WaitOne call on it blocks
        /// until Set is called. Once set, it stays signaled and releases every waiter until Reset
        /// is called. Each form instance gets its own event.
        /// </summary>
        private System.Threading.ManualResetEvent timeWaiting_mre = new System.Threading.ManualResetEvent(false);
        /// <summary>
        /// Starts as the string "All". Unlike the bool flags, this field has an explicit non-empty
        /// default.
        /// </summary>
        private string SetPage = "All";

        /// <summary>
        /// Starts as an empty list. The second constructor appends to this same list, while the
        /// first constructor discards it and uses the value read from Global instead.
        /// </summary>
        private List<System.Windows.Forms.DataGridViewRow> SelectedRow = new List<System.Windows.Forms.DataGridViewRow>();
        /// <summary>
        /// Created eagerly with the parameterless ToolTip constructor, so it exists before either
        /// constructor body runs and before any control is built.
        /// </summary>
        private ToolTip toolTip_control = new ToolTip();
        /// <summary>
        /// Has no initializer. Both constructors assign it as their last step, from
        /// CheckWLANDefaultforUSB, after Initialize and SetButtonEnablePermission have already run.
        /// Any code those two calls run therefore still sees false here.
        /// </summary>
        private bool ShowWLANDefault;
        /// <summary>
        /// Starts false, and nothing in this part sets it. It is a separate field from
        /// ShowWLANDefault and is not assigned alongside it.
        /// </summary>
        private bool NeedWLANDefault;
        /// <summary>
        /// Null until assigned elsewhere in the class. Code that uses it must first check or create
        /// an instance.
        /// </summary>
        private BackgroundWorker bw;
        /// <summary>
        /// Starts false explicitly. Nothing here changes it.
        /// </summary>
        private bool RTCwarning = false;

        #endregion Private Fields

        #region Designer Fields

        /// <summary>
        /// An IContainer reference with no initializer, so it is null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// None of the control fields from here down has an initializer, so each is null until
        /// assigned. Both constructors call InitializeComponent before any other step, so only code
        /// that runs after that call should touch them.
        /// </summary>
        private System.Windows.Forms.Button ButtonConfigGet;
        private System.Windows.Forms.Button ButtonConfigClear;
        /// <summary>
        /// The battery group follows this TabPage: seven TextBox fields, then eleven Label fields.
        /// Each EditBattery_ box has a LabelBattery_ label with the same suffix, and the other four
        /// labels (LabelTimes, label39, label38, label37) have no matching box.
        /// </summary>
        private System.Windows.Forms.TabPage TabSheet_Battery;
        private System.Windows.Forms.TextBox EditBattery_Healthy;
        private System.Windows.Forms.TextBox EditBattery_MDate;
        private System.Windows.Forms.TextBox EditBattery_Discharged;
        private System.Windows.Forms.TextBox EditBattery_Temperature;
        private System.Windows.Forms.TextBox EditBattery_Capacity;
        private System.Windows.Forms.TextBox EditBattery_Voltage;
        private System.Windows.Forms.TextBox EditBattery_SN;
        private System.Windows.Forms.Label LabelBattery_Healthy;
        private System.Windows.Forms.Label LabelBattery_MDate;
        private System.Windows.Forms.Label LabelTimes;
        private System.Windows.Forms.Label LabelBattery_Discharged;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label LabelBattery_Temperature;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label LabelBattery_Capacity;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label LabelBattery_Voltage;
        private System.Windows.Forms.Label LabelBattery_SN;
        /// <summary>
        /// The TPHCare group follows this TabPage. It declares two buttons, a Panel followed by a
        /// PictureBox, another button, two labels, a ComboBox, a further button, two text boxes and
        /// three more labels.
        /// </summary>
        private System.Windows.Forms.TabPage TabSheet_TPHCare;
        private System.Windows.Forms.Button ButtonSelftestPattern;
        private System.Windows.Forms.Panel PanelTPHBadDotShow;
        private System.Windows.Forms.PictureBox PicTPHBadDotShow;
        private System.Windows.Forms.Button ButtonGetTphBadDotInfo;
        private System.Windows.Forms.Label LabelTPHCareOn;
        private System.Windows.Forms.Label LabelTPHDotNumber;
        private System.Windows.Forms.ComboBox ComboBoxBadDotScan;
        private System.Windows.Forms.Button ButtonConditionPlusOne;
        private System.Windows.Forms.TextBox EditBadDotNum;
        private System.Windows.Forms.TextBox EditBadDotNow;
        private System.Windows.Forms.Label LabelCurrent;
        private System.Windows.Forms.Label LabelWarningCondition;
        private System.Windows.Forms.Label LabelTPHBadDot;
        /// <summary>
        /// The emulation group nests a second TabControl, tabControl3, with two pages, emu_Page1
        /// and emu_Page2. Most fields on the first page end in Z. The fields after emu_Page2 end in
        /// D and sit under groupBox_DPL and groupBox_DPL_Restart.
        /// </summary>
        private System.Windows.Forms.TabPage TabSheet_Emulation;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage emu_Page1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LabelLeftPositionZ;
        private System.Windows.Forms.TextBox EditLeftPositionZ;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LabelLabelTopZ;
        private System.Windows.Forms.TextBox EditLabelTopZ;
        private System.Windows.Forms.Label LabelHeadCloseZ;
        private System.Windows.Forms.ComboBox ComboBoxHeadCloseZ;
        private System.Windows.Forms.Label LabelMediaPowerUpZ;
        private System.Windows.Forms.ComboBox ComboBoxMediaPowerUpZ;
        private System.Windows.Forms.Label LabelDelimiterCharZ;
        private System.Windows.Forms.TextBox EditDelimiterCharZ;
        private System.Windows.Forms.Label LabelFormatPrefixZ;
        private System.Windows.Forms.TextBox EditFormatPrefixZ;
        private System.Windows.Forms.Label LabelControlPrefixZ;
        private System.Windows.Forms.TextBox EditControlPrefixZ;
        private System.Windows.Forms.Label LabelPrintWidthZ;
        private System.Windows.Forms.TextBox EditPrintWidthZ;
        private System.Windows.Forms.Label LabelPrintModeZ;
        private System.Windows.Forms.ComboBox ComboBoxPrintModeZ;
        private System.Windows.Forms.Label LabelUnit5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LabelTearOffZ;
        private System.Windows.Forms.TextBox EditTearOffZ;
        private System.Windows.Forms.Label LabelPrintSpeedZ;
        private System.Windows.Forms.TextBox EditPrintSpeedZ;
        private System.Windows.Forms.Label LabelDarknessZRange;
        private System.Windows.Forms.Label LabelDarknessZ;
        private System.Windows.Forms.TextBox EditDarknessZ;
        /// <summary>
        /// The second emulation page declares two group boxes. Only ButtonDPLSet is a button here,
        /// and it is declared right after groupBox_DPL_Restart.
        /// </summary>
        private System.Windows.Forms.TabPage emu_Page2;
        private System.Windows.Forms.GroupBox groupBox_DPL;
        private System.Windows.Forms.Label LabelHeatD;
        private System.Windows.Forms.TextBox EditHeatD;
        private System.Windows.Forms.Label LabelPrintSpeedD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox EditPrintSpeedD;
        private System.Windows.Forms.GroupBox groupBox_DPL_Restart;
        private System.Windows.Forms.Button ButtonDPLSet;
        private System.Windows.Forms.Label LabelLabelWidthD;
        private System.Windows.Forms.Label LabelRowOffsetD;
        private System.Windows.Forms.Label LabelUnit6;
        private System.Windows.Forms.TextBox EditRowOffsetD;
        private System.Windows.Forms.TextBox EditLabelWidthD;
        private System.Windows.Forms.Label LabelUnit8;
        private System.Windows.Forms.ComboBox ComboBoxPresentSensorD;
        private System.Windows.Forms.Label LabelColumnOffsetD;
        private System.Windows.Forms.Label LabelPresentSensorD;
        private System.Windows.Forms.TextBox EditColumnOffsetD;
        private System.Windows.Forms.ComboBox ComboBoxCutterEquippedD;
        private System.Windows.Forms.Label LabelUnit7;
        private System.Windows.Forms.Label LabelCutterEquippedD;
        private System.Windows.Forms.Label LabelControlCodesD;
        private System.Windows.Forms.ComboBox ComboBoxControlCodesD;
        /// <summary>
        /// The configuration tab holds a group box and tabControl1. Pages named tabPage1 through
        /// tabPage8 are declared in that order further down, each followed by its own fields.
        /// </summary>
        private System.Windows.Forms.TabPage TabSheet_Config;
        private System.Windows.Forms.GroupBox GroupBoxPrinter_ConFiguration;
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// The first configuration page has the largest group of fields. Several text boxes come in
        /// pairs with a Base twin: EditOffset with EditOffsetBase, EditShiftX with EditShiftXBase
        /// and EditShiftY with EditShiftYBase, plus a lone EditDensityBase next to ComboBoxDensity.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label LabelUnit12;
        private System.Windows.Forms.Label LabelUnit11;
        private System.Windows.Forms.Label LabelUnit10;
        private System.Windows.Forms.Label LabelUnit13;
        private System.Windows.Forms.TextBox EditSleepTime;
        private System.Windows.Forms.Label LabelSleepTime;
        private System.Windows.Forms.TextBox EditStandByTime;
        private System.Windows.Forms.Label LabelStandByTime;
        private System.Windows.Forms.ComboBox ComboBoxPrintQuality;
        private System.Windows.Forms.Label LabelPrintQuality;
        private System.Windows.Forms.ComboBox ComboBoxThreshold;
        private System.Windows.Forms.Label LabelThresholdDetection;
        private System.Windows.Forms.ComboBox ComboBoxReprint;
        private System.Windows.Forms.Label LabelReprint;
        private System.Windows.Forms.ComboBox ComboBoxHead;
        private System.Windows.Forms.Label LabelHead;
        private System.Windows.Forms.ComboBox ComboBoxRibbonEncoder;
        private System.Windows.Forms.Label LabelRibbonEncoder;
        private System.Windows.Forms.ComboBox ComboBoxRibbonSensor;
        private System.Windows.Forms.Label LabelRibbonSensor;
        private System.Windows.Forms.TextBox EditContinuousInten;
        private System.Windows.Forms.Label LabelContinuousInten;
        private System.Windows.Forms.TextBox EditBlineInten;
        private System.Windows.Forms.Label LabelBlineInten;
        private System.Windows.Forms.Label LabelUnit9;
        private System.Windows.Forms.TextBox EditGapInten;
        private System.Windows.Forms.TextBox EditMaximumLength;
        private System.Windows.Forms.Label LabelGapInten;
        private System.Windows.Forms.TextBox EditReferenceX;
        private System.Windows.Forms.TextBox EditReferenceY;
        private System.Windows.Forms.TextBox EditOffsetBase;
        private System.Windows.Forms.TextBox EditOffset;
        private System.Windows.Forms.TextBox EditShiftYBase;
        private System.Windows.Forms.TextBox EditShiftY;
        private System.Windows.Forms.TextBox EditShiftX;
        private System.Windows.Forms.TextBox EditShiftXBase;
        private System.Windows.Forms.TextBox EditSpeed;
        private System.Windows.Forms.TextBox EditDensityBase;
        private System.Windows.Forms.TextBox EditWidth;
        private System.Windows.Forms.TextBox EditHeight;
        private System.Windows.Forms.TextBox EditGapOffset;
        private System.Windows.Forms.TextBox EditGapSize;
        private System.Windows.Forms.Label LabelMaximumLength;
        private System.Windows.Forms.Label LabelCodePage;
        private System.Windows.Forms.Label LabelReference;
        private System.Windows.Forms.Label LabelDirection;
        private System.Windows.Forms.ComboBox ComboBoxMirror;
        private System.Windows.Forms.ComboBox ComboBoxDirection;
        private System.Windows.Forms.Label LabelOffset;
        private System.Windows.Forms.Label LabelShiftX;
        private System.Windows.Forms.Label LabelShiftY;
        private System.Windows.Forms.Label LabelSpeed;
        private System.Windows.Forms.Label LabelDensity;
        private System.Windows.Forms.ComboBox ComboBoxDensity;
        private System.Windows.Forms.Label LabelWidth;
        private System.Windows.Forms.Label LabelUnit1;
        private System.Windows.Forms.Label LabelHeight;
        private System.Windows.Forms.Label LabelUnit2;
        private System.Windows.Forms.Label LabelSensorType;
        private System.Windows.Forms.ComboBox ComboBoxMediaSensor;
        private System.Windows.Forms.Label LabelVerticalGap;
        private System.Windows.Forms.Label LabelUnit16;
        private System.Windows.Forms.Label LabelUnit15;
        private System.Windows.Forms.Label LabelUnit14;
        private System.Windows.Forms.Label LabelUnit3;
        private System.Windows.Forms.Label LabelCountryCode;
        private System.Windows.Forms.Label LabelPrintOut;
        private System.Windows.Forms.ComboBox ComboBoxPrintOut;
        private System.Windows.Forms.ComboBox ComboBoxRibbon;
        private System.Windows.Forms.Label LabelRibbon;
        private System.Windows.Forms.ComboBox comboBoxCountry;
        private System.Windows.Forms.ComboBox comboBoxCodepage;
        /// <summary>
        /// Holds four ComboBox fields for stop bits, parity, data bits and baud rate, each declared
        /// after its Label.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label LabelStopBit;
        private System.Windows.Forms.ComboBox ComboBoxStopBit;
        private System.Windows.Forms.Label LabelParity;
        private System.Windows.Forms.ComboBox ComboBoxParity;
        private System.Windows.Forms.Label LabelDataBit;
        private System.Windows.Forms.ComboBox ComboBoxDatabit;
        private System.Windows.Forms.Label LabelBaudrate;
        private System.Windows.Forms.ComboBox ComboBoxBaudrate;
        /// <summary>
        /// Holds three Bluetooth-related group boxes: one with enable and disable buttons, one with
        /// a single button, and one with a pair-mode ComboBox and four text boxes. These are
        /// followed by a wireless group box with two radio buttons.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox_XPico270_BT;
        private System.Windows.Forms.Button ButtonDisableXPicoBT;
        private System.Windows.Forms.Button ButtonEnableXPicoBT;
        private System.Windows.Forms.GroupBox groupBox_ExtBT;
        private System.Windows.Forms.Button ButtonExtBT;
        private System.Windows.Forms.GroupBox GroupBoxBluetooth_Internal;
        private System.Windows.Forms.ComboBox ComboBoxBTPairMode;
        private System.Windows.Forms.TextBox EditBTModule;
        private System.Windows.Forms.TextBox EditBTPinCode;
        private System.Windows.Forms.TextBox EditBTMACAddress;
        private System.Windows.Forms.TextBox EditBTName;
        private System.Windows.Forms.Label LabelBTModule;
        private System.Windows.Forms.Label LabelBTPinCode;
        private System.Windows.Forms.Label LabelBTMac;
        private System.Windows.Forms.Label LabelBTName;
        private System.Windows.Forms.Label LabelBTPairMode;
        private System.Windows.Forms.GroupBox GroupBoxWireless;
        private System.Windows.Forms.RadioButton radio_bt_btn2;
        private System.Windows.Forms.RadioButton radio_bt_btn1;
        /// <summary>
        /// The wireless page declares four path text boxes (edtWiFi...Path) and four browse buttons
        /// (ButtonBrowse1 to ButtonBrowse4) among its many fields. This part of the code does not
        /// show which button goes with which box.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox gbWirelessPortable;
        private System.Windows.Forms.Label LabelWiFiDNS1;
        private System.Windows.Forms.TextBox EditWiFiDNS1;
        private System.Windows.Forms.TextBox EditWiFiDNS0;
        private System.Windows.Forms.TextBox edtWiFiRSSI;
        private System.Windows.Forms.TextBox EditPassword;
        private System.Windows.Forms.TextBox EditUsername;
        private System.Windows.Forms.TextBox edtWiFiPACPath;
        private System.Windows.Forms.TextBox edtWiFiPrivKeyPath;
        private System.Windows.Forms.TextBox edtWiFiClientCerPath;
        private System.Windows.Forms.TextBox edtWiFiSrvCerPath;
        private System.Windows.Forms.TextBox EditWiFiModule;
        private System.Windows.Forms.TextBox EditWiFiRawPort;
        private System.Windows.Forms.TextBox EditWiFiPrinterName;
        private System.Windows.Forms.TextBox EditWiFiMac;
        private System.Windows.Forms.Label LabelWiFiPrintername;
        private System.Windows.Forms.Label LabelWiFiMAC;
        private System.Windows.Forms.Label LabelWiFiDHCP;
        private System.Windows.Forms.ComboBox ComboBoxWiFiDHCP;
        private System.Windows.Forms.Label LabelWiFiEncryption;
        private System.Windows.Forms.ComboBox ComboBoxWiFiEncryption;
        private System.Windows.Forms.Label LabelWiFiGateway;
        private System.Windows.Forms.TextBox EditWiFiGateway;
        private System.Windows.Forms.Label LabelWiFiMask;
        private System.Windows.Forms.TextBox EditWiFiMask;
        private System.Windows.Forms.Label LabelWiFiIP;
        private System.Windows.Forms.TextBox EditWiFiIP;
        private System.Windows.Forms.Label LabelWiFiKey;
        private System.Windows.Forms.TextBox EditWiFiKey;
        private System.Windows.Forms.Label LabelWiFiSSID;
        private System.Windows.Forms.TextBox EditWiFiSSID;
        private System.Windows.Forms.Label LabelWiFiDNS0;
        private System.Windows.Forms.Label LabelWiFiRSSI;
        private System.Windows.Forms.Label LabelBrowse;
        private System.Windows.Forms.Label LabelFileName;
        private System.Windows.Forms.Label LabelWiFiPACPath;
        private System.Windows.Forms.Label LabelWiFiPrivKeyPath;
        private System.Windows.Forms.Label LabelWiFiClientCerPath;
        private System.Windows.Forms.Label LabelWiFiSrvCerPath;
        private System.Windows.Forms.Label LabelPassword;
        private System.Windows.Forms.Label LabelUsername;
        private System.Windows.Forms.Button ButtonBrowse4;
        private System.Windows.Forms.Button ButtonBrowse3;
        private System.Windows.Forms.Button ButtonBrowse2;
        private System.Windows.Forms.Button ButtonBrowse1;
        private System.Windows.Forms.ComboBox ComboBoxEAPType;
        private System.Windows.Forms.Label LabelEAPType;
        private System.Windows.Forms.Label LabelWiFiModule;
        private System.Windows.Forms.Label LabelWiFiRawport;
        /// <summary>
        /// Declares four group boxes, each with its own Set button: DNS with ButtonEthDNSSet, raw
        /// port with ButtonEthPortSet, printer name with ButtonEthNameSet, and DHCP with
        /// ButtonEthIPSet and two radio buttons.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox_Eth_DNS;
        private System.Windows.Forms.Button ButtonEthDNSSet;
        private System.Windows.Forms.Label LabelDNS1;
        private System.Windows.Forms.Label LabelDNS0;
        private System.Windows.Forms.TextBox EditDNS1;
        private System.Windows.Forms.TextBox EditDNS0;
        private System.Windows.Forms.GroupBox groupBox_Eth_Rawport;
        private System.Windows.Forms.Button ButtonEthPortSet;
        private System.Windows.Forms.TextBox EditRawPort;
        private System.Windows.Forms.Label LabelRawPort;
        private System.Windows.Forms.GroupBox groupBox_Eth_PrinterName;
        private System.Windows.Forms.Button ButtonEthNameSet;
        private System.Windows.Forms.Label LabelPrinterName;
        private System.Windows.Forms.TextBox EditPrinterName;
        private System.Windows.Forms.GroupBox groupBox_Eth_DHCP;
        private System.Windows.Forms.Button ButtonEthIPSet;
        private System.Windows.Forms.GroupBox RadioGroupDHCP;
        private System.Windows.Forms.RadioButton RadioGroupDHCP2;
        private System.Windows.Forms.RadioButton RadioGroupDHCP1;
        private System.Windows.Forms.Label LabelMACAddr;
        private System.Windows.Forms.Label LabelGateWay;
        private System.Windows.Forms.TextBox EditIP;
        private System.Windows.Forms.TextBox EditGateWay;
        private System.Windows.Forms.TextBox EditMask;
        private System.Windows.Forms.Label LabelMask;
        private System.Windows.Forms.TextBox EditMACAddr;
        private System.Windows.Forms.Label LabelIP;
        /// <summary>
        /// The SMTP page declares a panel with on/off radio buttons, then a separate
        /// RadioGroupSMTPAuth group box with enable/disable radio buttons and user and password
        /// boxes.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel panel_SMTP;
        private System.Windows.Forms.RadioButton RadioErrNotifyOff;
        private System.Windows.Forms.Label LabelSMTPServer;
        private System.Windows.Forms.RadioButton RadioErrNotifyOn;
        private System.Windows.Forms.TextBox EditSMTPServer;
        private System.Windows.Forms.Label LabelNotifyMileageUnit;
        private System.Windows.Forms.GroupBox RadioGroupSMTPAuth;
        private System.Windows.Forms.Label LabelSMTPPwd;
        private System.Windows.Forms.Label LabelSMTPUserName;
        private System.Windows.Forms.RadioButton RadioGroupEnable;
        private System.Windows.Forms.TextBox EditSMTPAuthPwd;
        private System.Windows.Forms.TextBox EditSMTPAuthUser;
        private System.Windows.Forms.RadioButton RadioGroupDisable;
        private System.Windows.Forms.Label LabelNotifyMileage;
        private System.Windows.Forms.Label LabelRecieverMail;
        private System.Windows.Forms.Label LabelErrNotify;
        private System.Windows.Forms.Label LabelSenderMail;
        private System.Windows.Forms.TextBox EditSenderMail;
        private System.Windows.Forms.TextBox EditRecieverMail1;
        private System.Windows.Forms.TextBox EditNotifyMileage;
        /// <summary>
        /// The SNTP page declares three server text boxes, hour and minute interval boxes, a
        /// time-zone ComboBox and on/off radio buttons.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Panel panel_SNTP;
        private System.Windows.Forms.ComboBox ComboBoxTimeZone;
        private System.Windows.Forms.RadioButton RadioSyncClockOff;
        private System.Windows.Forms.Label LabelTimeZone;
        private System.Windows.Forms.Label LabelSNTPServer3;
        private System.Windows.Forms.RadioButton RadioSyncClockOn;
        private System.Windows.Forms.TextBox EditSNTPServer3;
        private System.Windows.Forms.Label LabelUpdateIntervalDesc;
        private System.Windows.Forms.Label LabelUpdateIntervalMin;
        private System.Windows.Forms.Label LabelUpdateIntervalHour;
        private System.Windows.Forms.Label LabelUpdateInterval;
        private System.Windows.Forms.TextBox EditSNTPServer1;
        private System.Windows.Forms.TextBox EditSNTPServer2;
        private System.Windows.Forms.TextBox EditSNTPINTVMIN;
        private System.Windows.Forms.TextBox EditSNTPINTVHOUR;
        private System.Windows.Forms.Label LabelSNTPServer2;
        private System.Windows.Forms.Label LabelSyncClock;
        private System.Windows.Forms.Label LabelSNTPServer1;
        /// <summary>
        /// The printer info group pairs the read-out text boxes with two reset buttons,
        /// ButtonResetM and ButtonResetC. It has separate EditResetMilage and
        /// EditResetCuttingCounter boxes next to EditMilage and EditCuttingCounter.
        /// </summary>
        private System.Windows.Forms.GroupBox GroupBoxPrinterInfo;
        private System.Windows.Forms.Label LabelUnit4;
        private System.Windows.Forms.Button ButtonResetM;
        private System.Windows.Forms.Button ButtonResetC;
        private System.Windows.Forms.TextBox EditTPHOdometer;
        private System.Windows.Forms.TextBox EditCutterSerial;
        private System.Windows.Forms.Label LabelTPHOdometer;
        private System.Windows.Forms.Label LabelCutterSerial;
        private System.Windows.Forms.TextBox EditTPHSerial;
        private System.Windows.Forms.Label LabelTPHSerial;
        private System.Windows.Forms.TextBox EditRemainingRibbon;
        private System.Windows.Forms.Label LabelRemainingRibbon;
        private System.Windows.Forms.TextBox EditLabel_quantity;
        private System.Windows.Forms.Label LabelQuantity;
        private System.Windows.Forms.TextBox EditResetMilage;
        private System.Windows.Forms.TextBox EditResetCuttingCounter;
        private System.Windows.Forms.Label LabelMilage;
        private System.Windows.Forms.Label LabelCuttingCounter;
        private System.Windows.Forms.TextBox EditCuttingCounter;
        private System.Windows.Forms.TextBox EditMilage;
        private System.Windows.Forms.TextBox EditSerial;
        private System.Windows.Forms.Label LabelSerial;
        private System.Windows.Forms.TextBox EditChecksum;
        private System.Windows.Forms.Label LabelChecksum;
        private System.Windows.Forms.TextBox EditVersion;
        private System.Windows.Forms.Label LabelVersion;
        /// <summary>
        /// The function group holds eleven buttons and no other control fields.
        /// </summary>
        private System.Windows.Forms.GroupBox GroupBoxPrinterFunction;
        private System.Windows.Forms.Button ButtonLineModeIn;
        private System.Windows.Forms.Button ButtonSelfTest;
        private System.Windows.Forms.Button ButtonRTC;
        private System.Windows.Forms.Button ButtonWifiInitial;
        private System.Windows.Forms.Button ButtonInitial;
        private System.Windows.Forms.Button ButtonSensorCalibrate;
        private System.Windows.Forms.Button ButtonLineModeOut;
        private System.Windows.Forms.Button ButtonRestPrinter;
        private System.Windows.Forms.Button ButtonTestPage;
        private System.Windows.Forms.Button ButtonDump;
        private System.Windows.Forms.Button ButtonIgnoreAuto;
        /// <summary>
        /// A status text box and buttonGetStatus, followed by tabControl2, which is a separate
        /// TabControl from tabControl1 and tabControl3.
        /// </summary>
        private System.Windows.Forms.GroupBox GroupBoxPrinterStatus;
        private System.Windows.Forms.TextBox EditPrinterStatus;
        private System.Windows.Forms.Button buttonGetStatus;
        private System.Windows.Forms.TabControl tabControl2;
        /// <summary>
        /// The fields from here to tabPage8 are declared outside the numbered pages: a unit
        /// ComboBox, the Set/Save/Load buttons, a scroll panel, a save-image button, an RFID
        /// button, and the SMTP and SNTP Set buttons with their group boxes.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Unit;
        private System.Windows.Forms.Label label_Unit;
        private System.Windows.Forms.Button ButtonConfigSet;
        private System.Windows.Forms.Button ButtonConfigSave;
        private System.Windows.Forms.Button ButtonConfigLoad;
        private System.Windows.Forms.Panel panel_Scroll;
        private System.Windows.Forms.Button ButtonSaveImg;
        private System.Windows.Forms.Button ButtonRFID;
        private System.Windows.Forms.Button ButtonSMTPServerSet;
        private System.Windows.Forms.GroupBox groupBox_SNTP_Server;
        private System.Windows.Forms.Button ButtonSNTPServerSet;
        private System.Windows.Forms.GroupBox groupBox_SMTP_Server;
        /// <summary>
        /// A CheckBox field. It is declared separately from the ShowWLANDefault and NeedWLANDefault
        /// bools, and nothing here links them.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_WLANDefault;
        /// <summary>
        /// The last page declares the 802.1X controls: EAP and identity fields, three CA and client
        /// certificate or key paths with browse buttons, three TLS version radio buttons, two
        /// verify check boxes, a timeout box and button_8021X_Set.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.ComboBox comboBox_8021X_EAP;
        private System.Windows.Forms.TextBox textBox_8021X_Identity;
        private System.Windows.Forms.Label label_8021X_Identity;
        private System.Windows.Forms.Label label_8021X_EAP;
        private System.Windows.Forms.GroupBox groupBox_8021;
        private System.Windows.Forms.Label LabelUnit17;
        private System.Windows.Forms.CheckBox checkBox_8021X_VerifyTLS_C;
        private System.Windows.Forms.CheckBox checkBox_8021X_VerifyTLS_S;
        private System.Windows.Forms.RadioButton radioButton_8021X_TLSVer12;
        private System.Windows.Forms.RadioButton radioButton_8021X_TLSVer11;
        private System.Windows.Forms.RadioButton radioButton_8021X_TLSVer10;
        private System.Windows.Forms.Label label_8021X_TLSVer;
        private System.Windows.Forms.TextBox textBox_8021X_ClientKey;
        private System.Windows.Forms.TextBox textBox_8021X_ClientCert;
        private System.Windows.Forms.TextBox textBox_8021X_CACert;
        private System.Windows.Forms.Label label_8021X_Browse;
        private System.Windows.Forms.Label label_8021X_FileName;
        private System.Windows.Forms.Label label_8021X_Timeout;
        private System.Windows.Forms.Label label_8021X_VerifyTLS;
        private System.Windows.Forms.Label label_8021X_ClientKey;
        private System.Windows.Forms.Label label_8021X_ClientCert;
        private System.Windows.Forms.Label label_8021X_CACert;
        private System.Windows.Forms.Button button_8021X_ClientKey;
        private System.Windows.Forms.Button button_8021X_ClientCert;
        private System.Windows.Forms.Button button_8021X_CACert;
        private System.Windows.Forms.Button button_8021X_Set;
        private System.Windows.Forms.Label label_8021X_UserPwd;
        private System.Windows.Forms.TextBox textBox_8021X_Timeout;
        private System.Windows.Forms.Label label_8021X_UserName;
        private System.Windows.Forms.TextBox textBox_8021X_UserPwd;
        private System.Windows.Forms.TextBox textBox_8021X_UserName;
        private System.Windows.Forms.TextBox textBox_8021X_ClientKeyPwd;
        private System.Windows.Forms.Label label_8021X_ClientKeyPwd;
        private System.Windows.Forms.Label label_802_11r;
        /// <summary>
        /// The last control field, a ComboBox declared right after its label, label_802_11r.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_802_11r;

        #endregion Designer Fields

        #region Public Constructors

        /// <summary>
        /// Builds the dialog for the rows currently held in Global.SelectedRow rather than for a
        /// row supplied by the caller.
        /// </summary>
        public PrinterConfig()
        {
            // Runs before every other step, so Initialize and SetButtonEnablePermission see the
            // control fields after this call has set them up.
            InitializeComponent();
            // Replaces the empty list from the field initializer with the value of
            // Global.SelectedRow. If that value is null, SelectedRow stays null from here on,
            // unlike in the single-row constructor, where it always holds one entry.
            SelectedRow = Global.SelectedRow;
            // Called only after SelectedRow has been filled, so any use of the selected rows
            // inside Initialize sees the rows this dialog was opened for.
            Initialize();
            // Follows Initialize, so it works on the state Initialize has left. Swapping these two
            // calls would change what it sees.
            SetButtonEnablePermission();
            // Runs last, so ShowWLANDefault is still false while Initialize and
            // SetButtonEnablePermission run. Only code that runs after construction sees the value
            // computed here.
            ShowWLANDefault = CheckWLANDefaultforUSB();
        }


        /// <summary>
        /// Builds the dialog for a single grid row passed by the caller, and does not read
        /// Global.SelectedRow.
        /// </summary>
        public PrinterConfig(System.Windows.Forms.DataGridViewRow r)
        {
            // As in the other constructor, this step must come first so the later calls see the
            // control fields after setup.
            InitializeComponent();
            // Appends r to the empty list from the field initializer, so SelectedRow holds exactly
            // one entry. List.Add accepts null for a reference type, so passing null gives a
            // one-element list whose only entry is null.
            SelectedRow.Add(r);
            // Runs with that one-row list, where the other constructor passes whatever Global
            // holds, which may be several rows.
            Initialize();
            // Called after Initialize, in the same order as the other constructor, so both ways of
            // opening the dialog go through the same steps.
            SetButtonEnablePermission();
            // The last step again, so ShowWLANDefault holds the computed value only once
            // construction has finished.
            ShowWLANDefault = CheckWLANDefaultforUSB();
        }
        #endregion Public Constructors
    }
}
