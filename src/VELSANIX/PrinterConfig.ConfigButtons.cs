/*
 * Handles the buttons and one Wi-Fi combo-box event of the printer configuration form. These
 * handlers read, write, save, load and clear the settings held in the _config struct, and they act
 * on the printers listed in SelectedRow. Most set buttons first store a section number in the
 * shared SetPart field and then start set_thread on a new thread with a row list, so SetPart must
 * be assigned before that thread starts. Reading and the TPH actions need exactly one selected
 * row, while the set buttons accept any non-empty selection. Save and Load pass _config through
 * Parser into .dcf files, and Load then refreshes the controls and the button states from the
 * loaded values.
 */
namespace VELSANIX
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Utils.MessageBoxExLib;

    public partial class PrinterConfig : Form
    {
        /// <summary>
        /// Recolours a Wi-Fi combo box when its Enabled state changes, and does nothing until
        /// Global.ProgressFinished is true. Yellow marks a selection that counts as changed and
        /// white marks one that does not. The reference value is index 0 when the Wi-Fi default box
        /// is checked, and the box's Tag otherwise.
        /// </summary>
        private void ComboBox_EnabledChanged_WiFi(object sender, EventArgs e)
        {
            if (Global.ProgressFinished)
            {
                // The handler must only be wired to ComboBox controls, because the as-cast gives
                // null for any other sender and the next line reads box.Enabled.
                ComboBox box = sender as ComboBox;
                if (box.Enabled)
                {
                    // When Wi-Fi default is checked, index 0 is the only unchanged value. For
                    // example, SelectedIndex 2 turns the box yellow and SelectedIndex 0 turns it
                    // white.
                    if (checkBox_WLANDefault.Checked)
                    {
                        if (box.SelectedIndex != 0)
                        {
                            box.BackColor = Color.Yellow;
                        }
                        else
                        {
                            box.BackColor = Color.White;
                        }
                    }
                    else if (box.SelectedIndex.Equals(box.Tag))
                    {
                        // The selection equals the Tag value. The comparison is
                        // int.Equals(object), so it is true only when Tag holds a boxed int with
                        // the same value, and a null or non-int Tag always lands in the branch
                        // below. The return skips a redundant assignment when the box is already
                        // white.
                        if (!box.BackColor.Equals(Color.White))
                        {
                            box.BackColor = Color.White;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // The selection differs from Tag, but index 0 is still shown white. For
                        // example, with Tag 1, SelectedIndex 3 gives yellow and SelectedIndex 0
                        // gives white.
                        if (box.SelectedIndex == 0)
                        {
                            box.BackColor = Color.White;
                        }
                        else if (!box.BackColor.Equals(Color.Yellow))
                        {
                            box.BackColor = Color.Yellow;
                        }
                        return;
                    }
                }
                else if (!box.BackColor.Equals(Color.White))
                {
                    // A disabled box is always shown white, whatever its selection, so it is never
                    // counted as a pending change.
                    box.BackColor = Color.White;
                }
            }
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reading a configuration needs exactly one selected row, and zero or several rows do
        /// nothing.
        /// </summary>
        private void ButtonConfigGet_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count == 1)
            {
                // The secret fields are masked again before new values arrive, so any earlier
                // unmasking does not carry over to the data read next.
                this.EditWiFiKey.UseSystemPasswordChar = true;
                this.EditPassword.UseSystemPasswordChar = true;
                this.textBox_8021X_UserPwd.UseSystemPasswordChar = true;
                this.textBox_8021X_ClientKeyPwd.UseSystemPasswordChar = true;
                // The 802.1X certificate and key buffers on IO_INTERFACE are reset to empty
                // arrays, so bytes from an earlier printer cannot mix with the result of this
                // read.
                IO_INTERFACE._8021X_CACert = new byte[0];
                IO_INTERFACE._8021X_ClientCert = new byte[0];
                IO_INTERFACE._8021X_ClientKey = new byte[0];
                // getPrinterConfig_thread gets the SelectedRow list as its parameter and runs off
                // the UI thread, so this handler returns at once.
                new Thread(new ParameterizedThreadStart(this.getPrinterConfig_thread)).Start(this.SelectedRow);
            }
        }

        /// <summary>
        /// Writes the form's settings to every selected printer using section 0. If Wi-Fi default
        /// is requested and confirmed, the module is reset and a wait dialog runs first, and the
        /// later write then goes only to USB-connected rows.
        /// </summary>
        private void ButtonConfigSet_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count > 0)
            {
                // SetPart must be set before Check_Config2Set and set_thread run, because both
                // read this section number.
                this.SetPart = 0;
                List<DataGridViewRow> SelectedRowNow = this.SelectedRow;
                // The Wi-Fi default path runs only when the Check_Config2Set result has the
                // value-4 flag set and the default checkbox is both visible and checked. For
                // example, a result of 6 (binary 110) passes the mask test, and a result of 3 does
                // not.
                if (((this.Check_Config2Set(this.SetPart, false) & 4) == 4) && (this.checkBox_WLANDefault.Visible && this.checkBox_WLANDefault.Checked))
                {
                    // Answering anything but Yes returns at the else branch, so nothing at all is
                    // written, not even the ordinary settings.
                    if (this.checkBox_WLANDefault.Checked && (Global.messageBox(Global.language_data["Are you sure you want to initialize the Wi-Fi module of the selected printer?"].ToString(), Global.language_data["Wi-Fi Default"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question, "", "").Show(this) == "Yes"))
                    {
                        // Cancels the shared token before the utility thread starts, so any
                        // background work that observes Global.cts can stop first.
                        Global.cts.Cancel();
                        // Keeps only the rows whose Column_Interface cell Tag is "USB". The same
                        // narrowed list is later given to set_thread, so printers on other
                        // interfaces get neither the default nor the following write.
                        SelectedRowNow = (from rows in this.SelectedRow
                                          where ((rows.Cells["Column_Interface"].Tag as string).Equals("USB"))
                                          select rows).ToList<DataGridViewRow>();
                        Thread thread = new Thread(new ParameterizedThreadStart(UtilitiesThread.wirelessDefault_thread));
                        // Pos is the screen point at the centre of this form, found as Location
                        // plus half of Size. For example, Location (100,50) and Size 800x600 give
                        // (500,350).
                        SortedList paramList = new SortedList
                        {
                            { "Pos", base.Location + new Size(base.Size.Width / 2, base.Size.Height / 2) },
                            { "SelectedRow", SelectedRowNow },
                            { "Text", Global.language_data["Wi-Fi Default"].ToString() }
                        };
                        thread.Start(paramList);
                        // Join blocks the UI thread until wirelessDefault_thread finishes, so the
                        // wait dialog opens only after the reset has run.
                        thread.Join();

                        // The modal wait dialog runs bw_DoWork through its background worker, and
                        // TopMost keeps it above this form while it runs.
                        TimeWaitingDialog_BGWorker _BGWorker = new TimeWaitingDialog_BGWorker();
                        _BGWorker.bw.DoWork += new DoWorkEventHandler(this.bw_DoWork);
                        _BGWorker.StartPosition = FormStartPosition.Manual;
                        _BGWorker.TopMost = true;
                        // Centres the dialog on the form by subtracting half the dialog's own size
                        // from the form centre. For example, centre (500,350) and a 300x100 dialog
                        // give (350,300).
                        _BGWorker.Location = (base.Location + new Size(base.Size.Width / 2, base.Size.Height / 2)) - new Size(_BGWorker.Size.Width / 2, _BGWorker.Size.Height / 2);
                        // ShowDialog blocks until the dialog closes, so set_thread below starts
                        // only after the wait has ended.
                        _BGWorker.ShowDialog();
                    }
                    else
                    {
                        return;
                    }
                }
                // The row list here is either the full selection or the USB-only subset made in
                // the Wi-Fi default path.
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(SelectedRowNow);
            }
        }

        /// <summary>
        /// Both reset buttons share Reset_thread. The string passed in chooses the target: "C" here
        /// for the counter and "M" in the mileage handler below. Both ask for confirmation and
        /// refuse an empty selection.
        /// </summary>
        private void ButtonResetC_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
            }
            else if (Global.messageBox(Global.language_data["Are you sure you want to reset counter?"].ToString(), "", Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question, "", "").Show(this) == "Yes")
            {
                new Thread(new ParameterizedThreadStart(this.Reset_thread)).Start("C");
            }
        }

        private void ButtonResetM_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
            }
            else if (Global.messageBox(Global.language_data["Are you sure you want to reset mileage?"].ToString(), "", Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question, "", "").Show(this) == "Yes")
            {
                // "M" selects the mileage reset in Reset_thread, which runs on the same thread
                // path as the counter reset.
                new Thread(new ParameterizedThreadStart(this.Reset_thread)).Start("M");
            }
        }

        /// <summary>
        /// Writes the in-memory _config struct as raw bytes, so the file layout is exactly the
        /// struct layout; changing PrinterConfigStruct makes older files unreadable or misread.
        /// </summary>
        private void ButtonConfigSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "*.dcf|*.dcf";
            dialog.FileName = String.Empty;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A dialog that returns OK with an empty name is ignored, so no file is created.
            if (dialog.FileName.Length == 0)
            {
                return;
            }
            PrinterConfigStruct _config = this._config;
            try
            {
                // Any exception from serialising or writing is shown in full as message text, and
                // the method returns before the completion message.
                File.WriteAllBytes(dialog.FileName, Parser.StructToByte<PrinterConfigStruct>(_config));
            }
            catch (Exception exception)
            {
                Global.messageBox(exception.ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
                return;
            }
            Global.messageBox(Global.language_data["Save completed"].ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
        }

        /// <summary>
        /// Loads a .dcf file into _config and redraws the form from it. The file must have been
        /// written with the same struct layout as the one Save uses.
        /// </summary>
        private void ButtonConfigLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "*.dcf|*.dcf";
            dialog.FileName = String.Empty;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            byte[] buffer = null;
            try
            {
                // Read errors such as a missing or locked file are reported, and the method
                // returns with _config unchanged.
                buffer = File.ReadAllBytes(dialog.FileName);
            }
            catch (Exception exception)
            {
                Global.messageBox(exception.ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
                return;
            }
            PrinterConfigStruct _config=new PrinterConfigStruct();
            try
            {
                // A buffer that Parser cannot turn into the struct is reported in the same way,
                // and _config is still unchanged.
                _config = Parser.ByteToStruct<PrinterConfigStruct>(buffer);
            }
            catch (Exception exception2)
            {
                Global.messageBox(exception2.ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
                return;
            }
            // _config is replaced only after both steps have succeeded, so a failed load never
            // leaves a half-filled configuration behind.
            this._config = _config;
            // Order matters here: the controls are filled from the new _config first, and the
            // button states are then worked out, first from the available functions and then from
            // the permissions.
            this.FillAllConfig(true);
            this.SetButtonEnableHasFunction();
            this.SetButtonEnablePermission();
            Global.messageBox(Global.language_data["Load completed"].ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
        }

        /// <summary>
        /// Blanks the form by resetting every _config field and refilling the controls. It passes
        /// false to FillAllConfig where Load passes true, and then recomputes the button states in
        /// the same order as Load.
        /// </summary>
        private void ButtonConfigClear_Click(object sender, EventArgs e)
        {
            this.ClearField();
            this.FillAllConfig(false);
            this.SetButtonEnableHasFunction();
            this.SetButtonEnablePermission();
        }

        /// <summary>
        /// Resets _config field by field and changes nothing on the printer. Values become 0, 0f or
        /// empty strings, and each setting's Flag becomes FUNC_FLAG.OFF. A few fields take other
        /// values, shown below. Any field added to PrinterConfigStruct has to be added here too, or
        /// it keeps its old value after Clear.
        /// </summary>
        private void ClearField()
        {
            this._config.Verion = "";
            this._config.Serial = "";
            this._config.Checksum = "";
            this._config.RemainRibbon = "";
            this._config.LabelCount = "";
            this._config.CuttingCounter = 0;
            this._config.ResetCuttingCounter = 0;
            this._config.Milage = "";
            this._config.ResetMilage = "";
            this._config.Serial_TPH = "";
            this._config.Milage_TPH = "";
            this._config.Serial_Cutter = "";
            this._config.Speed = 0f;
            this._config.SpeedFlag = FUNC_FLAG.OFF;
            this._config.Density = 0;
            this._config.DensityFlag = FUNC_FLAG.OFF;
            this._config.DensityBase = 0;
            this._config.DensityBaseFlag = FUNC_FLAG.OFF;
            this._config.PrinterDPI = 0f;
            this._config.PrinterMMDot = 0f;
            this._config.PaperWidth = 0f;
            this._config.PaperWidthFlag = FUNC_FLAG.OFF;
            this._config.PaperHeight = 0f;
            this._config.PaperHeightFlag = FUNC_FLAG.OFF;
            this._config.SensorMode = 0;
            this._config.SensorModeFlag = FUNC_FLAG.OFF;
            this._config.Speed = 0f;
            this._config.SpeedFlag = FUNC_FLAG.OFF;
            this._config.GapSize = 0f;
            this._config.GapSizeFlag = FUNC_FLAG.OFF;
            this._config.GapOffset = 0f;
            this._config.GapOffsetFlag = FUNC_FLAG.OFF;
            this._config.PrintOut = 0;
            this._config.PrintOutFlag = FUNC_FLAG.OFF;
            this._config.ReferenceX = 0;
            this._config.ReferenceXFlag = FUNC_FLAG.OFF;
            this._config.ReferenceY = 0;
            this._config.ReferenceYFlag = FUNC_FLAG.OFF;
            this._config.Direction = 0;
            this._config.DirectionFlag = FUNC_FLAG.OFF;
            this._config.Mirror = 0;
            this._config.MirrorFlag = FUNC_FLAG.OFF;
            this._config.Offset = 0;
            this._config.OffsetFlag = FUNC_FLAG.OFF;
            this._config.OffsetBase = 0;
            this._config.OffsetBaseFlag = FUNC_FLAG.OFF;
            this._config.ShiftX = 0;
            this._config.ShiftXFlag = FUNC_FLAG.OFF;
            this._config.ShiftXBase = 0;
            this._config.ShiftXBaseFlag = FUNC_FLAG.OFF;
            this._config.ShiftY = 0;
            this._config.ShiftYFlag = FUNC_FLAG.OFF;
            this._config.ShiftYBase = 0;
            this._config.ShiftYBaseFlag = FUNC_FLAG.OFF;
            this._config.Ribbon = 0;
            this._config.RibbonFlag = FUNC_FLAG.OFF;
            this._config.RibbonSensor = 0;
            this._config.RibbonSensorFlag = FUNC_FLAG.OFF;
            this._config.RibbonEncoder = 0;
            this._config.RibbonEncoderFlag = FUNC_FLAG.OFF;
            this._config.CodePage = 0;
            this._config.CodePageFlag = FUNC_FLAG.OFF;
            this._config.Country = 0;
            this._config.CountryFlag = FUNC_FLAG.OFF;
            this._config.Head = 0;
            this._config.HeadFlag = FUNC_FLAG.OFF;
            this._config.Reprint = 0;
            this._config.ReprintFlag = FUNC_FLAG.OFF;
            this._config.MaximumLength = 0f;
            this._config.MaximumLengthFlag = FUNC_FLAG.OFF;
            this._config.GapInten = 0;
            this._config.GapIntenFlag = FUNC_FLAG.OFF;
            this._config.BlineInten = 0;
            this._config.BlineIntenFlag = FUNC_FLAG.OFF;
            this._config.ConInten = 0;
            this._config.ConIntenFlag = FUNC_FLAG.OFF;
            this._config.AutoThreshold = 0;
            this._config.AutoThresholdFlag = FUNC_FLAG.OFF;
            // PrintQuality is reset to null rather than to an empty string like the other text
            // fields.
            this._config.PrintQuality = null;
            this._config.PrintQualityFlag = FUNC_FLAG.OFF;
            this._config.StandByTime = 0;
            this._config.StandByTimeFlag = FUNC_FLAG.OFF;
            this._config.SleepTime = 0;
            this._config.SleepTimeFlag = FUNC_FLAG.OFF;
            this._config.BaudRate = 0;
            this._config.BaudRateFlag = FUNC_FLAG.OFF;
            this._config.DataBit = 0;
            this._config.DataBitFlag = FUNC_FLAG.OFF;
            this._config.Parity = 0;
            this._config.ParityFlag = FUNC_FLAG.OFF;
            this._config.StopBit = 0;
            this._config.StopBitFlag = FUNC_FLAG.OFF;
            this._config.BTName = "";
            this._config.BTNameFlag = FUNC_FLAG.OFF;
            this._config.BTPairMode = "";
            this._config.BTPairModeFlag = FUNC_FLAG.OFF;
            this._config.BTPinCode = "";
            this._config.BTPinCodeFlag = FUNC_FLAG.OFF;
            this._config.BTMacAddr = "";
            this._config.BTMacAddrFlag = FUNC_FLAG.OFF;
            this._config.BTSoftware = "";
            this._config.BTSoftwareFlag = FUNC_FLAG.OFF;
            this._config.WiFiSSID = "";
            this._config.WiFiSSIDFlag = FUNC_FLAG.OFF;
            this._config.WiFiEncryption = 0;
            this._config.WiFiEncryptionFlag = FUNC_FLAG.OFF;
            this._config.WiFiEapType = 0;
            this._config.WiFiEapTypeFlag = FUNC_FLAG.OFF;
            this._config.WiFiUsername = "";
            this._config.WiFiUsernameFlag = FUNC_FLAG.OFF;
            this._config.WiFiPasswd = "";
            this._config.WiFiPasswdFlag = FUNC_FLAG.OFF;
            this._config.WiFiKey = "";
            this._config.WiFiKeyFlag = FUNC_FLAG.OFF;
            this._config.WiFiIPFlag = FUNC_FLAG.OFF;
            this._config.WiFiIP = "0.0.0.0";
            this._config.WiFiSSIDFlag = FUNC_FLAG.OFF;
            this._config.WiFiCIP = "0.0.0.0";
            this._config.WiFiCMask = "0.0.0.0";
            this._config.WiFiCGateway = "0.0.0.0";
            this._config.WiFiIP = "0.0.0.0";
            this._config.WiFiIPFlag = FUNC_FLAG.OFF;
            this._config.WiFiMask = "0.0.0.0";
            this._config.WiFiMaskFlag = FUNC_FLAG.OFF;
            this._config.WiFiGateway = "0.0.0.0";
            this._config.WiFiGatewayFlag = FUNC_FLAG.OFF;
            this._config.WiFiDNS0 = "";
            this._config.WiFiDNS1 = "";
            this._config.WiFiRawPort = "";
            this._config.WiFiRawPortFlag = FUNC_FLAG.OFF;
            this._config.WiFiMacAddr = "";
            this._config.WiFiPrinterName = "";
            this._config.WiFiPrinterNameFlag = FUNC_FLAG.OFF;
            this._config.WiFiVer = "";
            this._config.WiFiRSSI = "";
            this._config.MACAddr = "";
            // DHCP is reset to true, not to false.
            this._config.DHCP = true;
            this._config.LastUsedIP = "";
            this._config.IPData = "";
            this._config._8021X_EAPFlag = FUNC_FLAG.OFF;
            this._config._8021X_EAP = 0;
            this._config._8021X_IdentityFlag = FUNC_FLAG.OFF;
            this._config._8021X_Identity ="";
            this._config._8021X_UserNameFlag = FUNC_FLAG.OFF;
            this._config._8021X_UserName = "";
            this._config._8021X_UserPwdFlag = FUNC_FLAG.OFF;
            this._config._8021X_UserPwd = "";
            // In _config the 802.1X certificate and key fields are strings. They are separate from
            // the byte arrays on IO_INTERFACE that the Get button clears.
            this._config._8021X_CACert = "";
            this._config._8021X_ClientCert = "";
            this._config._8021X_ClientKey = "";
            this._config._8021X_ClientKeyPwd = "";
            this._config._8021X_TLSVerFlag = FUNC_FLAG.OFF;
            this._config._8021X_TLSVer = 0;
            this._config._8021X_VerifyTLS_ServerFlag = FUNC_FLAG.OFF;
            this._config._8021X_VerifyTLS_Server = 0;
            this._config._8021X_VerifyTLS_ClientFlag = FUNC_FLAG.OFF;
            this._config._8021X_VerifyTLS_Client = 0;
            this._config._8021X_TimeoutFlag = FUNC_FLAG.OFF;
            this._config._8021X_Timeout = 0;
            this._config.z_Darkness = 0;
            this._config.z_DarknessFlag = FUNC_FLAG.OFF;
            this._config.z_PrintSpeed = 0f;
            this._config.z_PrintSpeedFlag = FUNC_FLAG.OFF;
            this._config.z_TearOff = 0;
            this._config.z_TearOffFlag = FUNC_FLAG.OFF;
            this._config.z_PrintMode = 0;
            this._config.z_PrintModeFlag = FUNC_FLAG.OFF;
            this._config.z_PrintWidth = 0;
            this._config.z_PrintWidthFlag = FUNC_FLAG.OFF;
            this._config.z_ControlPrefix = 0;
            this._config.z_ControlPrefixFlag = FUNC_FLAG.OFF;
            this._config.z_FormatPrefix = 0;
            this._config.z_FormatPrefixFlag = FUNC_FLAG.OFF;
            this._config.z_DelimiterChar = 0;
            this._config.z_DelimiterCharFlag = FUNC_FLAG.OFF;
            this._config.z_MediaPowerUp = 0;
            this._config.z_MediaPowerUpFlag = FUNC_FLAG.OFF;
            this._config.z_HeadClose = 0;
            this._config.z_HeadCloseFlag = FUNC_FLAG.OFF;
            this._config.z_LabelTop = 0;
            this._config.z_LabelTopFlag = FUNC_FLAG.OFF;
            this._config.z_LeftPosition = 0;
            this._config.z_LeftPositionFlag = FUNC_FLAG.OFF;
            this._config.d_Heat = 0;
            this._config.d_HeatFlag = FUNC_FLAG.OFF;
            this._config.d_PrintSpeed = 0f;
            this._config.d_PrintSpeedFlag = FUNC_FLAG.OFF;
            this._config.d_LabelWidth = 0;
            this._config.d_LabelWidthFlag = FUNC_FLAG.OFF;
            this._config.d_PresentSensor = 0;
            this._config.d_PresentSensorFlag = FUNC_FLAG.OFF;
            this._config.d_CutterEquipped = 0;
            this._config.d_CutterEquippedFlag = FUNC_FLAG.OFF;
            this._config.d_ControlCodes = 0;
            this._config.d_ControlCodesFlag = FUNC_FLAG.OFF;
            this._config.d_ColumnOffset = 0;
            this._config.d_ColumnOffsetFlag = FUNC_FLAG.OFF;
            this._config.d_RowOffset = 0;
            this._config.d_RowOffsetFlag = FUNC_FLAG.OFF;
            // DotScan is reset to "-1", while BadDotNow and DotScanNum are reset to empty strings.
            this._config.DotScan = "-1";
            this._config.BadDotNow = "";
            this._config.DotScanNum = "";
            this._config.BatterySerialNumber = "";
            this._config.BatterySerialNumberFlag = FUNC_FLAG.OFF;
            this._config.BatteryCurrentVoltage = "";
            this._config.BatteryCurrentVoltageFlag = FUNC_FLAG.OFF;
            this._config.BatteryCapacityPercentage = "";
            this._config.BatteryCapacityPercentageFlag = FUNC_FLAG.OFF;
            this._config.BatteryTemperature = "";
            this._config.BatteryTemperatureFlag = FUNC_FLAG.OFF;
            this._config.BatteryManufactureDate = "";
            this._config.BatteryManufactureDateFlag = FUNC_FLAG.OFF;
            this._config.BatteryManufactureDate = "";
            this._config.BatteryManufactureDateFlag = FUNC_FLAG.OFF;
            this._config.BatteryHealthyState = "";
            this._config.BatteryHealthyStateFlag = FUNC_FLAG.OFF;
        }

        /// <summary>
        /// Opens the external Bluetooth dialog for the first selected row only. SelectedRow[0]
        /// needs a non-empty list here, because this handler does not check the count.
        /// </summary>
        private void ButtonExtBT_Click(object sender, EventArgs e)
        {
            Global.cts.Cancel();
            ExtBT _BT = new ExtBT(this.SelectedRow[0]);
            _BT.StartPosition = FormStartPosition.CenterParent;
            _BT.ShowDialog(this);
        }

        /// <summary>
        /// Asks for confirmation, cancels the shared token, then runs turnOnXPico270BT_thread with
        /// the form centre and the selection. Join keeps the UI thread blocked until it finishes.
        /// </summary>
        private void ButtonEnableXpicoBT_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
            }
            else if (Global.messageBox(Global.language_data["Are you sure you want to enable the Bluetooth of XPico module?"].ToString(), "", Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question, "", "").Show(this) == "Yes")
            {
                Global.cts.Cancel();
                Thread thread = new Thread(new ParameterizedThreadStart(UtilitiesThread.turnOnXPico270BT_thread));
                SortedList paramList = new SortedList
                {
                    { "Pos", base.Location + new Size(base.Size.Width / 2, base.Size.Height / 2) },
                    { "SelectedRow", this.SelectedRow }
                };
                thread.Start(paramList);
                thread.Join();
            }
        }

        /// <summary>
        /// Mirrors the enable handler but starts turnOffXPico270BT_thread. Its parameter list also
        /// has no Text entry.
        /// </summary>
        private void ButtonDisableXpicoBT_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
            }
            else if (Global.messageBox(Global.language_data["Are you sure you want to disable the Bluetooth of XPico module?"].ToString(), "", Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question, "", "").Show(this) == "Yes")
            {
                Global.cts.Cancel();
                Thread thread = new Thread(new ParameterizedThreadStart(UtilitiesThread.turnOffXPico270BT_thread));
                SortedList paramList = new SortedList
                {
                    { "Pos", base.Location + new Size(base.Size.Width / 2, base.Size.Height / 2) },
                    { "SelectedRow", this.SelectedRow }
                };
                thread.Start(paramList);
                thread.Join();
            }
        }

        /// <summary>
        /// One handler serves four browse buttons. The last character of the button's name picks
        /// which path box to fill, so the buttons' names must end in the digits 1 to 4.
        /// </summary>
        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                // Only the final character is read. A name ending in "3" gives slot 3, a name
                // ending in "10" gives 0 and is ignored, and a name ending in a letter fails the
                // numeric test.
                string s = button.Name.Substring(button.Name.Length - 1, 1);
                if (Parser.IsNumeric(s))
                {
                    int index = Convert.ToInt32(s);
                    if ((index >= 1) && (index <= 4))
                    {
                        OpenFileDialog dialog = new OpenFileDialog();
                        dialog.FilterIndex = 0;
                        dialog.FileName = string.Empty;
                        // Slot 4 filters for .pac files, slot 3 adds .key to the certificate
                        // types, and slots 1 and 2 show .der, .cer and .pem. Each filter also
                        // offers *.* as a second choice.
                        if (index == 4)
                        {
                            dialog.Filter = "*.pac|*.pac|*.*|*.*";
                        }
                        else
                        {
                            if (index == 3)
                            {
                                dialog.Filter = "*.der; *.cer; *.pem; *.key|*.der; *.cer; *.pem; *.key|*.*|*.*";
                            }
                            else
                            {
                                dialog.Filter = "*.der; *.cer; *.pem|*.der; *.cer; *.pem|*.*|*.*";
                            }
                        }
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // The chosen file goes into the box for its slot. Each of the other
                            // three boxes is cleared if its text no longer names an existing file.
                            // File.Exists is false for an empty string, so an empty box stays
                            // empty.
                            switch (index)
                            {
                                case 1:
                                    // Slot 1 fills the server certificate path.
                                    this.edtWiFiSrvCerPath.Text = dialog.FileName;
                                    if (!File.Exists(this.edtWiFiClientCerPath.Text))
                                    {
                                        this.edtWiFiClientCerPath.Text = "";
                                    }
                                    if (!File.Exists(this.edtWiFiPrivKeyPath.Text))
                                    {
                                        this.edtWiFiPrivKeyPath.Text = "";
                                    }
                                    if (!File.Exists(this.edtWiFiPACPath.Text))
                                    {
                                        this.edtWiFiPACPath.Text = "";
                                    }
                                    break;

                                case 2:
                                    if (!File.Exists(this.edtWiFiSrvCerPath.Text))
                                    {
                                        this.edtWiFiSrvCerPath.Text = "";
                                    }
                                    // Slot 2 fills the client certificate path.
                                    this.edtWiFiClientCerPath.Text = dialog.FileName;
                                    if (!File.Exists(this.edtWiFiPrivKeyPath.Text))
                                    {
                                        this.edtWiFiPrivKeyPath.Text = "";
                                    }
                                    if (!File.Exists(this.edtWiFiPACPath.Text))
                                    {
                                        this.edtWiFiPACPath.Text = "";
                                    }
                                    break;

                                case 3:
                                    if (!File.Exists(this.edtWiFiSrvCerPath.Text))
                                    {
                                        this.edtWiFiSrvCerPath.Text = "";
                                    }
                                    if (!File.Exists(this.edtWiFiClientCerPath.Text))
                                    {
                                        this.edtWiFiClientCerPath.Text = "";
                                    }
                                    // Slot 3 fills the private key path.
                                    this.edtWiFiPrivKeyPath.Text = dialog.FileName;
                                    if (!File.Exists(this.edtWiFiPACPath.Text))
                                    {
                                        this.edtWiFiPACPath.Text = "";
                                    }
                                    break;

                                case 4:
                                    if (!File.Exists(this.edtWiFiSrvCerPath.Text))
                                    {
                                        this.edtWiFiSrvCerPath.Text = "";
                                    }
                                    if (!File.Exists(this.edtWiFiClientCerPath.Text))
                                    {
                                        this.edtWiFiClientCerPath.Text = "";
                                    }
                                    if (!File.Exists(this.edtWiFiPrivKeyPath.Text))
                                    {
                                        this.edtWiFiPrivKeyPath.Text = "";
                                    }
                                    // Slot 4 fills the PAC path.
                                    this.edtWiFiPACPath.Text = dialog.FileName;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each single-section set button follows the same pattern: it requires a non-empty
        /// selection, stores its section number in SetPart, and starts set_thread with the selected
        /// rows. The numbers used in this file are IP 1, name 2, port 3, DPL 4, DNS 5, SMTP server
        /// 6, SMTP notify 7, SNTP server 8, interval 9 and time zone 10.
        /// </summary>
        private void ButtonEthIPSet_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count > 0)
            {
                this.SetPart = 1;
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(this.SelectedRow);
            }
        }

        private void ButtonEthDNSSet_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count > 0)
            {
                // Section 5 covers the DNS fields.
                this.SetPart = 5;
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(this.SelectedRow);
            }
        }

        private void ButtonEthNameSet_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count > 0)
            {
                // Section 2 covers the name field.
                this.SetPart = 2;
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(this.SelectedRow);
            }
        }

        private void ButtonEthPortSet_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count > 0)
            {
                // Section 3 covers the port field.
                this.SetPart = 3;
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(this.SelectedRow);
            }
        }

        /// <summary>
        /// Checks the SMTP fields only when at least one SMTP control is yellow, meaning changed.
        /// In that case one of the two group radios must be checked and the user, password, sender,
        /// first receiver and mileage fields must all be non-empty. EditSMTPServer's colour counts
        /// as a change, but its text is not among the required fields.
        /// </summary>
        private void ButtonSMTPServerSet_Click(object sender, EventArgs e)
        {
            if ((((((this.EditSMTPServer.BackColor == Color.Yellow) || (this.RadioGroupDisable.BackColor == Color.Yellow)) || (this.RadioGroupEnable.BackColor == Color.Yellow)) || ((this.EditSMTPAuthUser.BackColor == Color.Yellow) || (this.EditSMTPAuthPwd.BackColor == Color.Yellow))) || (((this.EditSenderMail.BackColor == Color.Yellow) || (this.EditRecieverMail1.BackColor == Color.Yellow)) || (this.EditNotifyMileage.BackColor == Color.Yellow))) && ((!this.RadioGroupDisable.Checked && !this.RadioGroupEnable.Checked) || ((((this.EditSMTPAuthUser.Text == "") || (this.EditSMTPAuthPwd.Text == "")) || ((this.EditSenderMail.Text == "") || (this.EditRecieverMail1.Text == ""))) || (this.EditNotifyMileage.Text == ""))))
            {
                Global.messageBox(Global.language_data["Please fill in all SMTP data"].ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
            }
            else if (this.SelectedRow.Count > 0)
            {
                // Section 6 is sent only when the checks pass or nothing is marked as changed.
                this.SetPart = 6;
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(this.SelectedRow);
            }
        }

        private void ButtonSMTPNotifySet_Click(object sender, EventArgs e)
        {
            // Applies the same changed-then-complete rule to the SNTP controls. A yellow control
            // triggers the check. A sync radio must then be checked, the three servers and the
            // hour and minute fields must be filled, and the time zone index must not be 0. For
            // example, an edited server with the time zone left at index 0 shows the message and
            // sends nothing.
            if (((((this.RadioSyncClockOn.BackColor == Color.Yellow) || (this.RadioSyncClockOff.BackColor == Color.Yellow)) || ((this.EditSNTPServer1.BackColor == Color.Yellow) || (this.EditSNTPServer2.BackColor == Color.Yellow))) || (((this.EditSNTPServer3.BackColor == Color.Yellow) || (this.EditSNTPINTVHOUR.BackColor == Color.Yellow)) || (this.EditSNTPINTVMIN.BackColor == Color.Yellow))) || (this.ComboBoxTimeZone.BackColor == Color.Yellow))
            {
                if ((!this.RadioSyncClockOn.Checked && !this.RadioSyncClockOff.Checked) || ((((this.EditSNTPServer1.Text == "") || (this.EditSNTPServer2.Text == "")) || ((this.EditSNTPServer3.Text == "") || (this.EditSNTPINTVHOUR.Text == ""))) || ((this.EditSNTPINTVMIN.Text == "") || (this.ComboBoxTimeZone.SelectedIndex == 0))))
                {
                    Global.messageBox(Global.language_data["Please fill in all SMTP data"].ToString(), "", null, MessageBoxExIcon.None, "", "").Show(this);
                    return;
                }
            }
            if (this.SelectedRow.Count > 0)
            {
                // Section 7 is used here, even though the fields checked above are the SNTP ones.
                this.SetPart = 7;
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(this.SelectedRow);
            }
        }

        private void ButtonSNTPServerSet_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count > 0)
            {
                // Section 8 is sent without any completeness check, unlike the two SMTP buttons.
                this.SetPart = 8;
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(this.SelectedRow);
            }
        }

        private void ButtonSNTPIntervalSet_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count > 0)
            {
                this.SetPart = 9;
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(this.SelectedRow);
            }
        }

        private void ButtonSNTPTimezoneSet_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count > 0)
            {
                // Section 10 is sent without any completeness check, and the time-zone index is
                // not validated here.
                this.SetPart = 10;
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(this.SelectedRow);
            }
        }

        private void ButtonDPLSet_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count > 0)
            {
                // Section 4 covers the DPL settings.
                this.SetPart = 4;
                new Thread(new ParameterizedThreadStart(this.set_thread)).Start(this.SelectedRow);
            }
        }

        /// <summary>
        /// Proposes the next bad-dot count by adding one to the current count. For example, "4"
        /// gives "5". A blank or non-numeric current value gives "1".
        /// </summary>
        private void ButtonConditionPlusOne_Click(object sender, EventArgs e)
        {
            if (Parser.IsNumeric(this.EditBadDotNow.Text))
            {
                this.EditBadDotNum.Text = (Convert.ToInt32(this.EditBadDotNow.Text) + 1).ToString();
            }
            else
            {
                this.EditBadDotNum.Text = "1";
            }
        }

        /// <summary>
        /// Reading TPH bad-dot information needs exactly one selected row, and the read runs on its
        /// own thread.
        /// </summary>
        private void ButtonGetTphBadDotInfo_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count == 1)
            {
                new Thread(new ParameterizedThreadStart(this.getPrinterTPHCare_thread)).Start(this.SelectedRow);
            }
        }

        private void ButtonSelftestPattern_Click(object sender, EventArgs e)
        {
            if (this.SelectedRow.Count == 1)
            {
                // The test page is sent to the single selected row on a background thread, and
                // nothing happens for zero or several rows.
                new Thread(new ParameterizedThreadStart(this.sendTPHTestPage_thread)).Start(this.SelectedRow);
            }
        }

        private void button_SMBGet_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancels the shared token, then opens the modal calibration dialog for all selected rows.
        /// The dialog is told whether the current region uses metric units, from
        /// RegionInfo.CurrentRegion.IsMetric.
        /// </summary>
        private void ButtonSensorCalibrate_Click(object sender, EventArgs e)
        {
            Global.cts.Cancel();
            Calibrate _calibrate = new Calibrate(this.SelectedRow, RegionInfo.CurrentRegion.IsMetric);
            _calibrate.StartPosition = FormStartPosition.CenterParent;
            _calibrate.ShowDialog(this);
        }

        /// <summary>
        /// Cancels the shared token and opens the modal clock setup dialog for the whole selection,
        /// centred on this form.
        /// </summary>
        private void ButtonRTC_Click(object sender, EventArgs e)
        {
            Global.cts.Cancel();
            RTCSetup _setup = new RTCSetup(this.SelectedRow);
            _setup.StartPosition = FormStartPosition.CenterParent;
            _setup.ShowDialog(this);
        }
    }
}
