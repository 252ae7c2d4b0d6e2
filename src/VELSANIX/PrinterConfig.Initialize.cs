/*
 * Prepares the printer configuration form for its first display. It resets the in-memory
 * configuration record, turns on six feature flags, and then fills every caption and drop-down
 * list from the localized string table Global.language_data. The steps run in a set order:
 * InitialTag, then the reset of _config, then the flags, then captions and combo box items. Each
 * combo box has its items appended in a fixed order and is then set to index 0, so that order
 * decides what each SelectedIndex means to any code that later reads or sets these controls.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Linq;


namespace VELSANIX
{
    public partial class PrinterConfig : Form
    {
        /// <summary>
        /// Builds the form's starting state in one pass and returns nothing. Items are appended to
        /// the combo boxes, not replaced, so calling this twice on the same form would list every
        /// choice twice. Each Global.language_data lookup is followed by ToString(), so every key
        /// used here must map to a non-null value. A null value throws NullReferenceException and
        /// leaves the later controls unset.
        /// </summary>
        void Initialize()
        {
            // InitialTag runs before _config is reset a few lines below, so any value it stores
            // into _config does not survive. Only its effects outside _config remain.
            InitialTag();

            // Resetting to default zeroes every field of the configuration struct. The flags set
            // to 1 below are the only ones that start non-zero, so any field added to
            // PrinterConfigStruct starts at 0 unless a line is added here.
            _config = default(PrinterConfigStruct);
            // This is a shared global flag. It is set to true here and nothing in this method
            // clears it, so it is still true after Initialize returns.
            Global.ConfigurationPageIsShow = true;

            // These assignments must come after the reset above. If any of them moved before it,
            // the reset would put that flag back to 0.
            _config.IsBT = 1;
            _config.IsWiFi = 1;
            _config.IsEthernet = 1;
            _config.IsSMTP = 1;
            _config.IsSNTP = 1;
            _config.DotScanReady = 1;

            // The form title, the configuration tab and the configuration group box all use the
            // key 'Printer Configuration', so changing that one table entry relabels all three.
            this.Text = Global.language_data["Printer Configuration"].ToString();
            // Field labels get a ':' appended after translation. A table entry that already ends
            // in a colon would therefore show two.
            label_Unit.Text = Global.language_data["Unit"].ToString() + ":";
            // The unit list holds exactly two items in this order: index 0 is the translated 'mm'
            // and index 1 is the translated 'inch'.
            comboBox_Unit.Items.Add(Global.language_data["mm"].ToString());
            comboBox_Unit.Items.Add(Global.language_data["inch"].ToString());
            // The starting unit follows the current Windows region. When
            // RegionInfo.CurrentRegion.IsMetric is true the box shows the translated 'mm',
            // otherwise the translated 'inch'. The choice is made through Text, not SelectedIndex,
            // and it matches the items above because both come from the same two keys.
            comboBox_Unit.Text = System.Globalization.RegionInfo.CurrentRegion.IsMetric ? Global.language_data["mm"].ToString() : Global.language_data["inch"].ToString();
            
            // Tab and button captions are plain translations with no colon appended.
            TabSheet_Config.Text = Global.language_data["Printer Configuration"].ToString();
            TabSheet_Emulation.Text = Global.language_data["Emulation"].ToString();
            TabSheet_TPHCare.Text = Global.language_data["TPH Care"].ToString();
            TabSheet_Battery.Text = Global.language_data["Smart Battery"].ToString();
            ButtonConfigSave.Text = Global.language_data["Save"].ToString();
            ButtonConfigLoad.Text = Global.language_data["Load"].ToString();
            ButtonConfigGet.Text = Global.language_data["Get"].ToString();
            ButtonConfigSet.Text = Global.language_data["Set"].ToString();
            GroupBoxPrinterFunction.Text = Global.language_data["Printer Function"].ToString();
            ButtonSensorCalibrate.Text = Global.language_data["Calibration"].ToString();
            ButtonRTC.Text = Global.language_data["RTC Setup"].ToString();
            ButtonInitial.Text = Global.language_data["Factory Default"].ToString();
            ButtonRestPrinter.Text = Global.language_data["Reset Printer"].ToString();
            ButtonTestPage.Text = Global.language_data["Print Test Page"].ToString();
            ButtonSelfTest.Text = Global.language_data["Configuration Page"].ToString();
            ButtonDump.Text = Global.language_data["Dump Text"].ToString();
            ButtonIgnoreAuto.Text = Global.language_data["Ignore AUTO.BAS"].ToString();
            ButtonLineModeOut.Text = Global.language_data["Exit Line Mode"].ToString();
            ButtonLineModeIn.Text = Global.language_data["Enter Line Mode"].ToString();
            ButtonWifiInitial.Text = Global.language_data["Wi-Fi Default"].ToString();
            buttonGetStatus.Text = Global.language_data["Get Status"].ToString();
            //GroupBoxPrinter_ConFiguration
            GroupBoxPrinter_ConFiguration.Text = Global.language_data["Printer Configuration"].ToString();
            // The read-only information fields of the configuration group get colon-suffixed
            // captions, while the unit caption 'm' beside the ribbon value gets none.
            LabelVersion.Text = Global.language_data["Version"].ToString() + ":";
            LabelSerial.Text = Global.language_data["Serial No."].ToString() + ":";
            LabelChecksum.Text = Global.language_data["Checksum"].ToString() + ":";
            LabelRemainingRibbon.Text = Global.language_data["Ribbon Remaining"].ToString() + ":";
            LabelUnit4.Text = Global.language_data["m"].ToString();
            LabelQuantity.Text = Global.language_data["Label Count"].ToString() + ":";
            LabelCuttingCounter.Text = Global.language_data["Cutting Counter"].ToString() + ":";
            LabelMilage.Text = Global.language_data["Mileage (Km)"].ToString() + ":";
            LabelTPHSerial.Text = Global.language_data["TPH Serial Number"].ToString() + ":";
            LabelTPHOdometer.Text = Global.language_data["TPH Odometer"].ToString() + ":";
            LabelCutterSerial.Text = Global.language_data["Cutter Serial Number"].ToString() + ":";
            // Both reset buttons share the single key 'Reset', so one table entry labels both.
            ButtonResetC.Text = Global.language_data["Reset"].ToString();
            ButtonResetM.Text = Global.language_data["Reset"].ToString();
            // Captions for the 'Common' settings page follow. The three 'dot' unit labels all use
            // the same key.
            tabPage1.Text = Global.language_data["Common"].ToString();
            LabelSpeed.Text = Global.language_data["Speed"].ToString() + ":";
            LabelDensity.Text = Global.language_data["Density"].ToString() + ":";
            LabelWidth.Text = Global.language_data["Paper Width"].ToString() + ":";
            LabelHeight.Text = Global.language_data["Paper Height"].ToString() + ":";
            LabelSensorType.Text = Global.language_data["Media Sensor"].ToString() + ":";
            LabelVerticalGap.Text = Global.language_data["Gap"].ToString() + ":";
            LabelPrintOut.Text = Global.language_data["Post-Print Action"].ToString() + ":";
            LabelReference.Text = Global.language_data["Reference"].ToString() + ":";
            LabelDirection.Text = Global.language_data["Direction"].ToString() + ":";
            LabelOffset.Text = Global.language_data["Offset"].ToString() + ":";
            LabelUnit14.Text = Global.language_data["dot"].ToString();
            LabelUnit15.Text = Global.language_data["dot"].ToString();
            LabelUnit16.Text = Global.language_data["dot"].ToString();
            LabelShiftX.Text = Global.language_data["Shift X"].ToString() + ":";
            LabelShiftY.Text = Global.language_data["Shift Y"].ToString() + ":";
            LabelCodePage.Text = Global.language_data["Code Page"].ToString() + ":";
            LabelCountryCode.Text = Global.language_data["Country Code"].ToString() + ":";
            LabelRibbon.Text = Global.language_data["Ribbon"].ToString() + ":";
            LabelRibbonSensor.Text = Global.language_data["Ribbon Sensor"].ToString() + ":";
            LabelRibbonEncoder.Text = Global.language_data["Ribbon Encoder Err."].ToString() + ":";
            LabelHead.Text = Global.language_data["Head-up Sensor"].ToString() + ":";
            LabelReprint.Text = Global.language_data["Reprint After Error"].ToString() + ":";
            LabelMaximumLength.Text = Global.language_data["Maximum Length"].ToString() + ":";
            LabelGapInten.Text = Global.language_data["Gap Inten."].ToString() + ":";
            LabelBlineInten.Text = Global.language_data["Bline Inten."].ToString() + ":";
            LabelContinuousInten.Text = Global.language_data["Continuous Inten."].ToString() + ":";
            LabelThresholdDetection.Text = Global.language_data["Threshold Detection"].ToString() + ":";
            LabelPrintQuality.Text = Global.language_data["Print Quality"].ToString() + ":";
            // Standby and sleep labels are followed by their unit labels, 'secs' and 'mins', which
            // carry no colon.
            LabelStandByTime.Text = Global.language_data["Standby Time"].ToString() + ":";
            LabelSleepTime.Text = Global.language_data["Sleep Time"].ToString() + ":";
            LabelUnit10.Text = Global.language_data["secs"].ToString();
            LabelUnit11.Text = Global.language_data["mins"].ToString();
            // Each range hint joins a fixed numeric part with one translated word. If the table
            // maps 'OFF' to 'OFF', LabelUnit12 reads '(1~65534, 0: OFF)' and LabelUnit13 reads
            // '(10~65534, 0: OFF)'. Only the word changes with language; the numbers and the '~'
            // stay as written.
            LabelUnit12.Text = "(1~65534, 0: "+Global.language_data["OFF"].ToString()+")";
            LabelUnit13.Text = "(10~65534, 0: "+Global.language_data["OFF"].ToString()+")";
            // Serial-port field labels get their captions here. Their combo boxes are filled
            // further down.
            LabelBaudrate.Text = Global.language_data["Baud Rate"].ToString() + ":";
            LabelDataBit.Text = Global.language_data["Data Bits"].ToString() + ":";
            LabelParity.Text = Global.language_data["Parity Check"].ToString() + ":";
            LabelStopBit.Text = Global.language_data["Stop Bit(s)"].ToString() + ":";
            // Bluetooth page captions cover the built-in module fields, the external module group
            // and the XPico270 group with its enable and disable buttons.
            tabPage3.Text = Global.language_data["Bluetooth"].ToString();
            GroupBoxBluetooth_Internal.Text = Global.language_data["Built-in Bluetooth Information"].ToString();
            LabelBTName.Text = Global.language_data["BT Name"].ToString() + ":";
            LabelBTPairMode.Text = Global.language_data["BT Pair Mode"].ToString() + ":";
            LabelBTPinCode.Text = Global.language_data["BT Pin Code"].ToString() + ":";
            LabelBTMac.Text = Global.language_data["BT MAC Address"].ToString() + ":";
            LabelBTModule.Text = Global.language_data["BT Version"].ToString() + ":";
            groupBox_ExtBT.Text = Global.language_data["External Bluetooth Module"].ToString();
            ButtonExtBT.Text = Global.language_data["Setup"].ToString();
            groupBox_XPico270_BT.Text = Global.language_data["XPico270 Module"].ToString();
            ButtonEnableXPicoBT.Text = Global.language_data["Enable BT"].ToString();
            ButtonDisableXPicoBT.Text = Global.language_data["Disable BT"].ToString();
            // Wi-Fi module captions follow. The same keys, such as 'IP Address' and 'Subnet Mask',
            // are reused later for the Ethernet labels.
            gbWirelessPortable.Text = Global.language_data["Wi-Fi Module"].ToString();
            LabelWiFiSSID.Text = Global.language_data["SSID"].ToString() + ":";
            LabelWiFiEncryption.Text = Global.language_data["Encryption"].ToString() + ":";
            LabelWiFiKey.Text = Global.language_data["Key"].ToString() + ":";
            LabelWiFiDHCP.Text = Global.language_data["DHCP"].ToString() + ":";
            LabelWiFiIP.Text = Global.language_data["IP Address"].ToString() + ":";
            LabelWiFiMask.Text = Global.language_data["Subnet Mask"].ToString() + ":";
            LabelWiFiGateway.Text = Global.language_data["Gateway"].ToString() + ":";
            LabelWiFiDNS0.Text = Global.language_data["Primary DNS IP"].ToString() + ":";
            LabelWiFiDNS1.Text = Global.language_data["Secondary DNS IP"].ToString() + ":";
            LabelWiFiRawport.Text = Global.language_data["Raw Port"].ToString() + ":";
            LabelWiFiPrintername.Text = Global.language_data["Printer Name"].ToString() + ":";
            LabelWiFiMAC.Text = Global.language_data["MAC Address"].ToString() + ":";
            LabelEAPType.Text = Global.language_data["EAP Type"].ToString() + ":";
            LabelUsername.Text = Global.language_data["Username"].ToString() + ":";
            LabelPassword.Text = Global.language_data["Password"].ToString() + ":";
            // The 'Filename' and 'Browse' captions carry no colon, unlike the certificate and key
            // labels that follow.
            LabelFileName.Text = Global.language_data["Filename"].ToString();
            LabelBrowse.Text = Global.language_data["Browse"].ToString();
            LabelWiFiSrvCerPath.Text = Global.language_data["CA Certificate"].ToString()+":";
            LabelWiFiClientCerPath.Text = Global.language_data["Client Certificate"].ToString()+":";
            LabelWiFiPrivKeyPath.Text = Global.language_data["Private Key"].ToString()+":";
            LabelWiFiModule.Text = Global.language_data["Wi-Fi Version"].ToString() + ":";
            // This check box caption is a whole sentence taken from the table as is, with nothing
            // appended.
            checkBox_WLANDefault.Text = Global.language_data["Perform Wi-Fi default when using USB interface"].ToString();            
            tabPage5.Text = Global.language_data["Ethernet"].ToString();
            // The two Ethernet radio buttons get the captions 'DHCP' and 'Static IP'. Which one is
            // checked is not decided in this method.
            RadioGroupDHCP1.Text = Global.language_data["DHCP"].ToString();
            RadioGroupDHCP2.Text = Global.language_data["Static IP"].ToString();
            LabelIP.Text = Global.language_data["IP Address"].ToString() + ":";
            LabelMask.Text = Global.language_data["Subnet Mask"].ToString() + ":";
            LabelGateWay.Text = Global.language_data["Gateway"].ToString() + ":";
            LabelMACAddr.Text = Global.language_data["MAC Address"].ToString() + ":";
            LabelDNS0.Text = Global.language_data["Primary DNS IP"].ToString() + ":";
            LabelDNS1.Text = Global.language_data["Secondary DNS IP"].ToString() + ":";
            LabelPrinterName.Text = Global.language_data["Printer Name"].ToString() + ":";
            LabelRawPort.Text = Global.language_data["Raw Port"].ToString() + ":";
            // The three Ethernet 'Set' buttons, and the later 802.1X, SMTP, SNTP and DPL ones, all
            // share the one key 'Set'.
            ButtonEthIPSet.Text = Global.language_data["Set"].ToString();
            ButtonEthNameSet.Text = Global.language_data["Set"].ToString();
            ButtonEthPortSet.Text = Global.language_data["Set"].ToString();
            // The 802.1X captions use their own keys, such as 'User Name' and 'Client Key',
            // separate from the Wi-Fi keys 'Username' and 'Private Key'. Translating one set
            // therefore leaves the other unchanged.
            label_8021X_EAP.Text = Global.language_data["EAP Mode"].ToString() + ":";
            label_8021X_Identity.Text = Global.language_data["EAP Identity"].ToString() + ":";
            label_8021X_UserName.Text = Global.language_data["User Name"].ToString() + ":";
            label_8021X_UserPwd.Text = Global.language_data["User Password"].ToString() + ":";
            label_8021X_FileName.Text = Global.language_data["Filename"].ToString();
            label_8021X_Browse.Text = Global.language_data["Browse"].ToString();
            label_8021X_CACert.Text = Global.language_data["CA Certificate"].ToString() + ":";
            label_8021X_ClientCert.Text = Global.language_data["Client Certificate"].ToString() + ":";
            label_8021X_ClientKey.Text = Global.language_data["Client Key"].ToString() + ":";
            label_8021X_ClientKeyPwd.Text = Global.language_data["Client Key Password"].ToString() + ":";
            label_8021X_TLSVer.Text = Global.language_data["TLS Version"].ToString() + ":";
            label_8021X_VerifyTLS.Text = Global.language_data["Verify TLS Certificate"].ToString() + ":";
            checkBox_8021X_VerifyTLS_S.Text = Global.language_data["Server Cert"].ToString();
            checkBox_8021X_VerifyTLS_C.Text = Global.language_data["Client Cert"].ToString();
            label_8021X_Timeout.Text = Global.language_data["Leave 802.1X Timeout"].ToString() + ":";
            LabelUnit17.Text = Global.language_data["mins"].ToString();
            button_8021X_Set.Text = Global.language_data["Set"].ToString();
            LabelSMTPServer.Text = Global.language_data["SMTP Server"].ToString() + ":";
            // The SMTP authentication radio group gets a trailing colon like a field label. Its
            // Disable and Enable options do not.
            RadioGroupSMTPAuth.Text = Global.language_data["SMTP Authentication"].ToString() + ":";
            RadioGroupDisable.Text = Global.language_data["Disable"].ToString();
            RadioGroupEnable.Text = Global.language_data["Enable"].ToString();
            LabelSMTPUserName.Text = Global.language_data["Username"].ToString() + ":";
            LabelSMTPPwd.Text = Global.language_data["Password"].ToString() + ":";
            LabelSenderMail.Text = Global.language_data["Sender E-mail Address"].ToString() + ":";
            LabelRecieverMail.Text = Global.language_data["Receiver E-mail Address"].ToString() + ":";
            LabelErrNotify.Text = Global.language_data["Error Notification"].ToString() + ":";
            RadioErrNotifyOn.Text = Global.language_data["ON"].ToString();
            RadioErrNotifyOff.Text = Global.language_data["OFF"].ToString();
            LabelNotifyMileage.Text = Global.language_data["Notify Mileage Interval"].ToString() + ":";
            LabelNotifyMileageUnit.Text = Global.language_data["Km"].ToString();
            ButtonSMTPServerSet.Text = Global.language_data["Set"].ToString();
            LabelSyncClock.Text = Global.language_data["Synchronize Clock"].ToString() + ":";
            RadioSyncClockOn.Text = Global.language_data["ON"].ToString();
            RadioSyncClockOff.Text = Global.language_data["OFF"].ToString();
            // The three SNTP server labels share one key and differ only by the appended ' 1:', '
            // 2:' and ' 3:'. With an untranslated table they read 'SNTP Server 1:' to 'SNTP Server
            // 3:'.
            LabelSNTPServer1.Text = Global.language_data["SNTP Server"].ToString() + " 1:";
            LabelSNTPServer2.Text = Global.language_data["SNTP Server"].ToString() + " 2:";
            LabelSNTPServer3.Text = Global.language_data["SNTP Server"].ToString() + " 3:";
            LabelUpdateInterval.Text = Global.language_data["Update Interval"].ToString() + ":";
            LabelUpdateIntervalHour.Text = Global.language_data["Hour"].ToString();
            LabelUpdateIntervalMin.Text = Global.language_data["Minute"].ToString();
            // This description is wrapped in parentheses, for example '(Ethernet Only)' when the
            // key is left untranslated.
            LabelUpdateIntervalDesc.Text = "(" + Global.language_data["Ethernet Only"].ToString() + ")";
            LabelTimeZone.Text = Global.language_data["Time Zone"].ToString() + ":";
            ButtonSNTPServerSet.Text = Global.language_data["Set"].ToString();
            // Index 0 of the time zone list is an empty entry, so ZoneList[i] appears at index i +
            // 1; the first zone in ZoneList sits at index 1. Code that maps a selected index back
            // to a zone has to subtract one and treat index 0 as no zone. No SelectedIndex is
            // assigned to this box in this method.
            ComboBoxTimeZone.Items.Add("");
            // Each Description is copied in ZoneList order. An empty ZoneList leaves only the
            // blank entry.
            for (int i = 0; i < ZoneList.Count; i++)
            {
                ComboBoxTimeZone.Items.Add(ZoneList[i].Description);
            }
            // Controls whose names end in Z get their captions here. Keys such as 'Print Speed'
            // are also used by the D-suffixed controls below, so one table entry labels both.
            LabelDarknessZ.Text = Global.language_data["Darkness"].ToString() + ":";
            LabelPrintSpeedZ.Text = Global.language_data["Print Speed"].ToString() + ":";
            LabelTearOffZ.Text = Global.language_data["Tear Off Pos"].ToString() + ":";
            LabelPrintModeZ.Text = Global.language_data["Print Mode"].ToString() + ":";
            LabelPrintWidthZ.Text = Global.language_data["Print Width"].ToString() + ":";
            LabelUnit5.Text = Global.language_data["dot"].ToString();
            LabelControlPrefixZ.Text = Global.language_data["Control Prefix"].ToString() + ":";
            LabelFormatPrefixZ.Text = Global.language_data["Format Prefix"].ToString() + ":";
            LabelDelimiterCharZ.Text = Global.language_data["Delimiter Char"].ToString() + ":";
            LabelMediaPowerUpZ.Text = Global.language_data["Media Power Up"].ToString() + ":";
            LabelHeadCloseZ.Text = Global.language_data["Head Close"].ToString() + ":";
            LabelLabelTopZ.Text = Global.language_data["Label Top"].ToString() + ":";
            LabelLeftPositionZ.Text = Global.language_data["Left Position"].ToString() + ":";            
            // Captions for the D-suffixed controls; their combo boxes are filled further down.
            LabelHeatD.Text = Global.language_data["Heat"].ToString() + ":";
            LabelPrintSpeedD.Text = Global.language_data["Print Speed"].ToString() + ":";
            LabelLabelWidthD.Text = Global.language_data["Label Width"].ToString() + ":";
            LabelPresentSensorD.Text = Global.language_data["Present Sensor"].ToString() + ":";
            LabelCutterEquippedD.Text = Global.language_data["Cutter Equipped"].ToString() + ":";
            LabelControlCodesD.Text = Global.language_data["Control Codes"].ToString() + ":";
            LabelColumnOffsetD.Text = Global.language_data["Column Offset"].ToString() + ":";
            LabelRowOffsetD.Text = Global.language_data["Row Offset"].ToString() + ":";
            ButtonDPLSet.Text = Global.language_data["Set"].ToString();
            // TPH care captions follow. Two labels use the same key 'Unhealthy TPH dot number' and
            // are told apart by the parenthesized captions set next to each: '(Current)' and
            // '(Warning Condition)'.
            LabelTPHCareOn.Text = Global.language_data["TPH Care Auto Protection"].ToString() + ":";
            LabelTPHBadDot.Text = Global.language_data["Unhealthy TPH dot number"].ToString() + ":";
            LabelCurrent.Text = "(" + Global.language_data["Current"].ToString() + ")";
            LabelTPHDotNumber.Text = Global.language_data["Unhealthy TPH dot number"].ToString() + ":";
            LabelWarningCondition.Text = "(" + Global.language_data["Warning Condition"].ToString() + ")";
            ButtonConditionPlusOne.Text = Global.language_data["Increase to Current+1"].ToString();
            ButtonGetTphBadDotInfo.Text = Global.language_data["Get TPH Care Profile"].ToString();
            ButtonSelftestPattern.Text = Global.language_data["TPH Test Page"].ToString();
            ButtonSaveImg.Text = Global.language_data["Save Image"].ToString();
            // Battery captions are colon-suffixed, except the unit word 'times'.
            LabelBattery_SN.Text = Global.language_data["Battery Serial Number"].ToString() + ":";
            LabelBattery_Voltage.Text = Global.language_data["Current Voltage"].ToString() + ":";
            LabelBattery_Capacity.Text = Global.language_data["Capacity"].ToString() + ":";
            LabelBattery_Temperature.Text = Global.language_data["Temperature"].ToString() + ":";
            LabelBattery_Discharged.Text = Global.language_data["Discharged Times"].ToString() + ":";
            LabelTimes.Text = Global.language_data["times"].ToString();
            LabelBattery_MDate.Text = Global.language_data["Manufacture Date"].ToString() + ":";
            LabelBattery_Healthy.Text = Global.language_data["Healthy Status"].ToString() + ":";
            // From here each combo box is filled and then set to index 0, and the order of
            // Items.Add fixes what every index means. For the media sensor, 0 is GAP, 1 is Black
            // Mark and 2 is Continuous. Setting SelectedIndex raises SelectedIndexChanged when the
            // index changes, so any handler attached to these boxes runs during this method.
            ComboBoxMediaSensor.Items.Add(Global.language_data["GAP"].ToString());
            ComboBoxMediaSensor.Items.Add(Global.language_data["Black Mark"].ToString());
            ComboBoxMediaSensor.Items.Add(Global.language_data["Continuous"].ToString());
            ComboBoxMediaSensor.SelectedIndex = 0;
            // Post-print actions take indexes 0 to 5 in the order OFF, TEAR, PEEL, CUTTER, REWIND,
            // APPLICATOR; for example, index 3 shows CUTTER.
            ComboBoxPrintOut.Items.Add(Global.language_data["OFF"].ToString());
            ComboBoxPrintOut.Items.Add(Global.language_data["TEAR"].ToString());
            ComboBoxPrintOut.Items.Add(Global.language_data["PEEL"].ToString());
            ComboBoxPrintOut.Items.Add(Global.language_data["CUTTER"].ToString());
            ComboBoxPrintOut.Items.Add(Global.language_data["REWIND"].ToString());
            ComboBoxPrintOut.Items.Add(Global.language_data["APPLICATOR"].ToString());
            ComboBoxPrintOut.SelectedIndex = 0;
            // This and the later two-item OFF/ON lists all put OFF at index 0 and ON at index 1,
            // so each starts at OFF.
            ComboBoxRibbon.Items.Add(Global.language_data["OFF"].ToString());
            ComboBoxRibbon.Items.Add(Global.language_data["ON"].ToString());
            ComboBoxRibbon.SelectedIndex = 0;
            ComboBoxRibbonSensor.Items.Add(Global.language_data["OFF"].ToString());
            ComboBoxRibbonSensor.Items.Add(Global.language_data["ON"].ToString());
            ComboBoxRibbonSensor.SelectedIndex = 0;
            ComboBoxRibbonEncoder.Items.Add(Global.language_data["OFF"].ToString());
            ComboBoxRibbonEncoder.Items.Add(Global.language_data["ON"].ToString());
            ComboBoxRibbonEncoder.SelectedIndex = 0;
            // The code page list copies Parser.CodePageNameTable entry for entry, so combo index i
            // names table entry i. An empty table would make the SelectedIndex = 0 below throw
            // ArgumentOutOfRangeException.
            for (int i = 0; i < Parser.CodePageNameTable.Length; i++)
            {
                comboBoxCodepage.Items.Add(Parser.CodePageNameTable[i]);
            }
            comboBoxCodepage.SelectedIndex = 0;
            // The country list follows the same rule with Parser.CountryNameTable: same order,
            // same indexes, and it needs at least one entry.
            for (int i = 0; i < Parser.CountryNameTable.Length; i++)
            {
                comboBoxCountry.Items.Add(Parser.CountryNameTable[i]);
            }
            comboBoxCountry.SelectedIndex = 0;
            ComboBoxBadDotScan.Items.Add(Global.language_data["OFF"].ToString());
            ComboBoxBadDotScan.Items.Add(Global.language_data["ON"].ToString());
            ComboBoxBadDotScan.SelectedIndex = 0;
            ComboBoxHead.Items.Add(Global.language_data["OFF"].ToString());
            ComboBoxHead.Items.Add(Global.language_data["ON"].ToString());
            ComboBoxHead.SelectedIndex = 0;
            ComboBoxReprint.Items.Add(Global.language_data["OFF"].ToString());
            ComboBoxReprint.Items.Add(Global.language_data["ON"].ToString());
            ComboBoxReprint.SelectedIndex = 0;
            // Threshold detection has two choices: index 0 is FIXED and index 1 is AUTO.
            ComboBoxThreshold.Items.Add(Global.language_data["FIXED"].ToString());
            ComboBoxThreshold.Items.Add(Global.language_data["AUTO"].ToString());
            ComboBoxThreshold.SelectedIndex = 0;
            // Print quality runs DRAFT, STANDARD, OPTIMUM at indexes 0, 1 and 2.
            ComboBoxPrintQuality.Items.Add(Global.language_data["DRAFT"].ToString());
            ComboBoxPrintQuality.Items.Add(Global.language_data["STANDARD"].ToString());
            ComboBoxPrintQuality.Items.Add(Global.language_data["OPTIMUM"].ToString());
            ComboBoxPrintQuality.SelectedIndex = 0;
            // Baud rate, data bits, stop bits, BT pair mode, Wi-Fi encryption and EAP type get no
            // items in this method. Each must already hold at least one item when Initialize runs,
            // because SelectedIndex = 0 on an empty ComboBox throws ArgumentOutOfRangeException.
            ComboBoxBaudrate.SelectedIndex = 0;
            ComboBoxDatabit.SelectedIndex = 0;
            // Parity choices are None, Odd and Even at indexes 0, 1 and 2.
            ComboBoxParity.Items.Add(Global.language_data["None"].ToString());
            ComboBoxParity.Items.Add(Global.language_data["Odd"].ToString());
            ComboBoxParity.Items.Add(Global.language_data["Even"].ToString());
            ComboBoxParity.SelectedIndex = 0;
            ComboBoxStopBit.SelectedIndex = 0;
            ComboBoxBTPairMode.SelectedIndex = 0;
            ComboBoxWiFiEncryption.SelectedIndex = 0;
            // OFF is added to the Wi-Fi DHCP list only when SelectedRow holds zero or one entry.
            // With one row the list is OFF at 0 and ON at 1, so index 0 means OFF; with two or
            // more rows only ON is added, so index 0 means ON. Code that reads or sets this index
            // must allow for SelectedRow.Count, and SelectedRow must not be null here.
            if (SelectedRow.Count <= 1) ComboBoxWiFiDHCP.Items.Add(Global.language_data["OFF"].ToString());
            ComboBoxWiFiDHCP.Items.Add(Global.language_data["ON"].ToString());
            ComboBoxWiFiDHCP.SelectedIndex = 0;
            ComboBoxEAPType.SelectedIndex = 0;
            // Print modes run Tear Off, Peel Off, Cutter, Rewind at indexes 0 to 3.
            ComboBoxPrintModeZ.Items.Add(Global.language_data["Tear Off"].ToString());
            ComboBoxPrintModeZ.Items.Add(Global.language_data["Peel Off"].ToString());
            ComboBoxPrintModeZ.Items.Add(Global.language_data["Cutter"].ToString());
            ComboBoxPrintModeZ.Items.Add(Global.language_data["Rewind"].ToString());
            ComboBoxPrintModeZ.SelectedIndex = 0;
            // Media Power Up and Head Close get the same four choices in the same order. In both
            // boxes index 0 is Feed, 1 Calibration, 2 Length and 3 No Motion.
            ComboBoxMediaPowerUpZ.Items.Add(Global.language_data["Feed"].ToString());
            ComboBoxMediaPowerUpZ.Items.Add(Global.language_data["Calibration"].ToString());
            ComboBoxMediaPowerUpZ.Items.Add(Global.language_data["Length"].ToString());
            ComboBoxMediaPowerUpZ.Items.Add(Global.language_data["No Motion"].ToString());
            ComboBoxMediaPowerUpZ.SelectedIndex = 0;
            ComboBoxHeadCloseZ.Items.Add(Global.language_data["Feed"].ToString());
            ComboBoxHeadCloseZ.Items.Add(Global.language_data["Calibration"].ToString());
            ComboBoxHeadCloseZ.Items.Add(Global.language_data["Length"].ToString());
            ComboBoxHeadCloseZ.Items.Add(Global.language_data["No Motion"].ToString());
            ComboBoxHeadCloseZ.SelectedIndex = 0;
            ComboBoxPresentSensorD.Items.Add(Global.language_data["OFF"].ToString());
            ComboBoxPresentSensorD.Items.Add(Global.language_data["ON"].ToString());
            ComboBoxPresentSensorD.SelectedIndex = 0;
            ComboBoxCutterEquippedD.Items.Add(Global.language_data["OFF"].ToString());
            ComboBoxCutterEquippedD.Items.Add(Global.language_data["ON"].ToString());
            ComboBoxCutterEquippedD.SelectedIndex = 0;
            // Control codes run Standard, Alternate, Alternate-2 at indexes 0, 1 and 2.
            ComboBoxControlCodesD.Items.Add(Global.language_data["Standard"].ToString());
            ComboBoxControlCodesD.Items.Add(Global.language_data["Alternate"].ToString());
            ComboBoxControlCodesD.Items.Add(Global.language_data["Alternate-2"].ToString());
            ComboBoxControlCodesD.SelectedIndex = 0;
            ComboBoxBadDotScan.SelectedIndex = 0;
            // The 802.11r list is the last OFF/ON pair and, like the others, starts at OFF.
            comboBox_802_11r.Items.Add(Global.language_data["OFF"].ToString());
            comboBox_802_11r.Items.Add(Global.language_data["ON"].ToString());
            comboBox_802_11r.SelectedIndex = 0;
        }
    }
}
