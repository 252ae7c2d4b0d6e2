namespace VELSANIX
{
    public partial class PrinterConfig : System.Windows.Forms.Form
    {
        #region InitializeComponent

        /// <summary>
        /// Creates every control of the window, lets InitializePrintSetupControls and
        /// InitializeNetworkControls configure theirs, and configures the rest: the pages the parts
        /// do not build, the form's own level, and the handlers nothing else subscribes.
        /// The item lists of the six combo boxes Initialize does not fill follow the values the
        /// code maps them to (index 0 is "not chosen"); their captions are inferred from those
        /// values. Placement beyond what the parts show is inferred from the control names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ButtonConfigGet = new System.Windows.Forms.Button();
            this.ButtonConfigClear = new System.Windows.Forms.Button();
            this.TabSheet_Battery = new System.Windows.Forms.TabPage();
            this.EditBattery_Healthy = new System.Windows.Forms.TextBox();
            this.EditBattery_MDate = new System.Windows.Forms.TextBox();
            this.EditBattery_Discharged = new System.Windows.Forms.TextBox();
            this.EditBattery_Temperature = new System.Windows.Forms.TextBox();
            this.EditBattery_Capacity = new System.Windows.Forms.TextBox();
            this.EditBattery_Voltage = new System.Windows.Forms.TextBox();
            this.EditBattery_SN = new System.Windows.Forms.TextBox();
            this.LabelBattery_Healthy = new System.Windows.Forms.Label();
            this.LabelBattery_MDate = new System.Windows.Forms.Label();
            this.LabelTimes = new System.Windows.Forms.Label();
            this.LabelBattery_Discharged = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.LabelBattery_Temperature = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.LabelBattery_Capacity = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.LabelBattery_Voltage = new System.Windows.Forms.Label();
            this.LabelBattery_SN = new System.Windows.Forms.Label();
            this.TabSheet_TPHCare = new System.Windows.Forms.TabPage();
            this.ButtonSelftestPattern = new System.Windows.Forms.Button();
            this.PanelTPHBadDotShow = new System.Windows.Forms.Panel();
            this.PicTPHBadDotShow = new System.Windows.Forms.PictureBox();
            this.ButtonGetTphBadDotInfo = new System.Windows.Forms.Button();
            this.LabelTPHCareOn = new System.Windows.Forms.Label();
            this.LabelTPHDotNumber = new System.Windows.Forms.Label();
            this.ComboBoxBadDotScan = new System.Windows.Forms.ComboBox();
            this.ButtonConditionPlusOne = new System.Windows.Forms.Button();
            this.EditBadDotNum = new System.Windows.Forms.TextBox();
            this.EditBadDotNow = new System.Windows.Forms.TextBox();
            this.LabelCurrent = new System.Windows.Forms.Label();
            this.LabelWarningCondition = new System.Windows.Forms.Label();
            this.LabelTPHBadDot = new System.Windows.Forms.Label();
            this.TabSheet_Emulation = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.emu_Page1 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.LabelLeftPositionZ = new System.Windows.Forms.Label();
            this.EditLeftPositionZ = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LabelLabelTopZ = new System.Windows.Forms.Label();
            this.EditLabelTopZ = new System.Windows.Forms.TextBox();
            this.LabelHeadCloseZ = new System.Windows.Forms.Label();
            this.ComboBoxHeadCloseZ = new System.Windows.Forms.ComboBox();
            this.LabelMediaPowerUpZ = new System.Windows.Forms.Label();
            this.ComboBoxMediaPowerUpZ = new System.Windows.Forms.ComboBox();
            this.LabelDelimiterCharZ = new System.Windows.Forms.Label();
            this.EditDelimiterCharZ = new System.Windows.Forms.TextBox();
            this.LabelFormatPrefixZ = new System.Windows.Forms.Label();
            this.EditFormatPrefixZ = new System.Windows.Forms.TextBox();
            this.LabelControlPrefixZ = new System.Windows.Forms.Label();
            this.EditControlPrefixZ = new System.Windows.Forms.TextBox();
            this.LabelPrintWidthZ = new System.Windows.Forms.Label();
            this.EditPrintWidthZ = new System.Windows.Forms.TextBox();
            this.LabelPrintModeZ = new System.Windows.Forms.Label();
            this.ComboBoxPrintModeZ = new System.Windows.Forms.ComboBox();
            this.LabelUnit5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LabelTearOffZ = new System.Windows.Forms.Label();
            this.EditTearOffZ = new System.Windows.Forms.TextBox();
            this.LabelPrintSpeedZ = new System.Windows.Forms.Label();
            this.EditPrintSpeedZ = new System.Windows.Forms.TextBox();
            this.LabelDarknessZRange = new System.Windows.Forms.Label();
            this.LabelDarknessZ = new System.Windows.Forms.Label();
            this.EditDarknessZ = new System.Windows.Forms.TextBox();
            this.emu_Page2 = new System.Windows.Forms.TabPage();
            this.groupBox_DPL = new System.Windows.Forms.GroupBox();
            this.LabelHeatD = new System.Windows.Forms.Label();
            this.EditHeatD = new System.Windows.Forms.TextBox();
            this.LabelPrintSpeedD = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.EditPrintSpeedD = new System.Windows.Forms.TextBox();
            this.groupBox_DPL_Restart = new System.Windows.Forms.GroupBox();
            this.ButtonDPLSet = new System.Windows.Forms.Button();
            this.LabelLabelWidthD = new System.Windows.Forms.Label();
            this.LabelRowOffsetD = new System.Windows.Forms.Label();
            this.LabelUnit6 = new System.Windows.Forms.Label();
            this.EditRowOffsetD = new System.Windows.Forms.TextBox();
            this.EditLabelWidthD = new System.Windows.Forms.TextBox();
            this.LabelUnit8 = new System.Windows.Forms.Label();
            this.ComboBoxPresentSensorD = new System.Windows.Forms.ComboBox();
            this.LabelColumnOffsetD = new System.Windows.Forms.Label();
            this.LabelPresentSensorD = new System.Windows.Forms.Label();
            this.EditColumnOffsetD = new System.Windows.Forms.TextBox();
            this.ComboBoxCutterEquippedD = new System.Windows.Forms.ComboBox();
            this.LabelUnit7 = new System.Windows.Forms.Label();
            this.LabelCutterEquippedD = new System.Windows.Forms.Label();
            this.LabelControlCodesD = new System.Windows.Forms.Label();
            this.ComboBoxControlCodesD = new System.Windows.Forms.ComboBox();
            this.TabSheet_Config = new System.Windows.Forms.TabPage();
            this.GroupBoxPrinter_ConFiguration = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.LabelUnit12 = new System.Windows.Forms.Label();
            this.LabelUnit11 = new System.Windows.Forms.Label();
            this.LabelUnit10 = new System.Windows.Forms.Label();
            this.LabelUnit13 = new System.Windows.Forms.Label();
            this.EditSleepTime = new System.Windows.Forms.TextBox();
            this.LabelSleepTime = new System.Windows.Forms.Label();
            this.EditStandByTime = new System.Windows.Forms.TextBox();
            this.LabelStandByTime = new System.Windows.Forms.Label();
            this.ComboBoxPrintQuality = new System.Windows.Forms.ComboBox();
            this.LabelPrintQuality = new System.Windows.Forms.Label();
            this.ComboBoxThreshold = new System.Windows.Forms.ComboBox();
            this.LabelThresholdDetection = new System.Windows.Forms.Label();
            this.ComboBoxReprint = new System.Windows.Forms.ComboBox();
            this.LabelReprint = new System.Windows.Forms.Label();
            this.ComboBoxHead = new System.Windows.Forms.ComboBox();
            this.LabelHead = new System.Windows.Forms.Label();
            this.ComboBoxRibbonEncoder = new System.Windows.Forms.ComboBox();
            this.LabelRibbonEncoder = new System.Windows.Forms.Label();
            this.ComboBoxRibbonSensor = new System.Windows.Forms.ComboBox();
            this.LabelRibbonSensor = new System.Windows.Forms.Label();
            this.EditContinuousInten = new System.Windows.Forms.TextBox();
            this.LabelContinuousInten = new System.Windows.Forms.Label();
            this.EditBlineInten = new System.Windows.Forms.TextBox();
            this.LabelBlineInten = new System.Windows.Forms.Label();
            this.LabelUnit9 = new System.Windows.Forms.Label();
            this.EditGapInten = new System.Windows.Forms.TextBox();
            this.EditMaximumLength = new System.Windows.Forms.TextBox();
            this.LabelGapInten = new System.Windows.Forms.Label();
            this.EditReferenceX = new System.Windows.Forms.TextBox();
            this.EditReferenceY = new System.Windows.Forms.TextBox();
            this.EditOffsetBase = new System.Windows.Forms.TextBox();
            this.EditOffset = new System.Windows.Forms.TextBox();
            this.EditShiftYBase = new System.Windows.Forms.TextBox();
            this.EditShiftY = new System.Windows.Forms.TextBox();
            this.EditShiftX = new System.Windows.Forms.TextBox();
            this.EditShiftXBase = new System.Windows.Forms.TextBox();
            this.EditSpeed = new System.Windows.Forms.TextBox();
            this.EditDensityBase = new System.Windows.Forms.TextBox();
            this.EditWidth = new System.Windows.Forms.TextBox();
            this.EditHeight = new System.Windows.Forms.TextBox();
            this.EditGapOffset = new System.Windows.Forms.TextBox();
            this.EditGapSize = new System.Windows.Forms.TextBox();
            this.LabelMaximumLength = new System.Windows.Forms.Label();
            this.LabelCodePage = new System.Windows.Forms.Label();
            this.LabelReference = new System.Windows.Forms.Label();
            this.LabelDirection = new System.Windows.Forms.Label();
            this.ComboBoxMirror = new System.Windows.Forms.ComboBox();
            this.ComboBoxDirection = new System.Windows.Forms.ComboBox();
            this.LabelOffset = new System.Windows.Forms.Label();
            this.LabelShiftX = new System.Windows.Forms.Label();
            this.LabelShiftY = new System.Windows.Forms.Label();
            this.LabelSpeed = new System.Windows.Forms.Label();
            this.LabelDensity = new System.Windows.Forms.Label();
            this.ComboBoxDensity = new System.Windows.Forms.ComboBox();
            this.LabelWidth = new System.Windows.Forms.Label();
            this.LabelUnit1 = new System.Windows.Forms.Label();
            this.LabelHeight = new System.Windows.Forms.Label();
            this.LabelUnit2 = new System.Windows.Forms.Label();
            this.LabelSensorType = new System.Windows.Forms.Label();
            this.ComboBoxMediaSensor = new System.Windows.Forms.ComboBox();
            this.LabelVerticalGap = new System.Windows.Forms.Label();
            this.LabelUnit16 = new System.Windows.Forms.Label();
            this.LabelUnit15 = new System.Windows.Forms.Label();
            this.LabelUnit14 = new System.Windows.Forms.Label();
            this.LabelUnit3 = new System.Windows.Forms.Label();
            this.LabelCountryCode = new System.Windows.Forms.Label();
            this.LabelPrintOut = new System.Windows.Forms.Label();
            this.ComboBoxPrintOut = new System.Windows.Forms.ComboBox();
            this.ComboBoxRibbon = new System.Windows.Forms.ComboBox();
            this.LabelRibbon = new System.Windows.Forms.Label();
            this.comboBoxCountry = new System.Windows.Forms.ComboBox();
            this.comboBoxCodepage = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.LabelStopBit = new System.Windows.Forms.Label();
            this.ComboBoxStopBit = new System.Windows.Forms.ComboBox();
            this.LabelParity = new System.Windows.Forms.Label();
            this.ComboBoxParity = new System.Windows.Forms.ComboBox();
            this.LabelDataBit = new System.Windows.Forms.Label();
            this.ComboBoxDatabit = new System.Windows.Forms.ComboBox();
            this.LabelBaudrate = new System.Windows.Forms.Label();
            this.ComboBoxBaudrate = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox_XPico270_BT = new System.Windows.Forms.GroupBox();
            this.ButtonDisableXPicoBT = new System.Windows.Forms.Button();
            this.ButtonEnableXPicoBT = new System.Windows.Forms.Button();
            this.groupBox_ExtBT = new System.Windows.Forms.GroupBox();
            this.ButtonExtBT = new System.Windows.Forms.Button();
            this.GroupBoxBluetooth_Internal = new System.Windows.Forms.GroupBox();
            this.ComboBoxBTPairMode = new System.Windows.Forms.ComboBox();
            this.EditBTModule = new System.Windows.Forms.TextBox();
            this.EditBTPinCode = new System.Windows.Forms.TextBox();
            this.EditBTMACAddress = new System.Windows.Forms.TextBox();
            this.EditBTName = new System.Windows.Forms.TextBox();
            this.LabelBTModule = new System.Windows.Forms.Label();
            this.LabelBTPinCode = new System.Windows.Forms.Label();
            this.LabelBTMac = new System.Windows.Forms.Label();
            this.LabelBTName = new System.Windows.Forms.Label();
            this.LabelBTPairMode = new System.Windows.Forms.Label();
            this.GroupBoxWireless = new System.Windows.Forms.GroupBox();
            this.radio_bt_btn2 = new System.Windows.Forms.RadioButton();
            this.radio_bt_btn1 = new System.Windows.Forms.RadioButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gbWirelessPortable = new System.Windows.Forms.GroupBox();
            this.LabelWiFiDNS1 = new System.Windows.Forms.Label();
            this.EditWiFiDNS1 = new System.Windows.Forms.TextBox();
            this.EditWiFiDNS0 = new System.Windows.Forms.TextBox();
            this.edtWiFiRSSI = new System.Windows.Forms.TextBox();
            this.EditPassword = new System.Windows.Forms.TextBox();
            this.EditUsername = new System.Windows.Forms.TextBox();
            this.edtWiFiPACPath = new System.Windows.Forms.TextBox();
            this.edtWiFiPrivKeyPath = new System.Windows.Forms.TextBox();
            this.edtWiFiClientCerPath = new System.Windows.Forms.TextBox();
            this.edtWiFiSrvCerPath = new System.Windows.Forms.TextBox();
            this.EditWiFiModule = new System.Windows.Forms.TextBox();
            this.EditWiFiRawPort = new System.Windows.Forms.TextBox();
            this.EditWiFiPrinterName = new System.Windows.Forms.TextBox();
            this.EditWiFiMac = new System.Windows.Forms.TextBox();
            this.LabelWiFiPrintername = new System.Windows.Forms.Label();
            this.LabelWiFiMAC = new System.Windows.Forms.Label();
            this.LabelWiFiDHCP = new System.Windows.Forms.Label();
            this.ComboBoxWiFiDHCP = new System.Windows.Forms.ComboBox();
            this.LabelWiFiEncryption = new System.Windows.Forms.Label();
            this.ComboBoxWiFiEncryption = new System.Windows.Forms.ComboBox();
            this.LabelWiFiGateway = new System.Windows.Forms.Label();
            this.EditWiFiGateway = new System.Windows.Forms.TextBox();
            this.LabelWiFiMask = new System.Windows.Forms.Label();
            this.EditWiFiMask = new System.Windows.Forms.TextBox();
            this.LabelWiFiIP = new System.Windows.Forms.Label();
            this.EditWiFiIP = new System.Windows.Forms.TextBox();
            this.LabelWiFiKey = new System.Windows.Forms.Label();
            this.EditWiFiKey = new System.Windows.Forms.TextBox();
            this.LabelWiFiSSID = new System.Windows.Forms.Label();
            this.EditWiFiSSID = new System.Windows.Forms.TextBox();
            this.LabelWiFiDNS0 = new System.Windows.Forms.Label();
            this.LabelWiFiRSSI = new System.Windows.Forms.Label();
            this.LabelBrowse = new System.Windows.Forms.Label();
            this.LabelFileName = new System.Windows.Forms.Label();
            this.LabelWiFiPACPath = new System.Windows.Forms.Label();
            this.LabelWiFiPrivKeyPath = new System.Windows.Forms.Label();
            this.LabelWiFiClientCerPath = new System.Windows.Forms.Label();
            this.LabelWiFiSrvCerPath = new System.Windows.Forms.Label();
            this.LabelPassword = new System.Windows.Forms.Label();
            this.LabelUsername = new System.Windows.Forms.Label();
            this.ButtonBrowse4 = new System.Windows.Forms.Button();
            this.ButtonBrowse3 = new System.Windows.Forms.Button();
            this.ButtonBrowse2 = new System.Windows.Forms.Button();
            this.ButtonBrowse1 = new System.Windows.Forms.Button();
            this.ComboBoxEAPType = new System.Windows.Forms.ComboBox();
            this.LabelEAPType = new System.Windows.Forms.Label();
            this.LabelWiFiModule = new System.Windows.Forms.Label();
            this.LabelWiFiRawport = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox_Eth_DNS = new System.Windows.Forms.GroupBox();
            this.ButtonEthDNSSet = new System.Windows.Forms.Button();
            this.LabelDNS1 = new System.Windows.Forms.Label();
            this.LabelDNS0 = new System.Windows.Forms.Label();
            this.EditDNS1 = new System.Windows.Forms.TextBox();
            this.EditDNS0 = new System.Windows.Forms.TextBox();
            this.groupBox_Eth_Rawport = new System.Windows.Forms.GroupBox();
            this.ButtonEthPortSet = new System.Windows.Forms.Button();
            this.EditRawPort = new System.Windows.Forms.TextBox();
            this.LabelRawPort = new System.Windows.Forms.Label();
            this.groupBox_Eth_PrinterName = new System.Windows.Forms.GroupBox();
            this.ButtonEthNameSet = new System.Windows.Forms.Button();
            this.LabelPrinterName = new System.Windows.Forms.Label();
            this.EditPrinterName = new System.Windows.Forms.TextBox();
            this.groupBox_Eth_DHCP = new System.Windows.Forms.GroupBox();
            this.ButtonEthIPSet = new System.Windows.Forms.Button();
            this.RadioGroupDHCP = new System.Windows.Forms.GroupBox();
            this.RadioGroupDHCP2 = new System.Windows.Forms.RadioButton();
            this.RadioGroupDHCP1 = new System.Windows.Forms.RadioButton();
            this.LabelMACAddr = new System.Windows.Forms.Label();
            this.LabelGateWay = new System.Windows.Forms.Label();
            this.EditIP = new System.Windows.Forms.TextBox();
            this.EditGateWay = new System.Windows.Forms.TextBox();
            this.EditMask = new System.Windows.Forms.TextBox();
            this.LabelMask = new System.Windows.Forms.Label();
            this.EditMACAddr = new System.Windows.Forms.TextBox();
            this.LabelIP = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel_SMTP = new System.Windows.Forms.Panel();
            this.RadioErrNotifyOff = new System.Windows.Forms.RadioButton();
            this.LabelSMTPServer = new System.Windows.Forms.Label();
            this.RadioErrNotifyOn = new System.Windows.Forms.RadioButton();
            this.EditSMTPServer = new System.Windows.Forms.TextBox();
            this.LabelNotifyMileageUnit = new System.Windows.Forms.Label();
            this.RadioGroupSMTPAuth = new System.Windows.Forms.GroupBox();
            this.LabelSMTPPwd = new System.Windows.Forms.Label();
            this.LabelSMTPUserName = new System.Windows.Forms.Label();
            this.RadioGroupEnable = new System.Windows.Forms.RadioButton();
            this.EditSMTPAuthPwd = new System.Windows.Forms.TextBox();
            this.EditSMTPAuthUser = new System.Windows.Forms.TextBox();
            this.RadioGroupDisable = new System.Windows.Forms.RadioButton();
            this.LabelNotifyMileage = new System.Windows.Forms.Label();
            this.LabelRecieverMail = new System.Windows.Forms.Label();
            this.LabelErrNotify = new System.Windows.Forms.Label();
            this.LabelSenderMail = new System.Windows.Forms.Label();
            this.EditSenderMail = new System.Windows.Forms.TextBox();
            this.EditRecieverMail1 = new System.Windows.Forms.TextBox();
            this.EditNotifyMileage = new System.Windows.Forms.TextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panel_SNTP = new System.Windows.Forms.Panel();
            this.ComboBoxTimeZone = new System.Windows.Forms.ComboBox();
            this.RadioSyncClockOff = new System.Windows.Forms.RadioButton();
            this.LabelTimeZone = new System.Windows.Forms.Label();
            this.LabelSNTPServer3 = new System.Windows.Forms.Label();
            this.RadioSyncClockOn = new System.Windows.Forms.RadioButton();
            this.EditSNTPServer3 = new System.Windows.Forms.TextBox();
            this.LabelUpdateIntervalDesc = new System.Windows.Forms.Label();
            this.LabelUpdateIntervalMin = new System.Windows.Forms.Label();
            this.LabelUpdateIntervalHour = new System.Windows.Forms.Label();
            this.LabelUpdateInterval = new System.Windows.Forms.Label();
            this.EditSNTPServer1 = new System.Windows.Forms.TextBox();
            this.EditSNTPServer2 = new System.Windows.Forms.TextBox();
            this.EditSNTPINTVMIN = new System.Windows.Forms.TextBox();
            this.EditSNTPINTVHOUR = new System.Windows.Forms.TextBox();
            this.LabelSNTPServer2 = new System.Windows.Forms.Label();
            this.LabelSyncClock = new System.Windows.Forms.Label();
            this.LabelSNTPServer1 = new System.Windows.Forms.Label();
            this.GroupBoxPrinterInfo = new System.Windows.Forms.GroupBox();
            this.LabelUnit4 = new System.Windows.Forms.Label();
            this.ButtonResetM = new System.Windows.Forms.Button();
            this.ButtonResetC = new System.Windows.Forms.Button();
            this.EditTPHOdometer = new System.Windows.Forms.TextBox();
            this.EditCutterSerial = new System.Windows.Forms.TextBox();
            this.LabelTPHOdometer = new System.Windows.Forms.Label();
            this.LabelCutterSerial = new System.Windows.Forms.Label();
            this.EditTPHSerial = new System.Windows.Forms.TextBox();
            this.LabelTPHSerial = new System.Windows.Forms.Label();
            this.EditRemainingRibbon = new System.Windows.Forms.TextBox();
            this.LabelRemainingRibbon = new System.Windows.Forms.Label();
            this.EditLabel_quantity = new System.Windows.Forms.TextBox();
            this.LabelQuantity = new System.Windows.Forms.Label();
            this.EditResetMilage = new System.Windows.Forms.TextBox();
            this.EditResetCuttingCounter = new System.Windows.Forms.TextBox();
            this.LabelMilage = new System.Windows.Forms.Label();
            this.LabelCuttingCounter = new System.Windows.Forms.Label();
            this.EditCuttingCounter = new System.Windows.Forms.TextBox();
            this.EditMilage = new System.Windows.Forms.TextBox();
            this.EditSerial = new System.Windows.Forms.TextBox();
            this.LabelSerial = new System.Windows.Forms.Label();
            this.EditChecksum = new System.Windows.Forms.TextBox();
            this.LabelChecksum = new System.Windows.Forms.Label();
            this.EditVersion = new System.Windows.Forms.TextBox();
            this.LabelVersion = new System.Windows.Forms.Label();
            this.GroupBoxPrinterFunction = new System.Windows.Forms.GroupBox();
            this.ButtonLineModeIn = new System.Windows.Forms.Button();
            this.ButtonSelfTest = new System.Windows.Forms.Button();
            this.ButtonRTC = new System.Windows.Forms.Button();
            this.ButtonWifiInitial = new System.Windows.Forms.Button();
            this.ButtonInitial = new System.Windows.Forms.Button();
            this.ButtonSensorCalibrate = new System.Windows.Forms.Button();
            this.ButtonLineModeOut = new System.Windows.Forms.Button();
            this.ButtonRestPrinter = new System.Windows.Forms.Button();
            this.ButtonTestPage = new System.Windows.Forms.Button();
            this.ButtonDump = new System.Windows.Forms.Button();
            this.ButtonIgnoreAuto = new System.Windows.Forms.Button();
            this.GroupBoxPrinterStatus = new System.Windows.Forms.GroupBox();
            this.EditPrinterStatus = new System.Windows.Forms.TextBox();
            this.buttonGetStatus = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.comboBox_Unit = new System.Windows.Forms.ComboBox();
            this.label_Unit = new System.Windows.Forms.Label();
            this.ButtonConfigSet = new System.Windows.Forms.Button();
            this.ButtonConfigSave = new System.Windows.Forms.Button();
            this.ButtonConfigLoad = new System.Windows.Forms.Button();
            this.panel_Scroll = new System.Windows.Forms.Panel();
            this.ButtonSaveImg = new System.Windows.Forms.Button();
            this.ButtonRFID = new System.Windows.Forms.Button();
            this.ButtonSMTPServerSet = new System.Windows.Forms.Button();
            this.groupBox_SNTP_Server = new System.Windows.Forms.GroupBox();
            this.ButtonSNTPServerSet = new System.Windows.Forms.Button();
            this.groupBox_SMTP_Server = new System.Windows.Forms.GroupBox();
            this.checkBox_WLANDefault = new System.Windows.Forms.CheckBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.comboBox_8021X_EAP = new System.Windows.Forms.ComboBox();
            this.textBox_8021X_Identity = new System.Windows.Forms.TextBox();
            this.label_8021X_Identity = new System.Windows.Forms.Label();
            this.label_8021X_EAP = new System.Windows.Forms.Label();
            this.groupBox_8021 = new System.Windows.Forms.GroupBox();
            this.LabelUnit17 = new System.Windows.Forms.Label();
            this.checkBox_8021X_VerifyTLS_C = new System.Windows.Forms.CheckBox();
            this.checkBox_8021X_VerifyTLS_S = new System.Windows.Forms.CheckBox();
            this.radioButton_8021X_TLSVer12 = new System.Windows.Forms.RadioButton();
            this.radioButton_8021X_TLSVer11 = new System.Windows.Forms.RadioButton();
            this.radioButton_8021X_TLSVer10 = new System.Windows.Forms.RadioButton();
            this.label_8021X_TLSVer = new System.Windows.Forms.Label();
            this.textBox_8021X_ClientKey = new System.Windows.Forms.TextBox();
            this.textBox_8021X_ClientCert = new System.Windows.Forms.TextBox();
            this.textBox_8021X_CACert = new System.Windows.Forms.TextBox();
            this.label_8021X_Browse = new System.Windows.Forms.Label();
            this.label_8021X_FileName = new System.Windows.Forms.Label();
            this.label_8021X_Timeout = new System.Windows.Forms.Label();
            this.label_8021X_VerifyTLS = new System.Windows.Forms.Label();
            this.label_8021X_ClientKey = new System.Windows.Forms.Label();
            this.label_8021X_ClientCert = new System.Windows.Forms.Label();
            this.label_8021X_CACert = new System.Windows.Forms.Label();
            this.button_8021X_ClientKey = new System.Windows.Forms.Button();
            this.button_8021X_ClientCert = new System.Windows.Forms.Button();
            this.button_8021X_CACert = new System.Windows.Forms.Button();
            this.button_8021X_Set = new System.Windows.Forms.Button();
            this.label_8021X_UserPwd = new System.Windows.Forms.Label();
            this.textBox_8021X_Timeout = new System.Windows.Forms.TextBox();
            this.label_8021X_UserName = new System.Windows.Forms.Label();
            this.textBox_8021X_UserPwd = new System.Windows.Forms.TextBox();
            this.textBox_8021X_UserName = new System.Windows.Forms.TextBox();
            this.textBox_8021X_ClientKeyPwd = new System.Windows.Forms.TextBox();
            this.label_8021X_ClientKeyPwd = new System.Windows.Forms.Label();
            this.label_802_11r = new System.Windows.Forms.Label();
            this.comboBox_802_11r = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.InitializePrintSetupControls();
            this.InitializeNetworkControls();
            // panel_Scroll
            this.panel_Scroll.Controls.Add(this.tabControl2);
            this.panel_Scroll.Controls.Add(this.label_Unit);
            this.panel_Scroll.Controls.Add(this.comboBox_Unit);
            this.panel_Scroll.Controls.Add(this.checkBox_WLANDefault);
            this.panel_Scroll.Controls.Add(this.ButtonConfigGet);
            this.panel_Scroll.Controls.Add(this.ButtonConfigSet);
            this.panel_Scroll.Controls.Add(this.ButtonConfigSave);
            this.panel_Scroll.Controls.Add(this.ButtonConfigLoad);
            this.panel_Scroll.Controls.Add(this.ButtonConfigClear);
            this.panel_Scroll.AutoScroll = true;
            this.panel_Scroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Scroll.Name = "panel_Scroll";
            // tabControl2
            this.tabControl2.Controls.Add(this.TabSheet_Config);
            this.tabControl2.Controls.Add(this.TabSheet_Emulation);
            this.tabControl2.Controls.Add(this.TabSheet_TPHCare);
            this.tabControl2.Controls.Add(this.TabSheet_Battery);
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(764, 630);
            // label_Unit
            this.label_Unit.AutoEllipsis = true;
            this.label_Unit.Location = new System.Drawing.Point(8, 644);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(45, 15);
            this.label_Unit.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // comboBox_Unit
            this.comboBox_Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Unit.Location = new System.Drawing.Point(56, 640);
            this.comboBox_Unit.Name = "comboBox_Unit";
            this.comboBox_Unit.Size = new System.Drawing.Size(70, 23);
            this.comboBox_Unit.SelectedIndexChanged += new System.EventHandler(this.comboBox_Unit_SelectedIndexChanged);
            // checkBox_WLANDefault
            this.checkBox_WLANDefault.AutoSize = true;
            this.checkBox_WLANDefault.Location = new System.Drawing.Point(136, 642);
            this.checkBox_WLANDefault.Name = "checkBox_WLANDefault";
            this.checkBox_WLANDefault.Size = new System.Drawing.Size(220, 19);
            this.checkBox_WLANDefault.Visible = false;
            this.checkBox_WLANDefault.CheckedChanged += new System.EventHandler(this.checkBox_WLANDefault_CheckedChanged);
            // ButtonConfigGet
            this.ButtonConfigGet.Location = new System.Drawing.Point(372, 637);
            this.ButtonConfigGet.Name = "ButtonConfigGet";
            this.ButtonConfigGet.Size = new System.Drawing.Size(75, 30);
            this.ButtonConfigGet.UseVisualStyleBackColor = true;
            this.ButtonConfigGet.Click += new System.EventHandler(this.ButtonConfigGet_Click);
            this.ButtonConfigGet.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonConfigSet
            this.ButtonConfigSet.Location = new System.Drawing.Point(450, 637);
            this.ButtonConfigSet.Name = "ButtonConfigSet";
            this.ButtonConfigSet.Size = new System.Drawing.Size(75, 30);
            this.ButtonConfigSet.UseVisualStyleBackColor = true;
            this.ButtonConfigSet.Click += new System.EventHandler(this.ButtonConfigSet_Click);
            this.ButtonConfigSet.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonConfigSave
            this.ButtonConfigSave.Location = new System.Drawing.Point(528, 637);
            this.ButtonConfigSave.Name = "ButtonConfigSave";
            this.ButtonConfigSave.Size = new System.Drawing.Size(75, 30);
            this.ButtonConfigSave.UseVisualStyleBackColor = true;
            this.ButtonConfigSave.Click += new System.EventHandler(this.ButtonConfigSave_Click);
            this.ButtonConfigSave.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonConfigLoad
            this.ButtonConfigLoad.Location = new System.Drawing.Point(606, 637);
            this.ButtonConfigLoad.Name = "ButtonConfigLoad";
            this.ButtonConfigLoad.Size = new System.Drawing.Size(75, 30);
            this.ButtonConfigLoad.UseVisualStyleBackColor = true;
            this.ButtonConfigLoad.Click += new System.EventHandler(this.ButtonConfigLoad_Click);
            this.ButtonConfigLoad.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonConfigClear
            this.ButtonConfigClear.Location = new System.Drawing.Point(684, 637);
            this.ButtonConfigClear.Name = "ButtonConfigClear";
            this.ButtonConfigClear.Size = new System.Drawing.Size(75, 30);
            this.ButtonConfigClear.Text = "Clear";
            this.ButtonConfigClear.UseVisualStyleBackColor = true;
            this.ButtonConfigClear.Click += new System.EventHandler(this.ButtonConfigClear_Click);
            this.ButtonConfigClear.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // TabSheet_Emulation
            this.TabSheet_Emulation.Controls.Add(this.tabControl3);
            this.TabSheet_Emulation.BackColor = System.Drawing.SystemColors.Control;
            this.TabSheet_Emulation.Location = new System.Drawing.Point(4, 24);
            this.TabSheet_Emulation.Name = "TabSheet_Emulation";
            this.TabSheet_Emulation.Padding = new System.Windows.Forms.Padding(3);
            // TabSheet_TPHCare
            this.TabSheet_TPHCare.Controls.Add(this.LabelTPHCareOn);
            this.TabSheet_TPHCare.Controls.Add(this.ComboBoxBadDotScan);
            this.TabSheet_TPHCare.Controls.Add(this.LabelTPHBadDot);
            this.TabSheet_TPHCare.Controls.Add(this.EditBadDotNow);
            this.TabSheet_TPHCare.Controls.Add(this.LabelCurrent);
            this.TabSheet_TPHCare.Controls.Add(this.LabelTPHDotNumber);
            this.TabSheet_TPHCare.Controls.Add(this.EditBadDotNum);
            this.TabSheet_TPHCare.Controls.Add(this.LabelWarningCondition);
            this.TabSheet_TPHCare.Controls.Add(this.ButtonConditionPlusOne);
            this.TabSheet_TPHCare.Controls.Add(this.ButtonGetTphBadDotInfo);
            this.TabSheet_TPHCare.Controls.Add(this.ButtonSelftestPattern);
            this.TabSheet_TPHCare.Controls.Add(this.ButtonSaveImg);
            this.TabSheet_TPHCare.Controls.Add(this.PanelTPHBadDotShow);
            this.TabSheet_TPHCare.BackColor = System.Drawing.SystemColors.Control;
            this.TabSheet_TPHCare.Location = new System.Drawing.Point(4, 24);
            this.TabSheet_TPHCare.Name = "TabSheet_TPHCare";
            this.TabSheet_TPHCare.Padding = new System.Windows.Forms.Padding(3);
            // TabSheet_Battery
            this.TabSheet_Battery.Controls.Add(this.LabelBattery_SN);
            this.TabSheet_Battery.Controls.Add(this.EditBattery_SN);
            this.TabSheet_Battery.Controls.Add(this.LabelBattery_Voltage);
            this.TabSheet_Battery.Controls.Add(this.EditBattery_Voltage);
            this.TabSheet_Battery.Controls.Add(this.label37);
            this.TabSheet_Battery.Controls.Add(this.LabelBattery_Capacity);
            this.TabSheet_Battery.Controls.Add(this.EditBattery_Capacity);
            this.TabSheet_Battery.Controls.Add(this.label38);
            this.TabSheet_Battery.Controls.Add(this.LabelBattery_Temperature);
            this.TabSheet_Battery.Controls.Add(this.EditBattery_Temperature);
            this.TabSheet_Battery.Controls.Add(this.label39);
            this.TabSheet_Battery.Controls.Add(this.LabelBattery_Discharged);
            this.TabSheet_Battery.Controls.Add(this.EditBattery_Discharged);
            this.TabSheet_Battery.Controls.Add(this.LabelTimes);
            this.TabSheet_Battery.Controls.Add(this.LabelBattery_MDate);
            this.TabSheet_Battery.Controls.Add(this.EditBattery_MDate);
            this.TabSheet_Battery.Controls.Add(this.LabelBattery_Healthy);
            this.TabSheet_Battery.Controls.Add(this.EditBattery_Healthy);
            this.TabSheet_Battery.BackColor = System.Drawing.SystemColors.Control;
            this.TabSheet_Battery.Location = new System.Drawing.Point(4, 24);
            this.TabSheet_Battery.Name = "TabSheet_Battery";
            this.TabSheet_Battery.Padding = new System.Windows.Forms.Padding(3);
            // GroupBoxPrinterInfo
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelVersion);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditVersion);
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelSerial);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditSerial);
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelChecksum);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditChecksum);
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelTPHSerial);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditTPHSerial);
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelTPHOdometer);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditTPHOdometer);
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelCutterSerial);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditCutterSerial);
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelRemainingRibbon);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditRemainingRibbon);
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelUnit4);
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelQuantity);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditLabel_quantity);
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelCuttingCounter);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditCuttingCounter);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditResetCuttingCounter);
            this.GroupBoxPrinterInfo.Controls.Add(this.ButtonResetC);
            this.GroupBoxPrinterInfo.Controls.Add(this.LabelMilage);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditMilage);
            this.GroupBoxPrinterInfo.Controls.Add(this.EditResetMilage);
            this.GroupBoxPrinterInfo.Controls.Add(this.ButtonResetM);
            this.GroupBoxPrinterInfo.Location = new System.Drawing.Point(9, 18);
            this.GroupBoxPrinterInfo.Name = "GroupBoxPrinterInfo";
            this.GroupBoxPrinterInfo.Size = new System.Drawing.Size(564, 166);
            this.GroupBoxPrinterInfo.TabStop = false;
            this.GroupBoxPrinterInfo.Text = "Printer Information";
            // LabelVersion
            this.LabelVersion.AutoEllipsis = true;
            this.LabelVersion.Location = new System.Drawing.Point(8, 23);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(120, 15);
            this.LabelVersion.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditVersion
            this.EditVersion.Enabled = false;
            this.EditVersion.Location = new System.Drawing.Point(130, 20);
            this.EditVersion.Name = "EditVersion";
            this.EditVersion.Size = new System.Drawing.Size(140, 21);
            // LabelSerial
            this.LabelSerial.AutoEllipsis = true;
            this.LabelSerial.Location = new System.Drawing.Point(8, 47);
            this.LabelSerial.Name = "LabelSerial";
            this.LabelSerial.Size = new System.Drawing.Size(120, 15);
            this.LabelSerial.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditSerial
            this.EditSerial.Enabled = false;
            this.EditSerial.Location = new System.Drawing.Point(130, 44);
            this.EditSerial.Name = "EditSerial";
            this.EditSerial.Size = new System.Drawing.Size(140, 21);
            // LabelChecksum
            this.LabelChecksum.AutoEllipsis = true;
            this.LabelChecksum.Location = new System.Drawing.Point(8, 71);
            this.LabelChecksum.Name = "LabelChecksum";
            this.LabelChecksum.Size = new System.Drawing.Size(120, 15);
            this.LabelChecksum.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditChecksum
            this.EditChecksum.Enabled = false;
            this.EditChecksum.Location = new System.Drawing.Point(130, 68);
            this.EditChecksum.Name = "EditChecksum";
            this.EditChecksum.Size = new System.Drawing.Size(140, 21);
            // LabelTPHSerial
            this.LabelTPHSerial.AutoEllipsis = true;
            this.LabelTPHSerial.Location = new System.Drawing.Point(8, 95);
            this.LabelTPHSerial.Name = "LabelTPHSerial";
            this.LabelTPHSerial.Size = new System.Drawing.Size(120, 15);
            this.LabelTPHSerial.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditTPHSerial
            this.EditTPHSerial.Enabled = false;
            this.EditTPHSerial.Location = new System.Drawing.Point(130, 92);
            this.EditTPHSerial.Name = "EditTPHSerial";
            this.EditTPHSerial.Size = new System.Drawing.Size(140, 21);
            // LabelTPHOdometer
            this.LabelTPHOdometer.AutoEllipsis = true;
            this.LabelTPHOdometer.Location = new System.Drawing.Point(8, 119);
            this.LabelTPHOdometer.Name = "LabelTPHOdometer";
            this.LabelTPHOdometer.Size = new System.Drawing.Size(120, 15);
            this.LabelTPHOdometer.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditTPHOdometer
            this.EditTPHOdometer.Enabled = false;
            this.EditTPHOdometer.Location = new System.Drawing.Point(130, 116);
            this.EditTPHOdometer.Name = "EditTPHOdometer";
            this.EditTPHOdometer.Size = new System.Drawing.Size(140, 21);
            // LabelCutterSerial
            this.LabelCutterSerial.AutoEllipsis = true;
            this.LabelCutterSerial.Location = new System.Drawing.Point(8, 143);
            this.LabelCutterSerial.Name = "LabelCutterSerial";
            this.LabelCutterSerial.Size = new System.Drawing.Size(120, 15);
            this.LabelCutterSerial.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditCutterSerial
            this.EditCutterSerial.Enabled = false;
            this.EditCutterSerial.Location = new System.Drawing.Point(130, 140);
            this.EditCutterSerial.Name = "EditCutterSerial";
            this.EditCutterSerial.Size = new System.Drawing.Size(140, 21);
            // LabelRemainingRibbon
            this.LabelRemainingRibbon.AutoEllipsis = true;
            this.LabelRemainingRibbon.Location = new System.Drawing.Point(284, 23);
            this.LabelRemainingRibbon.Name = "LabelRemainingRibbon";
            this.LabelRemainingRibbon.Size = new System.Drawing.Size(120, 15);
            this.LabelRemainingRibbon.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditRemainingRibbon
            this.EditRemainingRibbon.Enabled = false;
            this.EditRemainingRibbon.Location = new System.Drawing.Point(406, 20);
            this.EditRemainingRibbon.Name = "EditRemainingRibbon";
            this.EditRemainingRibbon.Size = new System.Drawing.Size(100, 21);
            // LabelUnit4
            this.LabelUnit4.AutoEllipsis = true;
            this.LabelUnit4.Location = new System.Drawing.Point(510, 23);
            this.LabelUnit4.Name = "LabelUnit4";
            this.LabelUnit4.Size = new System.Drawing.Size(40, 15);
            this.LabelUnit4.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelQuantity
            this.LabelQuantity.AutoEllipsis = true;
            this.LabelQuantity.Location = new System.Drawing.Point(284, 47);
            this.LabelQuantity.Name = "LabelQuantity";
            this.LabelQuantity.Size = new System.Drawing.Size(120, 15);
            this.LabelQuantity.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditLabel_quantity
            this.EditLabel_quantity.Enabled = false;
            this.EditLabel_quantity.Location = new System.Drawing.Point(406, 44);
            this.EditLabel_quantity.Name = "EditLabel_quantity";
            this.EditLabel_quantity.Size = new System.Drawing.Size(100, 21);
            // LabelCuttingCounter
            this.LabelCuttingCounter.AutoEllipsis = true;
            this.LabelCuttingCounter.Location = new System.Drawing.Point(284, 71);
            this.LabelCuttingCounter.Name = "LabelCuttingCounter";
            this.LabelCuttingCounter.Size = new System.Drawing.Size(120, 15);
            this.LabelCuttingCounter.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditCuttingCounter
            this.EditCuttingCounter.Enabled = false;
            this.EditCuttingCounter.Location = new System.Drawing.Point(406, 68);
            this.EditCuttingCounter.Name = "EditCuttingCounter";
            this.EditCuttingCounter.Size = new System.Drawing.Size(70, 21);
            // EditResetCuttingCounter
            this.EditResetCuttingCounter.Enabled = false;
            this.EditResetCuttingCounter.Location = new System.Drawing.Point(406, 92);
            this.EditResetCuttingCounter.Name = "EditResetCuttingCounter";
            this.EditResetCuttingCounter.Size = new System.Drawing.Size(70, 21);
            // ButtonResetC
            this.ButtonResetC.Location = new System.Drawing.Point(480, 79);
            this.ButtonResetC.Name = "ButtonResetC";
            this.ButtonResetC.Size = new System.Drawing.Size(76, 30);
            this.ButtonResetC.UseVisualStyleBackColor = true;
            this.ButtonResetC.Click += new System.EventHandler(this.ButtonResetC_Click);
            this.ButtonResetC.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelMilage
            this.LabelMilage.AutoEllipsis = true;
            this.LabelMilage.Location = new System.Drawing.Point(284, 119);
            this.LabelMilage.Name = "LabelMilage";
            this.LabelMilage.Size = new System.Drawing.Size(120, 15);
            this.LabelMilage.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditMilage
            this.EditMilage.Enabled = false;
            this.EditMilage.Location = new System.Drawing.Point(406, 116);
            this.EditMilage.Name = "EditMilage";
            this.EditMilage.Size = new System.Drawing.Size(70, 21);
            // EditResetMilage
            this.EditResetMilage.Enabled = false;
            this.EditResetMilage.Location = new System.Drawing.Point(406, 140);
            this.EditResetMilage.Name = "EditResetMilage";
            this.EditResetMilage.Size = new System.Drawing.Size(70, 21);
            // ButtonResetM
            this.ButtonResetM.Location = new System.Drawing.Point(480, 127);
            this.ButtonResetM.Name = "ButtonResetM";
            this.ButtonResetM.Size = new System.Drawing.Size(76, 30);
            this.ButtonResetM.UseVisualStyleBackColor = true;
            this.ButtonResetM.Click += new System.EventHandler(this.ButtonResetM_Click);
            this.ButtonResetM.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // GroupBoxPrinterFunction
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonSensorCalibrate);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonRTC);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonInitial);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonRestPrinter);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonTestPage);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonSelfTest);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonDump);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonIgnoreAuto);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonLineModeOut);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonLineModeIn);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonWifiInitial);
            this.GroupBoxPrinterFunction.Controls.Add(this.ButtonRFID);
            this.GroupBoxPrinterFunction.Location = new System.Drawing.Point(6, 6);
            this.GroupBoxPrinterFunction.Name = "GroupBoxPrinterFunction";
            this.GroupBoxPrinterFunction.Size = new System.Drawing.Size(152, 430);
            this.GroupBoxPrinterFunction.TabStop = false;
            // ButtonSensorCalibrate
            this.ButtonSensorCalibrate.Location = new System.Drawing.Point(8, 20);
            this.ButtonSensorCalibrate.Name = "ButtonSensorCalibrate";
            this.ButtonSensorCalibrate.Size = new System.Drawing.Size(136, 30);
            this.ButtonSensorCalibrate.UseVisualStyleBackColor = true;
            this.ButtonSensorCalibrate.Click += new System.EventHandler(this.ButtonSensorCalibrate_Click);
            this.ButtonSensorCalibrate.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonRTC
            this.ButtonRTC.Location = new System.Drawing.Point(8, 54);
            this.ButtonRTC.Name = "ButtonRTC";
            this.ButtonRTC.Size = new System.Drawing.Size(136, 30);
            this.ButtonRTC.UseVisualStyleBackColor = true;
            this.ButtonRTC.Click += new System.EventHandler(this.ButtonRTC_Click);
            this.ButtonRTC.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonInitial
            this.ButtonInitial.Location = new System.Drawing.Point(8, 88);
            this.ButtonInitial.Name = "ButtonInitial";
            this.ButtonInitial.Size = new System.Drawing.Size(136, 30);
            this.ButtonInitial.UseVisualStyleBackColor = true;
            this.ButtonInitial.Click += new System.EventHandler(this.ButtonInitial_Click);
            this.ButtonInitial.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonRestPrinter
            this.ButtonRestPrinter.Location = new System.Drawing.Point(8, 122);
            this.ButtonRestPrinter.Name = "ButtonRestPrinter";
            this.ButtonRestPrinter.Size = new System.Drawing.Size(136, 30);
            this.ButtonRestPrinter.UseVisualStyleBackColor = true;
            this.ButtonRestPrinter.Click += new System.EventHandler(this.ButtonRestPrinter_Click);
            this.ButtonRestPrinter.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonTestPage
            this.ButtonTestPage.Location = new System.Drawing.Point(8, 156);
            this.ButtonTestPage.Name = "ButtonTestPage";
            this.ButtonTestPage.Size = new System.Drawing.Size(136, 30);
            this.ButtonTestPage.UseVisualStyleBackColor = true;
            this.ButtonTestPage.Click += new System.EventHandler(this.ButtonTestPage_Click);
            this.ButtonTestPage.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonSelfTest
            this.ButtonSelfTest.Location = new System.Drawing.Point(8, 190);
            this.ButtonSelfTest.Name = "ButtonSelfTest";
            this.ButtonSelfTest.Size = new System.Drawing.Size(136, 30);
            this.ButtonSelfTest.UseVisualStyleBackColor = true;
            this.ButtonSelfTest.Click += new System.EventHandler(this.ButtonSelfTest_Click);
            this.ButtonSelfTest.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonDump
            this.ButtonDump.Location = new System.Drawing.Point(8, 224);
            this.ButtonDump.Name = "ButtonDump";
            this.ButtonDump.Size = new System.Drawing.Size(136, 30);
            this.ButtonDump.UseVisualStyleBackColor = true;
            this.ButtonDump.Click += new System.EventHandler(this.ButtonDump_Click);
            this.ButtonDump.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonIgnoreAuto
            this.ButtonIgnoreAuto.Location = new System.Drawing.Point(8, 258);
            this.ButtonIgnoreAuto.Name = "ButtonIgnoreAuto";
            this.ButtonIgnoreAuto.Size = new System.Drawing.Size(136, 30);
            this.ButtonIgnoreAuto.UseVisualStyleBackColor = true;
            this.ButtonIgnoreAuto.Click += new System.EventHandler(this.ButtonIgnoreAuto_Click);
            this.ButtonIgnoreAuto.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonLineModeOut
            this.ButtonLineModeOut.Location = new System.Drawing.Point(8, 292);
            this.ButtonLineModeOut.Name = "ButtonLineModeOut";
            this.ButtonLineModeOut.Size = new System.Drawing.Size(136, 30);
            this.ButtonLineModeOut.UseVisualStyleBackColor = true;
            this.ButtonLineModeOut.Click += new System.EventHandler(this.ButtonLineModeOut_Click);
            this.ButtonLineModeOut.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonLineModeIn
            this.ButtonLineModeIn.Location = new System.Drawing.Point(8, 326);
            this.ButtonLineModeIn.Name = "ButtonLineModeIn";
            this.ButtonLineModeIn.Size = new System.Drawing.Size(136, 30);
            this.ButtonLineModeIn.UseVisualStyleBackColor = true;
            this.ButtonLineModeIn.Click += new System.EventHandler(this.ButtonLineModeIn_Click);
            this.ButtonLineModeIn.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonWifiInitial
            this.ButtonWifiInitial.Location = new System.Drawing.Point(8, 360);
            this.ButtonWifiInitial.Name = "ButtonWifiInitial";
            this.ButtonWifiInitial.Size = new System.Drawing.Size(136, 30);
            this.ButtonWifiInitial.UseVisualStyleBackColor = true;
            this.ButtonWifiInitial.Click += new System.EventHandler(this.ButtonWifiInitial_Click);
            this.ButtonWifiInitial.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonRFID
            this.ButtonRFID.Location = new System.Drawing.Point(8, 394);
            this.ButtonRFID.Name = "ButtonRFID";
            this.ButtonRFID.Size = new System.Drawing.Size(136, 30);
            this.ButtonRFID.Text = "RFID Setup";
            this.ButtonRFID.UseVisualStyleBackColor = true;
            this.ButtonRFID.Click += new System.EventHandler(this.ButtonRFID_Click);
            this.ButtonRFID.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // GroupBoxPrinterStatus
            this.GroupBoxPrinterStatus.Controls.Add(this.EditPrinterStatus);
            this.GroupBoxPrinterStatus.Controls.Add(this.buttonGetStatus);
            this.GroupBoxPrinterStatus.Location = new System.Drawing.Point(6, 440);
            this.GroupBoxPrinterStatus.Name = "GroupBoxPrinterStatus";
            this.GroupBoxPrinterStatus.Size = new System.Drawing.Size(152, 94);
            this.GroupBoxPrinterStatus.TabStop = false;
            this.GroupBoxPrinterStatus.Text = "Printer Status";
            // EditPrinterStatus
            this.EditPrinterStatus.Location = new System.Drawing.Point(8, 22);
            this.EditPrinterStatus.Name = "EditPrinterStatus";
            this.EditPrinterStatus.ReadOnly = true;
            this.EditPrinterStatus.Size = new System.Drawing.Size(136, 21);
            // buttonGetStatus
            this.buttonGetStatus.Location = new System.Drawing.Point(8, 52);
            this.buttonGetStatus.Name = "buttonGetStatus";
            this.buttonGetStatus.Size = new System.Drawing.Size(136, 30);
            this.buttonGetStatus.UseVisualStyleBackColor = true;
            this.buttonGetStatus.Click += new System.EventHandler(this.buttonGetStatus_Click);
            this.buttonGetStatus.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelUnit3
            this.LabelUnit3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit3.Location = new System.Drawing.Point(254, 134);
            this.LabelUnit3.Name = "LabelUnit3";
            this.LabelUnit3.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit3.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelRibbon
            this.LabelRibbon.AutoEllipsis = true;
            this.LabelRibbon.Location = new System.Drawing.Point(297, 9);
            this.LabelRibbon.Name = "LabelRibbon";
            this.LabelRibbon.Size = new System.Drawing.Size(140, 15);
            this.LabelRibbon.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxRibbon
            this.ComboBoxRibbon.FormattingEnabled = true;
            this.ComboBoxRibbon.Items.AddRange(new object[] {
            ""});
            this.ComboBoxRibbon.Location = new System.Drawing.Point(443, 6);
            this.ComboBoxRibbon.Name = "ComboBoxRibbon";
            this.ComboBoxRibbon.Size = new System.Drawing.Size(73, 23);
            this.ComboBoxRibbon.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxRibbon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxRibbon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelPrintOut
            this.LabelPrintOut.AutoEllipsis = true;
            this.LabelPrintOut.Location = new System.Drawing.Point(5, 159);
            this.LabelPrintOut.Name = "LabelPrintOut";
            this.LabelPrintOut.Size = new System.Drawing.Size(140, 15);
            this.LabelPrintOut.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxPrintOut
            this.ComboBoxPrintOut.FormattingEnabled = true;
            this.ComboBoxPrintOut.Items.AddRange(new object[] {
            ""});
            this.ComboBoxPrintOut.Location = new System.Drawing.Point(149, 155);
            this.ComboBoxPrintOut.Name = "ComboBoxPrintOut";
            this.ComboBoxPrintOut.Size = new System.Drawing.Size(105, 23);
            this.ComboBoxPrintOut.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxPrintOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxPrintOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // comboBoxCodepage
            this.comboBoxCodepage.DropDownWidth = 200;
            this.comboBoxCodepage.FormattingEnabled = true;
            this.comboBoxCodepage.Items.AddRange(new object[] {
            ""});
            this.comboBoxCodepage.Location = new System.Drawing.Point(149, 304);
            this.comboBoxCodepage.Name = "comboBoxCodepage";
            this.comboBoxCodepage.Size = new System.Drawing.Size(105, 23);
            this.comboBoxCodepage.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.comboBoxCodepage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.comboBoxCodepage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelCountryCode
            this.LabelCountryCode.AutoEllipsis = true;
            this.LabelCountryCode.Location = new System.Drawing.Point(5, 331);
            this.LabelCountryCode.Name = "LabelCountryCode";
            this.LabelCountryCode.Size = new System.Drawing.Size(140, 15);
            this.LabelCountryCode.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // comboBoxCountry
            this.comboBoxCountry.DropDownWidth = 200;
            this.comboBoxCountry.FormattingEnabled = true;
            this.comboBoxCountry.Items.AddRange(new object[] {
            ""});
            this.comboBoxCountry.Location = new System.Drawing.Point(149, 328);
            this.comboBoxCountry.Name = "comboBoxCountry";
            this.comboBoxCountry.Size = new System.Drawing.Size(105, 23);
            this.comboBoxCountry.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.comboBoxCountry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.comboBoxCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // tabPage2
            this.tabPage2.Controls.Add(this.LabelBaudrate);
            this.tabPage2.Controls.Add(this.ComboBoxBaudrate);
            this.tabPage2.Controls.Add(this.LabelDataBit);
            this.tabPage2.Controls.Add(this.ComboBoxDatabit);
            this.tabPage2.Controls.Add(this.LabelParity);
            this.tabPage2.Controls.Add(this.ComboBoxParity);
            this.tabPage2.Controls.Add(this.LabelStopBit);
            this.tabPage2.Controls.Add(this.ComboBoxStopBit);
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Text = "RS-232";
            // LabelBaudrate
            this.LabelBaudrate.AutoEllipsis = true;
            this.LabelBaudrate.Location = new System.Drawing.Point(20, 23);
            this.LabelBaudrate.Name = "LabelBaudrate";
            this.LabelBaudrate.Size = new System.Drawing.Size(150, 15);
            this.LabelBaudrate.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxBaudrate
            this.ComboBoxBaudrate.FormattingEnabled = true;
            this.ComboBoxBaudrate.Items.AddRange(new object[] {
            "", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200"});
            this.ComboBoxBaudrate.Location = new System.Drawing.Point(174, 20);
            this.ComboBoxBaudrate.Name = "ComboBoxBaudrate";
            this.ComboBoxBaudrate.Size = new System.Drawing.Size(100, 23);
            this.ComboBoxBaudrate.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxBaudrate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxBaudrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelDataBit
            this.LabelDataBit.AutoEllipsis = true;
            this.LabelDataBit.Location = new System.Drawing.Point(20, 53);
            this.LabelDataBit.Name = "LabelDataBit";
            this.LabelDataBit.Size = new System.Drawing.Size(150, 15);
            this.LabelDataBit.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxDatabit
            this.ComboBoxDatabit.FormattingEnabled = true;
            this.ComboBoxDatabit.Items.AddRange(new object[] {
            "", "7", "8"});
            this.ComboBoxDatabit.Location = new System.Drawing.Point(174, 50);
            this.ComboBoxDatabit.Name = "ComboBoxDatabit";
            this.ComboBoxDatabit.Size = new System.Drawing.Size(100, 23);
            this.ComboBoxDatabit.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxDatabit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxDatabit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelParity
            this.LabelParity.AutoEllipsis = true;
            this.LabelParity.Location = new System.Drawing.Point(20, 83);
            this.LabelParity.Name = "LabelParity";
            this.LabelParity.Size = new System.Drawing.Size(150, 15);
            this.LabelParity.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxParity
            this.ComboBoxParity.FormattingEnabled = true;
            this.ComboBoxParity.Items.AddRange(new object[] {
            ""});
            this.ComboBoxParity.Location = new System.Drawing.Point(174, 80);
            this.ComboBoxParity.Name = "ComboBoxParity";
            this.ComboBoxParity.Size = new System.Drawing.Size(100, 23);
            this.ComboBoxParity.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxParity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxParity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelStopBit
            this.LabelStopBit.AutoEllipsis = true;
            this.LabelStopBit.Location = new System.Drawing.Point(20, 113);
            this.LabelStopBit.Name = "LabelStopBit";
            this.LabelStopBit.Size = new System.Drawing.Size(150, 15);
            this.LabelStopBit.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxStopBit
            this.ComboBoxStopBit.FormattingEnabled = true;
            this.ComboBoxStopBit.Items.AddRange(new object[] {
            "", "1", "2"});
            this.ComboBoxStopBit.Location = new System.Drawing.Point(174, 110);
            this.ComboBoxStopBit.Name = "ComboBoxStopBit";
            this.ComboBoxStopBit.Size = new System.Drawing.Size(100, 23);
            this.ComboBoxStopBit.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxStopBit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxStopBit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // tabPage3
            this.tabPage3.Controls.Add(this.GroupBoxWireless);
            this.tabPage3.Controls.Add(this.GroupBoxBluetooth_Internal);
            this.tabPage3.Controls.Add(this.groupBox_ExtBT);
            this.tabPage3.Controls.Add(this.groupBox_XPico270_BT);
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            // GroupBoxWireless
            this.GroupBoxWireless.Controls.Add(this.radio_bt_btn1);
            this.GroupBoxWireless.Controls.Add(this.radio_bt_btn2);
            this.GroupBoxWireless.Location = new System.Drawing.Point(10, 6);
            this.GroupBoxWireless.Name = "GroupBoxWireless";
            this.GroupBoxWireless.Size = new System.Drawing.Size(536, 46);
            this.GroupBoxWireless.TabStop = false;
            this.GroupBoxWireless.Text = "BT Mode";
            // radio_bt_btn1
            this.radio_bt_btn1.AutoSize = true;
            this.radio_bt_btn1.Checked = true;
            this.radio_bt_btn1.Location = new System.Drawing.Point(16, 18);
            this.radio_bt_btn1.Name = "radio_bt_btn1";
            this.radio_bt_btn1.Size = new System.Drawing.Size(80, 19);
            this.radio_bt_btn1.TabStop = true;
            this.radio_bt_btn1.Text = "Built-in";
            this.radio_bt_btn1.CheckedChanged += new System.EventHandler(this.radio_bt_btn_CheckedChanged);
            this.radio_bt_btn1.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // radio_bt_btn2
            this.radio_bt_btn2.AutoSize = true;
            this.radio_bt_btn2.Location = new System.Drawing.Point(200, 18);
            this.radio_bt_btn2.Name = "radio_bt_btn2";
            this.radio_bt_btn2.Size = new System.Drawing.Size(80, 19);
            this.radio_bt_btn2.Text = "External";
            this.radio_bt_btn2.CheckedChanged += new System.EventHandler(this.radio_bt_btn_CheckedChanged);
            this.radio_bt_btn2.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // GroupBoxBluetooth_Internal
            this.GroupBoxBluetooth_Internal.Controls.Add(this.LabelBTName);
            this.GroupBoxBluetooth_Internal.Controls.Add(this.EditBTName);
            this.GroupBoxBluetooth_Internal.Controls.Add(this.LabelBTPairMode);
            this.GroupBoxBluetooth_Internal.Controls.Add(this.ComboBoxBTPairMode);
            this.GroupBoxBluetooth_Internal.Controls.Add(this.LabelBTPinCode);
            this.GroupBoxBluetooth_Internal.Controls.Add(this.EditBTPinCode);
            this.GroupBoxBluetooth_Internal.Controls.Add(this.LabelBTMac);
            this.GroupBoxBluetooth_Internal.Controls.Add(this.EditBTMACAddress);
            this.GroupBoxBluetooth_Internal.Controls.Add(this.LabelBTModule);
            this.GroupBoxBluetooth_Internal.Controls.Add(this.EditBTModule);
            this.GroupBoxBluetooth_Internal.Location = new System.Drawing.Point(10, 58);
            this.GroupBoxBluetooth_Internal.Name = "GroupBoxBluetooth_Internal";
            this.GroupBoxBluetooth_Internal.Size = new System.Drawing.Size(536, 156);
            this.GroupBoxBluetooth_Internal.TabStop = false;
            // LabelBTName
            this.LabelBTName.AutoEllipsis = true;
            this.LabelBTName.Location = new System.Drawing.Point(16, 25);
            this.LabelBTName.Name = "LabelBTName";
            this.LabelBTName.Size = new System.Drawing.Size(150, 15);
            this.LabelBTName.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBTName
            this.EditBTName.Location = new System.Drawing.Point(170, 22);
            this.EditBTName.Name = "EditBTName";
            this.EditBTName.Size = new System.Drawing.Size(200, 21);
            this.EditBTName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.EditBTName.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            // LabelBTPairMode
            this.LabelBTPairMode.AutoEllipsis = true;
            this.LabelBTPairMode.Location = new System.Drawing.Point(16, 51);
            this.LabelBTPairMode.Name = "LabelBTPairMode";
            this.LabelBTPairMode.Size = new System.Drawing.Size(150, 15);
            this.LabelBTPairMode.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxBTPairMode
            this.ComboBoxBTPairMode.FormattingEnabled = true;
            this.ComboBoxBTPairMode.Items.AddRange(new object[] {
            "", "LEGACY", "SSP"});
            this.ComboBoxBTPairMode.Location = new System.Drawing.Point(170, 48);
            this.ComboBoxBTPairMode.Name = "ComboBoxBTPairMode";
            this.ComboBoxBTPairMode.Size = new System.Drawing.Size(120, 23);
            this.ComboBoxBTPairMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxBTPairMode.EnabledChanged += new System.EventHandler(this.ComboBox_EnabledChanged);
            this.ComboBoxBTPairMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxBTPairMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelBTPinCode
            this.LabelBTPinCode.AutoEllipsis = true;
            this.LabelBTPinCode.Location = new System.Drawing.Point(16, 77);
            this.LabelBTPinCode.Name = "LabelBTPinCode";
            this.LabelBTPinCode.Size = new System.Drawing.Size(150, 15);
            this.LabelBTPinCode.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBTPinCode
            this.EditBTPinCode.Location = new System.Drawing.Point(170, 74);
            this.EditBTPinCode.Name = "EditBTPinCode";
            this.EditBTPinCode.Size = new System.Drawing.Size(200, 21);
            this.EditBTPinCode.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.EditBTPinCode.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            // LabelBTMac
            this.LabelBTMac.AutoEllipsis = true;
            this.LabelBTMac.Location = new System.Drawing.Point(16, 103);
            this.LabelBTMac.Name = "LabelBTMac";
            this.LabelBTMac.Size = new System.Drawing.Size(150, 15);
            this.LabelBTMac.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBTMACAddress
            this.EditBTMACAddress.Location = new System.Drawing.Point(170, 100);
            this.EditBTMACAddress.Name = "EditBTMACAddress";
            this.EditBTMACAddress.ReadOnly = true;
            this.EditBTMACAddress.Size = new System.Drawing.Size(200, 21);
            // LabelBTModule
            this.LabelBTModule.AutoEllipsis = true;
            this.LabelBTModule.Location = new System.Drawing.Point(16, 129);
            this.LabelBTModule.Name = "LabelBTModule";
            this.LabelBTModule.Size = new System.Drawing.Size(150, 15);
            this.LabelBTModule.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBTModule
            this.EditBTModule.Location = new System.Drawing.Point(170, 126);
            this.EditBTModule.Name = "EditBTModule";
            this.EditBTModule.ReadOnly = true;
            this.EditBTModule.Size = new System.Drawing.Size(200, 21);
            // groupBox_ExtBT
            this.groupBox_ExtBT.Controls.Add(this.ButtonExtBT);
            this.groupBox_ExtBT.Location = new System.Drawing.Point(10, 220);
            this.groupBox_ExtBT.Name = "groupBox_ExtBT";
            this.groupBox_ExtBT.Size = new System.Drawing.Size(264, 64);
            this.groupBox_ExtBT.TabStop = false;
            // ButtonExtBT
            this.ButtonExtBT.Location = new System.Drawing.Point(16, 22);
            this.ButtonExtBT.Name = "ButtonExtBT";
            this.ButtonExtBT.Size = new System.Drawing.Size(110, 30);
            this.ButtonExtBT.UseVisualStyleBackColor = true;
            this.ButtonExtBT.Click += new System.EventHandler(this.ButtonExtBT_Click);
            this.ButtonExtBT.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // groupBox_XPico270_BT
            this.groupBox_XPico270_BT.Controls.Add(this.ButtonEnableXPicoBT);
            this.groupBox_XPico270_BT.Controls.Add(this.ButtonDisableXPicoBT);
            this.groupBox_XPico270_BT.Location = new System.Drawing.Point(282, 220);
            this.groupBox_XPico270_BT.Name = "groupBox_XPico270_BT";
            this.groupBox_XPico270_BT.Size = new System.Drawing.Size(264, 64);
            this.groupBox_XPico270_BT.TabStop = false;
            // ButtonEnableXPicoBT
            this.ButtonEnableXPicoBT.Location = new System.Drawing.Point(16, 22);
            this.ButtonEnableXPicoBT.Name = "ButtonEnableXPicoBT";
            this.ButtonEnableXPicoBT.Size = new System.Drawing.Size(110, 30);
            this.ButtonEnableXPicoBT.UseVisualStyleBackColor = true;
            this.ButtonEnableXPicoBT.Click += new System.EventHandler(this.ButtonEnableXpicoBT_Click);
            this.ButtonEnableXPicoBT.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonDisableXPicoBT
            this.ButtonDisableXPicoBT.Location = new System.Drawing.Point(136, 22);
            this.ButtonDisableXPicoBT.Name = "ButtonDisableXPicoBT";
            this.ButtonDisableXPicoBT.Size = new System.Drawing.Size(110, 30);
            this.ButtonDisableXPicoBT.UseVisualStyleBackColor = true;
            this.ButtonDisableXPicoBT.Click += new System.EventHandler(this.ButtonDisableXpicoBT_Click);
            this.ButtonDisableXPicoBT.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // tabPage4
            this.tabPage4.Controls.Add(this.gbWirelessPortable);
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Text = "Wi-Fi";
            // gbWirelessPortable
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiSSID);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiSSID);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiEncryption);
            this.gbWirelessPortable.Controls.Add(this.ComboBoxWiFiEncryption);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiKey);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiKey);
            this.gbWirelessPortable.Controls.Add(this.label_802_11r);
            this.gbWirelessPortable.Controls.Add(this.comboBox_802_11r);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiDHCP);
            this.gbWirelessPortable.Controls.Add(this.ComboBoxWiFiDHCP);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiIP);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiIP);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiMask);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiMask);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiGateway);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiGateway);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiDNS0);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiDNS0);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiDNS1);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiDNS1);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiRawport);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiRawPort);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiPrintername);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiPrinterName);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiMAC);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiMac);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiModule);
            this.gbWirelessPortable.Controls.Add(this.EditWiFiModule);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiRSSI);
            this.gbWirelessPortable.Controls.Add(this.edtWiFiRSSI);
            this.gbWirelessPortable.Controls.Add(this.LabelEAPType);
            this.gbWirelessPortable.Controls.Add(this.ComboBoxEAPType);
            this.gbWirelessPortable.Controls.Add(this.LabelUsername);
            this.gbWirelessPortable.Controls.Add(this.EditUsername);
            this.gbWirelessPortable.Controls.Add(this.LabelPassword);
            this.gbWirelessPortable.Controls.Add(this.EditPassword);
            this.gbWirelessPortable.Controls.Add(this.LabelFileName);
            this.gbWirelessPortable.Controls.Add(this.LabelBrowse);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiSrvCerPath);
            this.gbWirelessPortable.Controls.Add(this.edtWiFiSrvCerPath);
            this.gbWirelessPortable.Controls.Add(this.ButtonBrowse1);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiClientCerPath);
            this.gbWirelessPortable.Controls.Add(this.edtWiFiClientCerPath);
            this.gbWirelessPortable.Controls.Add(this.ButtonBrowse2);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiPrivKeyPath);
            this.gbWirelessPortable.Controls.Add(this.edtWiFiPrivKeyPath);
            this.gbWirelessPortable.Controls.Add(this.ButtonBrowse3);
            this.gbWirelessPortable.Controls.Add(this.LabelWiFiPACPath);
            this.gbWirelessPortable.Controls.Add(this.edtWiFiPACPath);
            this.gbWirelessPortable.Controls.Add(this.ButtonBrowse4);
            this.gbWirelessPortable.Location = new System.Drawing.Point(3, 3);
            this.gbWirelessPortable.Name = "gbWirelessPortable";
            this.gbWirelessPortable.Size = new System.Drawing.Size(550, 362);
            this.gbWirelessPortable.TabStop = false;
            // LabelWiFiSSID
            this.LabelWiFiSSID.AutoEllipsis = true;
            this.LabelWiFiSSID.Location = new System.Drawing.Point(8, 22);
            this.LabelWiFiSSID.Name = "LabelWiFiSSID";
            this.LabelWiFiSSID.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiSSID.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiSSID
            this.EditWiFiSSID.Location = new System.Drawing.Point(118, 19);
            this.EditWiFiSSID.Name = "EditWiFiSSID";
            this.EditWiFiSSID.Size = new System.Drawing.Size(150, 21);
            this.EditWiFiSSID.TextChanged += new System.EventHandler(this.TextBox_TextChanged_WiFi);
            this.EditWiFiSSID.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            // LabelWiFiEncryption
            this.LabelWiFiEncryption.AutoEllipsis = true;
            this.LabelWiFiEncryption.Location = new System.Drawing.Point(8, 48);
            this.LabelWiFiEncryption.Name = "LabelWiFiEncryption";
            this.LabelWiFiEncryption.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiEncryption.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxWiFiEncryption
            this.ComboBoxWiFiEncryption.FormattingEnabled = true;
            this.ComboBoxWiFiEncryption.Items.AddRange(new object[] {
            "", "WEP Key 1", "WEP Key 2", "WEP Key 3", "WEP Key 4", "WPA-PSK", "WPA-EAP", "WPA3-PSK"});
            this.ComboBoxWiFiEncryption.Location = new System.Drawing.Point(118, 44);
            this.ComboBoxWiFiEncryption.Name = "ComboBoxWiFiEncryption";
            this.ComboBoxWiFiEncryption.Size = new System.Drawing.Size(150, 23);
            this.ComboBoxWiFiEncryption.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged_WiFi);
            this.ComboBoxWiFiEncryption.EnabledChanged += new System.EventHandler(this.ComboBox_EnabledChanged_WiFi);
            this.ComboBoxWiFiEncryption.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxWiFiEncryption.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelWiFiKey
            this.LabelWiFiKey.AutoEllipsis = true;
            this.LabelWiFiKey.Location = new System.Drawing.Point(8, 74);
            this.LabelWiFiKey.Name = "LabelWiFiKey";
            this.LabelWiFiKey.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiKey.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiKey
            this.EditWiFiKey.Location = new System.Drawing.Point(118, 71);
            this.EditWiFiKey.Name = "EditWiFiKey";
            this.EditWiFiKey.Size = new System.Drawing.Size(150, 21);
            this.EditWiFiKey.TextChanged += new System.EventHandler(this.TextBox_TextChanged_WiFiKey);
            this.EditWiFiKey.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            this.EditWiFiKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Pwd_KeyPress);
            // label_802_11r
            this.label_802_11r.AutoEllipsis = true;
            this.label_802_11r.Location = new System.Drawing.Point(8, 100);
            this.label_802_11r.Name = "label_802_11r";
            this.label_802_11r.Size = new System.Drawing.Size(108, 15);
            this.label_802_11r.Text = "802.11r:";
            this.label_802_11r.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // comboBox_802_11r
            this.comboBox_802_11r.FormattingEnabled = true;
            this.comboBox_802_11r.Items.AddRange(new object[] {
            ""});
            this.comboBox_802_11r.Location = new System.Drawing.Point(118, 96);
            this.comboBox_802_11r.Name = "comboBox_802_11r";
            this.comboBox_802_11r.Size = new System.Drawing.Size(150, 23);
            this.comboBox_802_11r.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged_WiFi);
            this.comboBox_802_11r.EnabledChanged += new System.EventHandler(this.ComboBox_EnabledChanged_WiFi);
            this.comboBox_802_11r.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.comboBox_802_11r.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelWiFiDHCP
            this.LabelWiFiDHCP.AutoEllipsis = true;
            this.LabelWiFiDHCP.Location = new System.Drawing.Point(8, 126);
            this.LabelWiFiDHCP.Name = "LabelWiFiDHCP";
            this.LabelWiFiDHCP.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiDHCP.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxWiFiDHCP
            this.ComboBoxWiFiDHCP.FormattingEnabled = true;
            this.ComboBoxWiFiDHCP.Items.AddRange(new object[] {
            ""});
            this.ComboBoxWiFiDHCP.Location = new System.Drawing.Point(118, 122);
            this.ComboBoxWiFiDHCP.Name = "ComboBoxWiFiDHCP";
            this.ComboBoxWiFiDHCP.Size = new System.Drawing.Size(150, 23);
            this.ComboBoxWiFiDHCP.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged_DHCP);
            this.ComboBoxWiFiDHCP.EnabledChanged += new System.EventHandler(this.ComboBox_EnabledChanged_WiFi);
            this.ComboBoxWiFiDHCP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxWiFiDHCP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelWiFiIP
            this.LabelWiFiIP.AutoEllipsis = true;
            this.LabelWiFiIP.Location = new System.Drawing.Point(8, 152);
            this.LabelWiFiIP.Name = "LabelWiFiIP";
            this.LabelWiFiIP.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiIP.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiIP
            this.EditWiFiIP.Location = new System.Drawing.Point(118, 149);
            this.EditWiFiIP.Name = "EditWiFiIP";
            this.EditWiFiIP.Size = new System.Drawing.Size(150, 21);
            this.EditWiFiIP.TextChanged += new System.EventHandler(this.TextBox_TextChanged_DHCP);
            this.EditWiFiIP.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            // LabelWiFiMask
            this.LabelWiFiMask.AutoEllipsis = true;
            this.LabelWiFiMask.Location = new System.Drawing.Point(8, 178);
            this.LabelWiFiMask.Name = "LabelWiFiMask";
            this.LabelWiFiMask.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiMask.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiMask
            this.EditWiFiMask.Location = new System.Drawing.Point(118, 175);
            this.EditWiFiMask.Name = "EditWiFiMask";
            this.EditWiFiMask.Size = new System.Drawing.Size(150, 21);
            this.EditWiFiMask.TextChanged += new System.EventHandler(this.TextBox_TextChanged_DHCP);
            this.EditWiFiMask.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            // LabelWiFiGateway
            this.LabelWiFiGateway.AutoEllipsis = true;
            this.LabelWiFiGateway.Location = new System.Drawing.Point(8, 204);
            this.LabelWiFiGateway.Name = "LabelWiFiGateway";
            this.LabelWiFiGateway.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiGateway.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiGateway
            this.EditWiFiGateway.Location = new System.Drawing.Point(118, 201);
            this.EditWiFiGateway.Name = "EditWiFiGateway";
            this.EditWiFiGateway.Size = new System.Drawing.Size(150, 21);
            this.EditWiFiGateway.TextChanged += new System.EventHandler(this.TextBox_TextChanged_DHCP);
            this.EditWiFiGateway.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            // LabelWiFiDNS0
            this.LabelWiFiDNS0.AutoEllipsis = true;
            this.LabelWiFiDNS0.Location = new System.Drawing.Point(8, 230);
            this.LabelWiFiDNS0.Name = "LabelWiFiDNS0";
            this.LabelWiFiDNS0.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiDNS0.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiDNS0
            this.EditWiFiDNS0.Location = new System.Drawing.Point(118, 227);
            this.EditWiFiDNS0.Name = "EditWiFiDNS0";
            this.EditWiFiDNS0.Size = new System.Drawing.Size(150, 21);
            this.EditWiFiDNS0.TextChanged += new System.EventHandler(this.TextBox_TextChanged_WiFi);
            this.EditWiFiDNS0.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            // LabelWiFiDNS1
            this.LabelWiFiDNS1.AutoEllipsis = true;
            this.LabelWiFiDNS1.Location = new System.Drawing.Point(8, 256);
            this.LabelWiFiDNS1.Name = "LabelWiFiDNS1";
            this.LabelWiFiDNS1.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiDNS1.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiDNS1
            this.EditWiFiDNS1.Location = new System.Drawing.Point(118, 253);
            this.EditWiFiDNS1.Name = "EditWiFiDNS1";
            this.EditWiFiDNS1.Size = new System.Drawing.Size(150, 21);
            this.EditWiFiDNS1.TextChanged += new System.EventHandler(this.TextBox_TextChanged_WiFi);
            this.EditWiFiDNS1.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            // LabelWiFiRawport
            this.LabelWiFiRawport.AutoEllipsis = true;
            this.LabelWiFiRawport.Location = new System.Drawing.Point(8, 282);
            this.LabelWiFiRawport.Name = "LabelWiFiRawport";
            this.LabelWiFiRawport.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiRawport.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiRawPort
            this.EditWiFiRawPort.Location = new System.Drawing.Point(118, 279);
            this.EditWiFiRawPort.Name = "EditWiFiRawPort";
            this.EditWiFiRawPort.Size = new System.Drawing.Size(150, 21);
            this.EditWiFiRawPort.TextChanged += new System.EventHandler(this.TextBox_TextChanged_WiFi);
            this.EditWiFiRawPort.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            // LabelWiFiPrintername
            this.LabelWiFiPrintername.AutoEllipsis = true;
            this.LabelWiFiPrintername.Location = new System.Drawing.Point(8, 308);
            this.LabelWiFiPrintername.Name = "LabelWiFiPrintername";
            this.LabelWiFiPrintername.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiPrintername.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiPrinterName
            this.EditWiFiPrinterName.Location = new System.Drawing.Point(118, 305);
            this.EditWiFiPrinterName.Name = "EditWiFiPrinterName";
            this.EditWiFiPrinterName.Size = new System.Drawing.Size(150, 21);
            this.EditWiFiPrinterName.TextChanged += new System.EventHandler(this.TextBox_TextChanged_WiFi);
            this.EditWiFiPrinterName.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            // LabelWiFiMAC
            this.LabelWiFiMAC.AutoEllipsis = true;
            this.LabelWiFiMAC.Location = new System.Drawing.Point(8, 334);
            this.LabelWiFiMAC.Name = "LabelWiFiMAC";
            this.LabelWiFiMAC.Size = new System.Drawing.Size(108, 15);
            this.LabelWiFiMAC.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiMac
            this.EditWiFiMac.Enabled = false;
            this.EditWiFiMac.Location = new System.Drawing.Point(118, 331);
            this.EditWiFiMac.Name = "EditWiFiMac";
            this.EditWiFiMac.Size = new System.Drawing.Size(150, 21);
            // LabelWiFiModule
            this.LabelWiFiModule.AutoEllipsis = true;
            this.LabelWiFiModule.Location = new System.Drawing.Point(278, 22);
            this.LabelWiFiModule.Name = "LabelWiFiModule";
            this.LabelWiFiModule.Size = new System.Drawing.Size(100, 15);
            this.LabelWiFiModule.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditWiFiModule
            this.EditWiFiModule.Enabled = false;
            this.EditWiFiModule.Location = new System.Drawing.Point(380, 19);
            this.EditWiFiModule.Name = "EditWiFiModule";
            this.EditWiFiModule.Size = new System.Drawing.Size(160, 21);
            // LabelWiFiRSSI
            this.LabelWiFiRSSI.AutoEllipsis = true;
            this.LabelWiFiRSSI.Location = new System.Drawing.Point(278, 48);
            this.LabelWiFiRSSI.Name = "LabelWiFiRSSI";
            this.LabelWiFiRSSI.Size = new System.Drawing.Size(100, 15);
            this.LabelWiFiRSSI.Text = "RSSI:";
            this.LabelWiFiRSSI.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // edtWiFiRSSI
            this.edtWiFiRSSI.Enabled = false;
            this.edtWiFiRSSI.Location = new System.Drawing.Point(380, 45);
            this.edtWiFiRSSI.Name = "edtWiFiRSSI";
            this.edtWiFiRSSI.Size = new System.Drawing.Size(160, 21);
            // LabelEAPType
            this.LabelEAPType.AutoEllipsis = true;
            this.LabelEAPType.Location = new System.Drawing.Point(278, 74);
            this.LabelEAPType.Name = "LabelEAPType";
            this.LabelEAPType.Size = new System.Drawing.Size(100, 15);
            this.LabelEAPType.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxEAPType
            this.ComboBoxEAPType.FormattingEnabled = true;
            this.ComboBoxEAPType.Items.AddRange(new object[] {
            "", "TLS", "TTLS", "FAST", "PEAP"});
            this.ComboBoxEAPType.Location = new System.Drawing.Point(380, 70);
            this.ComboBoxEAPType.Name = "ComboBoxEAPType";
            this.ComboBoxEAPType.Size = new System.Drawing.Size(160, 23);
            this.ComboBoxEAPType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged_WiFi);
            this.ComboBoxEAPType.EnabledChanged += new System.EventHandler(this.ComboBox_EnabledChanged_WiFi);
            this.ComboBoxEAPType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxEAPType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelUsername
            this.LabelUsername.AutoEllipsis = true;
            this.LabelUsername.Location = new System.Drawing.Point(278, 100);
            this.LabelUsername.Name = "LabelUsername";
            this.LabelUsername.Size = new System.Drawing.Size(100, 15);
            this.LabelUsername.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditUsername
            this.EditUsername.Location = new System.Drawing.Point(380, 97);
            this.EditUsername.Name = "EditUsername";
            this.EditUsername.Size = new System.Drawing.Size(160, 21);
            this.EditUsername.TextChanged += new System.EventHandler(this.TextBox_TextChanged_WiFi);
            this.EditUsername.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            // LabelPassword
            this.LabelPassword.AutoEllipsis = true;
            this.LabelPassword.Location = new System.Drawing.Point(278, 126);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Size = new System.Drawing.Size(100, 15);
            this.LabelPassword.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditPassword
            this.EditPassword.Location = new System.Drawing.Point(380, 123);
            this.EditPassword.Name = "EditPassword";
            this.EditPassword.Size = new System.Drawing.Size(160, 21);
            this.EditPassword.TextChanged += new System.EventHandler(this.TextBox_TextChanged_WiFi);
            this.EditPassword.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged_WiFi);
            this.EditPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Pwd_KeyPress);
            // LabelFileName
            this.LabelFileName.AutoEllipsis = true;
            this.LabelFileName.Location = new System.Drawing.Point(380, 152);
            this.LabelFileName.Name = "LabelFileName";
            this.LabelFileName.Size = new System.Drawing.Size(110, 15);
            this.LabelFileName.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelBrowse
            this.LabelBrowse.AutoEllipsis = true;
            this.LabelBrowse.Location = new System.Drawing.Point(490, 152);
            this.LabelBrowse.Name = "LabelBrowse";
            this.LabelBrowse.Size = new System.Drawing.Size(56, 15);
            this.LabelBrowse.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelWiFiSrvCerPath
            this.LabelWiFiSrvCerPath.AutoEllipsis = true;
            this.LabelWiFiSrvCerPath.Location = new System.Drawing.Point(278, 178);
            this.LabelWiFiSrvCerPath.Name = "LabelWiFiSrvCerPath";
            this.LabelWiFiSrvCerPath.Size = new System.Drawing.Size(100, 15);
            this.LabelWiFiSrvCerPath.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // edtWiFiSrvCerPath
            this.edtWiFiSrvCerPath.Location = new System.Drawing.Point(380, 175);
            this.edtWiFiSrvCerPath.Name = "edtWiFiSrvCerPath";
            this.edtWiFiSrvCerPath.Size = new System.Drawing.Size(120, 21);
            this.edtWiFiSrvCerPath.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.edtWiFiSrvCerPath.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            // ButtonBrowse1
            this.ButtonBrowse1.Location = new System.Drawing.Point(504, 174);
            this.ButtonBrowse1.Name = "ButtonBrowse1";
            this.ButtonBrowse1.Size = new System.Drawing.Size(38, 23);
            this.ButtonBrowse1.Text = "...";
            this.ButtonBrowse1.UseVisualStyleBackColor = true;
            this.ButtonBrowse1.Click += new System.EventHandler(this.ButtonBrowse_Click);
            this.ButtonBrowse1.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelWiFiClientCerPath
            this.LabelWiFiClientCerPath.AutoEllipsis = true;
            this.LabelWiFiClientCerPath.Location = new System.Drawing.Point(278, 204);
            this.LabelWiFiClientCerPath.Name = "LabelWiFiClientCerPath";
            this.LabelWiFiClientCerPath.Size = new System.Drawing.Size(100, 15);
            this.LabelWiFiClientCerPath.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // edtWiFiClientCerPath
            this.edtWiFiClientCerPath.Location = new System.Drawing.Point(380, 201);
            this.edtWiFiClientCerPath.Name = "edtWiFiClientCerPath";
            this.edtWiFiClientCerPath.Size = new System.Drawing.Size(120, 21);
            this.edtWiFiClientCerPath.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.edtWiFiClientCerPath.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            // ButtonBrowse2
            this.ButtonBrowse2.Location = new System.Drawing.Point(504, 200);
            this.ButtonBrowse2.Name = "ButtonBrowse2";
            this.ButtonBrowse2.Size = new System.Drawing.Size(38, 23);
            this.ButtonBrowse2.Text = "...";
            this.ButtonBrowse2.UseVisualStyleBackColor = true;
            this.ButtonBrowse2.Click += new System.EventHandler(this.ButtonBrowse_Click);
            this.ButtonBrowse2.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelWiFiPrivKeyPath
            this.LabelWiFiPrivKeyPath.AutoEllipsis = true;
            this.LabelWiFiPrivKeyPath.Location = new System.Drawing.Point(278, 230);
            this.LabelWiFiPrivKeyPath.Name = "LabelWiFiPrivKeyPath";
            this.LabelWiFiPrivKeyPath.Size = new System.Drawing.Size(100, 15);
            this.LabelWiFiPrivKeyPath.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // edtWiFiPrivKeyPath
            this.edtWiFiPrivKeyPath.Location = new System.Drawing.Point(380, 227);
            this.edtWiFiPrivKeyPath.Name = "edtWiFiPrivKeyPath";
            this.edtWiFiPrivKeyPath.Size = new System.Drawing.Size(120, 21);
            this.edtWiFiPrivKeyPath.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.edtWiFiPrivKeyPath.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            // ButtonBrowse3
            this.ButtonBrowse3.Location = new System.Drawing.Point(504, 226);
            this.ButtonBrowse3.Name = "ButtonBrowse3";
            this.ButtonBrowse3.Size = new System.Drawing.Size(38, 23);
            this.ButtonBrowse3.Text = "...";
            this.ButtonBrowse3.UseVisualStyleBackColor = true;
            this.ButtonBrowse3.Click += new System.EventHandler(this.ButtonBrowse_Click);
            this.ButtonBrowse3.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelWiFiPACPath
            this.LabelWiFiPACPath.AutoEllipsis = true;
            this.LabelWiFiPACPath.Location = new System.Drawing.Point(278, 256);
            this.LabelWiFiPACPath.Name = "LabelWiFiPACPath";
            this.LabelWiFiPACPath.Size = new System.Drawing.Size(100, 15);
            this.LabelWiFiPACPath.Text = "PAC File:";
            this.LabelWiFiPACPath.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // edtWiFiPACPath
            this.edtWiFiPACPath.Location = new System.Drawing.Point(380, 253);
            this.edtWiFiPACPath.Name = "edtWiFiPACPath";
            this.edtWiFiPACPath.Size = new System.Drawing.Size(120, 21);
            this.edtWiFiPACPath.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.edtWiFiPACPath.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            // ButtonBrowse4
            this.ButtonBrowse4.Location = new System.Drawing.Point(504, 252);
            this.ButtonBrowse4.Name = "ButtonBrowse4";
            this.ButtonBrowse4.Size = new System.Drawing.Size(38, 23);
            this.ButtonBrowse4.Text = "...";
            this.ButtonBrowse4.UseVisualStyleBackColor = true;
            this.ButtonBrowse4.Click += new System.EventHandler(this.ButtonBrowse_Click);
            this.ButtonBrowse4.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // tabPage5
            this.tabPage5.Controls.Add(this.groupBox_Eth_DHCP);
            this.tabPage5.Controls.Add(this.groupBox_Eth_PrinterName);
            this.tabPage5.Controls.Add(this.groupBox_Eth_DNS);
            this.tabPage5.Controls.Add(this.groupBox_Eth_Rawport);
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            // groupBox_Eth_DNS
            this.groupBox_Eth_DNS.Controls.Add(this.LabelDNS0);
            this.groupBox_Eth_DNS.Controls.Add(this.EditDNS0);
            this.groupBox_Eth_DNS.Controls.Add(this.LabelDNS1);
            this.groupBox_Eth_DNS.Controls.Add(this.EditDNS1);
            this.groupBox_Eth_DNS.Controls.Add(this.ButtonEthDNSSet);
            this.groupBox_Eth_DNS.Location = new System.Drawing.Point(13, 182);
            this.groupBox_Eth_DNS.Name = "groupBox_Eth_DNS";
            this.groupBox_Eth_DNS.Size = new System.Drawing.Size(460, 68);
            this.groupBox_Eth_DNS.TabStop = false;
            // LabelDNS0
            this.LabelDNS0.AutoEllipsis = true;
            this.LabelDNS0.Location = new System.Drawing.Point(18, 19);
            this.LabelDNS0.Name = "LabelDNS0";
            this.LabelDNS0.Size = new System.Drawing.Size(150, 15);
            this.LabelDNS0.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditDNS0
            this.EditDNS0.Enabled = false;
            this.EditDNS0.Location = new System.Drawing.Point(169, 16);
            this.EditDNS0.Name = "EditDNS0";
            this.EditDNS0.Size = new System.Drawing.Size(160, 21);
            this.EditDNS0.TextChanged += new System.EventHandler(this.TextBox_TextChanged_ETHDHCP);
            this.EditDNS0.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            // LabelDNS1
            this.LabelDNS1.AutoEllipsis = true;
            this.LabelDNS1.Location = new System.Drawing.Point(18, 45);
            this.LabelDNS1.Name = "LabelDNS1";
            this.LabelDNS1.Size = new System.Drawing.Size(150, 15);
            this.LabelDNS1.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditDNS1
            this.EditDNS1.Enabled = false;
            this.EditDNS1.Location = new System.Drawing.Point(169, 42);
            this.EditDNS1.Name = "EditDNS1";
            this.EditDNS1.Size = new System.Drawing.Size(160, 21);
            this.EditDNS1.TextChanged += new System.EventHandler(this.TextBox_TextChanged_ETHDHCP);
            this.EditDNS1.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            // ButtonEthDNSSet
            this.ButtonEthDNSSet.Location = new System.Drawing.Point(354, 22);
            this.ButtonEthDNSSet.Name = "ButtonEthDNSSet";
            this.ButtonEthDNSSet.Size = new System.Drawing.Size(80, 30);
            this.ButtonEthDNSSet.Text = "Set";
            this.ButtonEthDNSSet.UseVisualStyleBackColor = true;
            this.ButtonEthDNSSet.Click += new System.EventHandler(this.ButtonEthDNSSet_Click);
            this.ButtonEthDNSSet.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // groupBox_Eth_Rawport
            this.groupBox_Eth_Rawport.Controls.Add(this.LabelRawPort);
            this.groupBox_Eth_Rawport.Controls.Add(this.EditRawPort);
            this.groupBox_Eth_Rawport.Controls.Add(this.ButtonEthPortSet);
            this.groupBox_Eth_Rawport.Location = new System.Drawing.Point(13, 304);
            this.groupBox_Eth_Rawport.Name = "groupBox_Eth_Rawport";
            this.groupBox_Eth_Rawport.Size = new System.Drawing.Size(460, 50);
            this.groupBox_Eth_Rawport.TabStop = false;
            // EditRawPort
            this.EditRawPort.Location = new System.Drawing.Point(169, 17);
            this.EditRawPort.Name = "EditRawPort";
            this.EditRawPort.Size = new System.Drawing.Size(160, 21);
            // ButtonEthPortSet
            this.ButtonEthPortSet.Location = new System.Drawing.Point(354, 13);
            this.ButtonEthPortSet.Name = "ButtonEthPortSet";
            this.ButtonEthPortSet.Size = new System.Drawing.Size(80, 30);
            this.ButtonEthPortSet.UseVisualStyleBackColor = true;
            this.ButtonEthPortSet.Click += new System.EventHandler(this.ButtonEthPortSet_Click);
            this.ButtonEthPortSet.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // RadioSyncClockOn
            this.RadioSyncClockOn.AutoSize = true;
            this.RadioSyncClockOn.Location = new System.Drawing.Point(190, 15);
            this.RadioSyncClockOn.Name = "RadioSyncClockOn";
            this.RadioSyncClockOn.Size = new System.Drawing.Size(43, 19);
            this.RadioSyncClockOn.CheckedChanged += new System.EventHandler(this.RadioGroup_CheckedChanged);
            this.RadioSyncClockOn.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditSNTPServer1
            this.EditSNTPServer1.Location = new System.Drawing.Point(190, 43);
            this.EditSNTPServer1.Name = "EditSNTPServer1";
            this.EditSNTPServer1.Size = new System.Drawing.Size(223, 21);
            this.EditSNTPServer1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // EditSNTPServer2
            this.EditSNTPServer2.Location = new System.Drawing.Point(190, 70);
            this.EditSNTPServer2.Name = "EditSNTPServer2";
            this.EditSNTPServer2.Size = new System.Drawing.Size(223, 21);
            this.EditSNTPServer2.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // EditSNTPServer3
            this.EditSNTPServer3.Location = new System.Drawing.Point(190, 97);
            this.EditSNTPServer3.Name = "EditSNTPServer3";
            this.EditSNTPServer3.Size = new System.Drawing.Size(223, 21);
            this.EditSNTPServer3.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // tabControl3
            this.tabControl3.Controls.Add(this.emu_Page1);
            this.tabControl3.Controls.Add(this.emu_Page2);
            this.tabControl3.Location = new System.Drawing.Point(6, 6);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.Size = new System.Drawing.Size(717, 555);
            // emu_Page1
            this.emu_Page1.Controls.Add(this.LabelDarknessZ);
            this.emu_Page1.Controls.Add(this.EditDarknessZ);
            this.emu_Page1.Controls.Add(this.LabelDarknessZRange);
            this.emu_Page1.Controls.Add(this.LabelPrintSpeedZ);
            this.emu_Page1.Controls.Add(this.EditPrintSpeedZ);
            this.emu_Page1.Controls.Add(this.LabelTearOffZ);
            this.emu_Page1.Controls.Add(this.EditTearOffZ);
            this.emu_Page1.Controls.Add(this.label4);
            this.emu_Page1.Controls.Add(this.LabelPrintModeZ);
            this.emu_Page1.Controls.Add(this.ComboBoxPrintModeZ);
            this.emu_Page1.Controls.Add(this.LabelPrintWidthZ);
            this.emu_Page1.Controls.Add(this.EditPrintWidthZ);
            this.emu_Page1.Controls.Add(this.LabelUnit5);
            this.emu_Page1.Controls.Add(this.LabelControlPrefixZ);
            this.emu_Page1.Controls.Add(this.EditControlPrefixZ);
            this.emu_Page1.Controls.Add(this.EditFormatPrefixZ);
            this.emu_Page1.Controls.Add(this.LabelFormatPrefixZ);
            this.emu_Page1.Controls.Add(this.LabelDelimiterCharZ);
            this.emu_Page1.Controls.Add(this.EditDelimiterCharZ);
            this.emu_Page1.Controls.Add(this.LabelMediaPowerUpZ);
            this.emu_Page1.Controls.Add(this.ComboBoxMediaPowerUpZ);
            this.emu_Page1.Controls.Add(this.LabelHeadCloseZ);
            this.emu_Page1.Controls.Add(this.ComboBoxHeadCloseZ);
            this.emu_Page1.Controls.Add(this.LabelLabelTopZ);
            this.emu_Page1.Controls.Add(this.EditLabelTopZ);
            this.emu_Page1.Controls.Add(this.label5);
            this.emu_Page1.Controls.Add(this.LabelLeftPositionZ);
            this.emu_Page1.Controls.Add(this.EditLeftPositionZ);
            this.emu_Page1.Controls.Add(this.label7);
            this.emu_Page1.BackColor = System.Drawing.SystemColors.Control;
            this.emu_Page1.Location = new System.Drawing.Point(4, 24);
            this.emu_Page1.Name = "emu_Page1";
            this.emu_Page1.Padding = new System.Windows.Forms.Padding(3);
            this.emu_Page1.Text = "Z";
            // LabelFormatPrefixZ
            this.LabelFormatPrefixZ.AutoEllipsis = true;
            this.LabelFormatPrefixZ.Location = new System.Drawing.Point(21, 165);
            this.LabelFormatPrefixZ.Name = "LabelFormatPrefixZ";
            this.LabelFormatPrefixZ.Size = new System.Drawing.Size(150, 15);
            this.LabelFormatPrefixZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelDelimiterCharZ
            this.LabelDelimiterCharZ.AutoEllipsis = true;
            this.LabelDelimiterCharZ.Location = new System.Drawing.Point(21, 190);
            this.LabelDelimiterCharZ.Name = "LabelDelimiterCharZ";
            this.LabelDelimiterCharZ.Size = new System.Drawing.Size(150, 15);
            this.LabelDelimiterCharZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditDelimiterCharZ
            this.EditDelimiterCharZ.Location = new System.Drawing.Point(174, 186);
            this.EditDelimiterCharZ.MaxLength = 1;
            this.EditDelimiterCharZ.Name = "EditDelimiterCharZ";
            this.EditDelimiterCharZ.Size = new System.Drawing.Size(50, 21);
            this.EditDelimiterCharZ.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // LabelMediaPowerUpZ
            this.LabelMediaPowerUpZ.AutoEllipsis = true;
            this.LabelMediaPowerUpZ.Location = new System.Drawing.Point(21, 215);
            this.LabelMediaPowerUpZ.Name = "LabelMediaPowerUpZ";
            this.LabelMediaPowerUpZ.Size = new System.Drawing.Size(150, 15);
            this.LabelMediaPowerUpZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxMediaPowerUpZ
            this.ComboBoxMediaPowerUpZ.FormattingEnabled = true;
            this.ComboBoxMediaPowerUpZ.Items.AddRange(new object[] {
            ""});
            this.ComboBoxMediaPowerUpZ.Location = new System.Drawing.Point(174, 211);
            this.ComboBoxMediaPowerUpZ.Name = "ComboBoxMediaPowerUpZ";
            this.ComboBoxMediaPowerUpZ.Size = new System.Drawing.Size(120, 23);
            this.ComboBoxMediaPowerUpZ.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxMediaPowerUpZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxMediaPowerUpZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelHeadCloseZ
            this.LabelHeadCloseZ.AutoEllipsis = true;
            this.LabelHeadCloseZ.Location = new System.Drawing.Point(21, 240);
            this.LabelHeadCloseZ.Name = "LabelHeadCloseZ";
            this.LabelHeadCloseZ.Size = new System.Drawing.Size(150, 15);
            this.LabelHeadCloseZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxHeadCloseZ
            this.ComboBoxHeadCloseZ.FormattingEnabled = true;
            this.ComboBoxHeadCloseZ.Items.AddRange(new object[] {
            ""});
            this.ComboBoxHeadCloseZ.Location = new System.Drawing.Point(174, 236);
            this.ComboBoxHeadCloseZ.Name = "ComboBoxHeadCloseZ";
            this.ComboBoxHeadCloseZ.Size = new System.Drawing.Size(120, 23);
            this.ComboBoxHeadCloseZ.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxHeadCloseZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxHeadCloseZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelLabelTopZ
            this.LabelLabelTopZ.AutoEllipsis = true;
            this.LabelLabelTopZ.Location = new System.Drawing.Point(21, 265);
            this.LabelLabelTopZ.Name = "LabelLabelTopZ";
            this.LabelLabelTopZ.Size = new System.Drawing.Size(150, 15);
            this.LabelLabelTopZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditLabelTopZ
            this.EditLabelTopZ.Location = new System.Drawing.Point(174, 261);
            this.EditLabelTopZ.Name = "EditLabelTopZ";
            this.EditLabelTopZ.Size = new System.Drawing.Size(50, 21);
            this.EditLabelTopZ.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // label5
            this.label5.AutoEllipsis = true;
            this.label5.Location = new System.Drawing.Point(230, 265);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 15);
            this.label5.Text = "-120 ~ 120";
            this.label5.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelLeftPositionZ
            this.LabelLeftPositionZ.AutoEllipsis = true;
            this.LabelLeftPositionZ.Location = new System.Drawing.Point(21, 290);
            this.LabelLeftPositionZ.Name = "LabelLeftPositionZ";
            this.LabelLeftPositionZ.Size = new System.Drawing.Size(150, 15);
            this.LabelLeftPositionZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditLeftPositionZ
            this.EditLeftPositionZ.Location = new System.Drawing.Point(174, 286);
            this.EditLeftPositionZ.Name = "EditLeftPositionZ";
            this.EditLeftPositionZ.Size = new System.Drawing.Size(50, 21);
            this.EditLeftPositionZ.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // label7
            this.label7.AutoEllipsis = true;
            this.label7.Location = new System.Drawing.Point(230, 290);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 15);
            this.label7.Text = "-9999 ~ 9999";
            this.label7.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelTPHCareOn
            this.LabelTPHCareOn.AutoEllipsis = true;
            this.LabelTPHCareOn.Location = new System.Drawing.Point(20, 23);
            this.LabelTPHCareOn.Name = "LabelTPHCareOn";
            this.LabelTPHCareOn.Size = new System.Drawing.Size(250, 15);
            this.LabelTPHCareOn.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ComboBoxBadDotScan
            this.ComboBoxBadDotScan.FormattingEnabled = true;
            this.ComboBoxBadDotScan.Items.AddRange(new object[] {
            ""});
            this.ComboBoxBadDotScan.Location = new System.Drawing.Point(280, 20);
            this.ComboBoxBadDotScan.Name = "ComboBoxBadDotScan";
            this.ComboBoxBadDotScan.Size = new System.Drawing.Size(80, 23);
            this.ComboBoxBadDotScan.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxBadDotScan.EnabledChanged += new System.EventHandler(this.ComboBox_EnabledChanged);
            this.ComboBoxBadDotScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxBadDotScan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            // LabelTPHBadDot
            this.LabelTPHBadDot.AutoEllipsis = true;
            this.LabelTPHBadDot.Location = new System.Drawing.Point(20, 53);
            this.LabelTPHBadDot.Name = "LabelTPHBadDot";
            this.LabelTPHBadDot.Size = new System.Drawing.Size(250, 15);
            this.LabelTPHBadDot.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBadDotNow
            this.EditBadDotNow.Location = new System.Drawing.Point(280, 50);
            this.EditBadDotNow.Name = "EditBadDotNow";
            this.EditBadDotNow.ReadOnly = true;
            this.EditBadDotNow.Size = new System.Drawing.Size(80, 21);
            // LabelCurrent
            this.LabelCurrent.AutoEllipsis = true;
            this.LabelCurrent.Location = new System.Drawing.Point(366, 53);
            this.LabelCurrent.Name = "LabelCurrent";
            this.LabelCurrent.Size = new System.Drawing.Size(150, 15);
            this.LabelCurrent.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelTPHDotNumber
            this.LabelTPHDotNumber.AutoEllipsis = true;
            this.LabelTPHDotNumber.Location = new System.Drawing.Point(20, 83);
            this.LabelTPHDotNumber.Name = "LabelTPHDotNumber";
            this.LabelTPHDotNumber.Size = new System.Drawing.Size(250, 15);
            this.LabelTPHDotNumber.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBadDotNum
            this.EditBadDotNum.Location = new System.Drawing.Point(280, 80);
            this.EditBadDotNum.Name = "EditBadDotNum";
            this.EditBadDotNum.Size = new System.Drawing.Size(80, 21);
            this.EditBadDotNum.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.EditBadDotNum.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            // LabelWarningCondition
            this.LabelWarningCondition.AutoEllipsis = true;
            this.LabelWarningCondition.Location = new System.Drawing.Point(366, 83);
            this.LabelWarningCondition.Name = "LabelWarningCondition";
            this.LabelWarningCondition.Size = new System.Drawing.Size(150, 15);
            this.LabelWarningCondition.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonConditionPlusOne
            this.ButtonConditionPlusOne.Location = new System.Drawing.Point(520, 76);
            this.ButtonConditionPlusOne.Name = "ButtonConditionPlusOne";
            this.ButtonConditionPlusOne.Size = new System.Drawing.Size(200, 30);
            this.ButtonConditionPlusOne.UseVisualStyleBackColor = true;
            this.ButtonConditionPlusOne.Click += new System.EventHandler(this.ButtonConditionPlusOne_Click);
            this.ButtonConditionPlusOne.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonGetTphBadDotInfo
            this.ButtonGetTphBadDotInfo.Location = new System.Drawing.Point(20, 118);
            this.ButtonGetTphBadDotInfo.Name = "ButtonGetTphBadDotInfo";
            this.ButtonGetTphBadDotInfo.Size = new System.Drawing.Size(200, 30);
            this.ButtonGetTphBadDotInfo.UseVisualStyleBackColor = true;
            this.ButtonGetTphBadDotInfo.Click += new System.EventHandler(this.ButtonGetTphBadDotInfo_Click);
            this.ButtonGetTphBadDotInfo.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonSelftestPattern
            this.ButtonSelftestPattern.Location = new System.Drawing.Point(230, 118);
            this.ButtonSelftestPattern.Name = "ButtonSelftestPattern";
            this.ButtonSelftestPattern.Size = new System.Drawing.Size(200, 30);
            this.ButtonSelftestPattern.UseVisualStyleBackColor = true;
            this.ButtonSelftestPattern.Click += new System.EventHandler(this.ButtonSelftestPattern_Click);
            this.ButtonSelftestPattern.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // ButtonSaveImg
            this.ButtonSaveImg.Location = new System.Drawing.Point(440, 118);
            this.ButtonSaveImg.Name = "ButtonSaveImg";
            this.ButtonSaveImg.Size = new System.Drawing.Size(150, 30);
            this.ButtonSaveImg.UseVisualStyleBackColor = true;
            this.ButtonSaveImg.Click += new System.EventHandler(this.ButtonSaveImg_Click);
            this.ButtonSaveImg.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // PanelTPHBadDotShow
            this.PanelTPHBadDotShow.Controls.Add(this.PicTPHBadDotShow);
            this.PanelTPHBadDotShow.AutoScroll = true;
            this.PanelTPHBadDotShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelTPHBadDotShow.Location = new System.Drawing.Point(20, 158);
            this.PanelTPHBadDotShow.Name = "PanelTPHBadDotShow";
            this.PanelTPHBadDotShow.Size = new System.Drawing.Size(712, 430);
            // PicTPHBadDotShow
            this.PicTPHBadDotShow.Location = new System.Drawing.Point(0, 0);
            this.PicTPHBadDotShow.Name = "PicTPHBadDotShow";
            this.PicTPHBadDotShow.Size = new System.Drawing.Size(100, 100);
            this.PicTPHBadDotShow.TabStop = false;
            // LabelBattery_SN
            this.LabelBattery_SN.AutoEllipsis = true;
            this.LabelBattery_SN.Location = new System.Drawing.Point(20, 23);
            this.LabelBattery_SN.Name = "LabelBattery_SN";
            this.LabelBattery_SN.Size = new System.Drawing.Size(200, 15);
            this.LabelBattery_SN.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBattery_SN
            this.EditBattery_SN.Enabled = false;
            this.EditBattery_SN.Location = new System.Drawing.Point(230, 20);
            this.EditBattery_SN.Name = "EditBattery_SN";
            this.EditBattery_SN.Size = new System.Drawing.Size(160, 21);
            // LabelBattery_Voltage
            this.LabelBattery_Voltage.AutoEllipsis = true;
            this.LabelBattery_Voltage.Location = new System.Drawing.Point(20, 53);
            this.LabelBattery_Voltage.Name = "LabelBattery_Voltage";
            this.LabelBattery_Voltage.Size = new System.Drawing.Size(200, 15);
            this.LabelBattery_Voltage.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBattery_Voltage
            this.EditBattery_Voltage.Enabled = false;
            this.EditBattery_Voltage.Location = new System.Drawing.Point(230, 50);
            this.EditBattery_Voltage.Name = "EditBattery_Voltage";
            this.EditBattery_Voltage.Size = new System.Drawing.Size(160, 21);
            // label37
            this.label37.AutoEllipsis = true;
            this.label37.Location = new System.Drawing.Point(396, 53);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(60, 15);
            this.label37.Text = "mV";
            this.label37.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelBattery_Capacity
            this.LabelBattery_Capacity.AutoEllipsis = true;
            this.LabelBattery_Capacity.Location = new System.Drawing.Point(20, 83);
            this.LabelBattery_Capacity.Name = "LabelBattery_Capacity";
            this.LabelBattery_Capacity.Size = new System.Drawing.Size(200, 15);
            this.LabelBattery_Capacity.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBattery_Capacity
            this.EditBattery_Capacity.Enabled = false;
            this.EditBattery_Capacity.Location = new System.Drawing.Point(230, 80);
            this.EditBattery_Capacity.Name = "EditBattery_Capacity";
            this.EditBattery_Capacity.Size = new System.Drawing.Size(160, 21);
            // label38
            this.label38.AutoEllipsis = true;
            this.label38.Location = new System.Drawing.Point(396, 83);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(60, 15);
            this.label38.Text = "%";
            this.label38.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelBattery_Temperature
            this.LabelBattery_Temperature.AutoEllipsis = true;
            this.LabelBattery_Temperature.Location = new System.Drawing.Point(20, 113);
            this.LabelBattery_Temperature.Name = "LabelBattery_Temperature";
            this.LabelBattery_Temperature.Size = new System.Drawing.Size(200, 15);
            this.LabelBattery_Temperature.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBattery_Temperature
            this.EditBattery_Temperature.Enabled = false;
            this.EditBattery_Temperature.Location = new System.Drawing.Point(230, 110);
            this.EditBattery_Temperature.Name = "EditBattery_Temperature";
            this.EditBattery_Temperature.Size = new System.Drawing.Size(160, 21);
            // label39
            this.label39.AutoEllipsis = true;
            this.label39.Location = new System.Drawing.Point(396, 113);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(60, 15);
            this.label39.Text = "°C";
            this.label39.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelBattery_Discharged
            this.LabelBattery_Discharged.AutoEllipsis = true;
            this.LabelBattery_Discharged.Location = new System.Drawing.Point(20, 143);
            this.LabelBattery_Discharged.Name = "LabelBattery_Discharged";
            this.LabelBattery_Discharged.Size = new System.Drawing.Size(200, 15);
            this.LabelBattery_Discharged.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBattery_Discharged
            this.EditBattery_Discharged.Enabled = false;
            this.EditBattery_Discharged.Location = new System.Drawing.Point(230, 140);
            this.EditBattery_Discharged.Name = "EditBattery_Discharged";
            this.EditBattery_Discharged.Size = new System.Drawing.Size(160, 21);
            // LabelTimes
            this.LabelTimes.AutoEllipsis = true;
            this.LabelTimes.Location = new System.Drawing.Point(396, 143);
            this.LabelTimes.Name = "LabelTimes";
            this.LabelTimes.Size = new System.Drawing.Size(60, 15);
            this.LabelTimes.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // LabelBattery_MDate
            this.LabelBattery_MDate.AutoEllipsis = true;
            this.LabelBattery_MDate.Location = new System.Drawing.Point(20, 173);
            this.LabelBattery_MDate.Name = "LabelBattery_MDate";
            this.LabelBattery_MDate.Size = new System.Drawing.Size(200, 15);
            this.LabelBattery_MDate.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBattery_MDate
            this.EditBattery_MDate.Enabled = false;
            this.EditBattery_MDate.Location = new System.Drawing.Point(230, 170);
            this.EditBattery_MDate.Name = "EditBattery_MDate";
            this.EditBattery_MDate.Size = new System.Drawing.Size(160, 21);
            // LabelBattery_Healthy
            this.LabelBattery_Healthy.AutoEllipsis = true;
            this.LabelBattery_Healthy.Location = new System.Drawing.Point(20, 203);
            this.LabelBattery_Healthy.Name = "LabelBattery_Healthy";
            this.LabelBattery_Healthy.Size = new System.Drawing.Size(200, 15);
            this.LabelBattery_Healthy.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // EditBattery_Healthy
            this.EditBattery_Healthy.Enabled = false;
            this.EditBattery_Healthy.Location = new System.Drawing.Point(230, 200);
            this.EditBattery_Healthy.Name = "EditBattery_Healthy";
            this.EditBattery_Healthy.Size = new System.Drawing.Size(160, 21);
            // PrinterConfig
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 672);
            this.Controls.Add(this.panel_Scroll);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.MaximizeBox = false;
            this.Name = "PrinterConfig";
            this.ShowIcon = false;
            this.Text = "Printer Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrinterConfig_FormClosing);
            this.Load += new System.EventHandler(this.PrinterConfig_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
