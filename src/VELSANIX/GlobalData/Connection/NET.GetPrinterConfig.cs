/*
 * Fills the caller's printer configuration record by querying a connected printer, and support6101
 * picks one of two ways to do it. When that field is false, the method opens the command port and
 * sends one text query per setting. Each reply is cut down by Parser.SplitDiagResult and turned
 * into a value plus an ON/OFF flag, and later queries are skipped or sent depending on earlier
 * answers such as edition, Wi-Fi, Ethernet, SMTP, battery or 802.1X presence. When it is true, two
 * framed requests return coded pairs that Parser.Split6101Result turns into a SortedList, and each
 * setting is read from that list by key. Fields the code never assigns keep the values the caller
 * passed in.
 */
using System;
using System.Collections;
using System.Text;

namespace VELSANIX.GlobalData.Connection
{
    public partial class NET : IO_INTERFACE
    {
        /// <summary>
        /// All results land in _config, which is passed by ref, so the caller sees every assignment
        /// made before a return or an exception. In the report branch, a query whose call does not
        /// return zero leaves its fields untouched unless an else branch resets them. A caller that
        /// reuses one record across printers or calls can therefore see older values wherever a
        /// query failed. The method returns nothing, so only the ON/OFF flags and the fallback
        /// values say which fields came from this printer.
        /// </summary>
        public override void GetPrinterConfig(ref PrinterConfigStruct _config)
        {
            // The finally block closes a command port left open and sets Global.ProgressFinished
            // on every exit. That includes the early return when the port does not open and any
            // exception thrown by the parsing below.
            bool bCommandPortOpened = false;
            try
            {
                // False means a conversation of single-line queries over a command port that this
                // method opens and later closes itself. True means two framed bulk requests whose
                // replies are merged into one keyed list. Both branches fill the same _config
                // fields, but the fallback numbers differ in places. For example, PrintOut,
                // Direction and Mirror fall back to -1 for a non-numeric reply here and to 0 in
                // the other branch, so callers should test the ON/OFF flags rather than a
                // particular fallback number.
                if (!support6101)
                {
                    // szAcReceive is shared by every query in this branch, and each
                    // CheckKeyword_Quick call overwrites it. A reply must therefore be parsed
                    // inside the success block of its own call; reading the variable after a later
                    // query would give that later query's reply.
                    string szAcReceive = "";
                    byte[] byCmnd = new byte[0];
                    string szTempCmnd = "";

                    // The port must be open before any query because every later call uses it.
                    // Returning here still runs the finally block, which sets
                    // Global.ProgressFinished but skips ClosePort, because bCommandPortOpened is
                    // still false at this point.
                    if (!OpenCommandPort())
                        return;
                    // The flag is set only after the open has succeeded, so the finally block
                    // closes exactly the port this method opened and never one it did not open.
                    bCommandPortOpened = true;

                    // Sends the entry at index 3 of Parser.InterFaceCmd, with null as the second
                    // argument, before any report query. Its return value is ignored and its reply
                    // is written to szTempCmnd, which nothing reads, so a failure here does not
                    // stop the queries below.
                    CheckKeyword_Quick(Encoding.UTF8.GetBytes(Parser.InterFaceCmd[3]), null, ref szTempCmnd);

                    // Every query in this branch has the same shape. The command text with a
                    // trailing CR LF is encoded as UTF-8 and sent through CheckKeyword_Quick, and
                    // only a zero return lets the reply be parsed. Edition is read first because
                    // several blocks below compare it against TPHEdition constants to decide
                    // whether to send their queries at all.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT EDITION\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        // SplitDiagResult reduces the raw reply to its value part. Every block
                        // below works on that value, except the vertical block, which also tests
                        // the raw reply itself.
                        string szEdition = Parser.SplitDiagResult(szAcReceive);
                        // A non-numeric edition is stored as 0, and that 0 is what the TPHEdition
                        // comparisons below then see. If the edition query itself fails, Edition
                        // keeps whatever the caller passed in, and that older value decides which
                        // edition-gated queries are sent.
                        if (Parser.IsNumeric(szEdition))
                            _config.Edition = Convert.ToInt32(szEdition);
                        else
                            _config.Edition = 0;
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DPI\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szPrinterDPI = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szPrinterDPI))
                        {
                            // The reply is parsed with the invariant culture, so a decimal point
                            // is read the same way whatever the machine's regional settings are. A
                            // reply such as 203 becomes 203.0.
                            _config.PrinterDPI = Convert.ToSingle(szPrinterDPI, System.Globalization.CultureInfo.InvariantCulture);
                            // Convert.ToInt32 on a float rounds to the nearest whole number, so a
                            // reply such as 203.2 still matches 203. The dot-per-millimetre
                            // figures follow from dpi divided by 25.4: 203/25.4 is about 7.99,
                            // stored as 8; 300/25.4 is about 11.81, stored as 11.8; 600/25.4 is
                            // about 23.62. Any other numeric dpi, for example 400, sets PrinterDPI
                            // but leaves PrinterMMDot as the caller passed it.
                            if (Convert.ToInt32(_config.PrinterDPI).Equals(203))
                            {
                                _config.PrinterMMDot = 8f;
                            }
                            else if (Convert.ToInt32(_config.PrinterDPI).Equals(300))
                            {
                                _config.PrinterMMDot = 11.8f;
                            }
                            else if (Convert.ToInt32(_config.PrinterDPI).Equals(600))
                            {
                                _config.PrinterMMDot = 23.62f;
                            }
                        }
                        else
                        {
                            // A non-numeric reply zeroes both the dpi and the dot-per-millimetre
                            // figure. Code that divides by PrinterMMDot has to expect 0 in this
                            // case.
                            _config.PrinterDPI = 0.0f;
                            _config.PrinterMMDot = 0.0f;
                        }
                    }

                    // The version text is stored as returned. Further down it is searched for the
                    // substrings EZD and EZI, which decide whether the two language-specific query
                    // groups are sent or their fields are reset.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT VERSION\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szVersion = Parser.SplitDiagResult(szAcReceive);
                        _config.Verion = szVersion;
                    }

                    // Serial, checksum, remaining ribbon capacity and the label counter are kept
                    // as raw text with no numeric check. An empty split result is stored as an
                    // empty string, and a failed query leaves the caller's value.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SERIAL\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szSerial = Parser.SplitDiagResult(szAcReceive);
                        _config.Serial = szSerial;
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT CHECKSUM\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szChecksum = Parser.SplitDiagResult(szAcReceive);
                        _config.Checksum = szChecksum;
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RIBBONCAPACITY\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szToPrintLength = Parser.SplitDiagResult(szAcReceive);
                        _config.RemainRibbon = szToPrintLength;
                    }

                    // Unlike the DIAGNOSTIC REPORT lines, the label counter is read through an OUT
                    // GETSETTING$ call with three quoted arguments. The embedded quotes are
                    // escaped in the C# literal, and the reply still goes through the same
                    // SplitDiagResult step.
                    byCmnd = Encoding.UTF8.GetBytes("OUT GETSETTING$(\"SYSTEM\",\"RECORD\",\"LABEL COUNTER\")\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szValue = Parser.SplitDiagResult(szAcReceive);
                        _config.LabelCount = szValue;
                    }


                    // The cut counter is only requested on editions at or above Edition_102, and
                    // older editions get 0 without any traffic. Inside the gate, a failed query
                    // keeps the caller's value, while a reply that is not numeric is stored as 0.
                    if (_config.Edition >= TPHEdition.Edition_102)
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT CUTCOUNTER\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szCuttingCounter = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(szCuttingCounter))
                                _config.CuttingCounter = Convert.ToInt32(szCuttingCounter);
                            else
                                _config.CuttingCounter = 0;
                        }
                    }
                    else
                    {
                        _config.CuttingCounter = 0;
                    }

                    // The reset cut counter needs Edition_103 or later. Because Edition_102 and
                    // Edition_103 are separate gates, an edition that passes the first but not the
                    // second reads the cut counter but reports a reset count of 0.
                    if (_config.Edition >= TPHEdition.Edition_103)
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RESETCUTCOUNTER\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szResetCuttingCounter = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(szResetCuttingCounter))
                                _config.ResetCuttingCounter = Convert.ToInt32(szResetCuttingCounter);
                            else
                                _config.ResetCuttingCounter = 0;
                        }
                    }
                    else
                    {
                        _config.ResetCuttingCounter = 0;
                    }


                    // Mileage has two command spellings. PRINTERMILAGE is tried first, and the
                    // shorter MILAGE form is sent only when Milage is still null afterwards. Both
                    // store raw text.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PRINTERMILAGE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szMilage = Parser.SplitDiagResult(szAcReceive);
                        _config.Milage = szMilage;
                    }

                    // The test is for null, not for empty text. An empty reply from PRINTERMILAGE
                    // counts as an answer and stops the second query. A non-null Milage passed in
                    // by the caller also suppresses the fallback when the first query fails, so
                    // the caller's old text survives.
                    if (_config.Milage == null)
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT MILAGE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szMilage = Parser.SplitDiagResult(szAcReceive);
                            _config.Milage = szMilage;
                        }
                    }

                    // Reset mileage shares the Edition_103 gate. Older editions get an empty
                    // string rather than the caller's value.
                    if (_config.Edition >= TPHEdition.Edition_103)
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RESETMILAGE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szResetMilage = Parser.SplitDiagResult(szAcReceive);
                            _config.ResetMilage = szResetMilage;
                        }
                    }
                    else
                    {
                        _config.ResetMilage = "";
                    }


                    // Serial_TPH is always assigned here: either the reply, or the text N/A for an
                    // empty reply or a failed query. The Equals call below therefore never sees
                    // null.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT TPHSERIAL\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szSerial_TPH = Parser.SplitDiagResult(szAcReceive);
                        if (!szSerial_TPH.Equals(""))
                            _config.Serial_TPH = szSerial_TPH;
                        else
                            _config.Serial_TPH = "N/A";
                    }
                    else
                    {
                        _config.Serial_TPH = "N/A";
                    }

                    // The head mileage query depends on a known head serial: a serial of N/A gives
                    // N/A here without sending anything. When the serial is known but the mileage
                    // query fails, Milage_TPH keeps the caller's value.
                    if (!_config.Serial_TPH.Equals("N/A"))
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT TPHMILAGE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szMilage_TPH = Parser.SplitDiagResult(szAcReceive);
                            if (!szMilage_TPH.Equals(""))
                                _config.Milage_TPH = szMilage_TPH;
                            else
                                _config.Milage_TPH = "N/A";
                        }
                    }
                    else
                    {
                        _config.Milage_TPH = "N/A";
                    }


                    // The cutter serial and the ribbon-saver serial below use the same convention
                    // as the head serial: an empty reply or a failed query both become N/A. No
                    // other query depends on these two values.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT CUTSERIAL\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szSerial_Cutter = Parser.SplitDiagResult(szAcReceive);
                        if (!szSerial_Cutter.Equals(""))
                            _config.Serial_Cutter = szSerial_Cutter;
                        else
                            _config.Serial_Cutter = "N/A";
                    }
                    else
                    {
                        _config.Serial_Cutter = "N/A";
                    }


                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SAVERSERIAL\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szSerial_Saver = Parser.SplitDiagResult(szAcReceive);
                        if (!szSerial_Saver.Equals(""))
                            _config.RibbonSaverSerial = szSerial_Saver;
                        else
                            _config.RibbonSaverSerial = "N/A";
                    }
                    else
                    {
                        _config.RibbonSaverSerial = "N/A";
                    }


                    // The saver counter falls back to an empty string instead of N/A, both for an
                    // empty reply and for a failed query. Callers that test the serials for N/A
                    // should test this field for empty text.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SAVERCOUNTER\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szSaverCounter = Parser.SplitDiagResult(szAcReceive);
                        if (!szSaverCounter.Equals(""))
                            _config.RibbonSaverCounter = szSaverCounter;
                        else
                            _config.RibbonSaverCounter = "";
                    }
                    else
                    {
                        _config.RibbonSaverCounter = "";
                    }

                    // There are three outcomes. A numeric value is stored with VerticalFlag ON and
                    // GetVerticalFlag false. A raw reply that is exactly {3|OFF} gives 0 with
                    // VerticalFlag ON and GetVerticalFlag true. Anything else gives 90 with the
                    // flag OFF. The OFF test compares the unsplit szAcReceive, not the split
                    // value, so a reply carrying OFF in any other framing ends up in the 90 case.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT VERTICAL\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string sztmp = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(sztmp))
                        {
                            _config.VerticalVal = Convert.ToSingle(sztmp, System.Globalization.CultureInfo.InvariantCulture);
                            _config.VerticalFlag = FUNC_FLAG.ON;
                            _config.GetVerticalFlag = false;
                        }
                        else
                        {
                            if (szAcReceive.Equals("{3|OFF}"))
                            {
                                _config.VerticalVal = 0.0f;
                                _config.VerticalFlag = FUNC_FLAG.ON;
                                _config.GetVerticalFlag = true;
                            }
                            else
                            {
                                _config.VerticalVal = 90.0f;
                                _config.VerticalFlag = FUNC_FLAG.OFF;
                                _config.GetVerticalFlag = false;
                            }
                        }
                    }

                    // Speed keeps any fractional part as a float read with the invariant culture;
                    // for example, 4.5 stays 4.5. SpeedFlag tells the caller whether the number
                    // came from the printer or is the 0 fallback.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SPEED\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szPrintSpeed = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szPrintSpeed))
                        {
                            _config.Speed = Convert.ToSingle(szPrintSpeed, System.Globalization.CultureInfo.InvariantCulture);
                            _config.SpeedFlag = FUNC_FLAG.ON;

                        }
                        else
                        {
                            _config.Speed = 0.0f;
                            _config.SpeedFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DENSITY\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szPrintDensity = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szPrintDensity))
                        {
                            // Density is parsed as a float and then converted with
                            // Convert.ToInt32, which rounds to the nearest integer and sends exact
                            // halves to the even neighbour. So 12.5 becomes 12, 13.5 becomes 14
                            // and 12.6 becomes 13; nothing is truncated.
                            _config.Density = Convert.ToInt32(Convert.ToSingle(szPrintDensity, System.Globalization.CultureInfo.InvariantCulture));
                            _config.DensityFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.Density = 0;
                            _config.DensityFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // DensityBase follows the same float-then-round route as Density, so the same
                    // half-to-even rule applies; for example, a reply of 2.5 is stored as 2.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DENSITYBASE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szPrintDensityBase = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szPrintDensityBase))
                        {
                            _config.DensityBase = Convert.ToInt32(Convert.ToSingle(szPrintDensityBase, System.Globalization.CultureInfo.InvariantCulture));
                            _config.DensityBaseFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.DensityBase = 0;
                            _config.DensityBaseFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // Paper width and height stay floats read with the invariant culture, so 101.6
                    // keeps its fractional part. A non-numeric reply gives 0 with the flag OFF,
                    // and a failed query keeps the caller's value.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PAPERWIDTH\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szLabelWidth = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szLabelWidth))
                        {
                            _config.PaperWidth = Convert.ToSingle(szLabelWidth, System.Globalization.CultureInfo.InvariantCulture);
                            _config.PaperWidthFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.PaperWidth = 0.0f;
                            _config.PaperWidthFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PAPERHEIGHT\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szLabelHeight = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szLabelHeight))
                        {
                            _config.PaperHeight = Convert.ToSingle(szLabelHeight, System.Globalization.CultureInfo.InvariantCulture);
                            _config.PaperHeightFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.PaperHeight = 0.0f;
                            _config.PaperHeightFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // Only numeric replies reach the clamp below. A non-numeric reply gives -1
                    // with the flag OFF, whereas the 6101 branch uses 0 in the same case.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SENSORMODE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szSensorMode = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szSensorMode))
                        {
                            if (Parser.IsNumeric(szSensorMode))
                            {
                                int tmpSensorMode = Convert.ToInt32(szSensorMode);
                                // Values above 2 are capped, so a reply of 3 or 5 is stored as 2.
                                // Any value of 2 or less passes through unchanged.
                                _config.SensorMode = (tmpSensorMode > 2) ? 2 : tmpSensorMode;
                                _config.SensorModeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.SensorMode = 0;
                                _config.SensorModeFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.SensorMode = -1;
                            _config.SensorModeFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // Gap size and the gap offset below are floats read with the invariant
                    // culture. A failed query leaves them as passed in, while a non-numeric reply
                    // gives 0 with the flag OFF.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT GAPSIZE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szGapSize = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szGapSize))
                        {
                            _config.GapSize = Convert.ToSingle(szGapSize, System.Globalization.CultureInfo.InvariantCulture);
                            _config.GapSizeFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.GapSize = 0.0f;
                            _config.GapSizeFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT GAPOFFSET\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szGapOffset = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szGapOffset))
                        {
                            _config.GapOffset = Convert.ToSingle(szGapOffset, System.Globalization.CultureInfo.InvariantCulture);
                            _config.GapOffsetFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.GapOffset = 0.0f;
                            _config.GapOffsetFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // PrintOut, like Direction and Mirror below, uses -1 as the non-numeric
                    // fallback, while the other integer settings here use 0. The 6101 branch uses
                    // 0 for all three.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PRINTOUT\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szPrintOut = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szPrintOut))
                        {
                            // This and the other integer fields expect an integer reply.
                            // Convert.ToInt32 on a string throws for text such as 1.5, and any
                            // exception leaves the method through the finally block, with every
                            // later field left as the caller passed it.
                            _config.PrintOut = Convert.ToInt32(szPrintOut);
                            _config.PrintOutFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.PrintOut = -1;
                            _config.PrintOutFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // Reference X and Y, and the offset and shift values that follow, are plain
                    // integers. Each uses 0 as the non-numeric fallback and has its own ON/OFF
                    // flag.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT REFERENCEX\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szReferenceX = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szReferenceX))
                        {
                            _config.ReferenceX = Convert.ToInt32(szReferenceX);
                            _config.ReferenceXFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.ReferenceX = 0;
                            _config.ReferenceXFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT REFERENCEY\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szReferenceY = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szReferenceY))
                        {
                            _config.ReferenceY = Convert.ToInt32(szReferenceY);
                            _config.ReferenceYFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.ReferenceY = 0;
                            _config.ReferenceYFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // Direction stores -1 with the flag OFF for a non-numeric reply, the same pair
                    // as PrintOut above and Mirror below.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DIRCTION\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szDirection = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szDirection))
                        {
                            _config.Direction = Convert.ToInt32(szDirection);
                            _config.DirectionFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.Direction = -1;
                            _config.DirectionFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT MIRROR\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szMirror = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szMirror))
                        {
                            _config.Mirror = Convert.ToInt32(szMirror);
                            _config.MirrorFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.Mirror = -1;
                            _config.MirrorFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // Each setting with a Base twin (Offset and OffsetBase, ShiftX and ShiftXBase,
                    // ShiftY and ShiftYBase) is queried on its own. One of a pair can succeed
                    // while the other keeps the caller's value.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT OFFSET\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szOffset = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szOffset))
                        {
                            _config.Offset = Convert.ToInt32(szOffset);
                            _config.OffsetFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.Offset = 0;
                            _config.OffsetFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT OFFSETBASE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szOffsetBase = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szOffsetBase))
                        {
                            _config.OffsetBase = Convert.ToInt32(szOffsetBase);
                            _config.OffsetBaseFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.OffsetBase = 0;
                            _config.OffsetBaseFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SHIFTX\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szShiftX = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szShiftX))
                        {
                            _config.ShiftX = Convert.ToInt32(szShiftX);
                            _config.ShiftXFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.ShiftX = 0;
                            _config.ShiftXFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SHIFTXBASE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szShiftXBase = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szShiftXBase))
                        {
                            _config.ShiftXBase = Convert.ToInt32(szShiftXBase);
                            _config.ShiftXBaseFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.ShiftXBase = 0;
                            _config.ShiftXBaseFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // The SHIFT and SHIFTBASE replies fill the Y fields. In the 6101 branch, codes
                    // 211 and 212 fill the same two fields.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SHIFT\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szShiftY = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szShiftY))
                        {
                            _config.ShiftY = Convert.ToInt32(szShiftY);
                            _config.ShiftYFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.ShiftY = 0;
                            _config.ShiftYFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SHIFTBASE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szShiftYBase = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szShiftYBase))
                        {
                            _config.ShiftYBase = Convert.ToInt32(szShiftYBase);
                            _config.ShiftYBaseFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.ShiftYBase = 0;
                            _config.ShiftYBaseFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // Ribbon and the ribbon sensor setting are separate integer queries with 0 as
                    // the fallback. The 6101 branch reads them from codes 215 and 216.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RIBBON\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szRibbon = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szRibbon))
                        {
                            _config.Ribbon = Convert.ToInt32(szRibbon);
                            _config.RibbonFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.Ribbon = 0;
                            _config.RibbonFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RIBBONSENSOR\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szRibbonSensor = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szRibbonSensor))
                        {
                            _config.RibbonSensor = Convert.ToInt32(szRibbonSensor);
                            _config.RibbonSensorFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.RibbonSensor = 0;
                            _config.RibbonSensorFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // The code page is stored as an index into Parser.CodePageNameTable, not as a
                    // name. Array.IndexOf returns -1 when the name is not in the table, and an
                    // empty reply skips the lookup and also leaves -1. The flag is set ON in both
                    // cases, so callers must check for -1 as well as the flag.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT CODEPAGE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szCodePage = Parser.SplitDiagResult(szAcReceive);
                        int tmpCodePage = -1;
                        if (szCodePage.Length > 0)
                            tmpCodePage = Array.IndexOf(Parser.CodePageNameTable, szCodePage);
                        _config.CodePage = tmpCodePage;
                        _config.CodePageFlag = FUNC_FLAG.ON;
                    }

                    // The country uses the same index lookup, against Parser.CountryNameTable. A
                    // reply that is not in the table is stored as -1 with the flag ON, so the flag
                    // alone does not mean a usable index.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT COUNTRY\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szCountry = Parser.SplitDiagResult(szAcReceive);
                        int tmpCountry = -1;
                        if (szCountry.Length > 0)
                            tmpCountry = Array.IndexOf(Parser.CountryNameTable, szCountry);
                        _config.Country = tmpCountry;
                        _config.CountryFlag = FUNC_FLAG.ON;
                    }

                    // Head and, below it, the reprint setting are integers with 0 as the
                    // non-numeric fallback and their own flags.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT HEAD\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szHead = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szHead))
                        {
                            _config.Head = Convert.ToInt32(szHead);
                            _config.HeadFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.Head = 0;
                            _config.HeadFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT REPRINT\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szReprint = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szReprint))
                        {
                            _config.Reprint = Convert.ToInt32(szReprint);
                            _config.ReprintFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.Reprint = 0;
                            _config.ReprintFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // Maximum length stays a float read with the invariant culture. A non-numeric
                    // reply gives 0.0 with the flag OFF.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT MAXLENGTH\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szMaximumLength = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szMaximumLength))
                        {
                            _config.MaximumLength = Convert.ToSingle(szMaximumLength, System.Globalization.CultureInfo.InvariantCulture);
                            _config.MaximumLengthFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.MaximumLength = 0.0f;
                            _config.MaximumLengthFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // The three sensor intensities (gap, black-line and continuous, as the 6101
                    // branch labels codes 21D to 21F) are separate integer queries. A failure in
                    // one does not affect the others.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT GAPINTEN\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szGapInten = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szGapInten))
                        {
                            _config.GapInten = Convert.ToInt32(szGapInten);
                            _config.GapIntenFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.GapInten = 0;
                            _config.GapIntenFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT BLINEINTEN\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szBlineInten = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szBlineInten))
                        {
                            _config.BlineInten = Convert.ToInt32(szBlineInten);
                            _config.BlineIntenFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.BlineInten = 0;
                            _config.BlineIntenFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT CONINTEN\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szConInten = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szConInten))
                        {
                            _config.ConInten = Convert.ToInt32(szConInten);
                            _config.ConIntenFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.ConInten = 0;
                            _config.ConIntenFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // Auto threshold and ribbon encoder share the Edition_103 gate. Older editions
                    // get both values zeroed and both flags OFF without any traffic.
                    if (_config.Edition >= TPHEdition.Edition_103)
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT AUTOTHRESHOLD\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szAutoThreshold = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(szAutoThreshold))
                            {
                                _config.AutoThreshold = Convert.ToInt32(szAutoThreshold);
                                _config.AutoThresholdFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.AutoThreshold = 0;
                                _config.AutoThresholdFlag = FUNC_FLAG.OFF;
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT RIBBONENCODER\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szRibbonEncoder = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(szRibbonEncoder))
                            {
                                _config.RibbonEncoder = Convert.ToInt32(szRibbonEncoder);
                                _config.RibbonEncoderFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.RibbonEncoder = 0;
                                _config.RibbonEncoderFlag = FUNC_FLAG.OFF;
                            }
                        }
                    }
                    else
                    {
                        _config.AutoThreshold = 0;
                        _config.AutoThresholdFlag = FUNC_FLAG.OFF;
                        _config.RibbonEncoder = 0;
                        _config.RibbonEncoderFlag = FUNC_FLAG.OFF;
                    }


                    // Print quality, standby time and sleep time need Edition_109 or later. Below
                    // that, all three are cleared and flagged OFF without sending anything.
                    if (_config.Edition >= TPHEdition.Edition_109)
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PRINTQUALITYMODE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szPrintQuality = Parser.SplitDiagResult(szAcReceive);
                            // Print quality is text. An empty reply gives an empty string with the
                            // flag OFF, and any non-empty reply is stored as is with the flag ON.
                            if (!szPrintQuality.Equals(""))
                            {
                                _config.PrintQuality = szPrintQuality;
                                _config.PrintQualityFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.PrintQuality = "";
                                _config.PrintQualityFlag = FUNC_FLAG.OFF;
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT STANDBYTIME\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szStandByTime = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(szStandByTime))
                            {
                                _config.StandByTime = Convert.ToInt32(szStandByTime);
                                // A reply of -1 is stored as 0 but keeps the flag ON, so a printer
                                // answer of -1 and one of 0 look the same to the caller.
                                if (_config.StandByTime == -1)
                                {
                                    _config.StandByTime = 0;
                                }
                                _config.StandByTimeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                // The literal OFF counts as a valid setting and gives 0 with the
                                // flag ON. Any other non-numeric reply gives 0 with the flag OFF,
                                // so only the flag separates a known off state from an unreadable
                                // reply.
                                if (szStandByTime.Equals("OFF"))
                                {
                                    _config.StandByTime = 0;
                                    _config.StandByTimeFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.StandByTime = 0;
                                    _config.StandByTimeFlag = FUNC_FLAG.OFF;
                                }
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SLEEPTIME\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szSleepTime = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(szSleepTime))
                            {
                                // Sleep time follows the standby time rules: -1 and OFF both
                                // become 0 with the flag ON, and other non-numeric text gives 0
                                // with the flag OFF.
                                _config.SleepTime = Convert.ToInt32(szSleepTime);
                                if (_config.SleepTime == -1)
                                {
                                    _config.SleepTime = 0;
                                }
                                _config.SleepTimeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                if (szSleepTime.Equals("OFF"))
                                {
                                    _config.SleepTime = 0;
                                    _config.SleepTimeFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.SleepTime = 0;
                                    _config.SleepTimeFlag = FUNC_FLAG.OFF;
                                }
                            }
                        }
                    }
                    else
                    {
                        _config.PrintQuality = "";
                        _config.PrintQualityFlag = FUNC_FLAG.OFF;
                        _config.StandByTime = 0;
                        _config.StandByTimeFlag = FUNC_FLAG.OFF;
                        _config.SleepTime = 0;
                        _config.SleepTimeFlag = FUNC_FLAG.OFF;
                    }

                    // Unlike most settings here, the ribbon saver also has an else for a failed
                    // query. No reply resets it to 0 with the flag OFF instead of keeping the
                    // caller's value.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SAVER\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szRibbonSaver = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szRibbonSaver))
                        {
                            _config.RibbonSaver = Convert.ToInt32(szRibbonSaver);
                            _config.RibbonSaverFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.RibbonSaver = 0;
                            _config.RibbonSaverFlag = FUNC_FLAG.OFF;
                        }
                    }
                    else
                    {
                        _config.RibbonSaver = 0;
                        _config.RibbonSaverFlag = FUNC_FLAG.OFF;
                    }

                    // The serial-port settings are stored as indexes into Parser.BaudrateStr,
                    // DataBitsTable, ParityTable and StopBitTable. A value that is not in its
                    // table, or an empty reply, gives -1 while the flag is still set ON. For
                    // example, if the baud table held 9600 at index 2, a reply of 9600 would be
                    // stored as 2.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT BAUDRATE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szBaudrate = Parser.SplitDiagResult(szAcReceive);
                        int tmpBaudrateCount = -1;
                        if (szBaudrate.Length > 0)
                            tmpBaudrateCount = Array.IndexOf(Parser.BaudrateStr, szBaudrate);
                        _config.BaudRate = tmpBaudrateCount;
                        _config.BaudRateFlag = FUNC_FLAG.ON;
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DATABIT\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szDataBit = Parser.SplitDiagResult(szAcReceive);
                        int tmpDataBitCount = -1;
                        if (szDataBit.Length > 0)
                            tmpDataBitCount = Array.IndexOf(Parser.DataBitsTable, szDataBit);
                        _config.DataBit = tmpDataBitCount;
                        _config.DataBitFlag = FUNC_FLAG.ON;
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT PARITY\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szParity = Parser.SplitDiagResult(szAcReceive);
                        int tmpParityCount = -1;
                        if (szParity.Length > 0)
                            tmpParityCount = Array.IndexOf(Parser.ParityTable, szParity);
                        _config.Parity = tmpParityCount;
                        _config.ParityFlag = FUNC_FLAG.ON;
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT STOPBIT\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szStopBit = Parser.SplitDiagResult(szAcReceive);
                        int tmpStopBitCount = -1;
                        if (szStopBit.Length > 0)
                            tmpStopBitCount = Array.IndexOf(Parser.StopBitTable, szStopBit);
                        _config.StopBit = tmpStopBitCount;
                        _config.StopBitFlag = FUNC_FLAG.ON;
                    }



                    // Bluetooth presence is 1 only for the exact reply 1. Any other numeric reply,
                    // such as 2, gives 0, as does a non-numeric one. A failed query keeps the
                    // caller's IsBT, and that value then decides the block below.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ISBT\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szExisted = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szExisted))
                        {
                            _config.IsBT = (byte)(szExisted.Equals("1") ? 1 : 0);
                        }
                        else
                        {
                            _config.IsBT = 0;
                        }
                    }

                    // The five Bluetooth queries are sent only when IsBT is 1. Otherwise their
                    // values are cleared and their flags set OFF. Inside the gate, each field is
                    // set only when its own query succeeds, so a failed query there keeps the
                    // caller's value and flag.
                    if (_config.IsBT.Equals((byte)1))
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT BTNAME\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szBluetoothName = Parser.SplitDiagResult(szAcReceive);
                            _config.BTName = szBluetoothName;
                            _config.BTNameFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT BTPAIRMODE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szPairMode = Parser.SplitDiagResult(szAcReceive);
                            _config.BTPairMode = szPairMode;
                            _config.BTPairModeFlag = FUNC_FLAG.ON;
                        }

                        // In this branch the PIN, and the other Bluetooth values, are stored as
                        // the text SplitDiagResult returns. The 6101 branch instead base64-decodes
                        // the name and the PIN.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT BTPINCODE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szPINCode = Parser.SplitDiagResult(szAcReceive);
                            _config.BTPinCode = szPINCode;
                            _config.BTPinCodeFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT BTLOCALMAC\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szBluetoothMac = Parser.SplitDiagResult(szAcReceive);
                            _config.BTMacAddr = szBluetoothMac;
                            _config.BTMacAddrFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT BTVERSION\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szBTVersion = Parser.SplitDiagResult(szAcReceive);
                            _config.BTSoftware = szBTVersion;
                            _config.BTSoftwareFlag = FUNC_FLAG.ON;
                        }
                    }
                    else
                    {
                        _config.BTName = "";
                        _config.BTNameFlag = FUNC_FLAG.OFF;
                        _config.BTPinCode = "";
                        _config.BTPinCodeFlag = FUNC_FLAG.OFF;
                        _config.BTPairMode = "";
                        _config.BTPairModeFlag = FUNC_FLAG.OFF;
                        _config.BTSoftware = "";
                        _config.BTSoftwareFlag = FUNC_FLAG.OFF;
                        _config.BTMacAddr = "";
                        _config.BTMacAddrFlag = FUNC_FLAG.OFF;
                    }


                    // Wi-Fi presence follows the same exact-1 rule as Bluetooth. A failed query
                    // keeps the caller's IsWiFi, which then decides whether the whole Wi-Fi query
                    // group is sent.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ISWIFI\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szExisted = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szExisted))
                        {
                            _config.IsWiFi = (byte)(szExisted.Equals("1") ? 1 : 0);
                        }
                        else
                        {
                            _config.IsWiFi = 0;
                        }
                    }

                    // Every Wi-Fi query, down to the 802.11r one, depends on IsWiFi being 1. The
                    // else branch resets only the fields it names; any Wi-Fi field it does not
                    // name keeps whatever the caller passed in.
                    if (_config.IsWiFi.Equals((byte)1))
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFISSID\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szSSID = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiSSID = szSSID;
                            _config.WiFiSSIDFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIIP\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            // WiFiIPFlag, set ON here on success, is read by the three blocks
                            // below that hold the DHCP addresses. Its value at that point decides
                            // whether they store their replies.
                            string szIP = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiIP = szIP;
                            _config.WiFiIPFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIMASK\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szMask = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiMask = szMask;
                            _config.WiFiMaskFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIGATEWAY\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szGateway = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiGateway = szGateway;
                            _config.WiFiGatewayFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIDNS0IP\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szDNS0 = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiDNS0 = szDNS0;
                            _config.WiFiDNS0Flag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIDNS1IP\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szDNS1 = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiDNS1 = szDNS1;
                            _config.WiFiDNS1Flag = FUNC_FLAG.ON;
                        }

                        // The DHCP-assigned address, mask and gateway (codes 513 to 515 in the
                        // 6101 branch) are stored only when WiFiIPFlag is ON. Each query is still
                        // sent and its reply split either way. If the WIFIIP query failed, the
                        // flag holds the caller's value and decides instead.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFICIP\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szCIP = Parser.SplitDiagResult(szAcReceive);
                            if (_config.WiFiIPFlag == FUNC_FLAG.ON)
                            {
                                _config.WiFiCIP = szCIP;
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFICMASK\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szCMask = Parser.SplitDiagResult(szAcReceive);
                            if (_config.WiFiIPFlag == FUNC_FLAG.ON)
                            {
                                _config.WiFiCMask = szCMask;
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFICGATEWAY\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szCGateway = Parser.SplitDiagResult(szAcReceive);
                            if (_config.WiFiIPFlag == FUNC_FLAG.ON)
                            {
                                _config.WiFiCGateway = szCGateway;
                            }
                        }

                        // The encryption code chooses which key queries follow. A failed query
                        // leaves WiFiEncryption as passed in, and that older value still drives
                        // the branch below.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFISECUR\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szEncryptType = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(szEncryptType))
                            {
                                _config.WiFiEncryption = Convert.ToInt32(szEncryptType);
                                _config.WiFiEncryptionFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.WiFiEncryption = -1;
                                _config.WiFiEncryptionFlag = FUNC_FLAG.OFF;
                            }

                        }

                        // The encryption codes split as follows. 0 means no key: only WiFiKeyFlag
                        // goes OFF and WiFiKey is left as it was. 1 to 4 read a WEP key and a key
                        // index, 5 a WPA key, 6 the EAP settings and certificate files, and 7 a
                        // WPA3 key. The -1 from a non-numeric reply matches none of these, so no
                        // key query is sent.
                        if (_config.WiFiEncryption == 0)
                        {
                            _config.WiFiKeyFlag = FUNC_FLAG.OFF;
                        }
                        else if (1 <= _config.WiFiEncryption && _config.WiFiEncryption <= 4)
                        {
                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIWEP\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szKey = Parser.SplitDiagResult(szAcReceive);
                                _config.WiFiKey = szKey;
                                _config.WiFiKeyFlag = FUNC_FLAG.ON;
                            }

                            // The key index reply is written into WiFiEncryption and its flag,
                            // replacing the encryption code read above. A non-numeric index gives
                            // -1 with the flag OFF. Nothing after this point compares
                            // WiFiEncryption again in this branch.
                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIKEYINDEX\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szKeyIndex = Parser.SplitDiagResult(szAcReceive);
                                if (Parser.IsNumeric(szKeyIndex))
                                {
                                    _config.WiFiEncryption = Convert.ToInt32(szKeyIndex);
                                    _config.WiFiEncryptionFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.WiFiEncryption = -1;
                                    _config.WiFiEncryptionFlag = FUNC_FLAG.OFF;
                                }
                            }
                        }

                        else if (_config.WiFiEncryption == 5)
                        {
                            // For WPA, the key text from WIFIWPA is stored with the flag ON. On
                            // failure, both key fields keep the caller's values.
                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIWPA\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szKey = Parser.SplitDiagResult(szAcReceive);
                                _config.WiFiKey = szKey;
                                _config.WiFiKeyFlag = FUNC_FLAG.ON;
                            }
                        }
                        else if (_config.WiFiEncryption == 6)
                        {
                            // The EAP type is an integer with 0 as the non-numeric fallback. The
                            // username and password are stored as raw text with their flags ON,
                            // while the three certificate file names and the FAST PAC value below
                            // are stored without flags.
                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIEAP\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szEapType = Parser.SplitDiagResult(szAcReceive);
                                if (Parser.IsNumeric(szEapType))
                                {
                                    _config.WiFiEapType = Convert.ToInt32(szEapType);
                                    _config.WiFiEapTypeFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.WiFiEapType = 0;
                                    _config.WiFiEapTypeFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIUSERNAME\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szUser = Parser.SplitDiagResult(szAcReceive);
                                _config.WiFiUsername = szUser;
                                _config.WiFiUsernameFlag = FUNC_FLAG.ON;
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIPASSWD\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szPasswd = Parser.SplitDiagResult(szAcReceive);
                                _config.WiFiPasswd = szPasswd;
                                _config.WiFiPasswdFlag = FUNC_FLAG.ON;
                            }


                            // The CA certificate, client certificate and private key file names
                            // are plain text with no flag. A failed query leaves the caller's name
                            // in place.
                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFICACERT\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szCACertFile = Parser.SplitDiagResult(szAcReceive);
                                _config.WiFiCaCerFile = szCACertFile;
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFICLTCERT\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szClientCertFile = Parser.SplitDiagResult(szAcReceive);
                                _config.WiFiClientCerFile = szClientCertFile;
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIPRIVKEY\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szPrivateCertFile = Parser.SplitDiagResult(szAcReceive);
                                _config.WiFiPrivKeyFile = szPrivateCertFile;
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIFASTPAC\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string FASTPacRealm = Parser.SplitDiagResult(szAcReceive);
                                _config.WiFiFastPac = FASTPacRealm;
                            }
                        }
                        else if (_config.WiFiEncryption == 7)
                        {
                            // The WPA3 query goes through CheckKeyword with null as the second
                            // argument, not CheckKeyword_Quick. It is the only query in this Wi-Fi
                            // group to use that call.
                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIWPA3\r\n");
                            if (CheckKeyword(byCmnd, null, ref szAcReceive) == 0)
                            {
                                string szKey = Parser.SplitDiagResult(szAcReceive);
                                _config.WiFiKey = szKey;
                                _config.WiFiKeyFlag = FUNC_FLAG.ON;
                            }
                        }






                        // The Wi-Fi MAC address, RSSI and module version are stored as text with
                        // no flag. A failed query leaves each of them as passed in.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIMAC\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szMacAddress = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiMacAddr = szMacAddress;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIRSSI\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szRSSI = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiRSSI = szRSSI;
                        }

                        // The Wi-Fi printer name and raw port are separate from the Ethernet
                        // PrinterName and RawPort fields read later, and each has its own flag.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIPRINTNAME\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szPrinterName = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiPrinterName = szPrinterName;
                            _config.WiFiPrinterNameFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIRAWPORT\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szRawPort = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiRawPort = szRawPort;
                            _config.WiFiRawPortFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIVER\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szWiFiVer = Parser.SplitDiagResult(szAcReceive);
                            _config.WiFiVer = szWiFiVer;
                        }

                        // 802.11r
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFI80211r\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            // Int32.TryParse is used here instead of the IsNumeric check. A reply
                            // such as 1.0, or an empty one, goes to the -1 and OFF case rather
                            // than throwing.
                            if (Int32.TryParse(Parser.SplitDiagResult(szAcReceive), out int tmpWiFi_802_11r))
                            {
                                _config.WiFi_802_11r = tmpWiFi_802_11r;
                                _config.WiFi_802_11rFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.WiFi_802_11r = -1;
                                _config.WiFi_802_11rFlag = FUNC_FLAG.OFF;
                            }
                        }

                    }
                    else
                    {
                        // With no Wi-Fi module, the flags and text fields listed here are reset.
                        // WiFiEncryption becomes 0, so a later reader sees the no-key case.
                        _config.WiFiSSIDFlag = FUNC_FLAG.OFF;
                        _config.WiFiIPFlag = FUNC_FLAG.OFF;
                        _config.WiFiMaskFlag = FUNC_FLAG.OFF;
                        _config.WiFiGatewayFlag = FUNC_FLAG.OFF;
                        _config.WiFiDNS0Flag = FUNC_FLAG.OFF;
                        _config.WiFiDNS1Flag = FUNC_FLAG.OFF;
                        _config.WiFiEncryptionFlag = FUNC_FLAG.OFF;
                        _config.WiFiKeyFlag = FUNC_FLAG.OFF;
                        _config.WiFiEapTypeFlag = FUNC_FLAG.OFF;
                        _config.WiFiUsernameFlag = FUNC_FLAG.OFF;
                        _config.WiFiPasswdFlag = FUNC_FLAG.OFF;
                        _config.WiFiPrinterNameFlag = FUNC_FLAG.OFF;
                        _config.WiFiRawPortFlag = FUNC_FLAG.OFF;

                        _config.WiFiSSID = "";
                        _config.WiFiIP = "";
                        _config.WiFiMask = "";
                        _config.WiFiGateway = "";
                        _config.WiFiDNS0 = "";
                        _config.WiFiDNS1 = "";
                        _config.WiFiEncryption = 0;
                        _config.WiFiKey = "";
                        _config.WiFiEapType = 0;
                        _config.WiFiUsername = "";
                        _config.WiFiPasswd = "";
                        _config.WiFiPrinterName = "";
                        _config.WiFiRawPort = "";

                        // -1 with the flag OFF marks 802.11r as unknown, the same pair used for a
                        // reply that TryParse rejects.
                        _config.WiFi_802_11r = -1;
                        _config.WiFi_802_11rFlag = FUNC_FLAG.OFF;
                    }

                    // Ethernet presence is inferred from the MAC address: any non-empty reply sets
                    // IsEthernet to 1 and an empty one sets it to 0. A failed query leaves
                    // IsEthernet as passed in, and that value then gates the Ethernet queries.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT MACADDR\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szMacAddress = Parser.SplitDiagResult(szAcReceive);
                        _config.MACAddr = szMacAddress;
                        if (!_config.MACAddr.Equals(""))
                        {
                            _config.IsEthernet = 1;
                        }
                        else
                        {
                            _config.IsEthernet = 0;
                        }
                    }

                    // The address, gateway, mask, last-used IP, name, raw port and DNS queries are
                    // sent only when IsEthernet is 1.
                    if (_config.IsEthernet.Equals((byte)1))
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT CONFIGIP\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szIP = Parser.SplitDiagResult(szAcReceive);
                            _config.IPData = szIP;
                            if (szIP.Equals("0.0.0.0"))
                            {
                                _config.DHCP = true;
                            }
                            else
                            {
                                _config.DHCP = false;
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT GATEWAY\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szGateway = Parser.SplitDiagResult(szAcReceive);
                            _config.GateWayData = szGateway;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT IPMASK\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szMask = Parser.SplitDiagResult(szAcReceive);
                            _config.MaskData = szMask;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT LASTUSEDIP\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szLastUsedIP = Parser.SplitDiagResult(szAcReceive);
                            _config.LastUsedIP = szLastUsedIP;
                        }

                        // PrinterName here is the Ethernet network name. The Wi-Fi interface keeps
                        // its own name in WiFiPrinterName.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT NETNAME\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szPrinterName = Parser.SplitDiagResult(szAcReceive);
                            _config.PrinterName = szPrinterName;
                        }

                        // The Ethernet raw port, like the label counter, comes from an OUT
                        // GETSETTING$ call rather than a DIAGNOSTIC REPORT line. It is stored as
                        // text with no flag.
                        byCmnd = Encoding.UTF8.GetBytes("OUT GETSETTING$(\"CONFIG\",\"NET\",\"RAW PORT\")\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szRawPort = Parser.SplitDiagResult(szAcReceive);
                            _config.RawPort = szRawPort;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DNS0IP\r\n");
                        // Both DNS queries call the four-argument overload with false and 0,
                        // unlike the neighbouring queries. DNSIP0Flag and DNSIP1Flag are set ON
                        // only on success and are never set OFF in this branch.
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive, false, 0) == 0)
                        {
                            string tmpDns = Parser.SplitDiagResult(szAcReceive);
                            _config.DNSIP0 = tmpDns;
                            _config.DNSIP0Flag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DNS1IP\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive, false, 0) == 0)
                        {
                            string tmpDns = Parser.SplitDiagResult(szAcReceive);
                            _config.DNSIP1 = tmpDns;
                            _config.DNSIP1Flag = FUNC_FLAG.ON;
                        }
                    }
                    else
                    {
                        // With no Ethernet, the network text fields are cleared and DHCP is
                        // reported as true, which matches the default the 6101 branch uses.
                        _config.MACAddr = "";
                        _config.IsEthernet = 0;
                        _config.DHCP = true;
                        _config.LastUsedIP = "";
                        _config.GateWayData = "";
                        _config.MaskData = "";
                        _config.MACAddr = "";
                        _config.PrinterName = "";
                        _config.RawPort = "";
                        _config.DNSIP0 = "";
                        _config.DNSIP1 = "";
                    }

                    // SMTP server
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMTPSRVIP\r\n");
                    // A successful SMTP server query is the only thing that turns IsSMTP ON, and
                    // this method never sets it OFF. When the query fails, the caller's IsSMTP
                    // decides whether the remaining SMTP queries are sent.
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szSMTPSRV = Parser.SplitDiagResult(szAcReceive);
                        _config.SMTPSRVIP = szSMTPSRV;
                        _config.SMTPSRVIPFlag = FUNC_FLAG.ON;

                        _config.IsSMTP = FUNC_FLAG.ON;
                    }

                    if (_config.IsSMTP == FUNC_FLAG.ON)
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMTPAUTHEN\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szAuthen = Parser.SplitDiagResult(szAcReceive);
                            _config.SMTPAUTHEN = szAuthen;
                            _config.SMTPAUTHENFlag = FUNC_FLAG.ON;
                        }

                        // The username and password are requested only when the authentication
                        // flag is ON. That flag is set ON just above on success, but if that query
                        // fails it keeps the caller's value.
                        if (_config.SMTPAUTHENFlag == FUNC_FLAG.ON)
                        {
                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMTPUSERNAME\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szUsername = Parser.SplitDiagResult(szAcReceive);
                                _config.SMTPUSERNAME = szUsername;
                                _config.SMTPUSERNAMEFlag = FUNC_FLAG.ON;
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMTPPASSWORD\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string szPassword = Parser.SplitDiagResult(szAcReceive);
                                _config.SMTPPASSWORD = szPassword;
                                _config.SMTPPASSWORDFlag = FUNC_FLAG.ON;
                            }
                        }

                        // The sender address, receiver address, error notification and
                        // notification interval are stored as raw text, each with its flag turned
                        // ON on success.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMTPSENDERADDR\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szSenderAddr = Parser.SplitDiagResult(szAcReceive);
                            _config.SMTPSENDERADDR = szSenderAddr;
                            _config.SMTPSENDERADDRFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMTPRECVERADDR0\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szReceiverAddr = Parser.SplitDiagResult(szAcReceive);
                            _config.SMTPRECVERADDR = szReceiverAddr;
                            _config.SMTPRECVERADDRFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMTPERRORNOTIF\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szErrorNotification = Parser.SplitDiagResult(szAcReceive);
                            _config.SMTPERRORNOTIF = szErrorNotification;
                            _config.SMTPERRORNOTIFFlag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMTPNOTIFINTERV\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szNotifyInterval = Parser.SplitDiagResult(szAcReceive);
                            _config.SMTPNOTIFINTERV = szNotifyInterval;
                            _config.SMTPNOTIFINTERVFlag = FUNC_FLAG.ON;
                        }

                    }
                    else
                    {
                        // The SMTP server address and its flag are not in this list, so with SMTP
                        // off they keep whatever the caller passed in.
                        _config.SMTPAUTHEN = "";
                        _config.SMTPAUTHENFlag = FUNC_FLAG.OFF;
                        _config.SMTPUSERNAME = "";
                        _config.SMTPUSERNAMEFlag = FUNC_FLAG.OFF;
                        _config.SMTPPASSWORD = "";
                        _config.SMTPPASSWORDFlag = FUNC_FLAG.OFF;
                        _config.SMTPSENDERADDR = "";
                        _config.SMTPSENDERADDRFlag = FUNC_FLAG.OFF;
                        _config.SMTPRECVERADDR = "";
                        _config.SMTPRECVERADDRFlag = FUNC_FLAG.OFF;
                        _config.SMTPERRORNOTIF = "";
                        _config.SMTPERRORNOTIFFlag = FUNC_FLAG.OFF;
                        _config.SMTPNOTIFINTERV = "";
                        _config.SMTPNOTIFINTERVFlag = FUNC_FLAG.OFF;
                    }


                    // SNTP server
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SNTPSYNC\r\n");
                    // SNTP works like SMTP: the sync query alone turns IsSNTP ON, and nothing in
                    // this method turns it OFF.
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szSyncInterval = Parser.SplitDiagResult(szAcReceive);
                        _config.SNTPSYNC = szSyncInterval;
                        _config.SNTPSYNCFlag = FUNC_FLAG.ON;

                        _config.IsSNTP = FUNC_FLAG.ON;
                    }

                    if (_config.IsSNTP == FUNC_FLAG.ON)
                    {
                        // The three server entries are independent text fields. Each flag goes ON
                        // only when its own query succeeds.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SNTPSRVIP1\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szServer1Interval = Parser.SplitDiagResult(szAcReceive);
                            _config.SNTPSRVIP1 = szServer1Interval;
                            _config.SNTPSRVIP1Flag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SNTPSRVIP2\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szServer2Interval = Parser.SplitDiagResult(szAcReceive);
                            _config.SNTPSRVIP2 = szServer2Interval;
                            _config.SNTPSRVIP2Flag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SNTPSRVIP3\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szServer3Interval = Parser.SplitDiagResult(szAcReceive);
                            _config.SNTPSRVIP3 = szServer3Interval;
                            _config.SNTPSRVIP3Flag = FUNC_FLAG.ON;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SNTPINTVSEC\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szInterval = Parser.SplitDiagResult(szAcReceive);
                            // The interval arrives in seconds. Dividing by 60 gives whole minutes,
                            // which are then split into hours and remaining minutes. For example,
                            // 5400 s gives 90 min, stored as hour 1 and minute 30. Leftover
                            // seconds are dropped, so 119 s gives 1 min. A reply that
                            // Parser.IsIntegerWhithoutSign rejects leaves both fields as passed
                            // in.
                            if (Parser.IsIntegerWhithoutSign(szInterval))
                            {
                                int tmpval = (Convert.ToInt32(szInterval, System.Globalization.CultureInfo.InvariantCulture))/60;

                                _config.SNTPINTVHOUR = ((tmpval / 60)).ToString();
                                _config.SNTPINTVHOURFlag = FUNC_FLAG.ON;

                                _config.SNTPINTVMIN = ((tmpval % 60)).ToString();
                                _config.SNTPINTVMINFlag = FUNC_FLAG.ON;
                            }
                        }


                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SNTPTIMEZONE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string szTimeZone = Parser.SplitDiagResult(szAcReceive);
                            _config.SNTPTIMEZONE = szTimeZone;
                            _config.SNTPTIMEZONEFlag = FUNC_FLAG.ON;
                        }

                    }
                    else
                    {
                        // With SNTP off, every SNTP field except the sync value is cleared and
                        // flagged OFF. SNTPSYNC keeps the caller's value.
                        _config.SNTPSRVIP1 = "";
                        _config.SNTPSRVIP1Flag = FUNC_FLAG.OFF;
                        _config.SNTPSRVIP2 = "";
                        _config.SNTPSRVIP2Flag = FUNC_FLAG.OFF;
                        _config.SNTPSRVIP3 = "";
                        _config.SNTPSRVIP3Flag = FUNC_FLAG.OFF;
                        _config.SNTPINTVHOUR = "";
                        _config.SNTPINTVHOURFlag = FUNC_FLAG.OFF;
                        _config.SNTPINTVMIN = "";
                        _config.SNTPINTVMINFlag = FUNC_FLAG.OFF;
                        _config.SNTPTIMEZONE = "";
                        _config.SNTPTIMEZONEFlag = FUNC_FLAG.OFF;
                    }

                    // The Z-prefixed queries fill the z_ fields. The 6101 branch reads the same
                    // settings from codes 701 to 70C.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZDARKNESS\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szDarkness = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szDarkness))
                        {
                            _config.z_Darkness = Convert.ToInt32(szDarkness);
                            _config.z_DarknessFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_Darkness = 0;
                            _config.z_DarknessFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZSPEED\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        // The speed letters A to E map to 2, 3, 4, 6 and 8. Any other reply is
                        // accepted if it is numeric, so 5 is stored as 5.0. Anything else gives 0
                        // with the flag OFF. The letter match is case-sensitive, so a lower-case a
                        // goes on to the numeric test and falls to the OFF case.
                        string szMedium = Parser.SplitDiagResult(szAcReceive);
                        if (szMedium.Length > 0)
                        {
                            if (szMedium.Equals("A"))
                            {
                                _config.z_PrintSpeed = 2.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else if (szMedium.Equals("B"))
                            {
                                _config.z_PrintSpeed = 3.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else if (szMedium.Equals("C"))
                            {
                                _config.z_PrintSpeed = 4.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else if (szMedium.Equals("D"))
                            {
                                _config.z_PrintSpeed = 6.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else if (szMedium.Equals("E"))
                            {
                                _config.z_PrintSpeed = 8.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else if (Parser.IsNumeric(szMedium))
                            {
                                _config.z_PrintSpeed = Convert.ToSingle(szMedium, System.Globalization.CultureInfo.InvariantCulture);
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.z_PrintSpeed = 0.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_PrintSpeed = 0.0f;
                            _config.z_PrintSpeedFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZPOSITION\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szTearOff = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szTearOff))
                        {
                            _config.z_TearOff = Convert.ToInt32(szTearOff);
                            _config.z_TearOffFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_TearOff = 0;
                            _config.z_TearOffFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZPRINTMODE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        // The mode letters map to codes: T is 1, P is 2, C and D are both 3, R is
                        // 4 and A is 5. Other letters and an empty reply give 0 with the flag OFF,
                        // and a failed query keeps the caller's value.
                        string szMode = Parser.SplitDiagResult(szAcReceive);
                        if (szMode.Length > 0)
                        {
                            if (szMode.Equals("T"))
                            {
                                _config.z_PrintMode = 1;
                                _config.z_PrintModeFlag = FUNC_FLAG.ON;
                            }
                            else if (szMode.Equals("P"))
                            {
                                _config.z_PrintMode = 2;
                                _config.z_PrintModeFlag = FUNC_FLAG.ON;
                            }
                            else if (szMode.Equals("R"))
                            {
                                _config.z_PrintMode = 4;
                                _config.z_PrintModeFlag = FUNC_FLAG.ON;
                            }
                            else if (szMode.Equals("A"))
                            {
                                _config.z_PrintMode = 5;
                                _config.z_PrintModeFlag = FUNC_FLAG.ON;
                            }
                            else if (szMode.Equals("C"))
                            {
                                _config.z_PrintMode = 3;
                                _config.z_PrintModeFlag = FUNC_FLAG.ON;
                            }
                            else if (szMode.Equals("D"))
                            {
                                _config.z_PrintMode = 3;
                                _config.z_PrintModeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.z_PrintMode = 0;
                                _config.z_PrintModeFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_PrintMode = 0;
                            _config.z_PrintModeFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // The print width must be an integer reply. Non-numeric text gives 0 with the
                    // flag OFF.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZLABELWIDTH\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szPrintWidth = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szPrintWidth))
                        {
                            _config.z_PrintWidth = Convert.ToInt32(szPrintWidth);
                            _config.z_PrintWidthFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_PrintWidth = 0;
                            _config.z_PrintWidthFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZCONTROL\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        // Each prefix and delimiter must be exactly one character, and its first
                        // UTF-8 byte is stored. For an ASCII character such as ~, that byte is its
                        // code, 126. A non-ASCII character would store only the first byte of its
                        // encoding. For any other length only the flag goes OFF, and the stored
                        // byte keeps the caller's value.
                        string sztmp = Parser.SplitDiagResult(szAcReceive);
                        if (sztmp.Length == 1)
                        {
                            _config.z_ControlPrefix = Encoding.UTF8.GetBytes(sztmp)[0];
                            _config.z_ControlPrefixFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_ControlPrefixFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // The format prefix follows the control prefix rule: exactly one character,
                    // and its first UTF-8 byte is stored.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZFORMAT\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string sztmp = Parser.SplitDiagResult(szAcReceive);
                        if (sztmp.Length == 1)
                        {
                            _config.z_FormatPrefix = Encoding.UTF8.GetBytes(sztmp)[0];
                            _config.z_FormatPrefixFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_FormatPrefixFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // The delimiter uses the same single-character rule. An empty or longer reply
                    // turns only the flag OFF.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZDELIMITER\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string sztmp = Parser.SplitDiagResult(szAcReceive);
                        if (sztmp.Length == 1)
                        {
                            _config.z_DelimiterChar = Encoding.UTF8.GetBytes(sztmp)[0];
                            _config.z_DelimiterCharFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_DelimiterCharFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZFEEDPOWERUP\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        // The power-up action and the head-close action below use the same letter
                        // map: F is 1, C is 2, L is 3 and N is 4. Anything else, or an empty
                        // reply, gives 0 with the flag OFF.
                        string szMedium = Parser.SplitDiagResult(szAcReceive);
                        if (szMedium.Length > 0)
                        {
                            if (szMedium.Equals("F"))
                            {
                                _config.z_MediaPowerUp = 1;
                                _config.z_MediaPowerUpFlag = FUNC_FLAG.ON;
                            }
                            else if (szMedium.Equals("C"))
                            {
                                _config.z_MediaPowerUp = 2;
                                _config.z_MediaPowerUpFlag = FUNC_FLAG.ON;
                            }
                            else if (szMedium.Equals("L"))
                            {
                                _config.z_MediaPowerUp = 3;
                                _config.z_MediaPowerUpFlag = FUNC_FLAG.ON;
                            }
                            else if (szMedium.Equals("N"))
                            {
                                _config.z_MediaPowerUp = 4;
                                _config.z_MediaPowerUpFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.z_MediaPowerUp = 0;
                                _config.z_MediaPowerUpFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_MediaPowerUp = 0;
                            _config.z_MediaPowerUpFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZFEEDHEADCLOSE\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szMedium = Parser.SplitDiagResult(szAcReceive);
                        if (szMedium.Length > 0)
                        {
                            if (szMedium.Equals("F"))
                            {
                                _config.z_HeadClose = 1;
                                _config.z_HeadCloseFlag = FUNC_FLAG.ON;
                            }
                            else if (szMedium.Equals("C"))
                            {
                                _config.z_HeadClose = 2;
                                _config.z_HeadCloseFlag = FUNC_FLAG.ON;
                            }
                            else if (szMedium.Equals("L"))
                            {
                                _config.z_HeadClose = 3;
                                _config.z_HeadCloseFlag = FUNC_FLAG.ON;
                            }
                            else if (szMedium.Equals("N"))
                            {
                                _config.z_HeadClose = 4;
                                _config.z_HeadCloseFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.z_HeadClose = 0;
                                _config.z_HeadCloseFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_HeadClose = 0;
                            _config.z_HeadCloseFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // Label top and the label shift below are integers. Here Convert.ToInt32 reads
                    // the string directly, while the 6101 branch parses a float first and rounds.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZLABELTOP\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szLabelTop = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szLabelTop))
                        {
                            _config.z_LabelTop = Convert.ToInt32(szLabelTop);
                            _config.z_LabelTopFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_LabelTop = 0;
                            _config.z_LabelTopFlag = FUNC_FLAG.OFF;
                        }
                    }

                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ZLABELSHIFT\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szLeftPosition = Parser.SplitDiagResult(szAcReceive);
                        if (Parser.IsNumeric(szLeftPosition))
                        {
                            _config.z_LeftPosition = Convert.ToInt32(szLeftPosition);
                            _config.z_LeftPositionFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_LeftPosition = 0;
                            _config.z_LeftPositionFlag = FUNC_FLAG.OFF;
                        }
                    }

                    // When Verion is null, for instance because the version query failed and the
                    // caller passed null, every EZD field is reset as in the non-EZD case. The
                    // null check must come first because Contains on a null string would throw.
                    if (_config.Verion != null)
                    {
                        // Contains is case-sensitive, so only the upper-case substring EZD
                        // anywhere in the version text enables this group.
                        if (_config.Verion.Contains("EZD"))
                        {
                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DHEAT\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (Parser.IsNumeric(sztmp))
                                {
                                    _config.d_Heat = Convert.ToInt32(sztmp);
                                    _config.d_HeatFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_Heat = 0;
                                    _config.d_HeatFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DSPEED\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (sztmp.Length > 0)
                                {
                                    // The speed reply must be exactly one byte once encoded as
                                    // UTF-8. Letters A to V (65 to 86) map in half steps from 1: A
                                    // is 1, B is 1.5, and V is 1 + 21 × 0.5 = 11.5. W to Z (87 to
                                    // 90) continue in whole steps, from 12 to 15. Lower-case a to
                                    // e (97 to 101) give 16 to 20. Anything else is 0 with the
                                    // flag OFF.
                                    byte[] byVal = Encoding.UTF8.GetBytes(sztmp);
                                    if (byVal.Length == 1 && byVal[0] >= 65 && byVal[0] <= 86)
                                    {
                                        _config.d_PrintSpeed = (float)(1 + (byVal[0] - 65) * 0.5);
                                        _config.d_PrintSpeedFlag = FUNC_FLAG.ON;
                                    }
                                    else if (byVal.Length == 1 && byVal[0] >= 87 && byVal[0] <= 90)
                                    {
                                        _config.d_PrintSpeed = (float)(12 + (byVal[0] - 87));
                                        _config.d_PrintSpeedFlag = FUNC_FLAG.ON;
                                    }
                                    else if (byVal.Length == 1 && byVal[0] >= 97 && byVal[0] <= 101)
                                    {
                                        _config.d_PrintSpeed = (float)(16 + (byVal[0] - 97));
                                        _config.d_PrintSpeedFlag = FUNC_FLAG.ON;
                                    }
                                    else
                                    {
                                        _config.d_PrintSpeed = 0f;
                                        _config.d_PrintSpeedFlag = FUNC_FLAG.OFF;
                                    }
                                }
                                else
                                {
                                    _config.d_PrintSpeed = 0f;
                                    _config.d_PrintSpeedFlag = FUNC_FLAG.OFF;
                                }
                            }


                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DCUTBYAMOUNT\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                // The cut amount, format attribute, barcode magnification and the
                                // two dot multipliers only check that the reply is not empty
                                // before Convert.ToInt32. A non-integer reply throws and ends the
                                // method through the finally block.
                                if (sztmp.Length > 0)
                                {
                                    _config.d_CutByAmount = Convert.ToInt32(sztmp);
                                    _config.d_CutByAmountFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_CutByAmount = 0;
                                    _config.d_CutByAmountFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DFORMATATTRIB\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (sztmp.Length > 0)
                                {
                                    _config.d_FormatAttrib = Convert.ToInt32(sztmp);
                                    _config.d_FormatAttribFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_FormatAttrib = 0;
                                    _config.d_FormatAttribFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DBARCODEMAG\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (sztmp.Length > 0)
                                {
                                    _config.d_BarcodeMag = Convert.ToInt32(sztmp);
                                    _config.d_BarcodeMagFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_BarcodeMag = 0;
                                    _config.d_BarcodeMagFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DDOTWIDTHMUL\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (sztmp.Length > 0)
                                {
                                    _config.d_DotWidthMul = Convert.ToInt32(sztmp);
                                    _config.d_DotWidthMulFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_DotWidthMul = 0;
                                    _config.d_DotWidthMulFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DDOTHEIGHTMUL\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (sztmp.Length > 0)
                                {
                                    _config.d_DotHeightMul = Convert.ToInt32(sztmp);
                                    _config.d_DotHeightMulFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_DotHeightMul = 0;
                                    _config.d_DotHeightMulFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DLABELWIDTH\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                // The label width, and the column and row offsets below, use the
                                // IsNumeric check with 0 as the fallback.
                                if (Parser.IsNumeric(sztmp))
                                {
                                    _config.d_LabelWidth = Convert.ToInt32(sztmp);
                                    _config.d_LabelWidthFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_LabelWidth = 0;
                                    _config.d_LabelWidthFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DPRESENTSENSOR\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (sztmp.Length > 0)
                                {
                                    // N maps to 1, and Y, E and A all map to 2. The cutter query
                                    // below uses the same map. Other text gives 0 with the flag
                                    // OFF.
                                    if (sztmp.Equals("N"))
                                    {
                                        _config.d_PresentSensor = 1;
                                        _config.d_PresentSensorFlag = FUNC_FLAG.ON;
                                    }
                                    else if (sztmp.Equals("Y"))
                                    {
                                        _config.d_PresentSensor = 2;
                                        _config.d_PresentSensorFlag = FUNC_FLAG.ON;
                                    }
                                    else if (sztmp.Equals("E"))
                                    {
                                        _config.d_PresentSensor = 2;
                                        _config.d_PresentSensorFlag = FUNC_FLAG.ON;
                                    }
                                    else if (sztmp.Equals("A"))
                                    {
                                        _config.d_PresentSensor = 2;
                                        _config.d_PresentSensorFlag = FUNC_FLAG.ON;
                                    }
                                    else
                                    {
                                        _config.d_PresentSensor = 0;
                                        _config.d_PresentSensorFlag = FUNC_FLAG.OFF;
                                    }
                                }
                                else
                                {
                                    _config.d_PresentSensor = 0;
                                    _config.d_PresentSensorFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DCUTTEREQUIPPED\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (sztmp.Length > 0)
                                {
                                    if (sztmp.Equals("N"))
                                    {
                                        _config.d_CutterEquipped = 1;
                                        _config.d_CutterEquippedFlag = FUNC_FLAG.ON;
                                    }
                                    else if (sztmp.Equals("Y"))
                                    {
                                        _config.d_CutterEquipped = 2;
                                        _config.d_CutterEquippedFlag = FUNC_FLAG.ON;
                                    }
                                    else if (sztmp.Equals("E"))
                                    {
                                        _config.d_CutterEquipped = 2;
                                        _config.d_CutterEquippedFlag = FUNC_FLAG.ON;
                                    }
                                    else if (sztmp.Equals("A"))
                                    {
                                        _config.d_CutterEquipped = 2;
                                        _config.d_CutterEquippedFlag = FUNC_FLAG.ON;
                                    }
                                    else
                                    {
                                        _config.d_CutterEquipped = 0;
                                        _config.d_CutterEquippedFlag = FUNC_FLAG.OFF;
                                    }
                                }
                                else
                                {
                                    _config.d_CutterEquipped = 0;
                                    _config.d_CutterEquippedFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DCONTROLCODES\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (sztmp.Length > 0)
                                {
                                    // Control code replies map S to 1, the digit 1 to 2 and the
                                    // digit 2 to 3. The digits are compared as text, so 01 falls
                                    // to the OFF case.
                                    if (sztmp.Equals("S"))
                                    {
                                        _config.d_ControlCodes = 1;
                                        _config.d_ControlCodesFlag = FUNC_FLAG.ON;
                                    }
                                    else if (sztmp.Equals("1"))
                                    {
                                        _config.d_ControlCodes = 2;
                                        _config.d_ControlCodesFlag = FUNC_FLAG.ON;
                                    }
                                    else if (sztmp.Equals("2"))
                                    {
                                        _config.d_ControlCodes = 3;
                                        _config.d_ControlCodesFlag = FUNC_FLAG.ON;
                                    }
                                    else
                                    {
                                        _config.d_ControlCodes = 0;
                                        _config.d_ControlCodesFlag = FUNC_FLAG.OFF;
                                    }
                                }
                                else
                                {
                                    _config.d_ControlCodes = 0;
                                    _config.d_ControlCodesFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DCOLUMNOFFSET\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (Parser.IsNumeric(sztmp))
                                {
                                    _config.d_ColumnOffset = Convert.ToInt32(sztmp);
                                    _config.d_ColumnOffsetFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_ColumnOffset = 0;
                                    _config.d_ColumnOffsetFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DROWOFFSET\r\n");
                            if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (Parser.IsNumeric(sztmp))
                                {
                                    _config.d_RowOffset = Convert.ToInt32(sztmp);
                                    _config.d_RowOffsetFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_RowOffset = 0;
                                    _config.d_RowOffsetFlag = FUNC_FLAG.OFF;
                                }
                            }
                        }
                        else
                        {
                            // When the version does not contain EZD, the listed d_ fields are
                            // zeroed and flagged OFF without sending anything.
                            _config.d_HeatFlag = FUNC_FLAG.OFF;
                            _config.d_Heat = 0;
                            _config.d_PrintSpeedFlag = FUNC_FLAG.OFF;
                            _config.d_PrintSpeed = 0f;
                            _config.d_LabelWidthFlag = FUNC_FLAG.OFF;
                            _config.d_LabelWidth = 0;
                            _config.d_PresentSensorFlag = FUNC_FLAG.OFF;
                            _config.d_PresentSensor = 0;
                            _config.d_CutterEquippedFlag = FUNC_FLAG.OFF;
                            _config.d_CutterEquipped = 0;
                            _config.d_ControlCodesFlag = FUNC_FLAG.OFF;
                            _config.d_ControlCodes = 0;
                            _config.d_ColumnOffsetFlag = FUNC_FLAG.OFF;
                            _config.d_ColumnOffset = 0;
                            _config.d_RowOffsetFlag = FUNC_FLAG.OFF;
                            _config.d_RowOffset = 0;
                        }
                    }
                    else
                    {
                        // The same reset is used when no version text is available at all.
                        _config.d_HeatFlag = FUNC_FLAG.OFF;
                        _config.d_Heat = 0;
                        _config.d_PrintSpeedFlag = FUNC_FLAG.OFF;
                        _config.d_PrintSpeed = 0f;
                        _config.d_LabelWidthFlag = FUNC_FLAG.OFF;
                        _config.d_LabelWidth = 0;
                        _config.d_PresentSensorFlag = FUNC_FLAG.OFF;
                        _config.d_PresentSensor = 0;
                        _config.d_CutterEquippedFlag = FUNC_FLAG.OFF;
                        _config.d_CutterEquipped = 0;
                        _config.d_ControlCodesFlag = FUNC_FLAG.OFF;
                        _config.d_ControlCodes = 0;
                        _config.d_ColumnOffsetFlag = FUNC_FLAG.OFF;
                        _config.d_ColumnOffset = 0;
                        _config.d_RowOffsetFlag = FUNC_FLAG.OFF;
                        _config.d_RowOffset = 0;
                    }


                    // The EZI group checks for a null version the same way the EZD group does, and
                    // it resets its three fields in both the null case and the not-EZI case.
                    if (_config.Verion != null)
                    {
                        if (_config.Verion.Contains("EZI"))
                        {
                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT IDARKADJUST\r\n");
                            // These three queries use CheckKeyword with } as the second argument
                            // instead of CheckKeyword_Quick. A non-numeric reply gives 0 with the
                            // flag OFF.
                            if (CheckKeyword(byCmnd, "}", ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (Parser.IsNumeric(sztmp))
                                {
                                    _config.I_DarkAdjust = Convert.ToInt32(sztmp);
                                    _config.I_DarkAdjustFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.I_DarkAdjust = 0;
                                    _config.I_DarkAdjustFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT IPRINTSPEED\r\n");
                            if (CheckKeyword(byCmnd, "}", ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (Parser.IsNumeric(sztmp))
                                {
                                    // Print speed in this group is a float read with the invariant
                                    // culture, while dark adjust and label width are integers.
                                    _config.I_PrintSpeed = Convert.ToSingle(sztmp, System.Globalization.CultureInfo.InvariantCulture);
                                    _config.I_PrintSpeedFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.I_PrintSpeed = 0;
                                    _config.I_PrintSpeedFlag = FUNC_FLAG.OFF;
                                }
                            }

                            byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT ILABELWIDTH\r\n");
                            if (CheckKeyword(byCmnd, "}", ref szAcReceive) == 0)
                            {
                                string sztmp = Parser.SplitDiagResult(szAcReceive);
                                if (Parser.IsNumeric(sztmp))
                                {
                                    _config.I_LabelWidth = Convert.ToInt32(sztmp);
                                    _config.I_LabelWidthFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.I_LabelWidth = 0;
                                    _config.I_LabelWidthFlag = FUNC_FLAG.OFF;
                                }
                            }
                        }
                        else
                        {
                            // Without EZI in the version, the three I_ fields are zeroed and
                            // flagged OFF.
                            _config.I_DarkAdjustFlag = FUNC_FLAG.OFF;
                            _config.I_DarkAdjust = 0;
                            _config.I_PrintSpeedFlag = FUNC_FLAG.OFF;
                            _config.I_PrintSpeed = 0;
                            _config.I_LabelWidthFlag = FUNC_FLAG.OFF;
                            _config.I_LabelWidth = 0;
                        }
                    }
                    else
                    {
                        _config.I_DarkAdjustFlag = FUNC_FLAG.OFF;
                        _config.I_DarkAdjust = 0;
                        _config.I_PrintSpeedFlag = FUNC_FLAG.OFF;
                        _config.I_PrintSpeed = 0;
                        _config.I_LabelWidthFlag = FUNC_FLAG.OFF;
                        _config.I_LabelWidth = 0;
                    }

                    // DotScanReady is ON only for the exact reply 1. It gates the three dot-scan
                    // queries that follow. A failed query keeps the caller's value.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOTSCANREADY\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string sztmp = Parser.SplitDiagResult(szAcReceive);
                        if (sztmp.Equals("1"))
                            _config.DotScanReady = FUNC_FLAG.ON;
                        else
                            _config.DotScanReady = FUNC_FLAG.OFF;
                    }

                    if (_config.DotScanReady == FUNC_FLAG.ON)
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOTSCAN\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            // A numeric reply collapses to the text 1 for exactly 1 and 0 for any
                            // other number. A non-numeric reply gives -1. The same -1 is used when
                            // scanning is not ready.
                            if (Parser.IsNumeric(sztmp))
                            {
                                if (sztmp.Equals("1"))
                                    _config.DotScan = "1";
                                else
                                    _config.DotScan = "0";
                            }
                            else
                            {
                                _config.DotScan = "-1";
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOTSCANNOTICE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(sztmp))
                            {
                                // DotScanNum and, below, BadDotNow are kept as the numeric text
                                // itself. A non-numeric reply stores the text 0.
                                _config.DotScanNum = sztmp;
                            }
                            else
                            {
                                _config.DotScanNum = "0";
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT TPHBADDOT\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(sztmp))
                            {
                                _config.BadDotNow = sztmp;
                            }
                            else
                            {
                                _config.BadDotNow = "0";
                            }
                        }
                    }
                    else
                    {
                        // When scanning is not ready, the three fields get their text defaults
                        // without any traffic.
                        _config.DotScan = "-1";
                        _config.DotScanNum = "0";
                        _config.BadDotNow = "0";
                    }

                    // A non-empty battery serial turns BatterySerialNumberFlag ON and so enables
                    // the battery detail queries. A failed query keeps the caller's flag, which
                    // then decides the gate.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMBSERIAL\r\n");
                    if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string szSerial_TPH = Parser.SplitDiagResult(szAcReceive);
                        if (!szSerial_TPH.Equals(""))
                        {
                            _config.BatterySerialNumber = szSerial_TPH;
                            _config.BatterySerialNumberFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.BatterySerialNumber = "";
                            _config.BatterySerialNumberFlag = FUNC_FLAG.OFF;
                        }
                    }

                    if(_config.BatterySerialNumberFlag == FUNC_FLAG.ON)
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMBVOLTAGE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            // Every battery detail is text. A non-empty reply turns its flag ON,
                            // and an empty reply clears it with the flag OFF.
                            if (!sztmp.Equals(""))
                            {
                                _config.BatteryCurrentVoltage = sztmp;
                                _config.BatteryCurrentVoltageFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryCurrentVoltage = "";
                                _config.BatteryCurrentVoltageFlag = FUNC_FLAG.OFF;
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMBREMCAPCITY\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            if (!sztmp.Equals(""))
                            {
                                _config.BatteryCapacityPercentage = sztmp;
                                _config.BatteryCapacityPercentageFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryCapacityPercentage = "";
                                _config.BatteryCapacityPercentageFlag = FUNC_FLAG.OFF;
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMBTEMPERATURE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            if (!sztmp.Equals(""))
                            {
                                _config.BatteryTemperature = sztmp;
                                _config.BatteryTemperatureFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryTemperature = "";
                                _config.BatteryTemperatureFlag = FUNC_FLAG.OFF;
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMBMANUDATE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            if (!sztmp.Equals(""))
                            {
                                _config.BatteryManufactureDate = sztmp;
                                _config.BatteryManufactureDateFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryManufactureDate = "";
                                _config.BatteryManufactureDateFlag = FUNC_FLAG.OFF;
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMBREPLACECOUNT\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            if (!sztmp.Equals(""))
                            {
                                // Leading zeros are stripped, so 0012 becomes 12. A reply made
                                // only of zeros, such as 000, becomes an empty string while the
                                // flag stays ON.
                                _config.BatteryDischargedCount = sztmp.TrimStart('0');
                                _config.BatteryDischargedCountFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryDischargedCount = "";
                                _config.BatteryDischargedCountFlag = FUNC_FLAG.OFF;
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT SMBLIFE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            if (!sztmp.Equals(""))
                            {
                                _config.BatteryHealthyState = sztmp;
                                _config.BatteryHealthyStateFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryHealthyState = "";
                                _config.BatteryHealthyStateFlag = FUNC_FLAG.OFF;
                            }
                        }
                        // The port is closed here, after the battery details, and
                        // bCommandPortOpened is cleared so the finally block does not call
                        // ClosePort a second time for the same open.
                        ClosePort();
                        bCommandPortOpened = false;
                    }
                    else
                    {
                        // With no battery serial, every battery detail is cleared and flagged OFF.
                        // The serial itself keeps whatever the query or the caller set.
                        _config.BatteryCurrentVoltage = "";
                        _config.BatteryCurrentVoltageFlag = FUNC_FLAG.OFF;
                        _config.BatteryCapacityPercentage = "";
                        _config.BatteryCapacityPercentageFlag = FUNC_FLAG.OFF;
                        _config.BatteryTemperature = "";
                        _config.BatteryTemperatureFlag = FUNC_FLAG.OFF;
                        _config.BatteryManufactureDate = "";
                        _config.BatteryManufactureDateFlag = FUNC_FLAG.OFF;
                        _config.BatteryDischargedCount = "";
                        _config.BatteryDischargedCountFlag = FUNC_FLAG.OFF;
                        _config.BatteryHealthyState = "";
                        _config.BatteryHealthyStateFlag = FUNC_FLAG.OFF;
                    }

                    // 802.1X mode 0 clears every 802.1X field. Any other numeric mode sets the EAP
                    // value with the flag ON. A non-numeric reply or a failed query changes
                    // nothing, so the caller's _8021X_EAPFlag then decides the gate below.
                    byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XMODE\r\n");
                    if(CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                    {
                        string sztmp = Parser.SplitDiagResult(szAcReceive);
                        if(Parser.IsNumeric(sztmp))
                        {
                            if(sztmp.Equals("0"))
                            {
                                _config._8021X_EAPFlag = FUNC_FLAG.OFF;
                                _config._8021X_EAP = 0;
                                _config._8021X_IdentityFlag = FUNC_FLAG.OFF;
                                _config._8021X_Identity = "";
                                _config._8021X_UserNameFlag = FUNC_FLAG.OFF;
                                _config._8021X_UserName = "";
                                _config._8021X_UserPwdFlag = FUNC_FLAG.OFF;
                                _config._8021X_UserPwd = "";
                                _config._8021X_CACert = "";
                                _config._8021X_ClientCert = "";
                                _config._8021X_ClientKey = "";
                                _config._8021X_ClientKeyPwd = "";
                                _config._8021X_TLSVerFlag = FUNC_FLAG.OFF;
                                _config._8021X_TLSVer = 0;
                                _config._8021X_VerifyTLS_ServerFlag = FUNC_FLAG.OFF;
                                _config._8021X_VerifyTLS_Server = 0;
                                _config._8021X_VerifyTLS_ClientFlag = FUNC_FLAG.OFF;
                                _config._8021X_VerifyTLS_Client = 0;
                                _config._8021X_TimeoutFlag = FUNC_FLAG.OFF;
                                _config._8021X_Timeout = 0;
                            }
                            else
                            {
                                // The mode is parsed with the invariant culture, so for example 2
                                // is stored as 2 with the flag ON.
                                _config._8021X_EAPFlag = FUNC_FLAG.ON;
                                _config._8021X_EAP = Convert.ToInt32(sztmp, System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }


                    // The detail queries are sent only when the EAP flag is ON. Each one writes
                    // its fields only on success and never turns a flag OFF.
                    if(_config._8021X_EAPFlag.Equals(FUNC_FLAG.ON))
                    {
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XTLS\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(sztmp))
                            {
                                _config._8021X_TLSVerFlag = FUNC_FLAG.ON;
                                _config._8021X_TLSVer = Convert.ToInt32(sztmp, System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XCERTMODE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(sztmp))
                            {
                                // The certificate mode works like two bits: 1 verifies the server,
                                // 2 the client and 3 both. Only the ON values are written, so mode
                                // 1 leaves the client fields as they were, and mode 0 changes
                                // neither.
                                int tmpCertMode = Convert.ToInt32(sztmp, System.Globalization.CultureInfo.InvariantCulture);

                                if(tmpCertMode == 1 || tmpCertMode == 3)
                                {
                                    _config._8021X_VerifyTLS_ServerFlag = FUNC_FLAG.ON;
                                    _config._8021X_VerifyTLS_Server = 1;
                                }

                                if (tmpCertMode == 2 || tmpCertMode == 3)
                                {
                                    _config._8021X_VerifyTLS_ClientFlag = FUNC_FLAG.ON;
                                    _config._8021X_VerifyTLS_Client = 1;
                                }
                            }
                        }

                        // The identity, username and password are stored as raw text with their
                        // flags turned ON on success.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XIDENTITY\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            _config._8021X_IdentityFlag = FUNC_FLAG.ON;
                            _config._8021X_Identity = sztmp;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XUSER\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            _config._8021X_UserNameFlag = FUNC_FLAG.ON;
                            _config._8021X_UserName = sztmp;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XPASS\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            _config._8021X_UserPwdFlag = FUNC_FLAG.ON;
                            _config._8021X_UserPwd = sztmp;
                        }

                        // The CA, client certificate and key file names, and the key password, are
                        // stored without flags. On failure they keep the caller's text.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XCAFILE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            _config._8021X_CACert = sztmp;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XCERTFILE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            _config._8021X_ClientCert = sztmp;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XKEYFILE\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            _config._8021X_ClientKey = sztmp;
                        }

                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XKEYPASS\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            _config._8021X_ClientKeyPwd = sztmp;
                        }

                        // The timeout is set, with its flag ON, only for a numeric reply.
                        // Otherwise it stays as passed in.
                        byCmnd = Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT DOT8021XTIMEOUT\r\n");
                        if (CheckKeyword_Quick(byCmnd, ref szAcReceive) == 0)
                        {
                            string sztmp = Parser.SplitDiagResult(szAcReceive);
                            if (Parser.IsNumeric(sztmp))
                            {
                                _config._8021X_TimeoutFlag = FUNC_FLAG.ON;
                                _config._8021X_Timeout = Convert.ToInt32(sztmp, System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }

                    }
                    else
                    {
                        // With EAP off, every 802.1X field is reset to empty text or 0 with its
                        // flag OFF, the same set that mode 0 clears above.
                        _config._8021X_EAPFlag = FUNC_FLAG.OFF;
                        _config._8021X_EAP = 0;
                        _config._8021X_IdentityFlag = FUNC_FLAG.OFF;
                        _config._8021X_Identity = "";
                        _config._8021X_UserNameFlag = FUNC_FLAG.OFF;
                        _config._8021X_UserName = "";
                        _config._8021X_UserPwdFlag = FUNC_FLAG.OFF;
                        _config._8021X_UserPwd = "";
                        _config._8021X_CACert = "";
                        _config._8021X_ClientCert = "";
                        _config._8021X_ClientKey = "";
                        _config._8021X_ClientKeyPwd = "";
                        _config._8021X_TLSVerFlag = FUNC_FLAG.OFF;
                        _config._8021X_TLSVer = 0;
                        _config._8021X_VerifyTLS_ServerFlag = FUNC_FLAG.OFF;
                        _config._8021X_VerifyTLS_Server = 0;
                        _config._8021X_VerifyTLS_ClientFlag = FUNC_FLAG.OFF;
                        _config._8021X_VerifyTLS_Client = 0;
                        _config._8021X_TimeoutFlag = FUNC_FLAG.OFF;
                        _config._8021X_Timeout = 0;
                    }
                }
                else
                {
                    // This branch never opens the command port, so bCommandPortOpened stays false
                    // and the finally block only sets Global.ProgressFinished.
                    string szAcReceive = "";
                    byte[] byCmnd = new byte[0];
                    // dic gathers every code-to-value pair from both replies. If both requests
                    // fail it stays empty, which sends the method to the reset block at the end.
                    SortedList dic = new SortedList();

                    // This builds one framed request: ESC and STX, the letter R, a
                    // semicolon-separated list of three-character codes, then ETX. The reply is
                    // read up to the ETX given as the second argument, and 2000 is passed as the
                    // last argument. A failed call leaves dic empty.
                    byCmnd = Encoding.UTF8.GetBytes("\u001B\u0002R001;030;031;032;020;022;023;040;003;050;051;052;053;100;200;300;400;500;600;700;800;900;A00;B00;N00;X00\u0003");
                    if (CheckKeyword(byCmnd, "\u0003", ref szAcReceive, false, 2000) == 0)
                    {
                        // Split6101Result replaces dic entirely with the parsed pairs, whose keys
                        // are codes such as 101 or N01 that the lookups below test.
                        dic = Parser.Split6101Result(szAcReceive);
                    }

                    // A second, shorter request with an E prefix asks for codes 005, 007 and 033,
                    // and passes 500 where the first request passed 2000.
                    byCmnd = Encoding.UTF8.GetBytes("\u001B\u0002E005;007;033\u0003");
                    if (CheckKeyword(byCmnd, "\u0003", ref szAcReceive, false, 500) == 0)
                    {
                        SortedList graph = Parser.Split6101Result(szAcReceive);
                        // Entries from the second reply are added only when their key is new, so
                        // on a duplicate key the value from the first reply is kept. The Contains
                        // check also matters because SortedList.Add throws on a duplicate key.
                        for (int i = 0; i < graph.Count; i++)
                        {
                            if(!dic.Contains(graph.GetKey(i)))
                                dic.Add(graph.GetKey(i), graph.GetByIndex(i));
                        }
                    }

                    // An empty dic, from two failed requests or from replies with no pairs, sends
                    // the method to the reset block at the end. That block sets most fields to 0,
                    // empty text or OFF.
                    if (dic.Count > 0)
                    {
                        // In this branch almost every key lookup has an else, so a missing key
                        // resets the field instead of keeping the caller's value. This differs
                        // from the report branch, where a failed query usually leaves the field
                        // alone.
                        if (dic.Contains("001"))
                        {
                            // Edition comes from code 001. Unlike the report branch, nothing here
                            // is gated by edition; every code present in dic is read.
                            string szEdition = dic["001"].ToString();
                            if (Parser.IsNumeric(szEdition))
                                _config.Edition = Convert.ToInt32(szEdition);
                            else
                                _config.Edition = 0;
                        }
                        else
                            _config.Edition = 0;

                        if (dic.Contains("003"))
                        {
                            string szPrinterDPI = dic["003"].ToString();
                            if (Parser.IsNumeric(szPrinterDPI))
                            {
                                _config.PrinterDPI = Convert.ToSingle(szPrinterDPI, System.Globalization.CultureInfo.InvariantCulture);
                                // This uses the same dpi to dot-per-millimetre table as the report
                                // branch, with values of about 8, 11.8 and 23.62. A missing code
                                // also zeroes both fields.
                                if (Convert.ToInt32(_config.PrinterDPI).Equals(203))
                                {
                                    _config.PrinterMMDot = 8f;
                                }
                                else if (Convert.ToInt32(_config.PrinterDPI).Equals(300))
                                {
                                    _config.PrinterMMDot = 11.8f;
                                }
                                else if (Convert.ToInt32(_config.PrinterDPI).Equals(600))
                                {
                                    _config.PrinterMMDot = 23.62f;
                                }
                            }
                            else
                            {
                                _config.PrinterDPI = 0.0f;
                                _config.PrinterMMDot = 0.0f;
                            }
                        }
                        else
                        {
                            _config.PrinterDPI = 0.0f;
                            _config.PrinterMMDot = 0.0f;
                        }

                        if (dic.Contains("101"))
                        {
                            // The version under code 101 arrives base64-encoded and is decoded to
                            // UTF-8 text. Convert.FromBase64String throws on malformed input,
                            // which ends the method through the finally block.
                            _config.Verion = Encoding.UTF8.GetString(Convert.FromBase64String(dic["101"].ToString()));
                        }
                        else
                        {
                            _config.Verion = "";
                        }

                        if (dic.Contains("102"))
                        {
                            // Serial, checksum, remaining ribbon and label count are stored as
                            // plain text. A missing key gives an empty string.
                            _config.Serial = dic["102"].ToString();
                        }
                        else
                        {
                            _config.Serial = "";
                        }

                        if (dic.Contains("103"))
                        {
                            _config.Checksum = dic["103"].ToString();
                        }
                        else
                        {
                            _config.Checksum = "";
                        }

                        if (dic.Contains("108")) //0x0108: Ribbon Capacity Remained
                        {
                            _config.RemainRibbon = dic["108"].ToString();
                        }
                        else
                        {
                            _config.RemainRibbon = "";
                        }

                        if (dic.Contains("10A")) //0x010A: Print Counter
                        {
                            _config.LabelCount = dic["10A"].ToString();
                        }
                        else
                        {
                            _config.LabelCount = "";
                        }

                        // The cut counter and the reset cut counter are integers with 0 for both a
                        // non-numeric value and a missing key.
                        if (dic.Contains("105")) //0x0105: Cutting Counter
                        {
                            if (Parser.IsNumeric(dic["105"].ToString()))
                                _config.CuttingCounter = Convert.ToInt32(dic["105"].ToString());
                            else
                                _config.CuttingCounter = 0;
                        }
                        else
                        {
                            _config.CuttingCounter = 0;
                        }

                        if (dic.Contains("107")) //0x0107: Cutting Counter before reset
                        {
                            if (Parser.IsNumeric(dic["107"].ToString()))
                                _config.ResetCuttingCounter = Convert.ToInt32(dic["107"].ToString());
                            else
                                _config.ResetCuttingCounter = 0;
                        }
                        else
                        {
                            _config.ResetCuttingCounter = 0;
                        }

                        // Code 10C is preferred, and 104 is used only when 10C is absent. This
                        // mirrors the two-command fallback of the report branch. If neither
                        // exists, Milage is set to empty text.
                        if (dic.Contains("10C")) //0x010C: Hourly Mileage
                        {
                            _config.Milage = dic["10C"].ToString();
                        }
                        else if (dic.Contains("104")) //0x0104: Head Mileage(PBM/CBM)
                        {
                            _config.Milage = dic["104"].ToString();
                        }
                        else
                            _config.Milage = "";

                        // The reset mileage under 106 is plain text, and a missing key gives empty
                        // text.
                        if (dic.Contains("106")) //0x0106: Hourly Mileage(backup)
                        {
                            _config.ResetMilage = dic["106"].ToString();
                        }
                        else
                        {
                            _config.ResetMilage = "";
                        }


                        // The head serial, the head mileage below and the cutter serial use N/A
                        // both for an empty value and for a missing key.
                        if (dic.Contains("020")) //0x0020: TPH-Serial
                        {
                            if (dic["020"].ToString().Equals(""))
                                _config.Serial_TPH = "N/A";
                            else
                                _config.Serial_TPH = dic["020"].ToString();
                        }
                        else
                        {
                            _config.Serial_TPH = "N/A";
                        }

                        if (dic.Contains("023"))
                        {
                            if (dic["023"].ToString().Equals(""))
                                _config.Milage_TPH = "N/A";
                            else
                                _config.Milage_TPH = dic["023"].ToString();
                        }
                        else
                        {
                            _config.Milage_TPH = "N/A";
                        }

                        if (dic.Contains("040"))//0x0040: Cutter Serial Number
                        {
                            if (dic["040"].ToString().Equals(""))
                                _config.Serial_Cutter = "N/A";
                            else
                                _config.Serial_Cutter = dic["040"].ToString();
                        }
                        else
                        {
                            _config.Serial_Cutter = "N/A";
                        }

                        // Code 053 feeds the vertical fields with the same three outcomes as the
                        // report branch. Here, however, the off case compares the value with OFF
                        // directly rather than a framed reply. A missing key gives the 90 and OFF
                        // default.
                        if (dic.Contains("053"))//0x0053: Mirror Printing Mode
                        {
                            if (Parser.IsNumeric(dic["053"].ToString()))
                            {
                                _config.VerticalVal = Convert.ToSingle(dic["053"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                _config.VerticalFlag = FUNC_FLAG.ON;
                                _config.GetVerticalFlag = false;
                            }
                            else
                            {
                                if (dic["053"].ToString().Equals("OFF"))
                                {
                                    _config.VerticalVal = 0.0f;
                                    _config.VerticalFlag = FUNC_FLAG.ON;
                                    _config.GetVerticalFlag = true;
                                }
                                else
                                {
                                    _config.VerticalVal = 90.0f;
                                    _config.VerticalFlag = FUNC_FLAG.OFF;
                                    _config.GetVerticalFlag = false;
                                }
                            }
                        }
                        else
                        {
                            _config.VerticalVal = 90.0f;
                            _config.VerticalFlag = FUNC_FLAG.OFF;
                            _config.GetVerticalFlag = false;
                        }

                        // A missing speed key gives 0 with the flag OFF, the same pair as a
                        // non-numeric value.
                        if (dic.Contains("201")) // 0x0201: Print speed
                        {
                            if (Parser.IsNumeric(dic["201"].ToString()))
                            {
                                _config.Speed = Convert.ToSingle(dic["201"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                _config.SpeedFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.Speed = 0.0f;
                                _config.SpeedFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.Speed = 0;
                            _config.SpeedFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("202")) // 0x0202: Print darkness
                        {
                            if (Parser.IsNumeric(dic["202"].ToString()))
                            {
                                // Density parses as a float and rounds half to even, so a value of
                                // 12.5 is stored as 12.
                                _config.Density = Convert.ToInt32(Convert.ToSingle(dic["202"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                                _config.DensityFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.Density = 0;
                                _config.DensityFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.Density = 0;
                            _config.DensityFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("203")) // 0x0203: Print darkness baseline L/double
                        {
                            if (Parser.IsNumeric(dic["203"].ToString()))
                            {
                                _config.DensityBase = Convert.ToInt32(Convert.ToSingle(dic["203"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                                _config.DensityBaseFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.DensityBase = 0;
                                _config.DensityBaseFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.DensityBase = 0;
                            _config.DensityBaseFlag = FUNC_FLAG.OFF;
                        }

                        // Paper width and height stay floats read with the invariant culture. A
                        // missing key gives 0 with the flag OFF.
                        if (dic.Contains("204")) // 0x0204: Paper Width
                        {
                            if (Parser.IsNumeric(dic["204"].ToString()))
                            {
                                _config.PaperWidth = Convert.ToSingle(dic["204"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                _config.PaperWidthFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.PaperWidth = 0.0f;
                                _config.PaperWidthFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.PaperWidth = 0.0f;
                            _config.PaperWidthFlag = FUNC_FLAG.OFF;
                        }
                        if (dic.Contains("205")) // 0x0205: Paper Height
                        {
                            if (Parser.IsNumeric(dic["205"].ToString()))
                            {
                                _config.PaperHeight = Convert.ToSingle(dic["205"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                _config.PaperHeightFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.PaperHeight = 0.0f;
                                _config.PaperHeightFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.PaperHeight = 0.0f;
                            _config.PaperHeightFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("206")) // 0X0206: Media Sensors
                        {
                            if (Parser.IsNumeric(dic["206"].ToString()))
                            {
                                // This applies the same cap as the report branch, so values above
                                // 2 become 2. A non-numeric value gives 0 here instead of -1.
                                int tmpSensorMode = Convert.ToInt32(dic["206"].ToString());
                                _config.SensorMode = (tmpSensorMode > 2) ? 2 : tmpSensorMode;
                                _config.SensorModeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.SensorMode = 0;
                                _config.SensorModeFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.SensorMode = 0;
                            _config.SensorModeFlag = FUNC_FLAG.OFF;
                        }

                        // Gap size and gap offset are floats. A missing or non-numeric value gives
                        // 0 with the flag OFF.
                        if (dic.Contains("207")) // 0x0207: Gap size
                        {
                            if (Parser.IsNumeric(dic["207"].ToString()))
                            {
                                _config.GapSize = Convert.ToSingle(dic["207"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                _config.GapSizeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.GapSize = 0.0f;
                                _config.GapSizeFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.GapSize = 0.0f;
                            _config.GapSizeFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("208")) // 0x0208: Gap Offset
                        {
                            if (Parser.IsNumeric(dic["208"].ToString()))
                            {
                                _config.GapOffset = Convert.ToSingle(dic["208"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                _config.GapOffsetFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.GapOffset = 0.0f;
                                _config.GapOffsetFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.GapOffset = 0.0f;
                            _config.GapOffsetFlag = FUNC_FLAG.OFF;
                        }

                        // Print mode, direction and mirror fall back to 0 in this branch, for both
                        // a non-numeric value and a missing key.
                        if (dic.Contains("209")) // 0x0209: Print Mode
                        {
                            if (Parser.IsNumeric(dic["209"].ToString()))
                            {
                                _config.PrintOut = Convert.ToInt32(dic["209"].ToString());
                                _config.PrintOutFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.PrintOut = 0;
                                _config.PrintOutFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.PrintOut = 0;
                            _config.PrintOutFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("20B")) // 0x020B: X Reference position
                        {
                            if (Parser.IsNumeric(dic["20B"].ToString()))
                            {
                                _config.ReferenceX = Convert.ToInt32(dic["20B"].ToString());
                                _config.ReferenceXFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.ReferenceX = 0;
                                _config.ReferenceXFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.ReferenceX = 0;
                            _config.ReferenceXFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("20C")) // 0x020C: Y Reference position
                        {
                            if (Parser.IsNumeric(dic["20C"].ToString()))
                            {
                                _config.ReferenceY = Convert.ToInt32(dic["20C"].ToString());
                                _config.ReferenceYFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.ReferenceY = 0;
                                _config.ReferenceYFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.ReferenceY = 0;
                            _config.ReferenceYFlag = FUNC_FLAG.OFF;
                        }

                        // Direction is stored as the integer from code 20D.
                        if (dic.Contains("20D")) // 0x020D: Pring Direction
                        {
                            if (Parser.IsNumeric(dic["20D"].ToString()))
                            {
                                _config.Direction = Convert.ToInt32(dic["20D"].ToString());
                                _config.DirectionFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.Direction = 0;
                                _config.DirectionFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.Direction = 0;
                            _config.DirectionFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("20E")) // 0x020E: Mirror
                        {
                            if (Parser.IsNumeric(dic["20E"].ToString()))
                            {
                                _config.Mirror = Convert.ToInt32(dic["20E"].ToString());
                                _config.MirrorFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.Mirror = 0;
                                _config.MirrorFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.Mirror = 0;
                            _config.MirrorFlag = FUNC_FLAG.OFF;
                        }

                        // The offset and its base (20F and 210) are separate integer codes, each
                        // with its own flag.
                        if (dic.Contains("20F")) // 0x020F: Slide Left/Right
                        {
                            if (Parser.IsNumeric(dic["20F"].ToString()))
                            {
                                _config.Offset = Convert.ToInt32(dic["20F"].ToString());
                                _config.OffsetFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.Offset = 0;
                                _config.OffsetFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.Offset = 0;
                            _config.OffsetFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("210")) // 0x0210: Cut position adjustment L/double
                        {
                            if (Parser.IsNumeric(dic["210"].ToString()))
                            {
                                _config.OffsetBase = Convert.ToInt32(dic["210"].ToString());
                                _config.OffsetBaseFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.OffsetBase = 0;
                                _config.OffsetBaseFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.OffsetBase = 0;
                            _config.OffsetBaseFlag = FUNC_FLAG.OFF;
                        }

                        // The X shift pair comes from 213 and 214, and the Y pair from 211 and
                        // 212, so the Y fields are read after the X fields even though their codes
                        // are lower.
                        if (dic.Contains("213")) // 0x0213: X offet position
                        {
                            if (Parser.IsNumeric(dic["213"].ToString()))
                            {
                                _config.ShiftX = Convert.ToInt32(dic["213"].ToString());
                                _config.ShiftXFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.ShiftX = 0;
                                _config.ShiftXFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.ShiftX = 0;
                            _config.ShiftXFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("214")) // 0x0214: X overall position adjustment L/double
                        {
                            if (Parser.IsNumeric(dic["214"].ToString()))
                            {
                                _config.ShiftXBase = Convert.ToInt32(dic["214"].ToString());
                                _config.ShiftXBaseFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.ShiftXBase = 0;
                                _config.ShiftXBaseFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.ShiftXBase = 0;
                            _config.ShiftXBaseFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("211")) // 0x0211: Y offset position
                        {
                            if (Parser.IsNumeric(dic["211"].ToString()))
                            {
                                _config.ShiftY = Convert.ToInt32(dic["211"].ToString());
                                _config.ShiftYFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.ShiftY = 0;
                                _config.ShiftYFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.ShiftY = 0;
                            _config.ShiftYFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("212")) // 0x0212: Y overall position adjustment L/double
                        {
                            if (Parser.IsNumeric(dic["212"].ToString()))
                            {
                                _config.ShiftYBase = Convert.ToInt32(dic["212"].ToString());
                                _config.ShiftYBaseFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.ShiftYBase = 0;
                                _config.ShiftYBaseFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.ShiftYBase = 0;
                            _config.ShiftYBaseFlag = FUNC_FLAG.OFF;
                        }

                        // Ribbon use under 215 is an integer with 0 as its fallback.
                        if (dic.Contains("215")) // 0x0215: Ribbon Used
                        {
                            if (Parser.IsNumeric(dic["215"].ToString()))
                            {
                                _config.Ribbon = Convert.ToInt32(dic["215"].ToString());
                                _config.RibbonFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.Ribbon = 0;
                                _config.RibbonFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.Ribbon = 0;
                            _config.RibbonFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("216"))// 0x0216: Ribbon Sensor
                        {
                            if (Parser.IsNumeric(dic["216"].ToString()))
                            {
                                _config.RibbonSensor = Convert.ToInt32(dic["216"].ToString());
                                _config.RibbonSensorFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.RibbonSensor = 0;
                                _config.RibbonSensorFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.RibbonSensor = 0;
                            _config.RibbonSensorFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("218")) // 0x0218: Code Page
                        {
                            int tmpCodePage = -1;
                            // An empty value skips the lookup and stays -1, and a value that is
                            // not in Parser.CodePageNameTable also gives -1 from Array.IndexOf.
                            // Both keep the flag ON. Only a missing key gives 0 with the flag OFF.
                            if (!dic["218"].ToString().Equals(""))
                                tmpCodePage = Array.IndexOf(Parser.CodePageNameTable, dic["218"].ToString());
                            _config.CodePage = tmpCodePage;
                            _config.CodePageFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.CodePage = 0;
                            _config.CodePageFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("219")) //0x0219: Country
                        {
                            int tmpCountry = -1;
                            // The country uses the same lookup against Parser.CountryNameTable,
                            // with the same -1 and flag ON outcome for an unknown name.
                            if (!dic["219"].ToString().Equals(""))
                                tmpCountry = Array.IndexOf(Parser.CountryNameTable, dic["219"].ToString());
                            _config.Country = tmpCountry;
                            _config.CountryFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.Country = 0;
                            _config.CountryFlag = FUNC_FLAG.OFF;
                        }

                        // Head, reprint and the intensities are integers with 0 for a non-numeric
                        // value or a missing key.
                        if (dic.Contains("21A")) // 0x021A: Head
                        {
                            if (Parser.IsNumeric(dic["21A"].ToString()))
                            {
                                _config.Head = Convert.ToInt32(dic["21A"].ToString());
                                _config.HeadFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.Head = 0;
                                _config.HeadFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.Head = 0;
                            _config.HeadFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("21B")) //0x021B: Reprint
                        {
                            if (Parser.IsNumeric(dic["21B"].ToString()))
                            {
                                _config.Reprint = Convert.ToInt32(dic["21B"].ToString());
                                _config.ReprintFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.Reprint = 0;
                                _config.ReprintFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.Reprint = 0;
                            _config.ReprintFlag = FUNC_FLAG.OFF;
                        }

                        // Maximum length stays a float read with the invariant culture.
                        if (dic.Contains("21C")) //0x021C: Maximum Length
                        {
                            if (Parser.IsNumeric(dic["21C"].ToString()))
                            {
                                _config.MaximumLength = Convert.ToSingle(dic["21C"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                _config.MaximumLengthFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.MaximumLength = 0.0f;
                                _config.MaximumLengthFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.MaximumLength = 0.0f;
                            _config.MaximumLengthFlag = FUNC_FLAG.OFF;
                        }


                        // The gap, black-line and continuous intensities come from codes 21D, 21E
                        // and 21F respectively.
                        if (dic.Contains("21D"))//0x021D: Intensity Value in Gap Mode
                        {
                            if (Parser.IsNumeric(dic["21D"].ToString()))
                            {
                                _config.GapInten = Convert.ToInt32(dic["21D"].ToString());
                                _config.GapIntenFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.GapInten = 0;
                                _config.GapIntenFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.GapInten = 0;
                            _config.GapIntenFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("21E"))//0x021E: Intensity Value inBline Mode
                        {
                            if (Parser.IsNumeric(dic["21E"].ToString()))
                            {
                                _config.BlineInten = Convert.ToInt32(dic["21E"].ToString());
                                _config.BlineIntenFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BlineInten = 0;
                                _config.BlineIntenFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.BlineInten = 0;
                            _config.BlineIntenFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("21F"))// 0x021F: Intensity Value inContinuous Mode
                        {
                            if (Parser.IsNumeric(dic["21F"].ToString()))
                            {
                                _config.ConInten = Convert.ToInt32(dic["21F"].ToString());
                                _config.ConIntenFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.ConInten = 0;
                                _config.ConIntenFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.ConInten = 0;
                            _config.ConIntenFlag = FUNC_FLAG.OFF;
                        }

                        // Auto threshold (221) and ribbon encoder (217) are read with no edition
                        // gate, unlike the report branch, where both need Edition_103.
                        if (dic.Contains("221"))//0x0221: Auto Threshold
                        {
                            if (Parser.IsNumeric(dic["221"].ToString()))
                            {
                                _config.AutoThreshold = Convert.ToInt32(dic["221"].ToString());
                                _config.AutoThresholdFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.AutoThreshold = 0;
                                _config.AutoThresholdFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.AutoThreshold = 0;
                            _config.AutoThresholdFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("217")) // 0x0217: Ribbon
                        {
                            if (Parser.IsNumeric(dic["217"].ToString()))
                            {
                                _config.RibbonEncoder = Convert.ToInt32(dic["217"].ToString());
                                _config.RibbonEncoderFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.RibbonEncoder = 0;
                                _config.RibbonEncoderFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.RibbonEncoder = 0;
                            _config.RibbonEncoderFlag = FUNC_FLAG.OFF;
                        }

                        // Print quality is taken as is, even when empty, and its flag is ON
                        // whenever the key exists. There is no edition gate here.
                        if (dic.Contains("225")) // 0x0225: TPH Quality Mode 
                        {
                            _config.PrintQuality = dic["225"].ToString();
                            _config.PrintQualityFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.PrintQuality = "";
                            _config.PrintQualityFlag = FUNC_FLAG.OFF;
                        }    

                        if(dic.Contains("223")) // 0x0223: Standby Time
                        {
                            if (Parser.IsNumeric(dic["223"].ToString()))
                            {
                                // This uses the same -1 and OFF handling as the report branch: -1
                                // is stored as 0 with the flag ON, and OFF gives 0 with the flag
                                // ON.
                                _config.StandByTime = Convert.ToInt32(dic["223"].ToString());
                                if (_config.StandByTime == -1)
                                {
                                    _config.StandByTime = 0;
                                }
                                _config.StandByTimeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                if(dic["223"].ToString().Equals("OFF"))
                                {
                                    _config.StandByTime = 0;
                                    _config.StandByTimeFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.StandByTime = 0;
                                    _config.StandByTimeFlag = FUNC_FLAG.OFF;
                                }
                            }
                        }
                        else
                        {
                            _config.StandByTime = 0;
                            _config.StandByTimeFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("224")) // 0x0224: Sleep Time
                        {
                            // Sleep time follows the standby time rules.
                            if (Parser.IsNumeric(dic["224"].ToString()))
                            {
                                _config.SleepTime = Convert.ToInt32(dic["224"].ToString());
                                if (_config.SleepTime == -1)
                                {
                                    _config.SleepTime = 0;
                                }
                                _config.SleepTimeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                if (dic["224"].ToString().Equals("OFF"))
                                {
                                    _config.SleepTime = 0;
                                    _config.SleepTimeFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.SleepTime = 0;
                                    _config.SleepTimeFlag = FUNC_FLAG.OFF;
                                }
                            }
                        }
                        else
                        {
                            _config.SleepTime = 0;
                            _config.SleepTimeFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("301")) // 0x0301: Baudrate
                        {
                            // Baud rate and stop bit must pass IsNumeric before the table lookup,
                            // while data bits and parity are looked up directly. In all four, a
                            // value that is not in its table is stored as -1 with the flag ON.
                            if (Parser.IsNumeric(dic["301"].ToString()))
                            {
                                int tmpBaudrateCount = -1;
                                if (!dic["301"].ToString().Equals(""))
                                    tmpBaudrateCount = Array.IndexOf(Parser.BaudrateStr, dic["301"].ToString());
                                _config.BaudRate = tmpBaudrateCount;
                                _config.BaudRateFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BaudRate = 0;
                                _config.BaudRateFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.BaudRate = 0;
                            _config.BaudRateFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("303"))//0x0303: Data Bit
                        {
                            int tmpDataBit = -1;
                            // An empty data-bit value skips the lookup and stays -1.
                            if (!dic["303"].ToString().Equals(""))
                                tmpDataBit = Array.IndexOf(Parser.DataBitsTable, dic["303"].ToString());
                            _config.DataBit = tmpDataBit;
                            _config.DataBitFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.DataBit = 0;
                            _config.DataBitFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("302")) //0x0302: Parity
                        {
                            int tmpParity = -1;
                            if (!dic["302"].ToString().Equals(""))
                                tmpParity = Array.IndexOf(Parser.ParityTable, dic["302"].ToString());
                            _config.Parity = tmpParity;
                            _config.ParityFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.Parity = 0;
                            _config.ParityFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("304")) //0x0304: Stop Bit
                        {
                            if (Parser.IsNumeric(dic["304"].ToString()))
                            {
                                int tmpStopBitCount = -1;
                                if (!dic["304"].ToString().Equals(""))
                                    tmpStopBitCount = Array.IndexOf(Parser.StopBitTable, dic["304"].ToString());
                                _config.StopBit = tmpStopBitCount;
                                _config.StopBitFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.StopBit = 0;
                                _config.StopBitFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.StopBit = 0;
                            _config.StopBitFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("401")) //0x0401: Bluetooth Exist
                        {
                            if (Parser.IsNumeric(dic["401"].ToString()))
                            {
                                // Bluetooth presence is 1 only for the exact value 1, and it is 0
                                // otherwise or when the key is missing.
                                _config.IsBT = (byte)(dic["401"].ToString().Equals("1") ? 1 : 0);
                            }
                            else
                            {
                                _config.IsBT = 0;
                            }
                        }
                        else
                        {
                            _config.IsBT = 0;
                        }

                        // The Bluetooth fields are read only when IsBT is 1. Every lookup inside
                        // has an else that clears the field.
                        if (_config.IsBT.Equals((byte)1))
                        {
                            if (dic.Contains("403")) //0x0403: Bluetooth Name
                            {
                                // In this branch the name, PIN, SSID, keys, credentials and Wi-Fi
                                // printer name arrive base64-encoded and are decoded as UTF-8.
                                // Malformed base64 throws and ends the method through the finally
                                // block.
                                _config.BTName = Encoding.UTF8.GetString(Convert.FromBase64String(dic["403"].ToString()));
                                _config.BTNameFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BTName = "";
                                _config.BTNameFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("407")) //0x0407: Default Pari Mode
                            {
                                _config.BTPairMode = dic["407"].ToString();
                                _config.BTPairModeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BTPairMode = "";
                                _config.BTPairModeFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("404")) //0x0404: Bluetooth Mode
                            {
                                // BTMode is filled only in this branch; the report branch never
                                // assigns it.
                                _config.BTMode = dic["404"].ToString();
                                _config.BTModeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BTMode = "";
                                _config.BTModeFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("402")) //0x0402: Bluetooth PIN
                            {
                                // The PIN is base64-decoded like the name.
                                _config.BTPinCode = Encoding.UTF8.GetString(Convert.FromBase64String(dic["402"].ToString()));
                                _config.BTPinCodeFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BTPinCode = "";
                                _config.BTPinCodeFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("406")) //0x0406: Bluetooth Mac Address
                            {
                                _config.BTMacAddr = dic["406"].ToString();
                                _config.BTMacAddrFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BTMacAddr = "";
                                _config.BTMacAddrFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("405")) //0x0405: Bluetooth Version
                            {
                                _config.BTSoftware = dic["405"].ToString();
                                _config.BTSoftwareFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BTSoftware = "";
                                _config.BTSoftwareFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            // Without Bluetooth, the listed fields are cleared and their flags set
                            // OFF.
                            _config.BTName = "";
                            _config.BTNameFlag = FUNC_FLAG.OFF;
                            _config.BTPinCode = "";
                            _config.BTPinCodeFlag = FUNC_FLAG.OFF;
                            _config.BTPairMode = "";
                            _config.BTPairModeFlag = FUNC_FLAG.OFF;
                            _config.BTMode = "";
                            _config.BTSoftware = "";
                            _config.BTSoftwareFlag = FUNC_FLAG.OFF;
                            _config.BTMacAddr = "";
                            _config.BTMacAddrFlag = FUNC_FLAG.OFF;
                        }

                        // Wi-Fi presence uses the same exact-1 rule as Bluetooth.
                        if (dic.Contains("501")) //0x0501: WiFi Exist
                        {
                            if (Parser.IsNumeric(dic["501"].ToString()))
                            {
                                _config.IsWiFi = (byte)(dic["501"].ToString().Equals("1") ? 1 : 0);
                            }
                            else
                            {
                                _config.IsWiFi = 0;
                            }
                        }
                        else
                        {
                            _config.IsWiFi = 0;
                        }

                        // The Wi-Fi fields are read only when IsWiFi is 1. Otherwise the else at
                        // the end of this block clears them.
                        if (_config.IsWiFi.Equals((byte)1))
                        {
                            if (dic.Contains("503")) //0x0503: WiFi SSID
                            {
                                // The SSID is base64-decoded.
                                _config.WiFiSSID = Encoding.UTF8.GetString(Convert.FromBase64String(dic["503"].ToString()));
                                _config.WiFiSSIDFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.WiFiSSID = "";
                                _config.WiFiSSIDFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("507")) //0x0507: WiFi IP Address
                            {
                                _config.WiFiIP = dic["507"].ToString();
                                _config.WiFiIPFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.WiFiIP = "";
                                _config.WiFiIPFlag = FUNC_FLAG.OFF;
                            }


                            if (dic.Contains("508")) //0x0508: WiFi SubNet Mask
                            {
                                _config.WiFiMask = dic["508"].ToString();
                                _config.WiFiMaskFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.WiFiMask = "";
                                _config.WiFiMaskFlag = FUNC_FLAG.OFF;
                            }


                            if (dic.Contains("509")) //0x0509: WiFi Gateway
                            {
                                _config.WiFiGateway = dic["509"].ToString();
                                _config.WiFiGatewayFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.WiFiGateway = "";
                                _config.WiFiGatewayFlag = FUNC_FLAG.OFF;
                            }

                            // The DNS fields are cleared here and set again from codes 532 and 533
                            // further down. If a code is missing, its field is left empty and its
                            // flag stays OFF because of this early reset.
                            _config.WiFiDNS0 = "";
                            _config.WiFiDNS0Flag = FUNC_FLAG.OFF;
                            _config.WiFiDNS1 = "";
                            _config.WiFiDNS1Flag = FUNC_FLAG.OFF;

                            if (dic.Contains("513")) //0x0513: WiFi DHCP IP Address
                            {
                                // The DHCP address is stored only when WiFiIPFlag is ON, which
                                // code 507 just above decides. So in this branch the gate depends
                                // only on this reply, not on the caller's values.
                                if (_config.WiFiIPFlag == FUNC_FLAG.ON)
                                {
                                    _config.WiFiCIP = dic["513"].ToString();
                                }
                                else
                                {
                                    _config.WiFiCIP = "";
                                }
                            }
                            else
                            {
                                _config.WiFiCIP = "";
                            }

                            if (dic.Contains("514")) //0x0514: WiFi DHCP Subnet Mask
                            {
                                if (_config.WiFiIPFlag == FUNC_FLAG.ON)
                                {
                                    _config.WiFiCMask = dic["514"].ToString();
                                }
                                else
                                {
                                    _config.WiFiCMask = "";
                                }

                            }
                            else
                            {
                                _config.WiFiCMask = "";
                            }


                            if (dic.Contains("515")) //0x0515: WiFi DHCP Gateway
                            {
                                if (_config.WiFiIPFlag == FUNC_FLAG.ON)
                                {
                                    _config.WiFiCGateway = dic["515"].ToString();
                                }
                                else
                                {
                                    _config.WiFiCGateway = "";
                                }
                            }
                            else
                            {
                                _config.WiFiCGateway = "";
                            }

                            if (dic.Contains("50A")) //0x050A: WiFi Encryption
                            {
                                if (Parser.IsNumeric(dic["50A"].ToString()))
                                {
                                    // The encryption code, key index and EAP type go through
                                    // Convert.ToSingle before Convert.ToInt32. A value like 5.0 is
                                    // therefore accepted, and 2.5 rounds half to even to 2.
                                    _config.WiFiEncryption = Convert.ToInt32(Convert.ToSingle(dic["50A"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                                    _config.WiFiEncryptionFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.WiFiEncryption = 0;
                                    _config.WiFiEncryptionFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config.WiFiEncryption = 0;
                                _config.WiFiEncryptionFlag = FUNC_FLAG.OFF;
                            }

                            // This uses the same dispatch as the report branch, but the WPA3 case
                            // (7) is tested before the EAP case (6); the cases are exclusive, so
                            // the order does not change the result. The keys here are
                            // base64-decoded.
                            if (_config.WiFiEncryption == 0)
                            {
                                _config.WiFiKeyFlag = FUNC_FLAG.OFF;
                            }
                            else if (1 <= _config.WiFiEncryption && _config.WiFiEncryption <= 4)
                            {
                                if (dic.Contains("505")) //0x0505: WEP Key
                                {
                                    // The WEP key under 505 is base64-decoded. A missing key
                                    // clears it with the flag OFF.
                                    _config.WiFiKey = Encoding.UTF8.GetString(Convert.FromBase64String(dic["505"].ToString()));
                                    _config.WiFiKeyFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.WiFiKey = "";
                                    _config.WiFiKeyFlag = FUNC_FLAG.OFF;
                                }

                                if (dic.Contains("506")) //0x0506: Key Index
                                {
                                    if (Parser.IsNumeric(dic["506"].ToString()))
                                    {
                                        // As in the report branch, the key index is written into
                                        // WiFiEncryption. Here, though, a missing index key also
                                        // sets the encryption to 0 with the flag OFF.
                                        _config.WiFiEncryption = Convert.ToInt32(Convert.ToSingle(dic["506"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                                        _config.WiFiEncryptionFlag = FUNC_FLAG.ON;
                                    }
                                    else
                                    {
                                        _config.WiFiEncryption = 0;
                                        _config.WiFiEncryptionFlag = FUNC_FLAG.OFF;
                                    }
                                }
                                else
                                {
                                    _config.WiFiEncryption = 0;
                                    _config.WiFiEncryptionFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else if (_config.WiFiEncryption == 5)
                            {
                                if (dic.Contains("504")) //0x0504: WPA PSK
                                {
                                    // The WPA pre-shared key under 504 is base64-decoded.
                                    _config.WiFiKey = Encoding.UTF8.GetString(Convert.FromBase64String(dic["504"].ToString()));
                                    _config.WiFiKeyFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.WiFiKey = "";
                                    _config.WiFiKeyFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else if (_config.WiFiEncryption == 7)
                            {
                                if (dic.Contains("537")) //0x0537: WPA3
                                {
                                    // The WPA3 key under 537 is base64-decoded.
                                    _config.WiFiKey = Encoding.UTF8.GetString(Convert.FromBase64String(dic["537"].ToString()));
                                    _config.WiFiKeyFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.WiFiKey = "";
                                    _config.WiFiKeyFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else if (_config.WiFiEncryption == 6)
                            {
                                if (dic.Contains("50B")) //0x050B: WiFi EAP Type
                                {
                                    if (Parser.IsNumeric(dic["50B"].ToString()))
                                    {
                                        // The EAP type parses as a float, then is rounded to an
                                        // integer.
                                        _config.WiFiEapType = Convert.ToInt32(Convert.ToSingle(dic["50B"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                                        _config.WiFiEapTypeFlag = FUNC_FLAG.ON;
                                    }
                                    else
                                    {
                                        _config.WiFiEapType = 0;
                                        _config.WiFiEapTypeFlag = FUNC_FLAG.OFF;
                                    }
                                }
                                else
                                {
                                    _config.WiFiEapType = 0;
                                    _config.WiFiEapTypeFlag = FUNC_FLAG.OFF;
                                }

                                if (dic.Contains("50C")) //0x050C: WiFi Username
                                {
                                    // The username and the password below are base64-decoded,
                                    // while the certificate file names and the FAST PAC value are
                                    // plain text.
                                    _config.WiFiUsername = Encoding.UTF8.GetString(Convert.FromBase64String(dic["50C"].ToString()));
                                    _config.WiFiUsernameFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.WiFiUsername = "";
                                    _config.WiFiUsernameFlag = FUNC_FLAG.OFF;
                                }

                                if (dic.Contains("50D")) //0x050D: WiFi Password
                                {
                                    _config.WiFiPasswd = Encoding.UTF8.GetString(Convert.FromBase64String(dic["50D"].ToString()));
                                    _config.WiFiPasswdFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.WiFiPasswd = "";
                                    _config.WiFiPasswdFlag = FUNC_FLAG.OFF;
                                }

                                //0x050F: WiFi CA Certificate file
                                if (dic.Contains("50F"))
                                {
                                    // The certificate and key file names have no flags. A missing
                                    // key gives empty text.
                                    _config.WiFiCaCerFile = dic["50F"].ToString();
                                }
                                else
                                {
                                    _config.WiFiCaCerFile = "";
                                }

                                //0x0510: WiFi Client Certificate file
                                if (dic.Contains("510"))
                                {
                                    _config.WiFiClientCerFile = dic["510"].ToString();
                                }
                                else
                                {
                                    _config.WiFiClientCerFile = "";
                                }

                                //0x0511: WiFi Private Key file
                                if (dic.Contains("511"))
                                {
                                    _config.WiFiPrivKeyFile = dic["511"].ToString();
                                }
                                else
                                {
                                    _config.WiFiPrivKeyFile = "";
                                }

                                //0x050E: WiFi FASTPac Realm
                                if (dic.Contains("50E"))
                                {
                                    _config.WiFiFastPac = dic["50E"].ToString();
                                }
                                else
                                {
                                    _config.WiFiFastPac = "";
                                }

                            }

                            // These lookups come after the encryption block whatever the
                            // encryption code is.
                            if (dic.Contains("512")) //0x0512: WiFi Mac Address
                            {
                                _config.WiFiMacAddr = dic["512"].ToString();
                            }
                            else
                            {
                                _config.WiFiMacAddr = "";
                            }

                            if (dic.Contains("005")) //0x0005: WiFi RSSI
                            {
                                // RSSI comes from code 005, which is one of the codes the second
                                // request asks for.
                                _config.WiFiRSSI = dic["005"].ToString();
                            }
                            else
                            {
                                _config.WiFiRSSI = "";
                            }

                            if (dic.Contains("516")) //0x0516: WiFi PrinterNameString
                            {
                                // The Wi-Fi printer name is base64-decoded.
                                _config.WiFiPrinterName = Encoding.UTF8.GetString(Convert.FromBase64String(dic["516"].ToString()));
                                _config.WiFiPrinterNameFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.WiFiPrinterName = "";
                                _config.WiFiPrinterNameFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("519")) //0x0519: WiFi Port
                            {
                                // The raw port is plain text.
                                _config.WiFiRawPort = dic["519"].ToString();
                                _config.WiFiRawPortFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.WiFiRawPort = "";
                            }

                            if (dic.Contains("007")) //0x0007: WiFi version
                            {
                                _config.WiFiVer = dic["007"].ToString();
                            }
                            else
                            {
                                _config.WiFiVer = "";
                            }

                            // The DNS servers set their flags ON when present. When absent, they
                            // rely on the reset made before the DHCP address lookups.
                            if (dic.Contains("532")) //0x0532: WiFi Dns0
                            {
                                _config.WiFiDNS0 = dic["532"].ToString();
                                _config.WiFiDNS0Flag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.WiFiDNS0 = "";
                            }

                            if (dic.Contains("533")) //0x0533: WiFi Dns1
                            {
                                _config.WiFiDNS1 = dic["533"].ToString();
                                _config.WiFiDNS1Flag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.WiFiDNS1 = "";
                            }

                            if (dic.Contains("535")) //0x0535: 802.11r
                            {
                                // 802.11r is an integer parsed with the invariant culture, and -1
                                // with the flag OFF means the value is unknown or missing.
                                if (Parser.IsNumeric(dic["535"].ToString()))
                                {
                                    _config.WiFi_802_11r = Convert.ToInt32(dic["535"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                    _config.WiFi_802_11rFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.WiFi_802_11r = -1;
                                    _config.WiFi_802_11rFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config.WiFi_802_11r = -1;
                                _config.WiFi_802_11rFlag = FUNC_FLAG.OFF;
                            }




                        }
                        else
                        {
                            // Without Wi-Fi, every Wi-Fi field, including the DHCP values and the
                            // file names, is cleared.
                            _config.WiFiSSID = "";
                            _config.WiFiSSIDFlag = FUNC_FLAG.OFF;
                            _config.WiFiIP = "";
                            _config.WiFiIPFlag = FUNC_FLAG.OFF;
                            _config.WiFiMask = "";
                            _config.WiFiMaskFlag = FUNC_FLAG.OFF;
                            _config.WiFiGateway = "";
                            _config.WiFiGatewayFlag = FUNC_FLAG.OFF;
                            _config.WiFiDNS0 = "";
                            _config.WiFiDNS0Flag = FUNC_FLAG.OFF;
                            _config.WiFiDNS1 = "";
                            _config.WiFiDNS1Flag = FUNC_FLAG.OFF;
                            _config.WiFiCIP = "";
                            _config.WiFiCMask = "";
                            _config.WiFiCGateway = "";
                            _config.WiFiEncryption = 0;
                            _config.WiFiEncryptionFlag = FUNC_FLAG.OFF;
                            _config.WiFiKey = "";
                            _config.WiFiKeyFlag = FUNC_FLAG.OFF;
                            _config.WiFiEapType = 0;
                            _config.WiFiEapTypeFlag = FUNC_FLAG.OFF;
                            _config.WiFiUsername = "";
                            _config.WiFiUsernameFlag = FUNC_FLAG.OFF;
                            _config.WiFiPasswd = "";
                            _config.WiFiPasswdFlag = FUNC_FLAG.OFF;
                            _config.WiFiCaCerFile = "";
                            _config.WiFiClientCerFile = "";
                            _config.WiFiPrivKeyFile = "";
                            _config.WiFiMacAddr = "";
                            _config.WiFiRSSI = "";
                            _config.WiFiPrinterName = "";
                            _config.WiFiRawPort = "";
                            _config.WiFiVer = "";

                            _config.WiFi_802_11r = -1;
                            _config.WiFi_802_11rFlag = FUNC_FLAG.OFF;
                        }

                        // Ethernet presence is inferred from the MAC address under 602: non-empty
                        // text means 1.
                        if (dic.Contains("602")) //0x0602: Ethernet MAC
                        {
                            _config.MACAddr = dic["602"].ToString();
                            if (!_config.MACAddr.Equals(""))
                            {
                                _config.IsEthernet = 1;
                            }
                            else
                            {
                                _config.IsEthernet = 0;
                            }
                        }
                        else
                        {
                            _config.MACAddr = "";
                            _config.IsEthernet = 0;
                        }

                        if (_config.IsEthernet.Equals((byte)1))
                        {
                            if (dic.Contains("603")) //0x0603: IP
                            {
                                _config.IPData = dic["603"].ToString();
                                if (dic["603"].ToString().Equals("0.0.0.0"))
                                {
                                    _config.DHCP = true;
                                }
                                else
                                {
                                    _config.DHCP = false;
                                }
                            }
                            else
                            {
                                _config.IPData = "";
                                _config.DHCP = true;
                            }

                            if (dic.Contains("605")) //0x0605: Gateway
                            {
                                _config.GateWayData = dic["605"].ToString();
                            }
                            else
                            {
                                _config.GateWayData = "";
                            }

                            if (dic.Contains("604")) //0x0604: Subnet Mask
                            {
                                _config.MaskData = dic["604"].ToString();
                            }
                            else
                            {
                                _config.MaskData = "";
                            }

                            if (dic.Contains("606")) //0x0606: DHCP IP
                            {
                                _config.LastUsedIP = dic["606"].ToString();
                            }
                            else
                            {
                                _config.LastUsedIP = "";
                            }

                            // The network name under 601 is base64-decoded. The remaining Ethernet
                            // values are plain text.
                            if (dic.Contains("601")) //0x0601: Network Name
                            {
                                _config.PrinterName = Encoding.UTF8.GetString(Convert.FromBase64String(dic["601"].ToString()));
                            }
                            else
                            {
                                _config.PrinterName = "";
                            }

                            if (dic.Contains("607")) //0x0607: Raw Port
                            {
                                _config.RawPort = dic["607"].ToString();
                            }
                            else
                            {
                                _config.RawPort = "";
                            }

                            // The DNS servers under 608 and 609 are stored without flags in this
                            // branch.
                            if (dic.Contains("608")) //0x0608: DNS Server 1
                            {
                                _config.DNSIP0 = dic["608"].ToString();
                            }
                            else
                            {
                                _config.DNSIP0 = "";
                            }


                            if (dic.Contains("609")) //0x0609: DNS Server 2
                            {
                                _config.DNSIP1 = dic["609"].ToString();
                            }
                            else
                            {
                                _config.DNSIP1 = "";
                            }


                        }
                        else
                        {
                            // Without Ethernet, the address fields are cleared and DHCP is
                            // reported as true.
                            _config.IPData = "";
                            _config.DHCP = true;
                            _config.GateWayData = "";
                            _config.MaskData = "";
                            _config.LastUsedIP = "";
                            _config.PrinterName = "";
                            _config.RawPort = "";
                            _config.DNSIP0 = "";
                            _config.DNSIP1 = "";
                        }

                        // SMTP
                        if (dic.Contains("N01")) //N001: SMPT server name
                        {
                            // Codes N01 to N09 are read independently. Only N01 turns IsSMTP ON,
                            // and the other codes are read whether or not N01 exists. A missing
                            // N01 leaves IsSMTP as the caller passed it.
                            _config.SMTPSRVIP = dic["N01"].ToString();
                            _config.SMTPSRVIPFlag = FUNC_FLAG.ON;

                            _config.IsSMTP = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SMTPSRVIP = "";
                            _config.SMTPSRVIPFlag = FUNC_FLAG.OFF;
                        }

                        // The authentication value and the credentials below are plain text, each
                        // with a flag that reflects only whether its own key exists.
                        if (dic.Contains("N02")) //N002: Authentication
                        {
                            _config.SMTPAUTHEN = dic["N02"].ToString();
                            _config.SMTPAUTHENFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SMTPAUTHEN = "";
                            _config.SMTPAUTHENFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("N03")) //N003: SMTP Username
                        {
                            _config.SMTPUSERNAME = dic["N03"].ToString();
                            _config.SMTPUSERNAMEFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SMTPUSERNAME = "";
                            _config.SMTPUSERNAMEFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("N04")) //N004: SMTP Password
                        {
                            _config.SMTPPASSWORD = dic["N04"].ToString();
                            _config.SMTPPASSWORDFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SMTPPASSWORD = "";
                            _config.SMTPPASSWORDFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("N05")) //N005: Sender Email Address
                        {
                            _config.SMTPSENDERADDR= dic["N05"].ToString();
                            _config.SMTPSENDERADDRFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SMTPSENDERADDR = "";
                            _config.SMTPSENDERADDRFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("N06")) //N006: Recever Email Address
                        {
                            _config.SMTPRECVERADDR = dic["N06"].ToString();
                            _config.SMTPRECVERADDRFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SMTPRECVERADDR = "";
                            _config.SMTPRECVERADDRFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("N08")) //N008: Error Notification
                        {
                            _config.SMTPERRORNOTIF = dic["N08"].ToString();
                            _config.SMTPERRORNOTIFFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SMTPERRORNOTIF = "";
                            _config.SMTPERRORNOTIFFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("N09")) //N009: Status Notification Interval
                        {
                            _config.SMTPNOTIFINTERV = dic["N09"].ToString();
                            _config.SMTPNOTIFINTERVFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SMTPNOTIFINTERV = "";
                            _config.SMTPNOTIFINTERVFlag = FUNC_FLAG.OFF;
                        }


                        // SNTP
                        if (dic.Contains("N10")) //N010: Sync Interval
                        {
                            // The sync value alone turns IsSNTP ON, and its absence leaves IsSNTP
                            // unchanged. The server and time zone codes are read regardless.
                            _config.SNTPSYNC = dic["N10"].ToString();
                            _config.SNTPSYNCFlag = FUNC_FLAG.ON;

                            _config.IsSNTP = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SNTPSYNC = "";
                            _config.SNTPSYNCFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("N11")) //N011: SNTP Server1
                        {
                            _config.SNTPSRVIP1 = dic["N11"].ToString();
                            _config.SNTPSRVIP1Flag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SNTPSRVIP1 = "";
                            _config.SNTPSRVIP1Flag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("N12")) //N012: SNTP Server2
                        {
                            _config.SNTPSRVIP2 = dic["N12"].ToString();
                            _config.SNTPSRVIP2Flag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SNTPSRVIP2 = "";
                            _config.SNTPSRVIP2Flag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("N13")) //N013: SNTP Server3
                        {
                            _config.SNTPSRVIP3 = dic["N13"].ToString();
                            _config.SNTPSRVIP3Flag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SNTPSRVIP3 = "";
                            _config.SNTPSRVIP3Flag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("N14")) //N014: Sync Interval
                        {
                            // There is no integer check here: Convert.ToInt32 throws on a
                            // non-integer value and ends the method through the finally block. The
                            // seconds are split into hours and minutes the same way as in the
                            // report branch, so 3660 s gives 61 min, stored as hour 1 and minute
                            // 1.
                            int tmpval = (Convert.ToInt32(dic["N14"].ToString(), System.Globalization.CultureInfo.InvariantCulture)) / 60;

                            _config.SNTPINTVHOUR = ((tmpval / 60)).ToString();
                            _config.SNTPINTVHOURFlag = FUNC_FLAG.ON;

                            _config.SNTPINTVMIN = ((tmpval % 60)).ToString();
                            _config.SNTPINTVMINFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SNTPINTVHOUR = "";
                            _config.SNTPINTVHOURFlag = FUNC_FLAG.OFF;

                            _config.SNTPINTVMIN = "";
                            _config.SNTPINTVMINFlag = FUNC_FLAG.OFF;
                        }

                        // The time zone is plain text.
                        if (dic.Contains("N15")) //N015: SNTP Time Zone
                        {
                            _config.SNTPTIMEZONE = dic["N15"].ToString();
                            _config.SNTPTIMEZONEFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.SNTPTIMEZONE = "";
                            _config.SNTPTIMEZONEFlag = FUNC_FLAG.OFF;
                        }


                        // ZPL
                        if (dic.Contains("701"))//0x0701: Set Document Darkness
                        {
                            // Darkness is an integer with 0 as the fallback.
                            if (Parser.IsNumeric(dic["701"].ToString()))
                            {
                                _config.z_Darkness = Convert.ToInt32(dic["701"].ToString());
                                _config.z_DarknessFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.z_Darkness = 0;
                                _config.z_DarknessFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_Darkness = 0;
                            _config.z_DarknessFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("702"))//0x0702: Set Print Speed
                        {
                            // This uses the same speed letter map as the report branch (A to E
                            // give 2, 3, 4, 6, 8), followed by a numeric test.
                            if (dic["702"].ToString().Equals("A"))
                            {
                                _config.z_PrintSpeed = 2.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else if (dic["702"].ToString().Equals("B"))
                            {
                                _config.z_PrintSpeed = 3.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else if (dic["702"].ToString().Equals("C"))
                            {
                                _config.z_PrintSpeed = 4.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else if (dic["702"].ToString().Equals("D"))
                            {
                                _config.z_PrintSpeed = 6.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else if (dic["702"].ToString().Equals("E"))
                            {
                                _config.z_PrintSpeed = 8.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else if (Parser.IsNumeric(dic["702"].ToString()))
                            {
                                _config.z_PrintSpeed = Convert.ToSingle(dic["702"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                _config.z_PrintSpeedFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.z_PrintSpeed = 0.0f;
                                _config.z_PrintSpeedFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_PrintSpeed = 0.0f;
                            _config.z_PrintSpeedFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("703"))//0x0703: Set Tear Off Position
                        {
                            if (Parser.IsNumeric(dic["703"].ToString()))
                            {
                                // The tear-off value parses as a float, then is rounded, so 2.5
                                // becomes 2 and 3.5 becomes 4.
                                _config.z_TearOff = Convert.ToInt32(Convert.ToSingle(dic["703"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                                _config.z_TearOffFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.z_TearOff = 0;
                                _config.z_TearOffFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_TearOff = 0;
                            _config.z_TearOffFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("704"))//0x0704 Printing Mode
                        {
                            // The print mode uses the same letter map as the report branch, where
                            // C and D both give 3.
                            if (dic["704"].ToString().Length > 0)
                            {
                                if (dic["704"].ToString().Equals("T"))
                                {
                                    _config.z_PrintMode = 1;
                                    _config.z_PrintModeFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["704"].ToString().Equals("P"))
                                {
                                    _config.z_PrintMode = 2;
                                    _config.z_PrintModeFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["704"].ToString().Equals("R"))
                                {
                                    _config.z_PrintMode = 4;
                                    _config.z_PrintModeFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["704"].ToString().Equals("A"))
                                {
                                    _config.z_PrintMode = 5;
                                    _config.z_PrintModeFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["704"].ToString().Equals("C"))
                                {
                                    _config.z_PrintMode = 3;
                                    _config.z_PrintModeFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["704"].ToString().Equals("D"))
                                {
                                    _config.z_PrintMode = 3;
                                    _config.z_PrintModeFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.z_PrintMode = 0;
                                    _config.z_PrintModeFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config.z_PrintMode = 0;
                                _config.z_PrintModeFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_PrintMode = 0;
                            _config.z_PrintModeFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("705"))//0x0705: Print Width
                        {
                            if (Parser.IsNumeric(dic["705"].ToString()))
                            {
                                _config.z_PrintWidth = Convert.ToInt32(dic["705"].ToString());
                                _config.z_PrintWidthFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.z_PrintWidth = 0;
                                _config.z_PrintWidthFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_PrintWidth = 0;
                            _config.z_PrintWidthFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("706"))//0x0706: Set Control Prefix
                        {
                            // The prefix arrives base64-encoded and the first decoded byte is
                            // stored. A value that decodes to zero bytes would throw
                            // IndexOutOfRangeException, ending the method through the finally
                            // block.
                            _config.z_ControlPrefix = Convert.FromBase64String(dic["706"].ToString())[0];
                            _config.z_ControlPrefixFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_ControlPrefix = 0;
                            _config.z_ControlPrefixFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("707"))//0x0707: Set Format Prefix
                        {
                            // The format prefix and the delimiter below follow the same base64
                            // first-byte rule.
                            _config.z_FormatPrefix = Convert.FromBase64String(dic["707"].ToString())[0];
                            _config.z_FormatPrefixFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_FormatPrefix = 0;
                            _config.z_FormatPrefixFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("708"))//0x0708: Set Delimiter Chara.
                        {
                            _config.z_DelimiterChar = Convert.FromBase64String(dic["708"].ToString())[0];
                            _config.z_DelimiterCharFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.z_DelimiterChar = 0;
                            _config.z_DelimiterCharFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("709"))//0x0709: Set Media Power Up
                        {
                            // The power-up action uses F, C, L and N, which give 1 to 4.
                            if (dic["709"].ToString().Length > 0)
                            {
                                if (dic["709"].ToString().Equals("F"))
                                {
                                    _config.z_MediaPowerUp = 1;
                                    _config.z_MediaPowerUpFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["709"].ToString().Equals("C"))
                                {
                                    _config.z_MediaPowerUp = 2;
                                    _config.z_MediaPowerUpFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["709"].ToString().Equals("L"))
                                {
                                    _config.z_MediaPowerUp = 3;
                                    _config.z_MediaPowerUpFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["709"].ToString().Equals("N"))
                                {
                                    _config.z_MediaPowerUp = 4;
                                    _config.z_MediaPowerUpFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.z_MediaPowerUp = 0;
                                    _config.z_MediaPowerUpFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config.z_MediaPowerUp = 0;
                                _config.z_MediaPowerUpFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_MediaPowerUp = 0;
                            _config.z_MediaPowerUpFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("70A"))//0x070A: Set Head Close
                        {
                            // Head close shares the power-up letter map.
                            if (dic["70A"].ToString().Length > 0)
                            {
                                if (dic["70A"].ToString().Equals("F"))
                                {
                                    _config.z_HeadClose = 1;
                                    _config.z_HeadCloseFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["70A"].ToString().Equals("C"))
                                {
                                    _config.z_HeadClose = 2;
                                    _config.z_HeadCloseFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["70A"].ToString().Equals("L"))
                                {
                                    _config.z_HeadClose = 3;
                                    _config.z_HeadCloseFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["70A"].ToString().Equals("N"))
                                {
                                    _config.z_HeadClose = 4;
                                    _config.z_HeadCloseFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.z_HeadClose = 0;
                                    _config.z_HeadCloseFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config.z_HeadClose = 0;
                                _config.z_HeadCloseFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_HeadClose = 0;
                            _config.z_HeadCloseFlag = FUNC_FLAG.OFF;
                        }


                        if (dic.Contains("70B"))//0x070B: Set Label Top
                        {
                            if (Parser.IsNumeric(dic["70B"].ToString()))
                            {
                                // Label top and left position parse as floats, then are rounded.
                                _config.z_LabelTop = Convert.ToInt32(Convert.ToSingle(dic["70B"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                                _config.z_LabelTopFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.z_LabelTop = 0;
                                _config.z_LabelTopFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_LabelTop = 0;
                            _config.z_LabelTopFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("70C"))//0x070C: Set Left Position
                        {
                            if (Parser.IsNumeric(dic["70C"].ToString()))
                            {
                                _config.z_LeftPosition = Convert.ToInt32(Convert.ToSingle(dic["70C"].ToString(), System.Globalization.CultureInfo.InvariantCulture));
                                _config.z_LeftPositionFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.z_LeftPosition = 0;
                                _config.z_LeftPositionFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.z_LeftPosition = 0;
                            _config.z_LeftPositionFlag = FUNC_FLAG.OFF;
                        }


                        // EZPL
                        if (dic.Contains("801"))//0x0801: Set LCD Heat
                        {
                            // The EZPL group is read with no version check, unlike the report
                            // branch, which needs EZD in the version.
                            if (Parser.IsNumeric(dic["801"].ToString()))
                            {
                                _config.d_Heat = Convert.ToInt32(dic["801"].ToString());
                                _config.d_HeatFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.d_Heat = 0;
                                _config.d_HeatFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_Heat = 0;
                            _config.d_HeatFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("802"))//0x0802: Set Print Speed
                        {
                            if (dic["802"].ToString().Length > 0)
                            {
                                // This uses the same one-byte speed map as the report branch. For
                                // example, C gives 1 + 2 × 0.5 = 2, X gives 12 + 1 = 13, and c
                                // gives 16 + 2 = 18.
                                byte[] byVal = Encoding.UTF8.GetBytes(dic["802"].ToString());
                                if (byVal.Length == 1 && byVal[0] >= 65 && byVal[0] <= 86)
                                {
                                    _config.d_PrintSpeed = (float)(1 + (byVal[0] - 65) * 0.5);
                                    _config.d_PrintSpeedFlag = FUNC_FLAG.ON;
                                }
                                else if (byVal.Length == 1 && byVal[0] >= 87 && byVal[0] <= 90)
                                {
                                    _config.d_PrintSpeed = (float)(12 + (byVal[0] - 87));
                                    _config.d_PrintSpeedFlag = FUNC_FLAG.ON;
                                }
                                else if (byVal.Length == 1 && byVal[0] >= 97 && byVal[0] <= 101)
                                {
                                    _config.d_PrintSpeed = (float)(16 + (byVal[0] - 97));
                                    _config.d_PrintSpeedFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_PrintSpeed = 0f;
                                    _config.d_PrintSpeedFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config.d_PrintSpeed = 0f;
                                _config.d_PrintSpeedFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_PrintSpeed = 0f;
                            _config.d_PrintSpeedFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("803"))//0x0803: Set Label Width
                        {
                            if (Parser.IsNumeric(dic["803"].ToString()))
                            {
                                // Label width is an integer with 0 as the fallback.
                                _config.d_LabelWidth = Convert.ToInt32(dic["803"].ToString());
                                _config.d_LabelWidthFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.d_LabelWidth = 0;
                                _config.d_LabelWidthFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_LabelWidth = 0;
                            _config.d_LabelWidthFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("804"))//0x0804: LCD Sensor
                        {
                            if (dic["804"].ToString().Length > 0)
                            {
                                // The sensor value N gives 1, and Y, E and A give 2.
                                if (dic["804"].ToString().Equals("N"))
                                {
                                    _config.d_PresentSensor = 1;
                                    _config.d_PresentSensorFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["804"].ToString().Equals("Y"))
                                {
                                    _config.d_PresentSensor = 2;
                                    _config.d_PresentSensorFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["804"].ToString().Equals("E"))
                                {
                                    _config.d_PresentSensor = 2;
                                    _config.d_PresentSensorFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["804"].ToString().Equals("A"))
                                {
                                    _config.d_PresentSensor = 2;
                                    _config.d_PresentSensorFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_PresentSensor = 0;
                                    _config.d_PresentSensorFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config.d_PresentSensor = 0;
                                _config.d_PresentSensorFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_PresentSensor = 0;
                            _config.d_PresentSensorFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("805"))//0x0805: Set Cutter
                        {
                            if (dic["805"].ToString().Length > 0)
                            {
                                // The cutter uses the same N, Y, E, A map.
                                if (dic["805"].ToString().Equals("N"))
                                {
                                    _config.d_CutterEquipped = 1;
                                    _config.d_CutterEquippedFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["805"].ToString().Equals("Y"))
                                {
                                    _config.d_CutterEquipped = 2;
                                    _config.d_CutterEquippedFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["805"].ToString().Equals("E"))
                                {
                                    _config.d_CutterEquipped = 2;
                                    _config.d_CutterEquippedFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["805"].ToString().Equals("A"))
                                {
                                    _config.d_CutterEquipped = 2;
                                    _config.d_CutterEquippedFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_CutterEquipped = 0;
                                    _config.d_CutterEquippedFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config.d_CutterEquipped = 0;
                                _config.d_CutterEquippedFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_CutterEquipped = 0;
                            _config.d_CutterEquippedFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("806"))//0x0806: Set Control Code
                        {
                            if (dic["806"].ToString().Length > 0)
                            {
                                // Control codes map S to 1, the digit 1 to 2 and the digit 2 to 3.
                                if (dic["806"].ToString().Equals("S"))
                                {
                                    _config.d_ControlCodes = 1;
                                    _config.d_ControlCodesFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["806"].ToString().Equals("1"))
                                {
                                    _config.d_ControlCodes = 2;
                                    _config.d_ControlCodesFlag = FUNC_FLAG.ON;
                                }
                                else if (dic["806"].ToString().Equals("2"))
                                {
                                    _config.d_ControlCodes = 3;
                                    _config.d_ControlCodesFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config.d_ControlCodes = 0;
                                    _config.d_ControlCodesFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config.d_ControlCodes = 0;
                                _config.d_ControlCodesFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_ControlCodes = 0;
                            _config.d_ControlCodesFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("807"))//0x0807: Set Column Offset
                        {
                            // The column and row offsets are integers.
                            if (Parser.IsNumeric(dic["807"].ToString()))
                            {
                                _config.d_ColumnOffset = Convert.ToInt32(dic["807"].ToString());
                                _config.d_ColumnOffsetFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.d_ColumnOffset = 0;
                                _config.d_ColumnOffsetFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_ColumnOffset = 0;
                            _config.d_ColumnOffsetFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("808"))//0x0808: Set Row Offset
                        {
                            if (Parser.IsNumeric(dic["808"].ToString()))
                            {
                                _config.d_RowOffset = Convert.ToInt32(dic["808"].ToString());
                                _config.d_RowOffsetFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.d_RowOffset = 0;
                                _config.d_RowOffsetFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_RowOffset = 0;
                            _config.d_RowOffsetFlag = FUNC_FLAG.OFF;
                        }

                        // Here cut amount, format attributes, barcode magnification and the dot
                        // multipliers pass IsNumeric before conversion, and they fall back to 0
                        // with the flag OFF, where the report branch only checks that the text is
                        // not empty.
                        if (dic.Contains("809"))//0x0809: Set Cut by Amount
                        {
                            if (Parser.IsNumeric(dic["809"].ToString()))
                            {
                                _config.d_CutByAmount = Convert.ToInt32(dic["809"].ToString());
                                _config.d_CutByAmountFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.d_CutByAmount = 0;
                                _config.d_CutByAmountFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_CutByAmount = 0;
                            _config.d_CutByAmountFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("80A"))//0x080A: Set Format Attributes.
                        {
                            if (Parser.IsNumeric(dic["80A"].ToString()))
                            {
                                _config.d_FormatAttrib = Convert.ToInt32(dic["80A"].ToString());
                                _config.d_FormatAttribFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.d_FormatAttrib = 0;
                                _config.d_FormatAttribFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_FormatAttrib = 0;
                            _config.d_FormatAttribFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("80B"))//0x080B: Set Barcode Magnify Factor.
                        {
                            if (Parser.IsNumeric(dic["80B"].ToString()))
                            {
                                _config.d_BarcodeMag = Convert.ToInt32(dic["80B"].ToString());
                                _config.d_BarcodeMagFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.d_BarcodeMag = 0;
                                _config.d_BarcodeMagFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_BarcodeMag = 0;
                            _config.d_BarcodeMagFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("80C"))//0x080C: Set Dot-Width Multiplier
                        {
                            if (Parser.IsNumeric(dic["80C"].ToString()))
                            {
                                // The dot width and dot height multipliers are integers.
                                _config.d_DotWidthMul = Convert.ToInt32(dic["80C"].ToString());
                                _config.d_DotWidthMulFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.d_DotWidthMul = 0;
                                _config.d_DotWidthMulFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_DotWidthMul = 0;
                            _config.d_DotWidthMulFlag = FUNC_FLAG.OFF;
                        }

                        if (dic.Contains("80D"))//0x080D: Set Dot-Height Multiplier
                        {
                            if (Parser.IsNumeric(dic["80D"].ToString()))
                            {
                                _config.d_DotHeightMul = Convert.ToInt32(dic["80D"].ToString());
                                _config.d_DotHeightMulFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.d_DotHeightMul = 0;
                                _config.d_DotHeightMulFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.d_DotHeightMul = 0;
                            _config.d_DotHeightMulFlag = FUNC_FLAG.OFF;
                        }

                        // Scan readiness is ON only for exactly 1 under code 030.
                        if (dic.Contains("030"))//0X0030: Dot Size Measurement ; Scan
                        {
                            if (dic["030"].ToString().Equals("1"))
                            {
                                _config.DotScanReady = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.DotScanReady = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.DotScanReady = FUNC_FLAG.OFF;
                        }

                        // The dot-scan details are read only when scanning is ready. Otherwise
                        // they get their text defaults.
                        if (_config.DotScanReady == FUNC_FLAG.ON)
                        {
                            if(dic.Contains("031"))//0x0031 : Dot Size Measurement ; Scan Start / End
                            {
                                // The text 1 means a scan is in progress, matching the report
                                // branch's collapse to 1 or 0. A missing key gives -1.
                                if (dic["031"].ToString().Equals("1"))
                                {
                                    _config.DotScan = "1";
                                }
                                else
                                {
                                    _config.DotScan = "0";
                                }
                            }
                            else
                            {
                                _config.DotScan = "-1";
                            }

                            if (dic.Contains("033"))//0x0033: Dot Size Measurement ; Scan Completion Notice (Detected No. of Hot Spot)
                            {
                                // The hot-spot count under 033 comes from the second request. A
                                // non-numeric value gives the text 0.
                                if (Parser.IsNumeric(dic["033"].ToString()))
                                {
                                    _config.DotScanNum = dic["033"].ToString();
                                }
                                else
                                {
                                    _config.DotScanNum = "0";
                                }
                            }
                            else
                            {
                                _config.DotScanNum = "0";
                            }

                            // The current bad-dot number under 022 is kept as numeric text.
                            if (dic.Contains("022"))//0x0022: TPH Resistor Value for Bad Dot Scan (Current detected number of hot spot)
                            {
                                if (Parser.IsNumeric(dic["022"].ToString()))
                                {
                                    _config.BadDotNow = dic["022"].ToString();
                                }
                                else
                                {
                                    _config.BadDotNow = "0";
                                }
                            }
                            else
                            {
                                _config.BadDotNow = "0";
                            }
                        }
                        else
                        {
                            _config.DotScan = "-1";
                            _config.DotScanNum = "0";
                            _config.BadDotNow = "0";
                        }


                        // The battery serial alone decides the flag: any value present, even empty
                        // text, turns it ON, unlike the report branch, which requires non-empty
                        // text.
                        if (dic.Contains("B01")) //0xB001: Battery SMB Serial Number
                        {
                            _config.BatterySerialNumber = dic["B01"].ToString();
                            _config.BatterySerialNumberFlag = FUNC_FLAG.ON;
                        }
                        else
                        {
                            _config.BatterySerialNumber = "";
                            _config.BatterySerialNumberFlag = FUNC_FLAG.OFF;
                        }

                        // The battery details are read only when the serial flag is ON.
                        if (_config.BatterySerialNumberFlag == FUNC_FLAG.ON)
                        {
                            if (dic.Contains("B02")) //0xB002: Battery Current Voltage
                            {
                                _config.BatteryCurrentVoltage = dic["B02"].ToString();
                                _config.BatteryCurrentVoltageFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryCurrentVoltage = "";
                                _config.BatteryCurrentVoltageFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("B03")) //0xB003: Battery Capacity Percentage
                            {
                                _config.BatteryCapacityPercentage = dic["B03"].ToString();
                                _config.BatteryCapacityPercentageFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryCapacityPercentage = "";
                                _config.BatteryCapacityPercentageFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("B04")) //0xB004: Battery Temperature
                            {
                                _config.BatteryTemperature = dic["B04"].ToString();
                                _config.BatteryTemperatureFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryTemperature = "";
                                _config.BatteryTemperatureFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("B06")) //0xB006: Battery Manufacture Date
                            {
                                _config.BatteryManufactureDate = dic["B06"].ToString();
                                _config.BatteryManufactureDateFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryManufactureDate = "";
                                _config.BatteryManufactureDateFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("B05")) //0xB005: Battery Discharged Count
                            {
                                // Leading zeros are stripped, so 0007 becomes 7 and 0000 becomes
                                // empty text.
                                _config.BatteryDischargedCount = dic["B05"].ToString().TrimStart('0');
                                _config.BatteryDischargedCountFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryDischargedCount = "";
                                _config.BatteryDischargedCountFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("B07")) //0xB007: Battery Healthy State
                            {
                                _config.BatteryHealthyState = dic["B07"].ToString();
                                _config.BatteryHealthyStateFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config.BatteryHealthyState = "";
                                _config.BatteryHealthyStateFlag = FUNC_FLAG.OFF;
                            }
                        }
                        else
                        {
                            _config.BatteryCurrentVoltage = "";
                            _config.BatteryCurrentVoltageFlag = FUNC_FLAG.OFF;
                            _config.BatteryCapacityPercentage = "";
                            _config.BatteryCapacityPercentageFlag = FUNC_FLAG.OFF;
                            _config.BatteryTemperature = "";
                            _config.BatteryTemperatureFlag = FUNC_FLAG.OFF;
                            _config.BatteryManufactureDate = "";
                            _config.BatteryManufactureDateFlag = FUNC_FLAG.OFF;
                            _config.BatteryDischargedCount = "";
                            _config.BatteryDischargedCountFlag = FUNC_FLAG.OFF;
                            _config.BatteryHealthyState = "";
                            _config.BatteryHealthyStateFlag = FUNC_FLAG.OFF;
                        }

                        // X01 turns the EAP flag ON whenever the key exists, even when its value
                        // is 0.
                        if(dic.Contains("X01")) //0xX001: 802.1X EAP Mode
                        {
                            _config._8021X_EAPFlag = FUNC_FLAG.ON;
                            // The value is trimmed, then parsed with TryParse using the invariant
                            // culture. A padded value such as " 2 " gives 2, and an unparsable or
                            // null value gives 0. The flag stays ON in both cases, unlike the
                            // report branch, where mode 0 clears every 802.1X field.
                            if (!int.TryParse(dic["X01"]?.ToString()?.Trim() ?? "", System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int temp))
                            {
                                temp = 0;
                            }
                            _config._8021X_EAP = temp;
                        }
                        else
                        {
                            _config._8021X_EAPFlag = FUNC_FLAG.OFF;
                            _config._8021X_EAP = 0;
                            _config._8021X_IdentityFlag = FUNC_FLAG.OFF;
                            _config._8021X_Identity = "";
                            _config._8021X_UserNameFlag = FUNC_FLAG.OFF;
                            _config._8021X_UserName = "";
                            _config._8021X_UserPwdFlag = FUNC_FLAG.OFF;
                            _config._8021X_UserPwd = "";
                            _config._8021X_CACert = "";
                            _config._8021X_ClientCert = "";
                            _config._8021X_ClientKey = "";
                            _config._8021X_ClientKeyPwd = "";
                            _config._8021X_TLSVerFlag = FUNC_FLAG.OFF;
                            _config._8021X_TLSVer = 0;
                            _config._8021X_VerifyTLS_ServerFlag = FUNC_FLAG.OFF;
                            _config._8021X_VerifyTLS_Server = 0;
                            _config._8021X_VerifyTLS_ClientFlag = FUNC_FLAG.OFF;
                            _config._8021X_VerifyTLS_Client = 0;
                            _config._8021X_TimeoutFlag = FUNC_FLAG.OFF;
                            _config._8021X_Timeout = 0;
                        }

                        // The 802.1X details are read only with the EAP flag ON. Here every lookup
                        // has an else that resets its field.
                        if (_config._8021X_EAPFlag.Equals(FUNC_FLAG.ON))
                        {
                            if(dic.Contains("X02"))  //0xX002: TLS Version
                            {
                                // The TLS version is an integer parsed with the invariant culture.
                                if(Parser.IsNumeric(dic["X02"].ToString()))
                                {
                                    _config._8021X_TLSVer = Convert.ToInt32(dic["X02"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                    _config._8021X_TLSVerFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config._8021X_TLSVer = 0;
                                    _config._8021X_TLSVerFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config._8021X_TLSVer = 0;
                                _config._8021X_TLSVerFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("X03")) //0xX003: Certificate Mode
                            {
                                if (Parser.IsNumeric(dic["X03"].ToString()))
                                {
                                    // The certificate mode uses the same bit-like map as the
                                    // report branch: 1 is the server, 2 the client and 3 both.
                                    // Mode 0 or 4 sets neither, so those fields keep the caller's
                                    // values.
                                    int tmpCertMode = Convert.ToInt32(dic["X03"].ToString(), System.Globalization.CultureInfo.InvariantCulture);

                                    if (tmpCertMode == 1 || tmpCertMode == 3)
                                    {
                                        _config._8021X_VerifyTLS_ServerFlag = FUNC_FLAG.ON;
                                        _config._8021X_VerifyTLS_Server = 1;
                                    }

                                    if (tmpCertMode == 2 || tmpCertMode == 3)
                                    {
                                        _config._8021X_VerifyTLS_ClientFlag = FUNC_FLAG.ON;
                                        _config._8021X_VerifyTLS_Client = 1;
                                    }
                                }
                                else
                                {
                                    // A non-numeric or missing mode resets both verify settings to
                                    // 0 with their flags OFF.
                                    _config._8021X_VerifyTLS_ServerFlag = FUNC_FLAG.OFF;
                                    _config._8021X_VerifyTLS_Server = 0;
                                    _config._8021X_VerifyTLS_ClientFlag = FUNC_FLAG.OFF;
                                    _config._8021X_VerifyTLS_Client = 0;
                                }
                            }
                            else
                            {
                                _config._8021X_VerifyTLS_ServerFlag = FUNC_FLAG.OFF;
                                _config._8021X_VerifyTLS_Server = 0;
                                _config._8021X_VerifyTLS_ClientFlag = FUNC_FLAG.OFF;
                                _config._8021X_VerifyTLS_Client = 0;
                            }

                            // The identity, username and password are plain text with flags.
                            if (dic.Contains("X04")) //0xX004: Identity
                            {
                                _config._8021X_Identity = dic["X04"].ToString();
                                _config._8021X_IdentityFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config._8021X_Identity = "";
                                _config._8021X_IdentityFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("X05")) //0xX005: Username
                            {
                                _config._8021X_UserName = dic["X05"].ToString();
                                _config._8021X_UserNameFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config._8021X_UserName = "";
                                _config._8021X_UserNameFlag = FUNC_FLAG.OFF;
                            }

                            if (dic.Contains("X06")) //0xX006: Password
                            {
                                _config._8021X_UserPwd = dic["X06"].ToString();
                                _config._8021X_UserPwdFlag = FUNC_FLAG.ON;
                            }
                            else
                            {
                                _config._8021X_UserPwd = "";
                                _config._8021X_UserPwdFlag = FUNC_FLAG.OFF;
                            }

                            // The certificate, key file names and key password are plain text
                            // without flags.
                            if (dic.Contains("X07")) //0xX007: CA cert file name
                            {
                                _config._8021X_CACert = dic["X07"].ToString();
                            }
                            else
                            {
                                _config._8021X_CACert = "";
                            }

                            if (dic.Contains("X08")) //0xX008: Client cert file name
                            {
                                _config._8021X_ClientCert = dic["X08"].ToString();
                            }
                            else
                            {
                                _config._8021X_ClientCert = "";
                            }

                            if (dic.Contains("X09")) //0xX009: Client key file name
                            {
                                _config._8021X_ClientKey = dic["X09"].ToString();
                            }
                            else
                            {
                                _config._8021X_ClientKey = "";
                            }

                            if (dic.Contains("X10")) //0xX010: Client key password
                            {
                                _config._8021X_ClientKeyPwd = dic["X10"].ToString();
                            }
                            else
                            {
                                _config._8021X_ClientKeyPwd = "";
                            }

                            // The timeout is an integer parsed with the invariant culture.
                            if (dic.Contains("X11"))  //0xX011: Timeout
                            {
                                if (Parser.IsNumeric(dic["X11"].ToString()))
                                {
                                    _config._8021X_Timeout = Convert.ToInt32(dic["X11"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                                    _config._8021X_TimeoutFlag = FUNC_FLAG.ON;
                                }
                                else
                                {
                                    _config._8021X_Timeout = 0;
                                    _config._8021X_TimeoutFlag = FUNC_FLAG.OFF;
                                }
                            }
                            else
                            {
                                _config._8021X_Timeout = 0;
                                _config._8021X_TimeoutFlag = FUNC_FLAG.OFF;
                            }
                        }
                    }
                    else
                    {
                        // Reached when neither request produced any pairs. It sets the no-printer
                        // defaults: zeros, empty text and flags OFF, with DHCP true, VerticalVal
                        // 90, DotScan -1 and WiFi_802_11r -1.
                        _config.Edition = 0;
                        _config.PrinterDPI = 0f;
                        _config.PrinterMMDot = 0f;
                        _config.Verion = "";
                        _config.Serial = "";
                        _config.Checksum = "";
                        _config.RemainRibbon = "";
                        _config.LabelCount = "";
                        _config.CuttingCounter = 0;
                        _config.ResetCuttingCounter = 0;
                        _config.Milage = "";
                        _config.ResetMilage = "";

                        _config.Speed = 0f;
                        _config.SpeedFlag = FUNC_FLAG.OFF;
                        _config.Density = 0;
                        _config.DensityFlag = FUNC_FLAG.OFF;
                        _config.DensityBase = 0;
                        _config.DensityBaseFlag = FUNC_FLAG.OFF;
                        _config.PaperWidth = 0f;
                        _config.PaperWidthFlag = FUNC_FLAG.OFF;
                        _config.PaperHeight = 0f;
                        _config.PaperHeightFlag = FUNC_FLAG.OFF;
                        _config.SensorMode = 0;
                        _config.SensorModeFlag = FUNC_FLAG.OFF;
                        _config.GapSize = 0f;
                        _config.GapSizeFlag = FUNC_FLAG.OFF;

                        _config.PrintOut = 0;
                        _config.PrintOutFlag = FUNC_FLAG.OFF;
                        _config.ReferenceX = 0;
                        _config.ReferenceXFlag = FUNC_FLAG.OFF;
                        _config.ReferenceY = 0;
                        _config.ReferenceYFlag = FUNC_FLAG.OFF;
                        _config.Direction = 0;
                        _config.DirectionFlag = FUNC_FLAG.OFF;
                        _config.Mirror = 0;
                        _config.MirrorFlag = FUNC_FLAG.OFF;
                        _config.Offset = 0;
                        _config.OffsetFlag = FUNC_FLAG.OFF;
                        _config.OffsetBase = 0;
                        _config.OffsetBaseFlag = FUNC_FLAG.OFF;
                        _config.ShiftX = 0;
                        _config.ShiftXFlag = FUNC_FLAG.OFF;
                        _config.ShiftXBase = 0;
                        _config.ShiftXBaseFlag = FUNC_FLAG.OFF;
                        _config.ShiftY = 0;
                        _config.ShiftYFlag = FUNC_FLAG.OFF;
                        _config.ShiftYBase = 0;
                        _config.ShiftYBaseFlag = FUNC_FLAG.OFF;
                        _config.Ribbon = 0;
                        _config.RibbonFlag = FUNC_FLAG.OFF;
                        _config.RibbonSensor = 0;
                        _config.RibbonSensorFlag = FUNC_FLAG.OFF;
                        _config.CodePage = 0;
                        _config.CodePageFlag = FUNC_FLAG.OFF;
                        _config.Country = 0;
                        _config.CountryFlag = FUNC_FLAG.OFF;
                        _config.Head = 0;
                        _config.HeadFlag = FUNC_FLAG.OFF;
                        _config.Reprint = 0;
                        _config.ReprintFlag = FUNC_FLAG.OFF;
                        _config.MaximumLength = 0f;
                        _config.MaximumLengthFlag = FUNC_FLAG.OFF;
                        _config.GapInten = 0;
                        _config.GapIntenFlag = FUNC_FLAG.OFF;
                        _config.BlineInten = 0;
                        _config.BlineIntenFlag = FUNC_FLAG.OFF;
                        _config.ConInten = 0;
                        _config.ConIntenFlag = FUNC_FLAG.OFF;
                        _config.AutoThreshold = 0;
                        _config.AutoThresholdFlag = FUNC_FLAG.OFF;
                        _config.RibbonEncoder = 0;
                        _config.RibbonEncoderFlag = FUNC_FLAG.OFF;

                        _config.StandByTime = 0;
                        _config.StandByTimeFlag = FUNC_FLAG.OFF;

                        // 90 with the flag OFF is the same vertical default used for an unreadable
                        // value.
                        _config.VerticalVal = 90.0f;
                        _config.VerticalFlag = FUNC_FLAG.OFF;

                        _config.BaudRate = 0;
                        _config.BaudRateFlag = FUNC_FLAG.OFF;
                        _config.DataBit = 0;
                        _config.DataBitFlag = FUNC_FLAG.OFF;
                        _config.Parity = 0;
                        _config.ParityFlag = FUNC_FLAG.OFF;
                        _config.StopBit = 0;
                        _config.StopBitFlag = FUNC_FLAG.OFF;

                        _config.IsBT = 0;
                        _config.BTName = "";
                        _config.BTNameFlag = FUNC_FLAG.OFF;
                        _config.BTPinCode = "";
                        _config.BTPinCodeFlag = FUNC_FLAG.OFF;
                        _config.BTPairMode = "";
                        _config.BTPairModeFlag = FUNC_FLAG.OFF;
                        _config.BTSoftware = "";
                        _config.BTSoftwareFlag = FUNC_FLAG.OFF;
                        _config.BTMacAddr = "";
                        _config.BTMacAddrFlag = FUNC_FLAG.OFF;

                        _config.IsWiFi = 0;
                        _config.WiFiSSID = "";
                        _config.WiFiSSIDFlag = FUNC_FLAG.OFF;
                        _config.WiFiIP = "";
                        _config.WiFiIPFlag = FUNC_FLAG.OFF;
                        _config.WiFiMask = "";
                        _config.WiFiMaskFlag = FUNC_FLAG.OFF;
                        _config.WiFiGateway = "";
                        _config.WiFiGatewayFlag = FUNC_FLAG.OFF;
                        _config.WiFiDNS0 = "";
                        _config.WiFiDNS0Flag = FUNC_FLAG.OFF;
                        _config.WiFiDNS1 = "";
                        _config.WiFiDNS1Flag = FUNC_FLAG.OFF;
                        _config.WiFiCIP = "";
                        _config.WiFiCMask = "";
                        _config.WiFiCGateway = "";
                        _config.WiFiEncryption = 0;
                        _config.WiFiEncryptionFlag = FUNC_FLAG.OFF;
                        _config.WiFiKey = "";
                        _config.WiFiKeyFlag = FUNC_FLAG.OFF;
                        _config.WiFiEapType = 0;
                        _config.WiFiEapTypeFlag = FUNC_FLAG.OFF;
                        _config.WiFiUsername = "";
                        _config.WiFiUsernameFlag = FUNC_FLAG.OFF;
                        _config.WiFiPasswd = "";
                        _config.WiFiPasswdFlag = FUNC_FLAG.OFF;
                        _config.WiFiCaCerFile = "";
                        _config.WiFiClientCerFile = "";
                        _config.WiFiPrivKeyFile = "";
                        _config.WiFiMacAddr = "";
                        _config.WiFiRSSI = "";
                        _config.WiFiPrinterName = "";
                        _config.WiFiRawPort = "";
                        _config.WiFiVer = "";

                        _config.WiFi_802_11r = -1;
                        _config.WiFi_802_11rFlag = FUNC_FLAG.OFF;

                        _config.MACAddr = "";
                        _config.IsEthernet = 0;
                        _config.IPData = "";
                        // DHCP is reported as true even though there is no Ethernet, matching the
                        // other reset branches.
                        _config.DHCP = true;
                        _config.GateWayData = "";
                        _config.MaskData = "";
                        _config.LastUsedIP = "";
                        _config.PrinterName = "";
                        _config.RawPort = "";
                        _config.DNSIP0 = "";
                        _config.DNSIP1 = "";

                        _config.z_Darkness = 0;
                        _config.z_DarknessFlag = FUNC_FLAG.OFF;
                        _config.z_PrintSpeed = 0f;
                        _config.z_PrintSpeedFlag = FUNC_FLAG.OFF;
                        _config.z_TearOff = 0;
                        _config.z_TearOffFlag = FUNC_FLAG.OFF;
                        _config.z_PrintMode = 0;
                        _config.z_PrintModeFlag = FUNC_FLAG.OFF;
                        _config.z_PrintWidth = 0;
                        _config.z_PrintWidthFlag = FUNC_FLAG.OFF;
                        _config.z_ControlPrefix = 0;
                        _config.z_ControlPrefixFlag = FUNC_FLAG.OFF;
                        _config.z_FormatPrefix = 0;
                        _config.z_FormatPrefixFlag = FUNC_FLAG.OFF;
                        _config.z_DelimiterChar = 0;
                        _config.z_DelimiterCharFlag = FUNC_FLAG.OFF;
                        _config.z_MediaPowerUp = 0;
                        _config.z_MediaPowerUpFlag = FUNC_FLAG.OFF;
                        _config.z_HeadClose = 0;
                        _config.z_HeadCloseFlag = FUNC_FLAG.OFF;
                        _config.z_LabelTop = 0;
                        _config.z_LabelTopFlag = FUNC_FLAG.OFF;
                        _config.z_LeftPosition = 0;
                        _config.z_LeftPositionFlag = FUNC_FLAG.OFF;

                        _config.d_Heat = 0;
                        _config.d_HeatFlag = FUNC_FLAG.OFF;
                        _config.d_PrintSpeed = 0f;
                        _config.d_PrintSpeedFlag = FUNC_FLAG.OFF;
                        _config.d_LabelWidth = 0;
                        _config.d_LabelWidthFlag = FUNC_FLAG.OFF;
                        _config.d_PresentSensor = 0;
                        _config.d_PresentSensorFlag = FUNC_FLAG.OFF;
                        _config.d_CutterEquipped = 0;
                        _config.d_CutterEquippedFlag = FUNC_FLAG.OFF;
                        _config.d_ControlCodes = 0;
                        _config.d_ControlCodesFlag = FUNC_FLAG.OFF;
                        _config.d_ColumnOffset = 0;
                        _config.d_ColumnOffsetFlag = FUNC_FLAG.OFF;
                        _config.d_RowOffset = 0;
                        _config.d_RowOffsetFlag = FUNC_FLAG.OFF;

                        _config.DotScanReady = FUNC_FLAG.OFF;
                        // The dot-scan text defaults match the not-ready case.
                        _config.DotScan = "-1";
                        _config.DotScanNum = "0";
                        _config.BadDotNow = "0";

                        _config.BatterySerialNumber = "";
                        _config.BatterySerialNumberFlag = FUNC_FLAG.OFF;
                        _config.BatteryCurrentVoltage = "";
                        _config.BatteryCurrentVoltageFlag = FUNC_FLAG.OFF;
                        _config.BatteryCapacityPercentage = "";
                        _config.BatteryCapacityPercentageFlag = FUNC_FLAG.OFF;
                        _config.BatteryTemperature = "";
                        _config.BatteryTemperatureFlag = FUNC_FLAG.OFF;
                        _config.BatteryManufactureDate = "";
                        _config.BatteryManufactureDateFlag = FUNC_FLAG.OFF;
                        _config.BatteryDischargedCount = "";
                        _config.BatteryDischargedCountFlag = FUNC_FLAG.OFF;
                        _config.BatteryHealthyState = "";
                        _config.BatteryHealthyStateFlag = FUNC_FLAG.OFF;

                        // The 802.1X reset matches the EAP-off sets used elsewhere.
                        _config._8021X_EAPFlag = FUNC_FLAG.OFF;
                        _config._8021X_EAP = 0;
                        _config._8021X_IdentityFlag = FUNC_FLAG.OFF;
                        _config._8021X_Identity = "";
                        _config._8021X_UserNameFlag = FUNC_FLAG.OFF;
                        _config._8021X_UserName = "";
                        _config._8021X_UserPwdFlag = FUNC_FLAG.OFF;
                        _config._8021X_UserPwd = "";
                        _config._8021X_CACert = "";
                        _config._8021X_ClientCert = "";
                        _config._8021X_ClientKey = "";
                        _config._8021X_ClientKeyPwd = "";
                        _config._8021X_TLSVerFlag = FUNC_FLAG.OFF;
                        _config._8021X_TLSVer = 0;
                        _config._8021X_VerifyTLS_ServerFlag = FUNC_FLAG.OFF;
                        _config._8021X_VerifyTLS_Server = 0;
                        _config._8021X_VerifyTLS_ClientFlag = FUNC_FLAG.OFF;
                        _config._8021X_VerifyTLS_Client = 0;
                        _config._8021X_TimeoutFlag = FUNC_FLAG.OFF;
                        _config._8021X_Timeout = 0;

                    }
                }
            }
            finally
            {
                // The port is closed only when this method opened it and the battery step has not
                // already closed it.
                if (bCommandPortOpened)
                    ClosePort();
                // ProgressFinished is set last, on every path including exceptions and the early
                // return. When the port was opened here, it is set after ClosePort.
                Global.ProgressFinished = true;
            }
        }
    }
}
