/*
 * Copies the printer settings held in the shared _config object into the form's text boxes, combo
 * boxes, radio buttons and check boxes, one Fill method per settings group. Nearly every value
 * goes through a process_data overload. That overload shows the value only when its per-field flag
 * is 1, and otherwise blanks the control or selects index 0. When IsLoad is false it also copies
 * the shown value into the control's Tag, and it then runs the control's change handler. The
 * process_data_set overloads later copy a control's current value into Tag, but only for controls
 * with a yellow background. getPrinterTPHCare_thread refreshes _config from the selected device on
 * a background task, guarded by Global.jobflag and Global.cts.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Management;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;

namespace VELSANIX
{
    public partial class PrinterConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the main settings pages from _config. IsLoad true only refreshes what is shown;
        /// IsLoad false also resets each control's Tag baseline to the shown value. Any exception
        /// stops the fill at that point, so the controls after the failing one keep whatever they
        /// showed before.
        /// </summary>
        private void FillConfig(bool IsLoad)
        {
            try
            {
                // Identity and counter fields are written directly rather than through
                // process_data, so they have no flag, no Tag update and no change-handler call.
                EditVersion.Text = _config.Verion;
                EditSerial.Text = _config.Serial;
                EditChecksum.Text = _config.Checksum;
                EditRemainingRibbon.Text = _config.RemainRibbon;
                // Editions numbered 111 or above label the remaining-ribbon value with the
                // localized "m" text; lower editions use a percent sign.
                LabelUnit4.Text = (_config.Edition >= 111) ? (Global.language_data["m"]).ToString() : "%";
                EditLabel_quantity.Text = _config.LabelCount;
                EditCuttingCounter.Text = _config.CuttingCounter.ToString();
                EditResetCuttingCounter.Text = _config.ResetCuttingCounter.ToString();
                // Mileage values that are null show as blank instead of throwing from ToString.
                EditMilage.Text = _config.Milage != null ? _config.Milage.ToString() : "";
                EditResetMilage.Text = _config.ResetMilage != null ? _config.ResetMilage.ToString() : "";
                EditTPHSerial.Text = _config.Serial_TPH;
                EditTPHOdometer.Text = _config.Milage_TPH;
                EditCutterSerial.Text = _config.Serial_Cutter;
                process_data(EditSpeed, _config.Speed.ToString(), IsLoad, _config.SpeedFlag);
                // Combo indices are the config value plus one, so a stored 0 selects item 1. Index
                // 0 is what process_data selects when the field's flag is not 1.
                process_data(ComboBoxDensity, _config.Density + 1, IsLoad, _config.DensityFlag);
                process_data(EditDensityBase, _config.DensityBase.ToString(), IsLoad, _config.DensityBaseFlag);
                string sValue;
                float fValue;
                // Dot-based lengths are shown in the chosen unit only when PrinterDPI is non-zero;
                // only PrinterDPI is tested, not PrinterMMDot.
                if (!_config.PrinterDPI.Equals(0f))
                {
                    sValue = "";
                    // Unit index 1 divides by PrinterDPI and index 0 divides by PrinterMMDot. For
                    // example, 812 with PrinterDPI 203 gives "4.00", and 812 with PrinterMMDot 8
                    // gives "101.50". Any other index leaves the text empty.
                    if (comboBox_Unit.SelectedIndex == 1)
                    {
                        fValue = _config.PaperWidth / _config.PrinterDPI;
                        sValue = fValue.ToString("0.00");
                    }
                    else if (comboBox_Unit.SelectedIndex == 0)
                    {
                        fValue = _config.PaperWidth / _config.PrinterMMDot;
                        sValue = fValue.ToString("0.00");
                    }
                    // sValue is still "" when comboBox_Unit has neither index 0 nor 1, so the
                    // width box is shown blank in that case.
                    process_data(EditWidth, sValue, IsLoad, _config.PaperWidthFlag);
                    string EditHeight_Text;
                    EditHeight_Text = "";
                    if (comboBox_Unit.SelectedIndex == 1)
                    {
                        fValue = _config.PaperHeight / _config.PrinterDPI;
                        EditHeight_Text = fValue.ToString("0.00");
                    }
                    else if (comboBox_Unit.SelectedIndex == 0)
                    {
                        fValue = _config.PaperHeight / _config.PrinterMMDot;
                        EditHeight_Text = fValue.ToString("0.00");
                    }
                    process_data(EditHeight, EditHeight_Text, IsLoad, _config.PaperHeightFlag);
                }
                else
                {
                    // Without a DPI no conversion is possible, so width and height are cleared.
                    // The flag still decides whether Tag is reset.
                    process_data(EditWidth, "", IsLoad, _config.PaperWidthFlag);
                    process_data(EditHeight, "", IsLoad, _config.PaperHeightFlag);
                }
                // The sensor mode is set between the size fields and the gap fields. Its change
                // handler therefore runs before the gap boxes are refilled.
                process_data(ComboBoxMediaSensor, _config.SensorMode + 1, IsLoad, _config.SensorModeFlag);
                // Gap size and gap offset use the same dot-to-unit conversion as paper width and
                // height.
                if (!_config.PrinterDPI.Equals(0f))
                {
                    string EditGapSize_Text;
                    EditGapSize_Text = "";
                    if (comboBox_Unit.SelectedIndex == 1)
                    {
                        fValue = _config.GapSize / _config.PrinterDPI;
                        EditGapSize_Text = fValue.ToString("0.00");
                    }
                    else if (comboBox_Unit.SelectedIndex == 0)
                    {
                        fValue = _config.GapSize / _config.PrinterMMDot;
                        EditGapSize_Text = fValue.ToString("0.00");
                    }
                    process_data(EditGapSize, EditGapSize_Text, IsLoad, _config.GapSizeFlag);
                    string EditGapOffset_Text;
                    EditGapOffset_Text = "";
                    if (comboBox_Unit.SelectedIndex == 1)
                    {
                        fValue = _config.GapOffset / _config.PrinterDPI;
                        EditGapOffset_Text = fValue.ToString("0.00");
                    }
                    else if (comboBox_Unit.SelectedIndex == 0)
                    {
                        fValue = _config.GapOffset / _config.PrinterMMDot;
                        EditGapOffset_Text = fValue.ToString("0.00");
                    }
                    process_data(EditGapOffset, EditGapOffset_Text, IsLoad, _config.GapOffsetFlag);
                }
                else
                {
                    process_data(EditGapOffset, "", IsLoad, _config.GapOffsetFlag);
                }
                int printout;
                // Values 0 to 3 are shifted up by one and larger values are used as they are. So 2
                // selects index 3 and 5 selects index 5, while both 3 and 4 select index 4.
                printout = (_config.PrintOut <= 3) ? _config.PrintOut + 1 : _config.PrintOut;
                process_data(ComboBoxPrintOut, printout, IsLoad, _config.PrintOutFlag);
                process_data(EditReferenceX, _config.ReferenceX.ToString(), IsLoad, _config.ReferenceXFlag);
                process_data(EditReferenceY, _config.ReferenceY.ToString(), IsLoad, _config.ReferenceYFlag);
                process_data(ComboBoxDirection, _config.Direction + 1, IsLoad, _config.DirectionFlag);
                process_data(ComboBoxMirror, _config.Mirror + 1, IsLoad, _config.MirrorFlag);
                process_data(EditOffset, _config.Offset.ToString(), IsLoad, _config.OffsetFlag);
                process_data(EditOffsetBase, _config.OffsetBase.ToString(), IsLoad, _config.OffsetBaseFlag);
                process_data(EditShiftX, _config.ShiftX.ToString(), IsLoad, _config.ShiftXFlag);
                process_data(EditShiftXBase, _config.ShiftXBase.ToString(), IsLoad, _config.ShiftXBaseFlag);
                process_data(EditShiftY, _config.ShiftY.ToString(), IsLoad, _config.ShiftYFlag);
                process_data(EditShiftYBase, _config.ShiftYBase.ToString(), IsLoad, _config.ShiftYBaseFlag);
                process_data(ComboBoxRibbon, _config.Ribbon + 1, IsLoad, _config.RibbonFlag);
                process_data(ComboBoxRibbonSensor, _config.RibbonSensor + 1, IsLoad, _config.RibbonSensorFlag);
                process_data(ComboBoxRibbonEncoder, _config.RibbonEncoder + 1, IsLoad, _config.RibbonEncoderFlag);
                process_data(comboBoxCodepage, _config.CodePage + 1, IsLoad, _config.CodePageFlag);
                process_data(comboBoxCountry, _config.Country + 1, IsLoad, _config.CountryFlag);
                process_data(ComboBoxHead, _config.Head + 1, IsLoad, _config.HeadFlag);
                process_data(ComboBoxReprint, _config.Reprint + 1, IsLoad, _config.ReprintFlag);
                // The maximum length follows the same unit rule. With PrinterDPI at zero it is
                // blanked.
                if (!_config.PrinterDPI.Equals(0f))
                {
                    string EditMaximumLength_Text;
                    EditMaximumLength_Text = "";
                    if (comboBox_Unit.SelectedIndex == 1)
                    {
                        fValue = _config.MaximumLength / _config.PrinterDPI;
                        EditMaximumLength_Text = fValue.ToString("0.00");
                    }
                    else if (comboBox_Unit.SelectedIndex == 0)
                    {
                        fValue = _config.MaximumLength / _config.PrinterMMDot;
                        EditMaximumLength_Text = fValue.ToString("0.00");
                    }
                    process_data(EditMaximumLength, EditMaximumLength_Text, IsLoad, _config.MaximumLengthFlag);
                }
                else
                {
                    process_data(EditMaximumLength, "", IsLoad, _config.MaximumLengthFlag);
                }
                process_data(EditGapInten, _config.GapInten.ToString(), IsLoad, _config.GapIntenFlag);
                process_data(EditBlineInten, _config.BlineInten.ToString(), IsLoad, _config.BlineIntenFlag);
                process_data(EditContinuousInten, _config.ConInten.ToString(), IsLoad, _config.ConIntenFlag);
                process_data(ComboBoxThreshold, _config.AutoThreshold + 1, IsLoad, _config.AutoThresholdFlag);
                // A null print quality selects index 0 directly, because calling Equals on it
                // would throw.
                if (_config.PrintQuality == null)
                {
                    process_data(ComboBoxPrintQuality, 0, IsLoad, _config.PrintQualityFlag);
                }
                else
                {
                    // "DRAFT" maps to 1, "STANDARD" to 2 and "OPTIMUM" to 3. Any other string,
                    // including a differently cased one, selects 0.
                    process_data(ComboBoxPrintQuality, _config.PrintQuality.Equals("DRAFT") ? 1 : _config.PrintQuality.Equals("STANDARD") ? 2 : _config.PrintQuality.Equals("OPTIMUM") ? 3 : 0, IsLoad, _config.PrintQualityFlag);
                }
                process_data(EditStandByTime, _config.StandByTime.ToString(), IsLoad, _config.StandByTimeFlag);
                process_data(EditSleepTime, _config.SleepTime.ToString(), IsLoad, _config.SleepTimeFlag);
                // The serial-port settings use the same plus-one offset as the other combo fields.
                process_data(ComboBoxBaudrate, _config.BaudRate + 1, IsLoad, _config.BaudRateFlag);
                process_data(ComboBoxDatabit, _config.DataBit + 1, IsLoad, _config.DataBitFlag);
                process_data(ComboBoxParity, _config.Parity + 1, IsLoad, _config.ParityFlag);
                process_data(ComboBoxStopBit, _config.StopBit + 1, IsLoad, _config.StopBitFlag);
                // The Bluetooth and Wi-Fi text fields are passed as strings, so a null value
                // displays as an empty box.
                process_data(EditBTName, _config.BTName, IsLoad, _config.BTNameFlag);
                // This string overload selects by matching the combo's text, not by index. When
                // IsLoad is false, the resulting SelectedIndex becomes the Tag.
                process_data(ComboBoxBTPairMode, _config.BTPairMode, IsLoad, _config.BTPairModeFlag);
                process_data(EditBTPinCode, _config.BTPinCode, IsLoad, _config.BTPinCodeFlag);
                process_data(EditBTMACAddress, _config.BTMacAddr, IsLoad, _config.BTMacAddrFlag);
                process_data(EditBTModule, _config.BTSoftware, IsLoad, _config.BTSoftwareFlag);
                process_data(EditWiFiSSID, _config.WiFiSSID, IsLoad, _config.WiFiSSIDFlag);
                process_data(ComboBoxWiFiEncryption, _config.WiFiEncryption, IsLoad, _config.WiFiEncryptionFlag);
                // Only the upper four bits of WiFiEapType select the EAP combo item; for example,
                // 0x23 selects index 2.
                process_data(ComboBoxEAPType, _config.WiFiEapType >> 4, IsLoad, _config.WiFiEapTypeFlag);
                process_data(EditUsername, _config.WiFiUsername, IsLoad, _config.WiFiUsernameFlag);
                process_data(EditPassword, _config.WiFiPasswd, IsLoad, _config.WiFiPasswdFlag);
                process_data(EditWiFiKey, _config.WiFiKey, IsLoad, _config.WiFiKeyFlag);
                // When WiFiIP is null, the Wi-Fi DHCP combo and the IP, mask and gateway boxes are
                // not touched and keep their earlier contents.
                if (_config.WiFiIP != null)
                {
                    process_data(ComboBoxWiFiDHCP, _config.WiFiIP.Equals("0.0.0.0") ? 2 : 1, IsLoad, _config.WiFiSSIDFlag);
                    if (_config.WiFiIP.Equals("0.0.0.0"))
                    {
                        process_data(EditWiFiIP, _config.WiFiCIP, IsLoad);
                        process_data(EditWiFiMask, _config.WiFiCMask, IsLoad);
                        process_data(EditWiFiGateway, _config.WiFiCGateway, IsLoad);
                    }
                    else
                    {
                        process_data(EditWiFiIP, _config.WiFiIP, IsLoad, _config.WiFiIPFlag);
                        process_data(EditWiFiMask, _config.WiFiMask, IsLoad, _config.WiFiMaskFlag);
                        process_data(EditWiFiGateway, _config.WiFiGateway, IsLoad, _config.WiFiGatewayFlag);
                    }
                }
                process_data(EditWiFiDNS0, _config.WiFiDNS0, IsLoad, _config.WiFiDNS0Flag);
                process_data(EditWiFiDNS1, _config.WiFiDNS1, IsLoad, _config.WiFiDNS1Flag);
                process_data(EditWiFiRawPort, _config.WiFiRawPort, IsLoad, _config.WiFiRawPortFlag);
                // Read-only module details such as the MAC, version, RSSI and certificate paths
                // are passed without a flag and are therefore always shown.
                process_data(EditWiFiMac, _config.WiFiMacAddr, IsLoad);
                process_data(EditWiFiPrinterName, _config.WiFiPrinterName, IsLoad, _config.WiFiPrinterNameFlag);
                process_data(EditWiFiModule, _config.WiFiVer, IsLoad);
                process_data(edtWiFiRSSI, _config.WiFiRSSI, IsLoad);
                process_data(edtWiFiSrvCerPath, _config.WiFiCaCerFile, IsLoad);
                process_data(edtWiFiClientCerPath, _config.WiFiClientCerFile, IsLoad);
                process_data(edtWiFiPrivKeyPath, _config.WiFiPrivKeyFile, IsLoad);
                process_data(edtWiFiPACPath, _config.WiFiFastPac, IsLoad);
                process_data(comboBox_802_11r, _config.WiFi_802_11r + 1, IsLoad, _config.WiFi_802_11rFlag);

                // The wired DHCP choice drives a pair of radio buttons. Their Tags are set only
                // when IsLoad is false, matching how process_data treats the other controls.
                if (!_config.DHCP)
                {
                    RadioGroupDHCP2.Checked = true;
                    if (!IsLoad)
                    {
                        RadioGroupDHCP2.Tag = true;
                        RadioGroupDHCP1.Tag = false;
                    }
                    // The shared handler is called for both buttons so that each one re-evaluates
                    // its own state, whichever of them was just checked.
                    RadioGroupDHCP_CheckedChanged(RadioGroupDHCP1, null);
                    RadioGroupDHCP_CheckedChanged(RadioGroupDHCP2, null);
                    // With DHCP off, the IP box shows the configured static address IPData.
                    process_data(EditIP, _config.IPData, IsLoad);
                }
                else
                {
                    RadioGroupDHCP1.Checked = true;
                    if (!IsLoad)
                    {
                        RadioGroupDHCP1.Tag = true;
                        RadioGroupDHCP2.Tag = false;
                    }
                    RadioGroupDHCP_CheckedChanged(RadioGroupDHCP1, null);
                    RadioGroupDHCP_CheckedChanged(RadioGroupDHCP2, null);
                    // With DHCP on, the IP box shows LastUsedIP instead.
                    process_data(EditIP, _config.LastUsedIP, IsLoad);
                }
                // Mask, gateway, MAC, DNS, name and port have no flag argument, so they are always
                // displayed.
                process_data(EditMask, _config.MaskData, IsLoad);
                process_data(EditGateWay, _config.GateWayData, IsLoad);
                process_data(EditMACAddr, _config.MACAddr, IsLoad);
                process_data(EditDNS0, _config.DNSIP0, IsLoad);
                process_data(EditDNS1, _config.DNSIP1, IsLoad);
                process_data(EditPrinterName, _config.PrinterName, IsLoad);
                process_data(EditRawPort, _config.RawPort, IsLoad);
                process_data(EditSMTPServer, _config.SMTPSRVIP, IsLoad, _config.SMTPSRVIPFlag);
                // Authentication radios and credentials are only touched when their flag is ON.
                // Otherwise they keep their previous state.
                if (_config.SMTPAUTHENFlag == FUNC_FLAG.ON)
                {
                    // Only the exact string "1" enables authentication; any other value selects
                    // Disable.
                    if (_config.SMTPAUTHEN.Equals("1"))
                    {
                        RadioGroupEnable.Checked = true;
                        if (!IsLoad)
                        {
                            RadioGroupEnable.Tag = true;
                            RadioGroupDisable.Tag = false;
                        }
                    }
                    else
                    {
                        RadioGroupDisable.Checked = true;
                        if (!IsLoad)
                        {
                            RadioGroupDisable.Tag = true;
                            RadioGroupEnable.Tag = false;
                        }
                    }
                    // RadioGroupDHCP_CheckedChanged is reused for these radio pairs, and both
                    // buttons are passed so that each refreshes.
                    RadioGroupDHCP_CheckedChanged(RadioGroupDisable, null);
                    RadioGroupDHCP_CheckedChanged(RadioGroupEnable, null);
                    process_data(EditSMTPAuthUser, _config.SMTPUSERNAME, IsLoad, _config.SMTPUSERNAMEFlag);
                    process_data(EditSMTPAuthPwd, _config.SMTPPASSWORD, IsLoad, _config.SMTPPASSWORDFlag);
                }

                process_data(EditSenderMail, _config.SMTPSENDERADDR, IsLoad, _config.SMTPSENDERADDRFlag);
                process_data(EditRecieverMail1, _config.SMTPRECVERADDR, IsLoad, _config.SMTPRECVERADDRFlag);
                // The error-notification radios depend on whether an SMTP server address is
                // present, not on a separate on/off value.
                if (_config.SMTPERRORNOTIFFlag == FUNC_FLAG.ON)
                {
                    // An empty server address turns notification off, and a non-empty one turns it
                    // on.
                    if (_config.SMTPSRVIP.Equals(""))
                    {
                        RadioErrNotifyOff.Checked = true;
                        if (!IsLoad)
                        {
                            RadioErrNotifyOff.Tag = true;
                            RadioErrNotifyOn.Tag = false;
                        }
                        RadioGroupDHCP_CheckedChanged(RadioErrNotifyOn, null);
                        RadioGroupDHCP_CheckedChanged(RadioErrNotifyOff, null);
                    }
                    else
                    {
                        RadioErrNotifyOn.Checked = true;
                        if (!IsLoad)
                        {
                            RadioErrNotifyOn.Tag = true;
                            RadioErrNotifyOff.Tag = false;
                        }
                        RadioGroupDHCP_CheckedChanged(RadioErrNotifyOn, null);
                        RadioGroupDHCP_CheckedChanged(RadioErrNotifyOff, null);
                    }
                }

                // A numeric interval is parsed with the invariant culture and shown with two
                // decimals, so "12.5" becomes "12.50". Non-numeric text becomes blank.
                process_data(EditNotifyMileage,
                             Parser.IsNumeric(_config.SMTPNOTIFINTERV) ? Convert.ToDouble(_config.SMTPNOTIFINTERV, CultureInfo.InvariantCulture).ToString("0.00") : ""
                             , IsLoad, _config.SMTPNOTIFINTERVFlag);

                // Clock sync follows the same pattern as authentication: it applies only when the
                // flag is ON, and only "1" selects On.
                if (_config.SNTPSYNCFlag == FUNC_FLAG.ON)
                {
                    if (_config.SNTPSYNC.Equals("1"))
                    {
                        RadioSyncClockOn.Checked = true;
                        if (!IsLoad)
                        {
                            RadioSyncClockOn.Tag = true;
                            RadioSyncClockOff.Tag = false;
                        }
                        RadioGroupDHCP_CheckedChanged(RadioSyncClockOn, null);
                        RadioGroupDHCP_CheckedChanged(RadioSyncClockOff, null);
                    }
                    else
                    {
                        RadioSyncClockOff.Checked = true;
                        if (!IsLoad)
                        {
                            RadioSyncClockOff.Tag = true;
                            RadioSyncClockOn.Tag = false;
                        }
                        RadioGroupDHCP_CheckedChanged(RadioSyncClockOn, null);
                        RadioGroupDHCP_CheckedChanged(RadioSyncClockOff, null);
                    }
                }
                process_data(EditSNTPServer1, _config.SNTPSRVIP1, IsLoad, _config.SNTPSRVIP1Flag);
                process_data(EditSNTPServer2, _config.SNTPSRVIP2, IsLoad, _config.SNTPSRVIP2Flag);
                process_data(EditSNTPServer3, _config.SNTPSRVIP3, IsLoad, _config.SNTPSRVIP3Flag);
                process_data(EditSNTPINTVHOUR, _config.SNTPINTVHOUR, IsLoad, _config.SNTPINTVHOURFlag);
                process_data(EditSNTPINTVMIN, _config.SNTPINTVMIN, IsLoad, _config.SNTPINTVMINFlag);
                string _data="";
                // A linear search finds the zone whose Index, as text, equals SNTPTIMEZONE. Its
                // Description is what the combo matches by text.
                for(int i = 0; i < ZoneList.Count; i++)
                {
                    if (ZoneList[i].Index.ToString().Equals(_config.SNTPTIMEZONE))
                    {
                        _data = ZoneList[i].Description;
                        break;
                    }
                }
                // When no zone matches, an empty string is passed, so no description is selected
                // by text.
                process_data(ComboBoxTimeZone, _data, IsLoad, _config.SNTPTIMEZONEFlag);
                // A numeric DotScan selects its value plus one, and anything else selects 0. All
                // three bad-dot fields are gated by DotScanReady.
                process_data(ComboBoxBadDotScan, Parser.IsNumeric(_config.DotScan) ? Convert.ToInt32(_config.DotScan) + 1 : 0, IsLoad, _config.DotScanReady);
                process_data(EditBadDotNow, _config.BadDotNow, IsLoad, _config.DotScanReady);
                process_data(EditBadDotNum, _config.DotScanNum, IsLoad, _config.DotScanReady);

                // Stored EAP codes map to combo items as 0 to 1, 25 to 2, 21 to 3 and 13 to 4. Any
                // other code selects 0.
                process_data(comboBox_8021X_EAP, _config._8021X_EAP == 0 ? 1 : _config._8021X_EAP == 25 ? 2 : _config._8021X_EAP == 21 ? 3 : _config._8021X_EAP == 13 ? 4 : 0, IsLoad, _config._8021X_EAPFlag);
                process_data(textBox_8021X_Identity, _config._8021X_Identity, IsLoad, _config._8021X_IdentityFlag);
                process_data(textBox_8021X_UserName, _config._8021X_UserName, IsLoad, _config._8021X_UserNameFlag);
                process_data(textBox_8021X_UserPwd, _config._8021X_UserPwd, IsLoad, _config._8021X_UserPwdFlag);
                // Certificate and key paths have no flag and are always shown.
                process_data(textBox_8021X_CACert, _config._8021X_CACert, IsLoad);
                process_data(textBox_8021X_ClientCert, _config._8021X_ClientCert, IsLoad);
                process_data(textBox_8021X_ClientKey, _config._8021X_ClientKey, IsLoad);
                process_data(textBox_8021X_ClientKeyPwd, _config._8021X_ClientKeyPwd, IsLoad);
                // TLS version values 0, 1 and 2 each check one radio button. Any other value
                // leaves all three radios as they were.
                if (_config._8021X_TLSVer == 0)
                {
                    radioButton_8021X_TLSVer10.Checked = true;
                    if (!IsLoad)
                    {
                        radioButton_8021X_TLSVer10.Tag = true;
                        radioButton_8021X_TLSVer11.Tag = false;
                        radioButton_8021X_TLSVer12.Tag = false;
                    }
                }
                else if (_config._8021X_TLSVer == 1)
                {
                    radioButton_8021X_TLSVer11.Checked = true;
                    if (!IsLoad)
                    {
                        radioButton_8021X_TLSVer10.Tag = false;
                        radioButton_8021X_TLSVer11.Tag = true;
                        radioButton_8021X_TLSVer12.Tag = false;
                    }
                }
                else if (_config._8021X_TLSVer == 2)
                {
                    radioButton_8021X_TLSVer12.Checked = true;
                    if (!IsLoad)
                    {
                        radioButton_8021X_TLSVer10.Tag = false;
                        radioButton_8021X_TLSVer11.Tag = false;
                        radioButton_8021X_TLSVer12.Tag = true;
                    }
                }
                // Unlike the other controls, these check boxes get their Tag set even when IsLoad
                // is true. Only a value of 1 checks the box.
                if (_config._8021X_VerifyTLS_Server == 1)
                {
                    checkBox_8021X_VerifyTLS_S.Checked = true;
                    checkBox_8021X_VerifyTLS_S.Tag = true;
                }
                else
                {
                    checkBox_8021X_VerifyTLS_S.Checked = false;
                    checkBox_8021X_VerifyTLS_S.Tag = false;
                }
                if (_config._8021X_VerifyTLS_Client == 1)
                {
                    checkBox_8021X_VerifyTLS_C.Checked = true;
                    checkBox_8021X_VerifyTLS_C.Tag = true;
                }
                else
                {
                    checkBox_8021X_VerifyTLS_C.Checked = false;
                    checkBox_8021X_VerifyTLS_C.Tag = false;
                }
                // The timeout is formatted with the "0" pattern, so it shows no decimal places.
                process_data(textBox_8021X_Timeout, _config._8021X_Timeout.ToString("0"), IsLoad, _config._8021X_TimeoutFlag);
            }
            catch (Exception ex)
            {
                // The exception is only written to the console; the form stays open with the
                // fields filled up to the failure.
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Fills the emulation pages: the fields prefixed z_ go to the controls ending in Z, and
        /// the fields prefixed d_ go to the controls ending in D. IsLoad and the flags work as in
        /// FillConfig.
        /// </summary>
        private void FillEmulationConfig(bool IsLoad)
        {
            try
            {
                process_data(EditDarknessZ, _config.z_Darkness.ToString(), IsLoad, _config.z_DarknessFlag);
                process_data(EditPrintSpeedZ, _config.z_PrintSpeed.ToString(), IsLoad, _config.z_PrintSpeedFlag);
                process_data(EditTearOffZ, _config.z_TearOff.ToString(), IsLoad, _config.z_TearOffFlag);
                // Several emulation combos use the string overload and are selected by their item
                // text rather than by index.
                process_data(ComboBoxPrintModeZ, _config.z_PrintMode, IsLoad, _config.z_PrintModeFlag);
                process_data(EditPrintWidthZ, _config.z_PrintWidth.ToString(), IsLoad, _config.z_PrintWidthFlag);
                // The prefix and delimiter values are stored as character codes and are cast to
                // char for display; for example, 94 shows as "^".
                process_data(EditControlPrefixZ, ((char)_config.z_ControlPrefix).ToString(), IsLoad, _config.z_ControlPrefixFlag);
                process_data(EditFormatPrefixZ, ((char)_config.z_FormatPrefix).ToString(), IsLoad, _config.z_FormatPrefixFlag);
                process_data(EditDelimiterCharZ, ((char)_config.z_DelimiterChar).ToString(), IsLoad, _config.z_DelimiterCharFlag);
                process_data(ComboBoxMediaPowerUpZ, _config.z_MediaPowerUp, IsLoad, _config.z_MediaPowerUpFlag);
                process_data(ComboBoxHeadCloseZ, _config.z_HeadClose, IsLoad, _config.z_HeadCloseFlag);
                process_data(EditLabelTopZ, _config.z_LabelTop.ToString(), IsLoad, _config.z_LabelTopFlag);
                process_data(EditLeftPositionZ, _config.z_LeftPosition.ToString(), IsLoad, _config.z_LeftPositionFlag);
                process_data(EditHeatD, _config.d_Heat.ToString(), IsLoad, _config.d_HeatFlag);
                process_data(EditPrintSpeedD, _config.d_PrintSpeed.ToString(), IsLoad, _config.d_PrintSpeedFlag);
                // The label width, column offset and row offset use the same unit conversion as
                // FillConfig. They are blank when PrinterDPI is zero or the unit index is neither
                // 0 nor 1.
                if (!_config.PrinterDPI.Equals(0f))
                {
                    string EditLabelWidthD_Text;
                    EditLabelWidthD_Text = "";
                    if (comboBox_Unit.SelectedIndex == 1)
                    {
                        EditLabelWidthD_Text = (_config.d_LabelWidth / _config.PrinterDPI).ToString("0.00");
                    }
                    else if (comboBox_Unit.SelectedIndex == 0)
                    {
                        EditLabelWidthD_Text = (_config.d_LabelWidth / _config.PrinterMMDot).ToString("0.00");
                    }
                    process_data(EditLabelWidthD, EditLabelWidthD_Text, IsLoad, _config.d_LabelWidthFlag);
                }
                else
                {
                    process_data(EditLabelWidthD, "", IsLoad, _config.d_LabelWidthFlag);
                }
                process_data(ComboBoxPresentSensorD, _config.d_PresentSensor, IsLoad, _config.d_PresentSensorFlag);
                process_data(ComboBoxCutterEquippedD, _config.d_CutterEquipped, IsLoad, _config.d_CutterEquippedFlag);
                process_data(ComboBoxControlCodesD, _config.d_ControlCodes, IsLoad, _config.d_ControlCodesFlag);
                if (!_config.PrinterDPI.Equals(0f))
                {
                    string EditColumnOffsetD_Text;
                    EditColumnOffsetD_Text = "";
                    if (comboBox_Unit.SelectedIndex == 1)
                    {
                        EditColumnOffsetD_Text = (_config.d_ColumnOffset / _config.PrinterDPI).ToString("0.00");
                    }
                    else if (comboBox_Unit.SelectedIndex == 0)
                    {
                        EditColumnOffsetD_Text = (_config.d_ColumnOffset / _config.PrinterMMDot).ToString("0.00");
                    }
                    process_data(EditColumnOffsetD, EditColumnOffsetD_Text, IsLoad, _config.d_ColumnOffsetFlag);
                }
                else
                {
                    process_data(EditColumnOffsetD, "", IsLoad, _config.d_ColumnOffsetFlag);
                }
                if (!_config.PrinterDPI.Equals(0f))
                {
                    string EditRowOffsetD_Text;
                    EditRowOffsetD_Text = "";
                    if (comboBox_Unit.SelectedIndex == 1)
                    {
                        EditRowOffsetD_Text = (_config.d_RowOffset / _config.PrinterDPI).ToString("0.00");
                    }
                    else if (comboBox_Unit.SelectedIndex == 0)
                    {
                        EditRowOffsetD_Text = (_config.d_RowOffset / _config.PrinterMMDot).ToString("0.00");
                    }
                    process_data(EditRowOffsetD, EditRowOffsetD_Text, IsLoad, _config.d_RowOffsetFlag);
                }
                else
                {
                    process_data(EditRowOffsetD, "", IsLoad, _config.d_RowOffsetFlag);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Refreshes only the bad-dot fields. getPrinterTPHCare_thread can call it after new TPH
        /// data arrives, without refilling every page.
        /// </summary>
        private void FillTPHConfig(bool IsLoad)
        {
            try
            {
                // These lines match the bad-dot lines in FillConfig and keep the same mapping:
                // numeric DotScan plus one, otherwise 0.
                process_data(ComboBoxBadDotScan, Parser.IsNumeric(_config.DotScan) ? Convert.ToInt32(_config.DotScan) + 1 : 0, IsLoad, _config.DotScanReady);
                process_data(EditBadDotNow, _config.BadDotNow, IsLoad, _config.DotScanReady);
                process_data(EditBadDotNum, _config.DotScanNum, IsLoad, _config.DotScanReady);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the battery values as text, each gated by its own flag. Null strings appear as
        /// empty boxes.
        /// </summary>
        private void FillSMBConfig(bool IsLoad)
        {
            try
            {
                process_data(EditBattery_SN, _config.BatterySerialNumber, IsLoad, _config.BatterySerialNumberFlag);
                process_data(EditBattery_Voltage, _config.BatteryCurrentVoltage, IsLoad, _config.BatteryCurrentVoltageFlag);
                process_data(EditBattery_Capacity, _config.BatteryCapacityPercentage, IsLoad, _config.BatteryCapacityPercentageFlag);
                process_data(EditBattery_Temperature, _config.BatteryTemperature, IsLoad, _config.BatteryTemperatureFlag);
                process_data(EditBattery_Discharged, _config.BatteryDischargedCount, IsLoad, _config.BatteryDischargedCountFlag);
                process_data(EditBattery_MDate, _config.BatteryManufactureDate, IsLoad, _config.BatteryManufactureDateFlag);
                process_data(EditBattery_Healthy, _config.BatteryHealthyState, IsLoad, _config.BatteryHealthyStateFlag);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows a string in a text box. A flag of 1 displays the data, with null shown as "". Any
        /// other flag clears the box. When IsLoad is false, Tag is set to the same value, so the
        /// control starts unchanged relative to its baseline.
        /// </summary>
        private void process_data(TextBox tb, string data, bool IsLoad, byte flag = 1)
        {
            if (flag == 1)
            {
                // Tag is left untouched on a load, so it keeps its previous baseline.
                if (!IsLoad)
                {
                    if (data != null)
                    {
                        tb.Tag = data;
                    }
                    else
                    {
                        tb.Tag = "";
                    }
                }
                if (data != null)
                {
                    tb.Text = data;
                }
                else
                {
                    tb.Text = "";
                }
            }
            else
            {
                // A field that is not available still gets an empty Tag on a non-load fill, so the
                // cleared box matches its baseline.
                if (!IsLoad)
                {
                    tb.Tag = "";
                }
                tb.Text = "";
            }
            // The handler runs after every fill, including cleared fields. Any state it derives
            // from Text is therefore refreshed.
            TextBox_TextChanged(tb, null);
        }

        /// <summary>
        /// Selects a combo item by index. A flag of 1 uses idx, and any other flag uses 0. When
        /// IsLoad is false, Tag records the same index.
        /// </summary>
        private void process_data(ComboBox cb, int idx, bool IsLoad, byte flag = 1)
        {
            try
            {
                if (flag == 1)
                {
                    if (!IsLoad)
                    {
                        // Tag is assigned before SelectedIndex. If the index is out of range, the
                        // Tag is already set when the exception is caught.
                        cb.Tag = idx;
                    }
                    cb.SelectedIndex = idx;
                }
                else
                {
                    if (!IsLoad)
                    {
                        cb.Tag = 0;
                    }
                    cb.SelectedIndex = 0;
                }
                // The handler is skipped when setting the index throws, because control jumps to
                // the catch block.
                ComboBox_SelectedIndexChanged(cb, null);
            }
            catch (Exception ex)
            {
                // This catch only logs, so an out-of-range index leaves the combo at its previous
                // selection while the fill continues.
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Selects a combo item by text. The Tag baseline is whatever SelectedIndex results from
        /// matching that text. This overload has no try block, so an exception here goes to the
        /// caller's catch.
        /// </summary>
        private void process_data(ComboBox cb, string str, bool IsLoad, byte flag = 1)
        {
            if (flag == 1)
            {
                cb.Text = str;
                if (!IsLoad)
                {
                    // Reading SelectedIndex after setting Text stores the index that the text
                    // actually matched, not the string itself.
                    cb.Tag = cb.SelectedIndex;
                }
            }
            else
            {
                if (!IsLoad)
                {
                    cb.Tag = 0;
                }
                // Any flag other than 1 selects the first item instead of matching text.
                cb.SelectedIndex = 0;
            }
            ComboBox_SelectedIndexChanged(cb, null);
        }
        /// <summary>
        /// Commits an edited text box: only a yellow background counts as edited. Its Text becomes
        /// the new Tag baseline and the colour returns to white.
        /// </summary>
        private void process_data_set(TextBox tb)
        {
            if (tb.BackColor.Equals(Color.Yellow))
            {
                tb.Tag = tb.Text;
                tb.BackColor = Color.White;
            }
        }
        /// <summary>
        /// The combo version stores the current SelectedIndex as the baseline, the same kind of
        /// value the fill methods put in Tag.
        /// </summary>
        private void process_data_set(ComboBox cb)
        {
            if (cb.BackColor.Equals(Color.Yellow))
            {
                cb.Tag = cb.SelectedIndex;
                cb.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Radio buttons and check boxes store their bool state as the baseline and go back to the
        /// system control colour rather than white.
        /// </summary>
        private void process_data_set(RadioButton rd)
        {
            if (rd.BackColor.Equals(Color.Yellow))
            {
                rd.Tag = rd.Checked;
                rd.BackColor = SystemColors.Control;
            }
        }
        private void process_data_set(CheckBox cb)
        {
            if (cb.BackColor.Equals(Color.Yellow))
            {
                cb.Tag = cb.Checked;
                cb.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Runs on a worker thread with the selected grid rows as its argument. It reads TPH care
        /// data for the first selected row's device into _config. It does work only when
        /// Global.jobflag is at most JOB_FLAG_CLOSED; otherwise it returns without doing anything.
        /// </summary>
        public void getPrinterTPHCare_thread(object o)
        {
            try
            {
                List<DataGridViewRow> SelectedRow;
                // If the argument is not a List of DataGridViewRow, SelectedRow is null and the
                // task fails when it indexes it.
                SelectedRow = o as List<DataGridViewRow>;
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    // Setting the job flag and disabling the status buttons before any work marks
                    // the printer as busy for the whole read.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    SetStatusButtonEnable(false);
                    // Any earlier job using the old token source is cancelled first. A fresh
                    // source is then created so the new task and wait are not already cancelled.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    var ct = Global.cts.Token;
                    // ProgressFinished is reset before the progress thread starts.
                    Global.ProgressFinished = false;
                    System.Threading.Thread fthread2 = new System.Threading.Thread(
                                     new System.Threading.ThreadStart(show_progress));
                    fthread2.Start();

                    List<Task> tasks = new List<Task>();
                    var t = Task.Factory.StartNew(() =>
                            {
                                // Only the first selected row is used. Its interface id comes from
                                // the cell Tag and its key from the cell Value. Together they
                                // locate the device in Global.Device_List.
                                string interface_id = (string)SelectedRow[0].Cells["Column_Interface"].Tag;
                                // The device's interface fills _config by reference, so the same
                                // object that the Fill methods read is updated in place.
                                string key = (string)SelectedRow[0].Cells["Column_Key"].Value;
                                ((Structure.DeviceInfo)((SortedList)Global.Device_List[interface_id])[key])._io_interface.GetPrinterTPHCare(ref _config);
                            }, ct);
                    tasks.Add(t);
                    try
                    {
                        if (tasks.Count > 0)
                        {
                            // Task failures arrive here as an AggregateException. A cancelled
                            // token instead raises OperationCanceledException, which the outer
                            // catch handles.
                            Task.WaitAll(tasks.ToArray(), ct);
                        }
                        // When a dot scan is ready, the bad-dot image is drawn; the button
                        // re-enable calls are only made on the other branch.
                        if (_config.DotScanReady == 1)
                        {
                            DrawTPHBadDotImage();
                        }
                        else
                        {
                            SetButtonEnableHasFunction();
                            SetButtonEnablePermission();
                            SetStatusButtonEnable(true);
                        }
                    }
                    catch (AggregateException)
                    {
                        // The job flag is freed on both the failure path and the normal path, so a
                        // later request can start.
                        Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                        SetStatusButtonEnable(true);
                    }
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                // Any other exception, including a cancelled wait, also frees the job flag and
                // re-enables the status buttons.
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                SetStatusButtonEnable(true);
            }
        }
    }
}
