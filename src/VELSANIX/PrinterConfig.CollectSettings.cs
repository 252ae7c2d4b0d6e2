/*
 * Copies the edits on the configuration screen into _config_for_setting for the section selected
 * by Part. Each control painted Yellow is read and the matching Flag is switched ON. Linked fields
 * are checked together. The first failing check shows a warning (when ShowMessage is set) and
 * returns 0, leaving _config_for_setting partly filled. Part 0 also rebuilds the static Wi-Fi
 * certificate buffers on IO_INTERFACE and sets NeedWLANDefault. A valid run returns the group bits
 * gathered in int_Item, or 1 when no bit was set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Linq;
using System.Management;
using System.Globalization;
using System.Security.Cryptography;
using System.Net.Mail;
using Utils.MessageBoxExLib;


namespace VELSANIX
{
    partial class PrinterConfig
    {
        /// <summary>
        /// 0 means a check failed. 1 means the input passed but no group bit was set, even though
        /// plain Part 0 fields may have been filled. Any other value is the bit mask; for example,
        /// a Bluetooth name plus an SSID gives 0x0C. A Part with no branch below, such as 7 or 9,
        /// only sets Unit and empties the certificate buffers, then returns 1.
        /// </summary>
        private int Check_Config2Set(int Part, bool ShowMessage = true)
        {
            // Controls may only be read on the UI thread, so a call from another thread re-runs
            // the method there through Invoke and returns its int result.
            if (this.InvokeRequired) return (int)this.Invoke(new Func<int>(() => Check_Config2Set(Part, true)));

            // A new struct is created on every call, so nothing collected by an earlier call, for
            // this Part or another, carries over; only fields set below have their Flag ON.
            _config_for_setting = new PrinterConfigStruct();

			// Unit is set for every Part because Part 4 reads it below. A unit index other than 0
			// or 1 leaves the struct's default value.
			if (comboBox_Unit.SelectedIndex == 1) _config_for_setting.Unit = 1;
			else if (comboBox_Unit.SelectedIndex == 0) _config_for_setting.Unit = 0;

            // The three certificate buffers are shared static fields and are emptied on every
            // call. Only a Part 0 run with encryption index 6 and certificate paths can refill
            // them, so a call for any other Part leaves them empty.
            IO_INTERFACE.wifi_cert_Redpine = new byte[0];
            IO_INTERFACE.wifi_cert_KCode = new byte[0];
            IO_INTERFACE.wifi_cert_XPico = new byte[0];
            // int_Item collects group bits. Part 0 ORs in 0x04 for Wi-Fi fields and 0x08 for
            // Bluetooth fields; the other Parts OR in 0x02.
            int int_Item = 0;
            if (Part == 0)  //Print Setup
            {
                // A numeric text field is taken only when it parses. Text that fails is skipped
                // without a warning, and its Flag stays off.
                if (EditSpeed.BackColor == Color.Yellow && Parser.IsNumeric(EditSpeed.Text))
                {
                    _config_for_setting.Speed = Convert.ToSingle(EditSpeed.Text);
                    _config_for_setting.SpeedFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxDensity.BackColor == Color.Yellow)
                {
                    // Combo boxes in this section are shifted down by one, so the first entry is
                    // sent as -1 and the second as 0; SelectedIndex 3 sends Density 2.
                    _config_for_setting.Density = Convert.ToInt32(ComboBoxDensity.SelectedIndex - 1);
                    _config_for_setting.DensityFlag = FUNC_FLAG.ON;
                }
                if (EditWidth.BackColor == Color.Yellow && Parser.IsNumeric(EditWidth.Text))
                {
                    _config_for_setting.PaperWidth = Convert.ToSingle(EditWidth.Text, CultureInfo.InvariantCulture);
                    _config_for_setting.PaperWidthFlag = FUNC_FLAG.ON;
                }
                if (EditHeight.BackColor == Color.Yellow && Parser.IsNumeric(EditHeight.Text))
                {
                    _config_for_setting.PaperHeight = Convert.ToSingle(EditHeight.Text, CultureInfo.InvariantCulture);
                    _config_for_setting.PaperHeightFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxMediaSensor.BackColor == Color.Yellow)
                {
                    _config_for_setting.SensorMode = Convert.ToInt32(ComboBoxMediaSensor.SelectedIndex - 1);
                    _config_for_setting.SensorModeFlag = FUNC_FLAG.ON;
                }
                // Gap size and gap offset go together. A changed gap size also needs a media
                // sensor chosen (index 1 or more) and a numeric gap offset, and it sends the
                // sensor and offset too. A non-numeric gap size is itself not sent, but the
                // remaining checks still run and can stop the call.
                if (EditGapSize.BackColor == Color.Yellow)
                {
                    if (Parser.IsNumeric(EditGapSize.Text))
                    {
                        _config_for_setting.GapSize = Convert.ToSingle(EditGapSize.Text, CultureInfo.InvariantCulture);
                        _config_for_setting.GapSizeFlag = FUNC_FLAG.ON;
                    }
                    if (ComboBoxMediaSensor.SelectedIndex < 1)
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please select Media Sensor!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    _config_for_setting.SensorMode = Convert.ToInt32(ComboBoxMediaSensor.SelectedIndex - 1);
                    _config_for_setting.SensorModeFlag = FUNC_FLAG.ON;

                    if (!Parser.IsNumeric(EditGapOffset.Text))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Gap Offset!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    _config_for_setting.GapOffset = Convert.ToSingle(EditGapOffset.Text, CultureInfo.InvariantCulture);
                    _config_for_setting.GapOffsetFlag = FUNC_FLAG.ON;
                }
                // This mirrors the gap-size block with the roles swapped. When both fields are
                // Yellow, both blocks run and set the same values.
                if (EditGapOffset.BackColor == Color.Yellow)
                {
                    if (Parser.IsNumeric(EditGapOffset.Text))
                    {
                        _config_for_setting.GapOffset = Convert.ToSingle(EditGapOffset.Text, CultureInfo.InvariantCulture);
                        _config_for_setting.GapOffsetFlag = FUNC_FLAG.ON;
                    }
                    if (ComboBoxMediaSensor.SelectedIndex < 1)
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please select Media Sensor!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    _config_for_setting.SensorMode = Convert.ToInt32(ComboBoxMediaSensor.SelectedIndex - 1);
                    _config_for_setting.SensorModeFlag = FUNC_FLAG.ON;

                    if (!Parser.IsNumeric(EditGapSize.Text))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Gap Size!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    _config_for_setting.GapSize = Convert.ToSingle(EditGapSize.Text, CultureInfo.InvariantCulture);
                    _config_for_setting.GapSizeFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxPrintOut.BackColor == Color.Yellow)
                {
                    // Indexes below 5 are shifted down by one, and indexes from 5 up are sent as
                    // they are: 0→-1, 1→0, 4→3, 5→5, 6→6. The value 4 is never produced.
                    int n = ComboBoxPrintOut.SelectedIndex >= 5 ? ComboBoxPrintOut.SelectedIndex : ComboBoxPrintOut.SelectedIndex - 1;
                    _config_for_setting.PrintOut = n;
                    _config_for_setting.PrintOutFlag = FUNC_FLAG.ON;
                }
                // Reference X and Y form a pair, like gap size and offset. A changed X needs Y to
                // parse as an integer and sends both. A non-integer X is dropped without a
                // message, while Y is still checked.
                if (EditReferenceX.BackColor == Color.Yellow)
                {
                    if (int.TryParse(EditReferenceX.Text, out _))
                    {
                        _config_for_setting.ReferenceX = Convert.ToInt32(EditReferenceX.Text);
                        _config_for_setting.ReferenceXFlag = FUNC_FLAG.ON;
                    }
                    if (!int.TryParse(EditReferenceY.Text, out _))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Reference Y!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    _config_for_setting.ReferenceY = Convert.ToInt32(EditReferenceY.Text);
                    _config_for_setting.ReferenceYFlag = FUNC_FLAG.ON;
                }
                // The same pairing, checked from the Y side.
                if (EditReferenceY.BackColor == Color.Yellow)
                {
                    if (int.TryParse(EditReferenceY.Text, out _))
                    {
                        _config_for_setting.ReferenceY = Convert.ToInt32(EditReferenceY.Text);
                        _config_for_setting.ReferenceYFlag = FUNC_FLAG.ON;
                    }
                    if (!int.TryParse(EditReferenceX.Text, out _))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Reference X!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    _config_for_setting.ReferenceX = Convert.ToInt32(EditReferenceX.Text);
                    _config_for_setting.ReferenceXFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxDirection.BackColor == Color.Yellow)
                {
                    _config_for_setting.Direction = Convert.ToInt32(ComboBoxDirection.SelectedIndex - 1);
                    _config_for_setting.DirectionFlag = FUNC_FLAG.ON;
                }
                // Mirror needs a direction. With Direction at index 0 or nothing selected, the
                // call stops; otherwise Direction is sent together with Mirror even when its own
                // box is not Yellow.
                if (ComboBoxMirror.BackColor == Color.Yellow)
                {
                    _config_for_setting.Mirror = Convert.ToInt32(ComboBoxMirror.SelectedIndex - 1);
                    _config_for_setting.MirrorFlag = FUNC_FLAG.ON;

                    if (ComboBoxDirection.SelectedIndex <= 0)
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please select Direction!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    _config_for_setting.Direction = Convert.ToInt32(ComboBoxDirection.SelectedIndex - 1);
                    _config_for_setting.DirectionFlag = FUNC_FLAG.ON;
                }
                // Offset and the two shifts accept only text that int.TryParse takes, such as
                // "-12"; "1.5" is dropped without a message.
                if (EditOffset.BackColor == Color.Yellow && int.TryParse(EditOffset.Text, out _))
                {
                    _config_for_setting.Offset = Convert.ToInt32(EditOffset.Text);
                    _config_for_setting.OffsetFlag = FUNC_FLAG.ON;
                }
                if (EditShiftX.BackColor == Color.Yellow && int.TryParse(EditShiftX.Text, out _))
                {
                    _config_for_setting.ShiftX = Convert.ToInt32(EditShiftX.Text);
                    _config_for_setting.ShiftXFlag = FUNC_FLAG.ON;
                }
                if (EditShiftY.BackColor == Color.Yellow && int.TryParse(EditShiftY.Text, out _))
                {
                    _config_for_setting.ShiftY = Convert.ToInt32(EditShiftY.Text);
                    _config_for_setting.ShiftYFlag = FUNC_FLAG.ON;
                }
                // Ribbon, ribbon sensor, ribbon encoder, code page, country, head, reprint and
                // threshold follow the same minus-one rule as Density, with no check that an entry
                // was chosen.
                if (ComboBoxRibbon.BackColor == Color.Yellow)
                {
                    _config_for_setting.Ribbon = Convert.ToInt32(ComboBoxRibbon.SelectedIndex - 1);
                    _config_for_setting.RibbonFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxRibbonSensor.BackColor == Color.Yellow)
                {
                    _config_for_setting.RibbonSensor = Convert.ToInt32(ComboBoxRibbonSensor.SelectedIndex - 1);
                    _config_for_setting.RibbonSensorFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxRibbonEncoder.BackColor == Color.Yellow)
                {
                    _config_for_setting.RibbonEncoder = Convert.ToInt32(ComboBoxRibbonEncoder.SelectedIndex - 1);
                    _config_for_setting.RibbonEncoderFlag = FUNC_FLAG.ON;
                }
                if (comboBoxCodepage.BackColor == Color.Yellow)
                {
                    _config_for_setting.CodePage = Convert.ToInt32(comboBoxCodepage.SelectedIndex - 1);
                    _config_for_setting.CodePageFlag = FUNC_FLAG.ON;
                }
                if (comboBoxCountry.BackColor == Color.Yellow)
                {
                    _config_for_setting.Country = Convert.ToInt32(comboBoxCountry.SelectedIndex - 1);
                    _config_for_setting.CountryFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxHead.BackColor == Color.Yellow)
                {
                    _config_for_setting.Head = Convert.ToInt32(ComboBoxHead.SelectedIndex - 1);
                    _config_for_setting.HeadFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxReprint.BackColor == Color.Yellow)
                {
                    _config_for_setting.Reprint = Convert.ToInt32(ComboBoxReprint.SelectedIndex - 1);
                    _config_for_setting.ReprintFlag = FUNC_FLAG.ON;
                }
                // The maximum length is a float read with the invariant culture, so "12.5" means
                // 12.5 whatever the Windows locale.
                if (EditMaximumLength.BackColor == Color.Yellow && Parser.IsNumeric(EditMaximumLength.Text))
                {
                    _config_for_setting.MaximumLength = Convert.ToSingle(EditMaximumLength.Text, CultureInfo.InvariantCulture);
                    _config_for_setting.MaximumLengthFlag = FUNC_FLAG.ON;
                }
                // The three sensor intensities take whole numbers only.
                if (EditGapInten.BackColor == Color.Yellow && int.TryParse(EditGapInten.Text, out _))
                {
                    _config_for_setting.GapInten = Convert.ToInt32(EditGapInten.Text);
                    _config_for_setting.GapIntenFlag = FUNC_FLAG.ON;
                }
                if (EditBlineInten.BackColor == Color.Yellow && int.TryParse(EditBlineInten.Text, out _))
                {
                    _config_for_setting.BlineInten = Convert.ToInt32(EditBlineInten.Text);
                    _config_for_setting.BlineIntenFlag = FUNC_FLAG.ON;
                }
                if (EditContinuousInten.BackColor == Color.Yellow && int.TryParse(EditContinuousInten.Text, out _))
                {
                    _config_for_setting.ConInten = Convert.ToInt32(EditContinuousInten.Text);
                    _config_for_setting.ConIntenFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxThreshold.BackColor == Color.Yellow)
                {
                    _config_for_setting.AutoThreshold = Convert.ToInt32(ComboBoxThreshold.SelectedIndex - 1);
                    _config_for_setting.AutoThresholdFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxPrintQuality.BackColor == Color.Yellow && (ComboBoxPrintQuality.SelectedIndex >= 1 && ComboBoxPrintQuality.SelectedIndex <= 3))
                {
                    // Indexes 1, 2 and 3 send DRAFT, STANDARD and OPTIMUM. Index 0, or any later
                    // entry, sends nothing.
                    _config_for_setting.PrintQuality = ComboBoxPrintQuality.SelectedIndex == 1 ? "DRAFT" : ComboBoxPrintQuality.SelectedIndex == 2 ? "STANDARD" : "OPTIMUM";
                    _config_for_setting.PrintQualityFlag = FUNC_FLAG.ON;
                }
                // Standby and sleep times must parse as integers and are sent as typed, with no
                // range check here.
                if (EditStandByTime.BackColor == Color.Yellow && int.TryParse(EditStandByTime.Text, out _))
                {
                    _config_for_setting.StandByTime = Convert.ToInt32(EditStandByTime.Text);
                    _config_for_setting.StandByTimeFlag = FUNC_FLAG.ON;
                }
                if (EditSleepTime.BackColor == Color.Yellow && int.TryParse(EditSleepTime.Text, out _))
                {
                    _config_for_setting.SleepTime = Convert.ToInt32(EditSleepTime.Text);
                    _config_for_setting.SleepTimeFlag = FUNC_FLAG.ON;
                }
                // The four RS-232 settings go as one group. Changing any of them needs all four to
                // have an entry past index 0, and then all four are sent.
                if (ComboBoxBaudrate.BackColor == Color.Yellow || ComboBoxDatabit.BackColor == Color.Yellow || ComboBoxParity.BackColor == Color.Yellow || ComboBoxStopBit.BackColor == Color.Yellow)
                {
                    if (ComboBoxBaudrate.SelectedIndex <= 0 || ComboBoxDatabit.SelectedIndex <= 0 || ComboBoxParity.SelectedIndex <= 0 || ComboBoxStopBit.SelectedIndex <= 0)
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in all RS-232 settings!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }

                    // Baud rate is sent unshifted, which matches BaudRateSetTable_6101, where
                    // index 4 is "9600". Data bits, parity and stop bits are shifted down by one,
                    // so their index 1 is sent as 0.
                    _config_for_setting.BaudRate = Convert.ToInt32(ComboBoxBaudrate.SelectedIndex);
                    _config_for_setting.BaudRateFlag = FUNC_FLAG.ON;
                    _config_for_setting.DataBit = Convert.ToInt32(ComboBoxDatabit.SelectedIndex - 1);
                    _config_for_setting.DataBitFlag = FUNC_FLAG.ON;
                    _config_for_setting.Parity = Convert.ToInt32(ComboBoxParity.SelectedIndex - 1);
                    _config_for_setting.ParityFlag = FUNC_FLAG.ON;
                    _config_for_setting.StopBit = Convert.ToInt32(ComboBoxStopBit.SelectedIndex - 1);
                    _config_for_setting.StopBitFlag = FUNC_FLAG.ON;
                }
                // Every Bluetooth field ORs in 0x08, so a change to any of them marks the
                // Bluetooth group.
                if (EditBTName.BackColor == Color.Yellow)
                {
                    _config_for_setting.BTName = EditBTName.Text;
                    _config_for_setting.BTNameFlag = FUNC_FLAG.ON;
                    int_Item |= 0x08;
                }
                if (ComboBoxBTPairMode.BackColor == Color.Yellow)
                {
                    _config_for_setting.BTPairMode = ComboBoxBTPairMode.Text;
                    _config_for_setting.BTPairModeFlag = FUNC_FLAG.ON;
                    int_Item |= 0x08;
                }
                if (EditBTPinCode.BackColor == Color.Yellow)
                {
                    _config_for_setting.BTPinCode = EditBTPinCode.Text;
                    _config_for_setting.BTPinCodeFlag = FUNC_FLAG.ON;
                    int_Item |= 0x08;
                }
                // IsExBT becomes 1 only when the name or PIN changed and radio_bt_btn2 is checked.
                // A pair-mode change alone leaves IsExBT at its default.
                if (EditBTName.BackColor == Color.Yellow || EditBTPinCode.BackColor == Color.Yellow)
                {
                    if (radio_bt_btn2.Checked) _config_for_setting.IsExBT = 1;
                    int_Item |= 0x08;
                }
                // ContainKCode makes this block, the encryption block and the DHCP block run even
                // when nothing is Yellow. So with ContainKCode set, the SSID, the encryption and
                // the addressing must all be valid or the call stops.
                if (EditWiFiSSID.BackColor == Color.Yellow || ContainKCode)
                {
                    int_Item |= 0x04;

                    if (EditWiFiSSID.Text.Equals(""))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in SSID!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    _config_for_setting.WiFiSSID = EditWiFiSSID.Text;
                    _config_for_setting.WiFiSSIDFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxWiFiEncryption.BackColor == Color.Yellow || EditWiFiKey.BackColor == Color.Yellow || ComboBoxEAPType.BackColor == Color.Yellow ||
                    EditUsername.BackColor == Color.Yellow || EditPassword.BackColor == Color.Yellow ||
                    edtWiFiSrvCerPath.BackColor == Color.Yellow || edtWiFiClientCerPath.BackColor == Color.Yellow || edtWiFiPrivKeyPath.BackColor == Color.Yellow || edtWiFiPACPath.BackColor == Color.Yellow || ContainKCode)
                {
                    int_Item |= 0x04;

                    // Encryption index 0 means nothing is chosen and stops the call. Other indexes
                    // are sent unshifted. Index 6 alone takes the EAP path; every other index
                    // needs a key.
                    if (ComboBoxWiFiEncryption.SelectedIndex == 0)
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please select Encryption!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    _config_for_setting.WiFiEncryption = Convert.ToInt32(ComboBoxWiFiEncryption.SelectedIndex);
                    _config_for_setting.WiFiEncryptionFlag = FUNC_FLAG.ON;
                    if (ComboBoxWiFiEncryption.SelectedIndex == 6)
                    {
                        if (ComboBoxEAPType.SelectedIndex == 0)
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Please select EAP Type!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        // The EAP type index is shifted into the upper four bits, so index 1 sends
                        // 0x10 and index 4 sends 0x40.
                        _config_for_setting.WiFiEapType = ComboBoxEAPType.SelectedIndex << 4;
                        _config_for_setting.WiFiEapTypeFlag = FUNC_FLAG.ON;

                        // An empty username is refused only while its box is enabled; a disabled,
                        // empty box is sent as an empty string.
                        if (EditUsername.Text == "" && EditUsername.Enabled)
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Username!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        _config_for_setting.WiFiUsername = EditUsername.Text;
                        _config_for_setting.WiFiUsernameFlag = FUNC_FLAG.ON;
                        // For EAP index 1 the password is sent as typed, even when empty. The
                        // other EAP types refuse an empty password while its box is enabled.
                        if (ComboBoxEAPType.SelectedIndex != 1)
                        {
                            if (EditPassword.Text == "" && EditPassword.Enabled)
                            {
                                if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Password!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                                return 0;
                            }
                            _config_for_setting.WiFiPasswd = EditPassword.Text;
                            _config_for_setting.WiFiPasswdFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config_for_setting.WiFiPasswd = EditPassword.Text;
                            _config_for_setting.WiFiPasswdFlag = FUNC_FLAG.ON;
                        }

                        // Any exception while reading certificate files, such as a file removed
                        // after the Exists check or access being denied, becomes an "Invalid file
                        // path!" warning with the exception message, and the call returns 0.
                        try
                        {
                            string str_Cert_Name = string.Empty;
                            byte[] byte_cert_name = new byte[0];
                            byte[] byte_cert_srv = new byte[0];
                            byte[] byte_cert_client = new byte[0];
                            byte[] byte_cert_key = new byte[0];
                            byte[] byte_cert_pac = new byte[0];

                            // Each case builds buffers only when its path box is Yellow and
                            // enabled; otherwise they stay empty from the reset above. Each block
                            // is a BIG5 header of the form DLCERT n,"name",length, followed by the
                            // file bytes and then CR LF.
                            switch (ComboBoxEAPType.SelectedIndex)
                            {
                                case 0:     //None
                                    break;
                                case 1:     //TLS
                                    // All three TLS files are needed. An empty or missing path in
                                    // any enabled box stops the call before anything is read.
                                    if ((edtWiFiSrvCerPath.BackColor == Color.Yellow && edtWiFiSrvCerPath.Enabled) ||
                                        (edtWiFiClientCerPath.BackColor == Color.Yellow && edtWiFiClientCerPath.Enabled) ||
                                         (edtWiFiPrivKeyPath.BackColor == Color.Yellow && edtWiFiPrivKeyPath.Enabled))
                                    {
                                        if (edtWiFiSrvCerPath.Text == "" && edtWiFiSrvCerPath.Enabled ||
                                            edtWiFiClientCerPath.Text == "" && edtWiFiClientCerPath.Enabled ||
                                            edtWiFiPrivKeyPath.Text == "" && edtWiFiPrivKeyPath.Enabled)
                                        {
                                            if (ShowMessage) Global.messageBox(Global.language_data["Please load all required certificate files!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                                            return 0;
                                        }
                                        if (!File.Exists(edtWiFiSrvCerPath.Text) && edtWiFiSrvCerPath.Enabled ||
                                            !File.Exists(edtWiFiClientCerPath.Text) && edtWiFiClientCerPath.Enabled ||
                                            !File.Exists(edtWiFiPrivKeyPath.Text) && edtWiFiPrivKeyPath.Enabled)
                                        {
                                            if (ShowMessage) Global.messageBox(Global.language_data["Invalid file path!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                                            return 0;
                                        }
                                        byte_cert_srv = File.ReadAllBytes(edtWiFiSrvCerPath.Text);
                                        byte_cert_client = File.ReadAllBytes(edtWiFiClientCerPath.Text);
                                        byte_cert_key = File.ReadAllBytes(edtWiFiPrivKeyPath.Text);

                                        // The header holds the file's byte count, and ASCII text
                                        // is one byte per character in BIG5. So a 1200-byte file
                                        // gives the 30-byte header DLCERT 1,"wifiuser1.pem",1200,
                                        // then the 1200 bytes and CR LF, 1232 bytes in all.
                                        str_Cert_Name = string.Concat("DLCERT 1,\"wifiuser1.pem\"," + byte_cert_srv.Length.ToString() + ",");
                                        byte_cert_name = Encoding.GetEncoding("BIG5").GetBytes(str_Cert_Name);
                                        byte_cert_srv = Parser.byte_array_combine(new byte[][] { byte_cert_name, byte_cert_srv, Parser.crlf });

                                        str_Cert_Name = string.Concat("DLCERT 2,\"wifiuser2.pem\"," + byte_cert_client.Length.ToString() + ",");
                                        byte_cert_name = Encoding.GetEncoding("BIG5").GetBytes(str_Cert_Name);
                                        byte_cert_client = Parser.byte_array_combine(new byte[][] { byte_cert_name, byte_cert_client, Parser.crlf });

                                        str_Cert_Name = string.Concat("DLCERT 3,\"wifiuser3.key\"," + byte_cert_key.Length.ToString() + ",");
                                        byte_cert_name = Encoding.GetEncoding("BIG5").GetBytes(str_Cert_Name);
                                        byte_cert_key = Parser.byte_array_combine(new byte[][] { byte_cert_name, byte_cert_key, Parser.crlf });

                                        // wifi_cert_XPico and wifi_cert_KCode receive the same
                                        // three blocks, 1, 2 and 3 in that order, each as a
                                        // separate array.
                                        IO_INTERFACE.wifi_cert_XPico = Parser.byte_array_combine(new byte[][] { byte_cert_srv, byte_cert_client, byte_cert_key });
                                        IO_INTERFACE.wifi_cert_KCode = Parser.byte_array_combine(new byte[][] { byte_cert_srv, byte_cert_client, byte_cert_key });

                                        // wifi_cert_Redpine instead gets one block 4, whose body
                                        // is the key, the client certificate and the server
                                        // certificate, each followed by CR LF. Its length counts
                                        // those CR LFs, so files of 1000, 1200 and 900 bytes give
                                        // 3106.
                                        byte_cert_pac = Parser.byte_array_combine(new byte[][] { File.ReadAllBytes(edtWiFiPrivKeyPath.Text), Parser.crlf, File.ReadAllBytes(edtWiFiClientCerPath.Text), Parser.crlf, File.ReadAllBytes(edtWiFiSrvCerPath.Text), Parser.crlf });

                                        str_Cert_Name = string.Concat("DLCERT 4,\"wifiuser.pem\"," + byte_cert_pac.Length.ToString() + ",");
                                        byte_cert_name = Encoding.GetEncoding("BIG5").GetBytes(str_Cert_Name);
                                        IO_INTERFACE.wifi_cert_Redpine = Parser.byte_array_combine(new byte[][] { byte_cert_name, byte_cert_pac, Parser.crlf });
                                    }
                                    break;
                                // This case uses only the server certificate. wifi_cert_XPico gets
                                // nothing; wifi_cert_KCode gets the file as block 1 named
                                // wifiuser1.pem, and wifi_cert_Redpine gets it as block 1 named
                                // wifiuser.pem.
                                case 2:     //TTLS
                                    if (edtWiFiSrvCerPath.BackColor == Color.Yellow && edtWiFiSrvCerPath.Enabled)
                                    {
                                        if (edtWiFiSrvCerPath.Text == "" && edtWiFiSrvCerPath.Enabled)
                                        {
                                            if (ShowMessage) Global.messageBox(Global.language_data["Please load all required certificate files!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                                            return 0;
                                        }
                                        if (!File.Exists(edtWiFiSrvCerPath.Text) && edtWiFiSrvCerPath.Enabled)
                                        {
                                            if (ShowMessage) Global.messageBox(Global.language_data["Invalid file path!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                                            return 0;
                                        }
                                        byte_cert_pac = File.ReadAllBytes(edtWiFiSrvCerPath.Text);
                                        IO_INTERFACE.wifi_cert_XPico = new byte[0];
                                        byte_cert_name = Encoding.GetEncoding("BIG5").GetBytes(string.Concat("DLCERT 1,\"wifiuser1.pem\"," + byte_cert_pac.Length.ToString() + ","));
                                        IO_INTERFACE.wifi_cert_KCode = Parser.byte_array_combine(new byte[][] { byte_cert_name, byte_cert_pac, Parser.crlf });

                                        str_Cert_Name = string.Concat("DLCERT 1,\"wifiuser.pem\"," + byte_cert_pac.Length.ToString() + ",");
                                        byte_cert_name = Encoding.GetEncoding("BIG5").GetBytes(str_Cert_Name);
                                        IO_INTERFACE.wifi_cert_Redpine = Parser.byte_array_combine(new byte[][] { byte_cert_name, byte_cert_pac, Parser.crlf });
                                    }
                                    break;
                                // Builds the same buffers as case 2, except that an empty or
                                // missing path empties all three without a warning instead of
                                // stopping the call.
                                case 4:
                                    if (edtWiFiSrvCerPath.BackColor == Color.Yellow && edtWiFiSrvCerPath.Enabled)
                                    {
                                        if (edtWiFiSrvCerPath.Text.Equals("") || !File.Exists(edtWiFiSrvCerPath.Text) && edtWiFiSrvCerPath.Enabled)
                                        {
                                            IO_INTERFACE.wifi_cert_XPico = new byte[0];
                                            IO_INTERFACE.wifi_cert_KCode = new byte[0];
                                            IO_INTERFACE.wifi_cert_Redpine = new byte[0];
                                        }
                                        else
                                        {
                                            byte_cert_pac = File.ReadAllBytes(edtWiFiSrvCerPath.Text);
                                            IO_INTERFACE.wifi_cert_XPico = new byte[0];
                                            byte_cert_name = Encoding.GetEncoding("BIG5").GetBytes(string.Concat("DLCERT 1,\"wifiuser1.pem\"," + byte_cert_pac.Length.ToString() + ","));
                                            IO_INTERFACE.wifi_cert_KCode = Parser.byte_array_combine(new byte[][] { byte_cert_name, byte_cert_pac, Parser.crlf });

                                            str_Cert_Name = string.Concat("DLCERT 1,\"wifiuser.pem\"," + byte_cert_pac.Length.ToString() + ",");
                                            byte_cert_name = Encoding.GetEncoding("BIG5").GetBytes(str_Cert_Name);
                                            IO_INTERFACE.wifi_cert_Redpine = Parser.byte_array_combine(new byte[][] { byte_cert_name, byte_cert_pac, Parser.crlf });
                                        }
                                    }
                                    break;
                                // A disabled PAC box empties the buffers. When the box is enabled,
                                // a non-empty path that does not exist stops the call even if the
                                // box is not Yellow. A Yellow box with an empty path empties the
                                // buffers. A valid path sends the file as block 5, wifiuser.pac,
                                // to wifi_cert_Redpine and wifi_cert_KCode, and wifi_cert_XPico
                                // stays empty.
                                case 3:
                                    if (edtWiFiPACPath.Enabled == false)
                                    {
                                        IO_INTERFACE.wifi_cert_XPico = new byte[0];
                                        IO_INTERFACE.wifi_cert_KCode = new byte[0];
                                        IO_INTERFACE.wifi_cert_Redpine = new byte[0];
                                    }
                                    else
                                    {
                                        if (edtWiFiPACPath.Text != "" && !File.Exists(edtWiFiPACPath.Text))
                                        {
                                            if (ShowMessage) Global.messageBox(Global.language_data["Invalid file path!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                                            return 0;
                                        }
                                        if (edtWiFiPACPath.BackColor == Color.Yellow && edtWiFiPACPath.Enabled)
                                        {
                                            if (edtWiFiPACPath.Text == "")
                                            {
                                                IO_INTERFACE.wifi_cert_XPico = new byte[0];
                                                IO_INTERFACE.wifi_cert_KCode = new byte[0];
                                                IO_INTERFACE.wifi_cert_Redpine = new byte[0];
                                            }
                                            else
                                            {
                                                byte_cert_pac = File.ReadAllBytes(edtWiFiPACPath.Text);
                                                IO_INTERFACE.wifi_cert_XPico = new byte[0];
                                                str_Cert_Name = string.Concat("DLCERT 5,\"wifiuser.pac\"," + byte_cert_pac.Length.ToString() + ",");
                                                byte_cert_name = Encoding.GetEncoding("BIG5").GetBytes(str_Cert_Name);
                                                IO_INTERFACE.wifi_cert_Redpine = Parser.byte_array_combine(new byte[][] { byte_cert_name, byte_cert_pac, Parser.crlf });
                                                IO_INTERFACE.wifi_cert_KCode = Parser.byte_array_combine(new byte[][] { byte_cert_name, byte_cert_pac, Parser.crlf });
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Whatever the buffers held before the failure is left as it was; the
                            // call returns 0.
                            if (ShowMessage) Global.messageBox(Global.language_data["Invalid file path!"].ToString() + " " + ex.Message, "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }

                    }
                    else
                    {
                        // Every encryption index other than 0 and 6 sends the key text. The key
                        // must not be empty, but its length and format are not checked here.
                        if (EditWiFiKey.Text.Equals(""))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Key!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        _config_for_setting.WiFiKey = EditWiFiKey.Text;
                        _config_for_setting.WiFiKeyFlag = FUNC_FLAG.ON;
                    }
                }
                if (ComboBoxWiFiDHCP.BackColor == Color.Yellow || EditWiFiIP.BackColor == Color.Yellow || EditWiFiMask.BackColor == Color.Yellow || EditWiFiGateway.BackColor == Color.Yellow || ContainKCode)
                {
                    int_Item |= 0x04;

                    if (ComboBoxWiFiDHCP.SelectedIndex == 0)
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please select DHCP!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    else if (ComboBoxWiFiDHCP.SelectedIndex == 2)   //Auto IP
                    {
                        _config_for_setting.WiFiIPFlag = FUNC_FLAG.ON;
                        _config_for_setting.WiFiIP = "0.0.0.0";
                    }
                    else if (ComboBoxWiFiDHCP.SelectedIndex == 1)
                    {
                        if (EditWiFiIP.Text.Equals(""))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Please fill in IP Address!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }

                        if (!NET.IPCheck(EditWiFiIP.Text))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Invalid IP!!!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        _config_for_setting.WiFiIP = EditWiFiIP.Text;
                        _config_for_setting.WiFiIPFlag = FUNC_FLAG.ON;

                        if (EditWiFiMask.Text.Equals(""))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Subnet Mask!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        if (!NET.IPCheck(EditWiFiMask.Text))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Invalid IP!!!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        _config_for_setting.WiFiMask = EditWiFiMask.Text;
                        _config_for_setting.WiFiMaskFlag = FUNC_FLAG.ON;

                        if (EditWiFiGateway.Text.Equals(""))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Gateway!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        if (!NET.IPCheck(EditWiFiGateway.Text))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Invalid IP!!!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        _config_for_setting.WiFiGateway = EditWiFiGateway.Text;
                        _config_for_setting.WiFiGatewayFlag = FUNC_FLAG.ON;
                    }
                }
                // Both DNS entries are sent together when either one changed, as typed. Empty text
                // is allowed, and NET.IPCheck is not applied.
                if (EditWiFiDNS0.BackColor == Color.Yellow || EditWiFiDNS1.BackColor == Color.Yellow)
                {
                    int_Item |= 0x04;

                    _config_for_setting.WiFiDNS0 = EditWiFiDNS0.Text;
                    _config_for_setting.WiFiDNS0Flag = FUNC_FLAG.ON;
                    _config_for_setting.WiFiDNS1 = EditWiFiDNS1.Text;
                    _config_for_setting.WiFiDNS1Flag = FUNC_FLAG.ON;
                }
                // The raw port and printer name are sent as text, with no validation here.
                if (EditWiFiRawPort.BackColor == Color.Yellow)
                {
                    int_Item |= 0x04;

                    _config_for_setting.WiFiRawPort = EditWiFiRawPort.Text;
                    _config_for_setting.WiFiRawPortFlag = FUNC_FLAG.ON;
                }
                if (EditWiFiPrinterName.BackColor == Color.Yellow)
                {
                    int_Item |= 0x04;

                    _config_for_setting.WiFiPrinterName = EditWiFiPrinterName.Text;
                    _config_for_setting.WiFiPrinterNameFlag = FUNC_FLAG.ON;
                }

                if (comboBox_802_11r.BackColor == Color.Yellow)
                {
                    int_Item |= 0x04;
                    // Value 1 = Enable, Value 0 = Disable, Value other = N/A
                    // Selection  0: N/A
                    //            1: Disable
                    //            2: Enable
                    _config_for_setting.WiFi_802_11r = comboBox_802_11r.SelectedIndex - 1;
                    _config_for_setting.WiFi_802_11rFlag = FUNC_FLAG.ON;
                }

                // This is set on every Part 0 call, so a box that is unchecked, disabled or hidden
                // resets it to false; other Parts leave it unchanged.
                NeedWLANDefault = (checkBox_WLANDefault.Checked && checkBox_WLANDefault.Enabled && checkBox_WLANDefault.Visible);
                //for Zebra mode
                if (EditDarknessZ.BackColor == Color.Yellow && int.TryParse(EditDarknessZ.Text, out _))
                {
                    _config_for_setting.z_Darkness = Convert.ToInt32(EditDarknessZ.Text);
                    _config_for_setting.z_DarknessFlag = FUNC_FLAG.ON;
                }

                // The Z-suffixed numeric fields take integers only; text that fails int.TryParse
                // is dropped without a message.
                if (EditPrintSpeedZ.BackColor == Color.Yellow && int.TryParse(EditPrintSpeedZ.Text, out _))
                {
                    _config_for_setting.z_PrintSpeed = Convert.ToInt32(EditPrintSpeedZ.Text);
                    _config_for_setting.z_PrintSpeedFlag = FUNC_FLAG.ON;
                }

                if (EditTearOffZ.BackColor == Color.Yellow && int.TryParse(EditTearOffZ.Text, out _))
                {
                    _config_for_setting.z_TearOff = Convert.ToInt32(EditTearOffZ.Text);
                    _config_for_setting.z_TearOffFlag = FUNC_FLAG.ON;
                }

                // The Z and D combo boxes are sent unshifted, so their first entry goes as 0,
                // unlike the minus-one combos earlier in this section.
                if (ComboBoxPrintModeZ.BackColor == Color.Yellow)
                {
                    _config_for_setting.z_PrintMode = Convert.ToInt32(ComboBoxPrintModeZ.SelectedIndex);
                    _config_for_setting.z_PrintModeFlag = FUNC_FLAG.ON;
                }

                if (EditPrintWidthZ.BackColor == Color.Yellow && int.TryParse(EditPrintWidthZ.Text, out _))
                {
                    _config_for_setting.z_PrintWidth = Convert.ToInt32(EditPrintWidthZ.Text);
                    _config_for_setting.z_PrintWidthFlag = FUNC_FLAG.ON;
                }

                if (EditControlPrefixZ.BackColor == Color.Yellow && EditControlPrefixZ.Text.Length > 0)
                {
                    // Only the first character is used, as its ASCII byte: "~" gives 0x7E, "^X"
                    // gives '^', and a non-ASCII character becomes '?' (0x3F) under
                    // Encoding.ASCII.
                    _config_for_setting.z_ControlPrefix = System.Text.Encoding.ASCII.GetBytes(EditControlPrefixZ.Text)[0];
                    _config_for_setting.z_ControlPrefixFlag = FUNC_FLAG.ON;
                }
                if (EditFormatPrefixZ.BackColor == Color.Yellow && EditFormatPrefixZ.Text.Length > 0)
                {
                    _config_for_setting.z_FormatPrefix = System.Text.Encoding.ASCII.GetBytes(EditFormatPrefixZ.Text)[0];
                    _config_for_setting.z_FormatPrefixFlag = FUNC_FLAG.ON;
                }
                if (EditDelimiterCharZ.BackColor == Color.Yellow && EditDelimiterCharZ.Text.Length > 0)
                {
                    _config_for_setting.z_DelimiterChar = System.Text.Encoding.ASCII.GetBytes(EditDelimiterCharZ.Text)[0];
                    _config_for_setting.z_DelimiterCharFlag = FUNC_FLAG.ON;
                }

                if (ComboBoxMediaPowerUpZ.BackColor == Color.Yellow)
                {
                    _config_for_setting.z_MediaPowerUp = Convert.ToInt32(ComboBoxMediaPowerUpZ.SelectedIndex);
                    _config_for_setting.z_MediaPowerUpFlag = FUNC_FLAG.ON;
                }
                // Head-close needs a delimiter character. An empty delimiter box stops the call.
                // Otherwise the delimiter's first byte is sent with the head-close index, even
                // when its own box is not Yellow.
                if (ComboBoxHeadCloseZ.BackColor == Color.Yellow)
                {
                    if (EditDelimiterCharZ.Text.Equals(""))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Delimiter Char!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }

                    _config_for_setting.z_DelimiterChar = System.Text.Encoding.ASCII.GetBytes(EditDelimiterCharZ.Text)[0];
                    _config_for_setting.z_DelimiterCharFlag = FUNC_FLAG.ON;
                    _config_for_setting.z_HeadClose = Convert.ToInt32(ComboBoxHeadCloseZ.SelectedIndex);
                    _config_for_setting.z_HeadCloseFlag = FUNC_FLAG.ON;
                }
                if (EditLabelTopZ.BackColor == Color.Yellow && int.TryParse(EditLabelTopZ.Text, out _))
                {
                    _config_for_setting.z_LabelTop = Convert.ToInt32(EditLabelTopZ.Text);
                    _config_for_setting.z_LabelTopFlag = FUNC_FLAG.ON;
                }
                if (EditLeftPositionZ.BackColor == Color.Yellow && int.TryParse(EditLeftPositionZ.Text, out _))
                {
                    _config_for_setting.z_LeftPosition = Convert.ToInt32(EditLeftPositionZ.Text);
                    _config_for_setting.z_LeftPositionFlag = FUNC_FLAG.ON;
                }

                //for Datamax
                if (EditHeatD.BackColor == Color.Yellow && int.TryParse(EditHeatD.Text, out _))
                {
                    // The two D-suffixed numbers take integers only.
                    _config_for_setting.d_Heat = Convert.ToInt32(EditHeatD.Text);
                    _config_for_setting.d_HeatFlag = FUNC_FLAG.ON;
                }
                if (EditPrintSpeedD.BackColor == Color.Yellow && int.TryParse(EditPrintSpeedD.Text, out _))
                {
                    _config_for_setting.d_PrintSpeed = Convert.ToInt32(EditPrintSpeedD.Text);
                    _config_for_setting.d_PrintSpeedFlag = FUNC_FLAG.ON;
                }
                //for Datamax dotscan
                if (ComboBoxBadDotScan.BackColor == Color.Yellow)
                {
                    // Index 2 sends "ON"; any other index, including 0, sends "OFF".
                    _config_for_setting.DotScan = ComboBoxBadDotScan.SelectedIndex == 2 ? "ON" : "OFF";
                    _config_for_setting.DotScanFlag = FUNC_FLAG.ON;
                }
                if (EditBadDotNum.BackColor == Color.Yellow && Parser.IsNumeric(EditBadDotNum.Text))
                {
                    // Once it passes IsNumeric, the bad-dot count is sent as typed, so "5.0" or
                    // "1e2" go unchanged.
                    _config_for_setting.DotScanNum = EditBadDotNum.Text;
                    _config_for_setting.DotScanNumFlag = FUNC_FLAG.ON;
                }
            }
            else if (Part == 1) //Network Parameter
            {
                // A change anywhere in this group sends DHCP with its Flag. With RadioGroupDHCP1
                // checked, no address is sent. Otherwise IP, mask and gateway are required and
                // checked in turn with NET.IPCheck. IPData, MaskData and GateWayData get no Flag
                // of their own here; only DHCPFlag is set.
                if (RadioGroupDHCP1.BackColor == Color.Yellow || RadioGroupDHCP2.BackColor == Color.Yellow || EditIP.BackColor == Color.Yellow || EditMask.BackColor == Color.Yellow || EditGateWay.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;

                    if (RadioGroupDHCP1.Checked)
                    {
                        _config_for_setting.DHCP = true;
                        _config_for_setting.DHCPFlag = FUNC_FLAG.ON;
                    }
                    else
                    {
                        _config_for_setting.DHCP = false;
                        _config_for_setting.DHCPFlag = FUNC_FLAG.ON;

                        if (EditIP.Text.Equals(""))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Please fill in IP Address!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        if (!NET.IPCheck(EditIP.Text))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Invalid IP!!!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        _config_for_setting.IPData = EditIP.Text;
                        if (EditMask.Text.Equals(""))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Subnet Mask!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        if (!NET.IPCheck(EditMask.Text))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Invalid IP!!!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        _config_for_setting.MaskData = EditMask.Text;
                        if (EditGateWay.Text.Equals(""))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Please fill in Gateway!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        if (!NET.IPCheck(EditGateWay.Text))
                        {
                            if (ShowMessage) Global.messageBox(Global.language_data["Invalid IP!!!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                            return 0;
                        }
                        _config_for_setting.GateWayData = EditGateWay.Text;
                    }
                }
            }
            else if (Part == 2)
            {
                // Parts 2, 3 and 5 each send their fields as typed, with no validation, and set
                // 0x02. Part 5 sends both DNS entries together when either changed.
                if (EditPrinterName.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;

                    _config_for_setting.PrinterName = EditPrinterName.Text;
                    _config_for_setting.PrinterNameFlag = FUNC_FLAG.ON;
                }
            }
            else if (Part == 3)
            {
                if (EditRawPort.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;

                    _config_for_setting.RawPort = EditRawPort.Text;
                    _config_for_setting.RawPortFlag = FUNC_FLAG.ON;
                }
            }
            else if (Part == 4) //for Datamax label UI
            {
                // 0x02 is set as soon as a field is Yellow, even when its text is not numeric and
                // nothing is sent, so such a run can return 2 with no value collected.
                if (EditLabelWidthD.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;
                    if (Parser.IsNumeric(EditLabelWidthD.Text))
                    {
                        // Unit 1 multiplies by 100; any other Unit also divides by 25.4, so 4 with
                        // Unit 1 and 101.6 with Unit 0 both give 400. Convert.ToInt32 rounds the
                        // float to the nearest integer, with halves going to even.
                        if (_config_for_setting.Unit == 1)
                        {
                            _config_for_setting.d_LabelWidth = Convert.ToInt32(Convert.ToSingle(EditLabelWidthD.Text, CultureInfo.InvariantCulture) * 100);
                            _config_for_setting.d_LabelWidthFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config_for_setting.d_LabelWidth = Convert.ToInt32(Convert.ToSingle(EditLabelWidthD.Text, CultureInfo.InvariantCulture) * 100 / 25.4f);
                            _config_for_setting.d_LabelWidthFlag = FUNC_FLAG.ON;
                        }
                    }
                }
                // Present sensor, cutter and control codes are sent unshifted.
                if (ComboBoxPresentSensorD.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;
                    _config_for_setting.d_PresentSensor = Convert.ToInt32(ComboBoxPresentSensorD.SelectedIndex);
                    _config_for_setting.d_PresentSensorFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxCutterEquippedD.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;
                    _config_for_setting.d_CutterEquipped = Convert.ToInt32(ComboBoxCutterEquippedD.SelectedIndex);
                    _config_for_setting.d_CutterEquippedFlag = FUNC_FLAG.ON;
                }
                if (ComboBoxControlCodesD.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;
                    _config_for_setting.d_ControlCodes = Convert.ToInt32(ComboBoxControlCodesD.SelectedIndex);
                    _config_for_setting.d_ControlCodesFlag = FUNC_FLAG.ON;
                }
                if (EditColumnOffsetD.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;
                    if (Parser.IsNumeric(EditColumnOffsetD.Text))
                    {
                        if (_config_for_setting.Unit == 1)
                        {
                            _config_for_setting.d_ColumnOffset = Convert.ToInt32(Convert.ToSingle(EditColumnOffsetD.Text, CultureInfo.InvariantCulture) * 100);
                            _config_for_setting.d_ColumnOffsetFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config_for_setting.d_ColumnOffset = Convert.ToInt32(Convert.ToSingle(EditColumnOffsetD.Text, CultureInfo.InvariantCulture) * 100 / 25.4f);
                            _config_for_setting.d_ColumnOffsetFlag = FUNC_FLAG.ON;
                        }
                    }
                }
                if (EditRowOffsetD.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;
                    if (Parser.IsNumeric(EditRowOffsetD.Text))
                    {
                        if (_config_for_setting.Unit == 1)
                        {
                            _config_for_setting.d_RowOffset = Convert.ToInt32(Convert.ToSingle(EditRowOffsetD.Text, CultureInfo.InvariantCulture) * 100);
                            _config_for_setting.d_RowOffsetFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config_for_setting.d_RowOffset = Convert.ToInt32(Convert.ToSingle(EditRowOffsetD.Text, CultureInfo.InvariantCulture) * 100 / 25.4f);
                            _config_for_setting.d_RowOffsetFlag = FUNC_FLAG.ON;
                        }
                    }
                }
            }
            else if (Part == 5)
            {
                if (EditDNS0.BackColor == Color.Yellow || EditDNS1.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;

                    _config_for_setting.DNSIP0 = EditDNS0.Text; _config_for_setting.DNSIP0Flag = FUNC_FLAG.ON;
                    _config_for_setting.DNSIP1 = EditDNS1.Text; _config_for_setting.DNSIP1Flag = FUNC_FLAG.ON;
                }
            }
            else if (Part == 6) //e-mail
            {
                // Any changed mail field sends the whole mail group. Authentication is "0" when
                // the disable radio is checked, otherwise "1". Error notification is "0" only when
                // the server text is empty. The interval is formatted with two decimals, so "12.5"
                // goes as "12.50", and non-numeric text goes as "0".
                if (EditSMTPServer.BackColor == Color.Yellow ||
                    RadioGroupDisable.BackColor == Color.Yellow || RadioGroupEnable.BackColor == Color.Yellow ||
                    EditSMTPAuthUser.BackColor == Color.Yellow || EditSMTPAuthPwd.BackColor == Color.Yellow ||
                    EditSenderMail.BackColor == Color.Yellow || EditRecieverMail1.BackColor == Color.Yellow ||
                    EditNotifyMileage.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;

                    _config_for_setting.SMTPSRVIP = EditSMTPServer.Text;
                    _config_for_setting.SMTPSRVIPFlag = FUNC_FLAG.ON;
                    _config_for_setting.SMTPAUTHEN = RadioGroupDisable.Checked == true ? "0" : "1";
                    _config_for_setting.SMTPAUTHENFlag = FUNC_FLAG.ON;
                    _config_for_setting.SMTPUSERNAME = EditSMTPAuthUser.Text;
                    _config_for_setting.SMTPUSERNAMEFlag = FUNC_FLAG.ON;
                    _config_for_setting.SMTPPASSWORD = EditSMTPAuthPwd.Text;
                    _config_for_setting.SMTPPASSWORDFlag = FUNC_FLAG.ON;
                    _config_for_setting.SMTPSENDERADDR = EditSenderMail.Text;
                    _config_for_setting.SMTPSENDERADDRFlag = FUNC_FLAG.ON;
                    _config_for_setting.SMTPRECVERADDR = EditRecieverMail1.Text;
                    _config_for_setting.SMTPRECVERADDRFlag = FUNC_FLAG.ON;
                    _config_for_setting.SMTPERRORNOTIF = _config_for_setting.SMTPSRVIP.Equals("") == true ? "0" : "1";
                    _config_for_setting.SMTPERRORNOTIFFlag = FUNC_FLAG.ON;
                    _config_for_setting.SMTPNOTIFINTERV = Parser.IsNumeric(EditNotifyMileage.Text) == true ? Convert.ToDouble(EditNotifyMileage.Text, CultureInfo.InvariantCulture).ToString("0.00") : "0";
                    _config_for_setting.SMTPNOTIFINTERVFlag = FUNC_FLAG.ON;
                }
            }
            else if (Part == 8)   //SNTP
            {
                // Any changed SNTP field sends the whole group as typed, with sync as "1" or "0".
                if (RadioSyncClockOn.BackColor == Color.Yellow || RadioSyncClockOff.BackColor == Color.Yellow ||
                    EditSNTPServer1.BackColor == Color.Yellow || EditSNTPServer2.BackColor == Color.Yellow ||
                    EditSNTPServer3.BackColor == Color.Yellow || EditSNTPINTVHOUR.BackColor == Color.Yellow ||
                    EditSNTPINTVMIN.BackColor == Color.Yellow || ComboBoxTimeZone.BackColor == Color.Yellow)
                {
                    int_Item |= 0x02;

                    _config_for_setting.SNTPSYNC = RadioSyncClockOn.Checked == true ? "1" : "0";
                    _config_for_setting.SNTPSYNCFlag = FUNC_FLAG.ON;
                    _config_for_setting.SNTPSRVIP1 = EditSNTPServer1.Text;
                    _config_for_setting.SNTPSRVIP1Flag = FUNC_FLAG.ON;
                    _config_for_setting.SNTPSRVIP2 = EditSNTPServer2.Text;
                    _config_for_setting.SNTPSRVIP2Flag = FUNC_FLAG.ON;
                    _config_for_setting.SNTPSRVIP3 = EditSNTPServer3.Text;
                    _config_for_setting.SNTPSRVIP3Flag = FUNC_FLAG.ON;
                    _config_for_setting.SNTPINTVHOUR = EditSNTPINTVHOUR.Text;
                    _config_for_setting.SNTPINTVHOURFlag = FUNC_FLAG.ON;
                    _config_for_setting.SNTPINTVMIN = EditSNTPINTVMIN.Text;
                    _config_for_setting.SNTPINTVMINFlag = FUNC_FLAG.ON;
                    // The time zone is sent only when an entry past index 0 is chosen. The value
                    // comes from ZoneList one place below the combo index, so combo index 1 sends
                    // ZoneList[0].Index.
                    if (ComboBoxTimeZone.SelectedIndex > 0)
                    {
                        _config_for_setting.SNTPTIMEZONE = ZoneList[ComboBoxTimeZone.SelectedIndex - 1].Index.ToString();
                        _config_for_setting.SNTPTIMEZONEFlag = FUNC_FLAG.ON;
                    }
                }
            }
            else if (Part == 10)       //802.1X
            {
                // Part 10 sets 0x02 before any check, so a valid run returns at least 2 even when
                // nothing is Yellow.
                int_Item |= 0x02;

                if (comboBox_8021X_EAP.BackColor == Color.Yellow
                    || textBox_8021X_Identity.BackColor == Color.Yellow
                    || radioButton_8021X_TLSVer10.BackColor == Color.Yellow
                    || radioButton_8021X_TLSVer11.BackColor == Color.Yellow
                    || radioButton_8021X_TLSVer12.BackColor == Color.Yellow
                    || textBox_8021X_Timeout.BackColor == Color.Yellow)
                {
                    // The checks run in this order: EAP mode, identity, TLS version, timeout
                    // present, timeout parsing as an invariant integer. The first failure stops
                    // the call.
                    if (comboBox_8021X_EAP.SelectedIndex <= 0)
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please select EAP mode!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    if (textBox_8021X_Identity.Text.Equals(""))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in EAP Identity!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    if (!radioButton_8021X_TLSVer10.Checked && !radioButton_8021X_TLSVer11.Checked && !radioButton_8021X_TLSVer12.Checked)
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please select TLS version!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    if (textBox_8021X_Timeout.Text.Equals(""))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in the timeout for leaving 802.1X!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    if (!int.TryParse(textBox_8021X_Timeout.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Invalid timeout value!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }

                    // Combo indexes 1 to 4 map to 0x00, 0x19, 0x15 and 0x0d, and any other index
                    // sends 0x00; for example, index 3 sends 0x15.
                    _config_for_setting._8021X_EAP = comboBox_8021X_EAP.SelectedIndex == 1 ? 0x00 : comboBox_8021X_EAP.SelectedIndex == 2 ? 0x19 : comboBox_8021X_EAP.SelectedIndex == 3 ? 0x15 : comboBox_8021X_EAP.SelectedIndex == 4 ? 0x0d : 0x00;
                    _config_for_setting._8021X_EAPFlag = FUNC_FLAG.ON;
                    _config_for_setting._8021X_Identity = textBox_8021X_Identity.Text;
                    _config_for_setting._8021X_IdentityFlag = FUNC_FLAG.ON;
                    // The three TLS radio buttons send 0x00, 0x01 and 0x02 in the order they are
                    // tested; the check above ensures one of them is checked.
                    if (radioButton_8021X_TLSVer10.Checked)
                    { _config_for_setting._8021X_TLSVer = 0x00; }
                    else if (radioButton_8021X_TLSVer11.Checked)
                    { _config_for_setting._8021X_TLSVer = 0x01; }
                    else if (radioButton_8021X_TLSVer12.Checked)
                    { _config_for_setting._8021X_TLSVer = 0x02; }
                    _config_for_setting._8021X_TLSVerFlag = FUNC_FLAG.ON;

                    if (int.TryParse(textBox_8021X_Timeout.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))
                    {
                        _config_for_setting._8021X_Timeout = Convert.ToInt32(textBox_8021X_Timeout.Text, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        _config_for_setting._8021X_Timeout = 0;
                    }
                    _config_for_setting._8021X_TimeoutFlag = FUNC_FLAG.ON;
                }
                if (textBox_8021X_CACert.BackColor == Color.Yellow
                    || textBox_8021X_ClientCert.BackColor == Color.Yellow
                    || textBox_8021X_ClientKey.BackColor == Color.Yellow
                    || textBox_8021X_ClientKeyPwd.BackColor == Color.Yellow
                    || checkBox_8021X_VerifyTLS_S.BackColor == Color.Yellow
                    || checkBox_8021X_VerifyTLS_C.BackColor == Color.Yellow)
                {
                    // The certificate group needs all four names to be non-empty; whether the
                    // files exist is not checked here. The names get no Flag of their own, while
                    // the two verify checkboxes send 1 or 0 together with their Flags.
                    if (textBox_8021X_CACert.Text.Equals(""))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in the new CA Certificate name or load a new CA Certificate file!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    if (textBox_8021X_ClientCert.Text.Equals(""))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in the new Client Certificate name or load a new Client Certificate file!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    if (textBox_8021X_ClientKey.Text.Equals(""))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in the new Client Key name or load a new Client Key file!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    if (textBox_8021X_ClientKeyPwd.Text.Equals(""))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in the Client Key Password!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    // If the first block did not run, the EAP code is still filled from the combo
                    // with the same mapping, but _8021X_EAPFlag is not switched ON here.
                    if (_config_for_setting._8021X_EAPFlag == FUNC_FLAG.OFF)
                    {
                        _config_for_setting._8021X_EAP = comboBox_8021X_EAP.SelectedIndex == 1 ? 0x00 : comboBox_8021X_EAP.SelectedIndex == 2 ? 0x19 : comboBox_8021X_EAP.SelectedIndex == 3 ? 0x15 : comboBox_8021X_EAP.SelectedIndex == 4 ? 0x0d : 0x00;
                    }
                    _config_for_setting._8021X_CACert = textBox_8021X_CACert.Text;
                    _config_for_setting._8021X_ClientCert = textBox_8021X_ClientCert.Text;
                    _config_for_setting._8021X_ClientKey = textBox_8021X_ClientKey.Text;
                    _config_for_setting._8021X_ClientKeyPwd = textBox_8021X_ClientKeyPwd.Text;
                    _config_for_setting._8021X_VerifyTLS_Server = checkBox_8021X_VerifyTLS_S.Checked ? 0x01 : 0x00;
                    _config_for_setting._8021X_VerifyTLS_ServerFlag = FUNC_FLAG.ON;
                    _config_for_setting._8021X_VerifyTLS_Client = checkBox_8021X_VerifyTLS_C.Checked ? 0x01 : 0x00;
                    _config_for_setting._8021X_VerifyTLS_ClientFlag = FUNC_FLAG.ON;
                }
                if (textBox_8021X_UserName.BackColor == Color.Yellow
                    || textBox_8021X_UserPwd.BackColor == Color.Yellow)
                {
                    // User name and password go together, and both must be non-empty.
                    if (textBox_8021X_UserName.Text.Equals(""))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in User Name!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }
                    if (textBox_8021X_UserPwd.Text.Equals(""))
                    {
                        if (ShowMessage) Global.messageBox(Global.language_data["Please fill in User Password!"].ToString(), "", Global.MsgBoxButtons.OK, MessageBoxExIcon.Warning, "", "").Show(this);
                        return 0;
                    }

                    _config_for_setting._8021X_UserName = textBox_8021X_UserName.Text;
                    _config_for_setting._8021X_UserNameFlag = FUNC_FLAG.ON;
                    _config_for_setting._8021X_UserPwd = textBox_8021X_UserPwd.Text;
                    _config_for_setting._8021X_UserPwdFlag = FUNC_FLAG.ON;
                }
            }

            // Any group bit returns the mask; otherwise 1 reports a valid run.
            if (int_Item >= 2) return int_Item;

            return 1;
        }
    }
}
