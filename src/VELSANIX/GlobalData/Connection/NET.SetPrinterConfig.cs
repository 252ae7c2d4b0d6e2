/*
 * Turns a printer configuration record into device commands and sends them over the network
 * connection. Devices without support6101 are handed to the base implementation. Otherwise the
 * method first pushes any stored wireless certificate and 802.1X certificate or key files on the
 * data port. It then builds two command buffers, one of "code:value;" settings and one of bare
 * codes, appending an entry only when the matching flag is ON. Each buffer gets the footer and
 * goes out on the command port, the bare-code buffer first. Device facts come from deviceInfo, and
 * the file contents come from static arrays on IO_INTERFACE.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace VELSANIX.GlobalData.Connection
{
    public partial class NET : IO_INTERFACE
    {
        /// <summary>
        /// Each setting is guarded by its own flag, so a caller changes a setting only by setting
        /// its flag to FLAG_ON; values whose flags are off are ignored, even when filled in.
        /// </summary>
        public override void SetPrinterConfig(PrinterConfigStruct _config)
        {
            // Without support6101 the base implementation does the whole job, and this method
            // builds nothing. That return happens before the try block, so this method does not
            // set Global.ProgressFinished on that path.
            if (!support6101)
            {
                base.SetPrinterConfig(_config);
                return;
            }
            // The finally block sets Global.ProgressFinished even when a table lookup or number
            // conversion throws. Anything already sent on the data or command ports before the
            // exception stays sent.
            try
            {
                // final_immcmd collects "code:value;" entries after the head plus "W".
                // special_immcmd collects bare codes after the head plus "E". Both start with the
                // head, so the size checks at the end treat a buffer holding only head, prefix and
                // footer as empty.
                byte[] final_immcmd = Parser.byte_array_combine(Global.imm_command_head, Encoding.ASCII.GetBytes("W"));
                byte[] special_immcmd = Parser.byte_array_combine(Global.imm_command_head, Encoding.ASCII.GetBytes("E"));

                // Exactly one certificate blob is chosen: the XPico one when the wifi version says
                // so, else the KCode one for matching model names, else the Redpine one. An empty
                // version string fails this test and falls through to the model check.
                if (Parser.IsXPico(deviceInfo._wifi_version) && !deviceInfo._wifi_version.Equals(""))
                {
                    // A zero-length array means no certificate is stored for that module, and
                    // nothing is sent.
                    if (IO_INTERFACE.wifi_cert_XPico.Length != 0)
                    {
                        SendByteCMD_DataPort(IO_INTERFACE.wifi_cert_XPico, true);
                    }

                }
                else if (Parser.IsKCode(deviceInfo._model_name))
                {
                    if (IO_INTERFACE.wifi_cert_KCode.Length != 0)
                    {
                        SendByteCMD_DataPort(IO_INTERFACE.wifi_cert_KCode, true);
                    }
                }
                else
                {
                    if (IO_INTERFACE.wifi_cert_Redpine.Length != 0)
                    {
                        SendByteCMD_DataPort(IO_INTERFACE.wifi_cert_Redpine, true);
                    }
                }

                // An 802.1X file is downloaded only when its bytes are loaded and the TLS server
                // verification flag is on. The download is one data-port message: an ASCII header
                // naming the file, then the raw file bytes.
                if (IO_INTERFACE._8021X_CACert.Length != 0 && _config._8021X_VerifyTLS_ServerFlag == FUNC_FLAG.ON)
                {
                    byte[] _8021X_CACert_download_cmd = new byte[0];
                    // The length in the header is the byte count of the stored file, not of the
                    // name. For example, a name "ca.pem" with a 1200-byte array gives the header
                    // DOWNLOAD F,"ca.pem",1200, followed directly by the 1200 bytes.
                    string _8021X_CACert_download_cmd_pre = "DOWNLOAD F,\"" + _config._8021X_CACert + "\"," + IO_INTERFACE._8021X_CACert.Length.ToString() + ",";
                    _8021X_CACert_download_cmd = _8021X_CACert_download_cmd.Concat(System.Text.Encoding.UTF8.GetBytes(_8021X_CACert_download_cmd_pre)).ToArray();
                    _8021X_CACert_download_cmd = _8021X_CACert_download_cmd.Concat(IO_INTERFACE._8021X_CACert).ToArray();
                    SendByteCMD_DataPort(_8021X_CACert_download_cmd, true);
                }

                // Same framing as the CA file, using the client certificate's name and bytes. It
                // is sent after the CA file because the steps run in this order.
                if (IO_INTERFACE._8021X_ClientCert.Length != 0 && _config._8021X_VerifyTLS_ServerFlag == FUNC_FLAG.ON)
                {
                    byte[] _8021X_ClientCert_download_cmd = new byte[0];
                    string _8021X_ClientCert_download_cmd_pre = "DOWNLOAD F,\"" + _config._8021X_ClientCert + "\"," + IO_INTERFACE._8021X_ClientCert.Length.ToString() + ",";
                    _8021X_ClientCert_download_cmd = _8021X_ClientCert_download_cmd.Concat(System.Text.Encoding.UTF8.GetBytes(_8021X_ClientCert_download_cmd_pre)).ToArray();
                    _8021X_ClientCert_download_cmd = _8021X_ClientCert_download_cmd.Concat(IO_INTERFACE._8021X_ClientCert).ToArray();
                    SendByteCMD_DataPort(_8021X_ClientCert_download_cmd, true);
                }

                // Same framing again for the client key, the last of the three optional downloads
                // before any command buffer is built.
                if (IO_INTERFACE._8021X_ClientKey.Length != 0 && _config._8021X_VerifyTLS_ServerFlag == FUNC_FLAG.ON)
                {
                    byte[] _8021X_ClientKey_download_cmd = new byte[0];
                    string _8021X_ClientKey_download_cmd_pre = "DOWNLOAD F,\"" + _config._8021X_ClientKey + "\"," + IO_INTERFACE._8021X_ClientKey.Length.ToString() + ",";
                    _8021X_ClientKey_download_cmd = _8021X_ClientKey_download_cmd.Concat(System.Text.Encoding.UTF8.GetBytes(_8021X_ClientKey_download_cmd_pre)).ToArray();
                    _8021X_ClientKey_download_cmd = _8021X_ClientKey_download_cmd.Concat(IO_INTERFACE._8021X_ClientKey).ToArray();
                    SendByteCMD_DataPort(_8021X_ClientKey_download_cmd, true);
                }

                // VerticalVal and VerticalFlag
                if (_config.VerticalFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Only 0 or a value from 90 to 115 inclusive is written. Any other value, such
                    // as 50 or 120, is dropped without error and nothing is appended for code 053.
                    if (_config.VerticalVal == 0) {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("053:" + _config.VerticalVal.ToString() + ";"));
                    }
                    else if (_config.VerticalVal >= 90) {
                        if (_config.VerticalVal <= 115) {
                            final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("053:" + _config.VerticalVal.ToString() + ";"));
                        }
                    }
                }

                // Speed and SpeedFlag
                if (_config.SpeedFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Appended in the numeric form that ToString gives, with no range check here.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("201:" + _config.Speed.ToString() + ";"));
                }

                // Density and DensityFlag
                if (_config.DensityFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("202:" + _config.Density.ToString() + ";"));
                }

                // Paper Width and Paper Width flag , Paper Height and Paper Height Flag
                if (_config.PaperWidthFlag == (int)PrinterConfigEnum.FLAG_ON || _config.PaperHeightFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Both sizes are formatted to two decimals, and a comma decimal separator from
                    // the current culture is turned into a dot. For example, 50.5 becomes "50.50"
                    // in any culture, including one that would print "50,50".
                    String PaperWidthstring = _config.PaperWidth.ToString("0.00").Replace(",",".");
                    String PaperHeightstring = _config.PaperHeight.ToString("0.00").Replace(",", ".");
                    String unitstring;
                    // Unit 0 adds " mm" after the number, and any other unit sends the bare
                    // number. For example, width 50 in unit 0 gives "204:50.00 mm;".
                    if (_config.Unit == 0)
                    {
                        unitstring = " mm";
                    }
                    else
                    {
                        unitstring = "";
                    }
                    // Width and height are checked separately, so one can be sent without the
                    // other even though both strings are formatted.
                    if (_config.PaperWidthFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("204:" + PaperWidthstring + unitstring + ";"));
                    }
                    if (_config.PaperHeightFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("205:" + PaperHeightstring + unitstring + ";"));
                    }

                }

                // sensorMode, GapSize and GapOffset
                if (_config.SensorModeFlag == (int)PrinterConfigEnum.FLAG_ON || _config.GapSizeFlag == (int)PrinterConfigEnum.FLAG_ON || _config.GapOffsetFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Gap size and offset use the same two-decimal, dot-separated formatting as
                    // the paper sizes.
                    String GapSizeString = _config.GapSize.ToString("0.00").Replace(",", ".");
                    String GapOffsetString = _config.GapOffset.ToString("0.00").Replace(",", ".");
                    Console.WriteLine(GapSizeString);
                    Console.WriteLine(GapOffsetString);
                    String unitstring;
                    // The unit suffix rule matches the paper size block: " mm" for unit 0, nothing
                    // otherwise.
                    if (_config.Unit == 0)
                    {
                        unitstring = " mm";
                    }
                    else
                    {
                        unitstring = "";
                    }
                    // Sensor mode is written as a plain number with no unit, unlike the gap values
                    // below it.
                    if (_config.SensorModeFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("206:" + _config.SensorMode.ToString() + ";"));
                    }
                    if (_config.GapSizeFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("207:" + GapSizeString + unitstring + ";"));
                    }
                    if (_config.GapOffsetFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("208:" + GapOffsetString + unitstring + ";"));
                    }
                }

                // PrintOut and PrintOutFlag
                if (_config.PrintOutFlag == (int)PrinterConfigEnum.FLAG_ON || (_config.PrintOut == 3 && _config.CutterPieceFlag == (int)PrinterConfigEnum.FLAG_ON))
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("209:" + _config.PrintOut.ToString() + ";"));
                }

                // Offsets ReferenceX and ReferenceY and Flags ReferenceXFlag and ReferenceYFlag
                if (_config.ReferenceXFlag == (int)PrinterConfigEnum.FLAG_ON || _config.ReferenceYFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // X and Y are tested separately inside the shared condition, so either can be
                    // sent alone.
                    if (_config.ReferenceXFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("20B:" + _config.ReferenceX.ToString() + ";"));
                    }
                    if (_config.ReferenceYFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("20C:" + _config.ReferenceY.ToString() + ";"));
                    }

                }

                // Direction and DirectionFlag, Mirror and MirrorFlag
                if (_config.DirectionFlag == (int)PrinterConfigEnum.FLAG_ON || _config.MirrorFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Direction and mirror are separate entries. Either can be sent without the
                    // other.
                    if (_config.DirectionFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("20D:" + _config.Direction.ToString() + ";"));
                    }
                    if (_config.MirrorFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("20E:" + _config.Mirror.ToString() + ";"));
                    }

                }

                // Offset and OffsetFlag
                if (_config.OffsetFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("20F:" + _config.Offset.ToString() + ";"));
                }

                // ShiftX and ShiftY, ShiftXFlag and ShiftYFlag
                if (_config.ShiftXFlag == (int)PrinterConfigEnum.FLAG_ON || _config.ShiftYFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // ShiftX goes under code 213 and ShiftY under code 211, and X is appended
                    // first.
                    if (_config.ShiftXFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("213:" + _config.ShiftX.ToString() + ";"));
                    }
                    if (_config.ShiftYFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("211:" + _config.ShiftY.ToString() + ";"));
                    }

                }

                // Ribbon and RibbonFlag
                if (_config.RibbonFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("215:" + _config.Ribbon.ToString() + ";"));
                }

                // RibbonSensor and RibbonSensorFlag
                if (_config.RibbonSensorFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("216:" + _config.RibbonSensor.ToString() + ";"));
                }

                // RibbonEncoder and RibbonEncoderFlag
                if (_config.RibbonEncoderFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("217:" + _config.RibbonEncoder.ToString() + ";"));
                }

                // CodePage and CodePageFlag
                if (_config.CodePageFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The code page number indexes Parser.CodePageNameTable, and the name found
                    // there is sent. An index outside the table throws, and since that happens
                    // before any command buffer is sent, none of the settings reach the device.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("218:" + Parser.CodePageNameTable[_config.CodePage] + ";"));
                }

                // Country and CountryFlag
                if (_config.CountryFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The country is looked up the same way in Parser.CountryNameTable, with the
                    // same out-of-range behaviour.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("219:" + Parser.CountryNameTable[_config.Country] + ";"));
                }

                // Head and HeadFlag
                if (_config.HeadFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("21A:" + _config.Head.ToString() + ";"));
                }

                // RePrint and RePrintFlag
                if (_config.ReprintFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("21B:" + _config.Reprint.ToString() + ";"));
                }

                // MaximumLength and MaximumLengthFlag
                if (_config.MaximumLengthFlag == (int)PrinterConfigEnum.FLAG_ON && Parser.IsNumeric(deviceInfo._dpi))
                {
                    String maximum_length_str;
                    if (_config.Unit == (int)PrinterConfigEnum.UNIT_MM)
                    {
                        // In millimetres the length is multiplied by DPI and divided by 25.4. For
                        // example, 100 mm at 203 DPI gives 20300 / 25.4 = 799.21, sent as
                        // "21C:799.21;".
                        float maximum_len = _config.MaximumLength * System.Convert.ToSingle(deviceInfo._dpi, CultureInfo.InvariantCulture) / 25.4F;
                        maximum_length_str = maximum_len.ToString("0.00").Replace(',', '.');
                    }
                    else
                    {
                        // For any other unit the value is multiplied by DPI directly. For example,
                        // 4 at 203 DPI gives "812.00".
                        float maximum_len = _config.MaximumLength * System.Convert.ToSingle(deviceInfo._dpi, CultureInfo.InvariantCulture);
                        maximum_length_str = maximum_len.ToString("0.00").Replace(',', '.');
                    }
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("21C:" + maximum_length_str + ";"));
                }

                // The three sensor intensities share one condition but are each appended only when
                // their own flag is on.
                if (_config.GapIntenFlag == (int)PrinterConfigEnum.FLAG_ON ||
                    _config.BlineIntenFlag == (int)PrinterConfigEnum.FLAG_ON ||
                    _config.ConIntenFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    if (_config.GapIntenFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("21D:" + _config.GapInten.ToString() + ";"));
                    }
                    if (_config.BlineIntenFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("21E:" + _config.BlineInten.ToString() + ";"));
                    }
                    if (_config.ConIntenFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("21F:" + _config.ConInten.ToString() + ";"));
                    }
                }

                // AutoThreshold and AutoThresholdFlag
                if (_config.AutoThresholdFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("221:" + _config.AutoThreshold.ToString() + ";"));
                }

                // PrintQuality and PrintQualityFlag
                if (_config.PrintQualityFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // "STANDARD" maps to 0 and "DRAFT" to 1, compared case-sensitively. Any other
                    // string, including "standard", maps to 2.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("225:" + (_config.PrintQuality.Equals("STANDARD") ? "0" : _config.PrintQuality.Equals("DRAFT")? "1" : "2") + ";"));
                }

                // StandByTime and StandByTimeFlag
                if (_config.StandByTimeFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // A standby time of 0 is sent as the word OFF, and any other value is sent as
                    // its number.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("223:" + (_config.StandByTime == 0 ? "OFF" : _config.StandByTime.ToString()) + ";"));
                }

                // SleepTime and SleepTimeFlag
                if (_config.SleepTimeFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Sleep time follows the same rule: 0 becomes OFF.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("224:" + (_config.SleepTime == 0 ? "OFF" : _config.SleepTime.ToString()) + ";"));
                }

                // RibbonSaver and RibbonSaverFlag
                if (_config.RibbonSaverFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Only the RIBBONSAVER_OFF value gives OFF. Every other value is sent as ON.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("050:" + (_config.RibbonSaver == (int)PrinterConfigEnum.RIBBONSAVER_OFF ? "OFF" : "ON") + ";"));
                }

                // When any one of the four serial flags is on, all four table lookups run. Baud
                // rate, parity, data bits and stop bits must all be valid indexes, even those
                // whose flags are off.
                if (_config.BaudRateFlag == (int)PrinterConfigEnum.FLAG_ON ||
                    _config.ParityFlag == (int)PrinterConfigEnum.FLAG_ON ||
                    _config.DataBitFlag == (int)PrinterConfigEnum.FLAG_ON ||
                    _config.StopBitFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    String _BaudRate = Parser.BaudRateSetTable_6101[_config.BaudRate];
                    // Parity sends only the first character of its table entry, and data bits do
                    // the same further down. Stop bits and baud rate send their whole entries.
                    String _Parity = Parser.ParityTable[_config.Parity].Substring(0, 1);
                    String _DataBits = Parser.DataBitsTable[_config.DataBit];
                    String _StopBit = Parser.StopBitTable[_config.StopBit];
                    if (_config.BaudRateFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("301:" + _BaudRate + ";"));
                    }
                    if (_config.ParityFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("302:" + _Parity + ";"));
                    }
                    if (_config.DataBitFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("303:" + _DataBits.Substring(0, 1) + ";"));
                    }
                    if (_config.StopBitFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("304:" + _StopBit + ";"));
                    }
                }

                // Bluetooth Name and  BTNameFlag
                if (_config.BTNameFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The Bluetooth name is converted with ASCII, where any non-ASCII character
                    // becomes '?', then Base64 encoded. For example, "Printer" is sent as
                    // "403:UHJpbnRlcg==;".
                    byte[] tmp_name_byte = Encoding.ASCII.GetBytes(_config.BTName);
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("403:" + System.Convert.ToBase64String(tmp_name_byte) + ";"));
                }

                // Bluetooth Pair Mode and BTPairFlag
                if (_config.BTPairModeFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Pair mode and radio mode are inserted as they are, with no encoding.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("407:" + _config.BTPairMode + ";"));
                }

                // Bluetooth Radio Mode and  BTModeFlag
                if (_config.BTModeFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("404:" + _config.BTMode + ";"));
                }

                // Bluetooth PinCode and BTPinCodeFlag
                if (_config.BTPinCodeFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The PIN is ASCII encoded and then Base64 encoded, like the Bluetooth name.
                    byte[] tmp_PIN_byte = Encoding.ASCII.GetBytes(_config.BTPinCode);
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("402:" + System.Convert.ToBase64String(tmp_PIN_byte) + ";"));
                }

                // WiFi SSID
                if (_config.WiFiSSIDFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Wireless text values such as the SSID, key, user name, password and printer
                    // name are encoded with the BIG5 code page and then Base64 encoded. Any byte
                    // values therefore pass through the ASCII command buffer.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("503:" + System.Convert.ToBase64String(Encoding.GetEncoding("BIG5").GetBytes(_config.WiFiSSID)) + ";"));
                }

                // WiFi Encryption
                if (_config.WiFiEncryptionFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Encryption types 1 to 4 send the type (506) and then the key (505). Type 5
                    // sends the key under 504 and type 7 under 537. Type 6 sends enterprise
                    // credentials. All other values send only the 50A entry below.
                    if (_config.WiFiEncryption >= 1 && _config.WiFiEncryption <= 4)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("506:" + _config.WiFiEncryption.ToString() + ";"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("505:" + System.Convert.ToBase64String(Encoding.GetEncoding("BIG5").GetBytes(_config.WiFiKey)) + ";"));
                    }
                    else if (_config.WiFiEncryption == 5)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("504:" + System.Convert.ToBase64String(Encoding.GetEncoding("BIG5").GetBytes(_config.WiFiKey)) + ";"));
                    }
                    else if (_config.WiFiEncryption == 7)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("537:" + System.Convert.ToBase64String(Encoding.GetEncoding("BIG5").GetBytes(_config.WiFiKey)) + ";"));
                    }
                    else if (_config.WiFiEncryption == 6)
                    {
                        // The enterprise entries are written only if at least one of the EAP type,
                        // user name or password flags is on. When one is on, all three are written
                        // together.
                        if (_config.WiFiEapTypeFlag == (int)PrinterConfigEnum.FLAG_ON || _config.WiFiUsernameFlag == (int)PrinterConfigEnum.FLAG_ON || _config.WiFiPasswdFlag == (int)PrinterConfigEnum.FLAG_ON)
                        {
                            // The low four bits of the EAP type are taken, with 0 replaced by 1.
                            // That number is then added to the full EAP type. For example, 18 (low
                            // bits 2) sends 20, and 16 (low bits 0) sends 17.
                            String wifi_eaptype = (((_config.WiFiEapType & 15) == 0) ? "1" : (_config.WiFiEapType & 15).ToString());
                            String wifi_username = _config.WiFiUsername;
                            String wifi_passwrod = _config.WiFiPasswd;
                            final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("50B:" + (_config.WiFiEapType + System.Convert.ToInt32(wifi_eaptype)) + ";"));
                            final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("50C:" + System.Convert.ToBase64String(Encoding.GetEncoding("BIG5").GetBytes(wifi_username)) + ";"));
                            final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("50D:" + System.Convert.ToBase64String(Encoding.GetEncoding("BIG5").GetBytes(wifi_passwrod)) + ";"));
                        }
                    }
                    // The 50A entry follows whatever the branch above appended, whatever the
                    // encryption value.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("50A:" + _config.WiFiEncryption.ToString() + ";"));
                }

                // WiFi IP and WiFiIPFlag
                if (_config.WiFiIPFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    if (_config.WiFiIP.Equals("0.0.0.0"))
                    {
                        special_immcmd = Parser.byte_array_combine(special_immcmd, Encoding.ASCII.GetBytes("00A;"));
                    }
                    else
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("513:" + _config.WiFiIP + ";"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("514:" + _config.WiFiMask + ";"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("515:" + _config.WiFiGateway + ";"));
                    }
                }

                // WIFI DNS0 and WiFiDNS0Flag
                if (_config.WiFiDNS0Flag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // DNS server addresses are inserted as plain text.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("532:" + _config.WiFiDNS0 + ";"));
                }

                // WIFI DNS1 and WiFiDNS1Flag
                if (_config.WiFiDNS1Flag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("533:" + _config.WiFiDNS1 + ";"));
                }

                // WIFI RawPort and WiFiRawPortFlag
                if (_config.WiFiRawPortFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The raw port is inserted in its string form, with no range check here.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("519:" + _config.WiFiRawPort + ";"));
                }

                // WiFi Printer Name and  WiFiNameFlag
                if (_config.WiFiPrinterNameFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("516:" + System.Convert.ToBase64String(Encoding.GetEncoding("BIG5").GetBytes(_config.WiFiPrinterName)) + ";"));
                }

                if (_config.WiFi_802_11rFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The code and separator are joined from two strings but give the same
                    // "535:value;" form as the others.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("535" + ":" + _config.WiFi_802_11r.ToString() + ";"));
                }

                // For XPico wireless modules, any wireless or Bluetooth change, or a non-null
                // IPData, splits the settings into two frames. Everything appended so far is sent
                // now, and the buffer then starts again empty.
                if (Parser.IsXPico(deviceInfo._wifi_version))
                {
                    if (_config.BTNameFlag == (int)PrinterConfigEnum.FLAG_ON ||
                        _config.BTPairModeFlag == (int)PrinterConfigEnum.FLAG_ON ||
                        _config.BTPinCodeFlag == (int)PrinterConfigEnum.FLAG_ON ||
                        _config.WiFiSSIDFlag == (int)PrinterConfigEnum.FLAG_ON ||
                        _config.WiFiEncryptionFlag == (int)PrinterConfigEnum.FLAG_ON ||
                        _config.WiFiIPFlag == (int)PrinterConfigEnum.FLAG_ON ||
                        _config.WiFiDNS0Flag == (int)PrinterConfigEnum.FLAG_ON ||
                        _config.WiFiDNS1Flag == (int)PrinterConfigEnum.FLAG_ON ||
                        _config.WiFiRawPortFlag == (int)PrinterConfigEnum.FLAG_ON ||
                        _config.WiFiPrinterNameFlag == (int)PrinterConfigEnum.FLAG_ON ||
                        _config.IPData != null)
                    {
                        // The buffer is flushed only when it is longer than 3 bytes. After the
                        // footer it goes out on the command port, before the rest of the settings.
                        if (final_immcmd.Length > 3)
                        {
                            final_immcmd = Parser.byte_array_combine(final_immcmd, Global.imm_command_foot);
                            SendByteCMD_CommandPort(final_immcmd, true);

                            // A fresh head plus "W" starts the second frame, so the network and
                            // later settings below go into a separate message that is sent after
                            // the module command.
                            final_immcmd = Parser.byte_array_combine(Global.imm_command_head, Encoding.ASCII.GetBytes("W"));

                            SendByteCMD_CommandPort(Parser.byte_array_combine(Global.imm_command_head, Encoding.ASCII.GetBytes("E590"), Global.imm_command_foot), true);// reset wifi module
                        }
                    }
                }

                // IPFlag
                if (_config.DHCPFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // With DHCP on, the bare code 015 goes into the special buffer, with no ';'
                    // after it. With DHCP off, the static IP, mask and gateway go into one
                    // combined entry of three codes.
                    if (_config.DHCP)
                    {
                        special_immcmd = Parser.byte_array_combine(special_immcmd, Encoding.ASCII.GetBytes("015"));
                    }
                    else
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("603:" + _config.IPData + ";604:" + _config.MaskData + ";605:" + _config.GateWayData + ";"));
                    }

                }

                // Printer Name and PrinterNameFlag
                if (_config.PrinterNameFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The network printer name uses ASCII and then Base64, the same treatment as
                    // the Bluetooth name.
                    byte[] tmp_name_byte = Encoding.ASCII.GetBytes(_config.PrinterName);
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("601:" + System.Convert.ToBase64String(tmp_name_byte) + ";"));
                }

                // RawPort and RawPortFlag
                if (_config.RawPortFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("607:" + _config.RawPort + ";"));
                }

                // DNSIP0 and DNSIP0Flag , DNSIP1 and DNSIP1Flag
                if (_config.DNSIP0Flag == (int)PrinterConfigEnum.FLAG_ON || _config.DNSIP1Flag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // If either DNS flag is on, both 608 and 609 are written, so the unflagged
                    // address is sent as whatever value it holds.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("608:" + _config.DNSIP0 + ";609:" + _config.DNSIP1 + ";"));
                }

                if (_config.SMTPSRVIPFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The SMTP and SNTP values below are inserted as plain text, not Base64, so a
                    // ';' inside a value would mix with the entry separators.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N01:" + _config.SMTPSRVIP + ";"));
                }

                if (_config.SMTPAUTHENFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N02:" + _config.SMTPAUTHEN + ";"));
                }

                if (_config.SMTPUSERNAMEFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N03:" + _config.SMTPUSERNAME + ";"));
                }

                if (_config.SMTPPASSWORDFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N04:" + _config.SMTPPASSWORD + ";"));
                }

                if (_config.SMTPSENDERADDRFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N05:" + _config.SMTPSENDERADDR + ";"));
                }

                if (_config.SMTPRECVERADDRFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N06:" + _config.SMTPRECVERADDR + ";"));
                }

                if (_config.SMTPERRORNOTIFFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N08:" + _config.SMTPERRORNOTIF + ";"));
                }

                if (_config.SMTPNOTIFINTERVFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N09:" + _config.SMTPNOTIFINTERV + ";"));
                }

                if (_config.SNTPSYNCFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N10:" + _config.SNTPSYNC + ";"));
                }

                if (_config.SNTPSRVIP1Flag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N11:" + _config.SNTPSRVIP1 + ";"));
                }

                if (_config.SNTPSRVIP2Flag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N12:" + _config.SNTPSRVIP2 + ";"));
                }

                if (_config.SNTPSRVIP3Flag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N13:" + _config.SNTPSRVIP3 + ";"));
                }

                if (_config.SNTPINTVHOURFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The SNTP interval is sent as a total number of seconds: hours times 3600
                    // plus minutes times 60. For example, 2 hours and 30 minutes gives
                    // "N14:9000;". Both values must convert to integers, or the whole call stops
                    // with an exception.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N14:" + ((System.Convert.ToInt32(_config.SNTPINTVHOUR, CultureInfo.InvariantCulture) * 3600) + (System.Convert.ToInt32(_config.SNTPINTVMIN, CultureInfo.InvariantCulture) * 60)).ToString() + ";"));
                }

                if (_config.SNTPTIMEZONEFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("N15:" + _config.SNTPTIMEZONE + ";"));
                }

                if (_config.z_DarknessFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("701:" + _config.z_Darkness.ToString() + ";"));
                }

                if (_config.z_PrintSpeedFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("702:" + _config.z_PrintSpeed.ToString() + ";"));
                }

                if (_config.z_TearOffFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("703:" + _config.z_TearOff.ToString() + ";"));
                }

                if (_config.z_PrintModeFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The print mode is 1-based: 1 gives 'T' and 5 gives 'A'. A value of 0 or
                    // above 5 is outside the array and throws, because this entry has no range
                    // check.
                    Char[] PrintMode = { 'T', 'P', 'C', 'R', 'A' };
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("704:" + PrintMode[_config.z_PrintMode - 1].ToString() + ";"));
                }

                if (_config.z_PrintWidthFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("705:" + _config.z_PrintWidth.ToString() + ";"));
                }

                if (_config.z_ControlPrefixFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Each prefix or delimiter is one byte, sent as the Base64 of that single
                    // byte. For example, 0x7E ('~') is sent as "706:fg==;".
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("706:" + System.Convert.ToBase64String(new byte[] { _config.z_ControlPrefix }) + ";"));
                }

                if (_config.z_FormatPrefixFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("707:" + System.Convert.ToBase64String(new byte[] { _config.z_FormatPrefix }) + ";"));
                }

                if (_config.z_DelimiterCharFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("708:" + System.Convert.ToBase64String(new byte[] { _config.z_DelimiterChar }) + ";"));
                }

                // Media power-up and head-close actions are written only for values 1 to 4, mapped
                // to the letters F, C, L and N in that order. Other values are skipped without
                // error.
                if (_config.z_MediaPowerUpFlag == (int)PrinterConfigEnum.FLAG_ON && _config.z_MediaPowerUp >= 1 && _config.z_MediaPowerUp <= 4)
                {
                    Char[] MediaPowerUp = { 'F', 'C', 'L', 'N' };
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("709:" + MediaPowerUp[_config.z_MediaPowerUp - 1].ToString() + ";"));
                }

                if (_config.z_HeadCloseFlag == (int)PrinterConfigEnum.FLAG_ON && _config.z_HeadClose >= 1 && _config.z_HeadClose <= 4)
                {
                    Char[] HeadClose = { 'F', 'C', 'L', 'N' };
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("70A:" + HeadClose[_config.z_HeadClose - 1].ToString() + ";"));
                }

                if (_config.z_LabelTopFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("70B:" + _config.z_LabelTop.ToString() + ";"));
                }

                if (_config.z_LeftPositionFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("70C:" + _config.z_LeftPosition.ToString() + ";"));
                }

                // d_Heat
                if (_config.d_HeatFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The heat value is sent as its number.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("801:" + _config.d_Heat.ToString() + ";"));
                }

                // d_PrintSpeed
                if (_config.d_PrintSpeedFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The speed is turned into one letter, and 'G' is used when the speed falls
                    // outside all three ranges.
                    char printSpeed = 'G';
                    if (_config.d_PrintSpeed >= 0.75 && _config.d_PrintSpeed < 12.5)
                    {
                        // From 0.75 up to 12.5, each 0.5 step moves one letter up from 'A'.
                        // Convert.ToInt32 rounds halves to even, so 2.75 gives 4 ('E') and 12.0
                        // gives 22.5, which rounds to 22 ('W').
                        printSpeed = (char)(Convert.ToInt32((_config.d_PrintSpeed - 0.75) / 0.50) + 'A');
                    }
                    else if (_config.d_PrintSpeed >= 12.5 && _config.d_PrintSpeed < 15.5)
                    {
                        // From 12.5 up to 15.5, each whole unit moves one letter up from 'X',
                        // after rounding. For example, 13.0 gives 'X' and 14.0 gives 'Z'.
                        printSpeed = (char)(Convert.ToInt32((_config.d_PrintSpeed - 12.5)) + 'X');
                    }
                    else if (_config.d_PrintSpeed >= 15.5 && _config.d_PrintSpeed < 20.5)
                    {
                        // From 15.5 up to 20.5, each whole unit moves one letter up from 'a'. For
                        // example, 17.5 gives 'c'.
                        printSpeed = (char)(Convert.ToInt32((_config.d_PrintSpeed - 15.5)) + 'a');
                    }
                    
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("802:" + printSpeed.ToString() + ";"));
                }

                // d_LabelWidth / d_PresentSensor / d_CutterEquipped / d_ControlCodes / d_ColumnOffset / d_RowOffset
                // / d_CutterAmount / d_FormatAttrib / d_BarcodeMag / d_DotWidthMul / d_DotHeightMul
                if (_config.d_LabelWidthFlag == (int)PrinterConfigEnum.FLAG_ON || _config.d_PresentSensorFlag == (int)PrinterConfigEnum.FLAG_ON
                    || _config.d_CutterEquippedFlag == (int)PrinterConfigEnum.FLAG_ON || _config.d_ControlCodesFlag == (int)PrinterConfigEnum.FLAG_ON
                    || _config.d_ColumnOffsetFlag == (int)PrinterConfigEnum.FLAG_ON || _config.d_RowOffsetFlag == (int)PrinterConfigEnum.FLAG_ON
                    || _config.d_CutByAmountFlag == (int)PrinterConfigEnum.FLAG_ON || _config.d_FormatAttribFlag == (int)PrinterConfigEnum.FLAG_ON
                    || _config.d_BarcodeMagFlag == (int)PrinterConfigEnum.FLAG_ON || _config.d_DotWidthMulFlag == (int)PrinterConfigEnum.FLAG_ON
                    || _config.d_DotHeightMulFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // d_LabelWidth
                    if (_config.d_LabelWidthFlag == (int)PrinterConfigEnum.FLAG_ON && Parser.IsNumeric(deviceInfo._dpi))
                    {
                        // The label width is multiplied by DPI, divided by 100 and rounded to an
                        // integer. For example, "400" at 203 DPI gives "803:812;". It is written
                        // only when the DPI is numeric.
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("803:" + Convert.ToInt32(Convert.ToSingle(_config.d_LabelWidth, CultureInfo.InvariantCulture) * Convert.ToSingle(deviceInfo._dpi, CultureInfo.InvariantCulture) / 100).ToString() + ";"));
                    }

                    // d_PresentSensor
                    if (_config.d_PresentSensorFlag == (int)PrinterConfigEnum.FLAG_ON
                        && _config.d_PresentSensor >= (int)PrinterConfigEnum.d_PresentSensor_NPN
                        && _config.d_PresentSensor <= (int)PrinterConfigEnum.d_PresentSensor_PNP)
                    {
                        // Values outside the NPN to PNP range are skipped. Inside it, only PNP
                        // gives Y and the rest give N.
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("804:" +
                            (_config.d_PresentSensor == (int)PrinterConfigEnum.d_PresentSensor_PNP ? "Y" : "N") + ";"));
                    }

                    // d_CutterEquipped
                    if (_config.d_CutterEquippedFlag == (int)PrinterConfigEnum.FLAG_ON
                        && _config.d_CutterEquipped >= (int)PrinterConfigEnum.d_CutterEquipped_No
                        && _config.d_CutterEquipped <= (int)PrinterConfigEnum.d_CutterEquipped_Yes)
                    {
                        // Cutter presence is range-checked the same way, and only the Yes value
                        // sends Y.
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("805:" +
                            (_config.d_CutterEquipped == (int)PrinterConfigEnum.d_CutterEquipped_Yes ? "Y" : "N") + ";"));
                    }

                    // d_ControlCodes
                    if (_config.d_ControlCodesFlag == (int)PrinterConfigEnum.FLAG_ON
                        && _config.d_ControlCodes >= (int)PrinterConfigEnum.d_ControlCodes_S
                        && _config.d_ControlCodes <= (int)PrinterConfigEnum.d_ControlCodes_2)
                    {
                        // The value minus one indexes the table: 1 gives 'S', 2 gives '1' and 3
                        // gives '2'.
                        Char[] d_ControlCodes_Table = { 'S', '1', '2'};
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("806:" +
                            d_ControlCodes_Table[(_config.d_ControlCodes - 1)].ToString() + ";"));
                    }

                    // d_ColumnOffset
                    if (_config.d_ColumnOffsetFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        // Column and row offsets use the same times-DPI-over-100 rounding as the
                        // label width. They have no numeric DPI check, so a non-numeric DPI throws
                        // here.
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("807:" +
                            Convert.ToInt32(Convert.ToSingle(_config.d_ColumnOffset, CultureInfo.InvariantCulture) * Convert.ToSingle(deviceInfo._dpi, CultureInfo.InvariantCulture) / 100).ToString() + ";"));
                    }

                    // d_RowOffset
                    if (_config.d_RowOffsetFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("808:" +
                            Convert.ToInt32(Convert.ToSingle(_config.d_RowOffset, CultureInfo.InvariantCulture) * Convert.ToSingle(deviceInfo._dpi, CultureInfo.InvariantCulture) / 100).ToString() + ";"));
                    }

                    // d_CutterAmount
                    if (_config.d_CutByAmountFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        // The count is padded to four digits: 5 becomes 0005.
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("809:" +
                            _config.d_CutByAmount.ToString("0000") + ";"));
                    }

                    // d_FormatAttrib
                    if (_config.d_FormatAttribFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        // The format attribute is sent as its plain number.
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("80A:" +
                            _config.d_FormatAttrib.ToString() + ";"));
                    }

                    // d_BarcodeMag
                    if (_config.d_BarcodeMagFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        // The barcode magnification is padded to two digits, so 5 is sent as "05".
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("80B:" +
                            _config.d_BarcodeMag.ToString("00") + ";"));
                    }

                    // d_DotWidthMul
                    if (_config.d_DotWidthMulFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        // The dot width and height multipliers are sent unpadded.
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("80C:" +
                            _config.d_DotWidthMul.ToString() + ";"));
                    }

                    // d_DotHeightMul
                    if (_config.d_DotHeightMulFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("80D:" +
                            _config.d_DotHeightMul.ToString() + ";"));
                    }
                }

                if (_config.DotScanFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // Only the exact string "ON" sends 1. Anything else, including "on", sends 0.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("031:" +
                        (_config.DotScan.Equals("ON") ? "1" : "0") + ";"));
                }

                if (_config.DotScanNumFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("032:" +
                        _config.DotScanNum + ";"));
                }

                //***for WiFi Enterprise
                if (_config._8021X_UserNameFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // The 802.1X user name and password are written as a pair, both as plain text.
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X05:" + _config._8021X_UserName + ";"));
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X06:" + _config._8021X_UserPwd + ";"));
                }
                // With TLS server verification on and EAP set to TLS, the stored file names, key
                // password and verification mode are sent. Otherwise the five fields are zeroed.
                // X03 equals client times 2 plus server: client 1 and server 1 give 3, client 0
                // and server 1 give 1.
                if (_config._8021X_VerifyTLS_ServerFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    if (_config._8021X_EAP == (int)PrinterConfigEnum._8021X_EAP_TLS)
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X07:" + _config._8021X_CACert + ";"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X08:" + _config._8021X_ClientCert + ";"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X09:" + _config._8021X_ClientKey + ";"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X10:" + _config._8021X_ClientKeyPwd + ";"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X03:" + (_config._8021X_VerifyTLS_Client * 2 + _config._8021X_VerifyTLS_Server).ToString() + ";"));
                    }
                    else
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X07:0;"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X08:0;"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X09:0;"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X10:0;"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X03:0;"));
                    }
                }
                else if (_config._8021X_EAPFlag == (int)PrinterConfigEnum.FLAG_ON && _config._8021X_EAP != (int)PrinterConfigEnum._8021X_EAP_TLS)
                {
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X07:0;"));
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X08:0;"));
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X09:0;"));
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X10:0;"));
                    final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X03:0;"));
                }
                if (_config._8021X_EAPFlag == (int)PrinterConfigEnum.FLAG_ON)
                {
                    // EAP NONE zeroes X01 to X04, and X03:0 can then appear a second time in the
                    // buffer. Any other method sends its number, TLS version, identity and
                    // timeout.
                    if (_config._8021X_EAP == (int)PrinterConfigEnum._8021X_EAP_NONE) // EAP : NONE
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X01:0;"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X02:0;"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X03:0;"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X04:0;"));
                    }
                    else
                    {
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X01:" + _config._8021X_EAP.ToString() + ";"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X02:" + _config._8021X_TLSVer.ToString() + ";"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X04:" + _config._8021X_Identity + ";"));
                        final_immcmd = Parser.byte_array_combine(final_immcmd, Encoding.ASCII.GetBytes("X11:" + _config._8021X_Timeout.ToString() + ";"));
                    }
                }

                // special command
                special_immcmd = Parser.byte_array_combine(special_immcmd, Global.imm_command_foot);
                // The bare-code buffer is sent before the settings buffer, and only when something
                // beyond head, prefix and footer was added, judged by a length over 4.
                if (special_immcmd.Length > 4)
                {
                    SendByteCMD_CommandPort(special_immcmd, true);
                }
                final_immcmd = Parser.byte_array_combine(final_immcmd, Global.imm_command_foot);
                if (final_immcmd.Length > 4)
                {
                    
                    // The settings frame is the last message sent on the command port. On XPico
                    // devices it may be the second of two settings frames.
                    SendByteCMD_CommandPort(final_immcmd, true);
                    if (_config.PrinterNameFlag == (int)PrinterConfigEnum.FLAG_ON)
                    {
                        int length = final_immcmd.Length;
                        if (final_immcmd[length - 2] == 0x3B) // ";" ASCII 0x3B
                        {
                            final_immcmd[length - 2] = final_immcmd[length - 1];
                            byte[] trimed = new byte[length-1];
                            Array.Copy(final_immcmd, trimed, length - 1);
                            final_immcmd = trimed;
                        }
                    }                    
                }
            }
            finally
            {
                // Other code can wait on this flag. It is set here whether the steps above
                // finished or threw.
                Global.ProgressFinished = true;
            }
        }
    }
}
