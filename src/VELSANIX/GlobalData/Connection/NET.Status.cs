/*
 * Queries a printer over the command port for its current state and for a wait time, using one of
 * two protocols chosen by the support6101 flag. GetStatus opens the port, sends a status request
 * and pauses one second. It then drains the reply one byte at a time with ReadByte and maps four
 * status bytes to a single text label. GetXPicoWaitTime sends queries through CheckKeyword and
 * parses a numeric reply, keeping Global.GetDefaultWaitTime() when nothing usable comes back. Both
 * methods catch every exception and return a fallback value instead of throwing.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;

namespace VELSANIX.GlobalData.Connection
{
    public partial class NET : IO_INTERFACE
    {
        /// <summary>
        /// Returns a status label as text. Offline means the port would not open, the send failed,
        /// or a newer-protocol reply was short or had the wrong header. Please Retry means the
        /// older framing never matched, or an exception was thrown in the body.
        /// </summary>
        public override string GetStatus()
        {
            byte[] reader = new byte[0];
            byte[] sporadic = new byte[0];
            string status_bin = "";
            string tch;

            try
            {
                reader = new byte[] { };
                sporadic = new byte[] { };
                status_bin = "";
                if (!this.OpenCommandPort())
                {
                    tch = "Offline";
                    return tch;
                }

                int index;
                // support6101 selects the protocol: without it the printer answers with a fixed
                // 8-byte frame, and with it the reply has a longer escape-prefixed header and is
                // read once, with no retry.
                if (!support6101)
                {
                    // A device whose deviceInfo._status equals "EZP" is reported at once, before
                    // any command is sent.
                    if (deviceInfo._status.Equals("EZP"))
                    {
                        return "Disabled in EZP";
                    }

                    // Resends until the reply has the frame STX, four status bytes, ETX, CR, LF. A
                    // reply under 8 bytes ends the loop with "Please Retry", and so do three
                    // misframed replies of 8 or more bytes.
                    int tries = 0;
                    do
                    {
                        if (++tries > 3)
                        {
                            ClosePort();
                            tch = "Please Retry";
                            return tch;
                        }
                        // reader is emptied on each try so bytes from a rejected reply are not
                        // mixed into the next one.
                        reader = new byte[] { };
                        if (SendLargeData(Parser.PrinterExtAskCmd, true) == false)
                        {
                            ClosePort();
                            status_bin = "Offline";
                            tch = status_bin;
                            return tch;
                        }

                        // The one-second pause gives the printer time to answer. ReadByte is then
                        // called until it returns false, each call leaving one byte in
                        // sporadic[0], which is appended to reader.
                        Thread.Sleep(1000);
                        index = 0;
                        while (ReadByte(ref sporadic))
                        {
                            index++;
                            Array.Resize(ref reader, index);
                            reader[index - 1] = sporadic[0];
                        }

                        // This length check keeps the framing test below inside indices 0 to 7.
                        if (reader.Length < 8)
                        {
                            ClosePort();
                            tch = "Please Retry";
                            return tch;
                        }
                    }
                    while (reader[0] != 2 || reader[5] != 3 || reader[6] != 13 || reader[7] != 10);

                    // All four status bytes equal to 0x40 means no flag bits are set, so the label
                    // is Ready without further tests.
                    if (reader[1] == 0x40 && reader[2] == 0x40 && reader[3] == 0x40 && reader[4] == 0x40)
                    {
                        status_bin = "Ready";
                    }
                    else
                    {
                        // Otherwise reader[1] to reader[4] are tested in that order, and a later
                        // match overwrites an earlier one, so the last byte with a match decides.
                        // Within one byte the else-if chain keeps only the first matching mask.
                        // Example: reader[1] = 0x42 gives Printing, but if reader[4] = 0x41 the
                        // result becomes Out of Paper.
                        status_bin = "Ready";
                        if ((reader[1] & 0x42) == 0x42 || (reader[1] & 0x46) == 0x46 || (reader[1] & 0x50) == 0x50)
                        {
                            status_bin = "Printing";
                        }
                        else if ((reader[1] & 0x60) == 0x60)
                        {
                            status_bin = "Pause";
                        }

                        if ((reader[2] & 0x60) == 0x60)
                        {
                            status_bin = "Unhealthy TPH Dots";
                        }
                        else if ((reader[2] & 0x41) == 0x41)
                        {
                            status_bin = "Paper Low";
                        }
                        else if ((reader[2] & 0x42) == 0x42)
                        {
                            status_bin = "Ribbon Low";
                        }
                        else if ((reader[2] & 0x44) == 0x44)
                        {
                            status_bin = "Low Battery";
                        }

                        if ((reader[3] & 0x41) == 0x41 || (reader[3] & 0x42) == 0x42)
                        {
                            status_bin = "Over Heat";
                        }
                        else if ((reader[3] & 0x44) == 0x44)
                        {
                            status_bin = "Print Head Error";
                        }
                        else if ((reader[3] & 0x48) == 0x48)
                        {
                            status_bin = "Cutter Jam";
                        }
                        else if ((reader[3] & 0x50) == 0x50)
                        {
                            status_bin = "Insufficient Memory";
                        }

                        if ((reader[4] & 0x41) == 0x41)
                        {
                            status_bin = "Out of Paper";
                        }
                        else if ((reader[4] & 0x42) == 0x42)
                        {
                            status_bin = "Paper Jam";
                        }
                        else if ((reader[4] & 0x44) == 0x44)
                        {
                            status_bin = "Out of Ribbon";
                        }
                        else if ((reader[4] & 0x48) == 0x48)
                        {
                            status_bin = "Ribbon Encoder Err.";
                        }
                        else if ((reader[4] & 0x60) == 0x60)
                        {
                            status_bin = "Head Open";
                        }

                        // Other Error applies only if no test changed the label. Example:
                        // reader[1] = 0x45 fails the Printing masks (0x45 & 0x42 = 0x40, & 0x46 =
                        // 0x44, & 0x50 = 0x40) and the Pause mask (0x40). The label stays Ready
                        // until here, where 0x45 & 0x45 = 0x45 gives Other Error.
                        if (status_bin.Equals("Ready") && (reader[1] & 0x45) == 0x45)
                        {
                            status_bin = "Other Error";
                        }
                    }
                }
                else
                {
                    // The newer protocol wraps the ASCII text R10B between Global.imm_command_head
                    // and Global.imm_command_foot and sends it once.
                    byte[] m = Parser.byte_array_combine(Global.imm_command_head, Encoding.ASCII.GetBytes("R10B"), Global.imm_command_foot);
                    if (SendLargeData(m, true) == false)
                    {
                        ClosePort();
                        status_bin = "Offline";
                        tch = status_bin;
                        return tch;
                    }

                    Thread.Sleep(1000);
                    index = 0;
                    while (ReadByte(ref sporadic))
                    {
                        index++;
                        Array.Resize(ref reader, index);
                        reader[index - 1] = sporadic[0];
                    }

                    // Encoding.GetEncoding throws if a BIG5 encoding is not available, and the
                    // catch turns that into Please Retry.
                    Encoding big5 = Encoding.GetEncoding("BIG5");
                    string tmpStr3 = big5.GetString(reader);
                    // 16 bytes is the minimum accepted here. The header occupies indices 0 to 5
                    // and the status bytes sit at 10 to 13, so this check keeps every index read
                    // below in range.
                    if (reader.Length < 16)
                    {
                        ClosePort();
                        status_bin = "Offline";
                        tch = status_bin;
                        return tch;
                    }

                    // The reply must start with ESC (0x1B), STX (0x02), a space and the text 10B.
                    // Any other start is reported as Offline.
                    if (reader[0] == 0x1b && reader[1] == 0x02 && reader[2] == 0x20 && reader[3] == '1' && reader[4] == '0' && reader[5] == 'B')
                    {
                        // inn shifts the same decoding used in the older branch by 9, so the
                        // status bytes are read from reader[10] to reader[13] instead of 1 to 4.
                        // The rule that later bytes overwrite earlier labels holds here too.
                        int inn = 9;
                        if (reader[1 + inn] == 0x40 && reader[2 + inn] == 0x40 && reader[3 + inn] == 0x40 && reader[4 + inn] == 0x40)
                        {
                            status_bin = "Ready";
                        }
                        else
                        {
                            status_bin = "Ready";
                            if ((reader[1 + inn] & 0x42) == 0x42 || (reader[1 + inn] & 0x46) == 0x46 || (reader[1 + inn] & 0x50) == 0x50)
                            {
                                status_bin = "Printing";
                            }
                            else if ((reader[1 + inn] & 0x60) == 0x60)
                            {
                                status_bin = "Pause";
                            }

                            if ((reader[2 + inn] & 0x60) == 0x60)
                            {
                                status_bin = "Unhealthy TPH Dots";
                            }
                            else if ((reader[2 + inn] & 0x41) == 0x41)
                            {
                                status_bin = "Paper Low";
                            }
                            else if ((reader[2 + inn] & 0x42) == 0x42)
                            {
                                status_bin = "Ribbon Low";
                            }
                            else if ((reader[2 + inn] & 0x44) == 0x44)
                            {
                                status_bin = "Low Battery";
                            }

                            if ((reader[3 + inn] & 0x41) == 0x41 || (reader[3 + inn] & 0x42) == 0x42)
                            {
                                status_bin = "Over Heat";
                            }
                            else if ((reader[3 + inn] & 0x44) == 0x44)
                            {
                                status_bin = "Print Head Error";
                            }
                            else if ((reader[3 + inn] & 0x48) == 0x48)
                            {
                                status_bin = "Cutter Jam";
                            }
                            else if ((reader[3 + inn] & 0x50) == 0x50)
                            {
                                status_bin = "Insufficient Memory";
                            }

                            if ((reader[4 + inn] & 0x41) == 0x41)
                            {
                                status_bin = "Out of Paper";
                            }
                            else if ((reader[4 + inn] & 0x42) == 0x42)
                            {
                                status_bin = "Paper Jam";
                            }
                            else if ((reader[4 + inn] & 0x44) == 0x44)
                            {
                                status_bin = "Out of Ribbon";
                            }
                            else if ((reader[4 + inn] & 0x48) == 0x48)
                            {
                                status_bin = "Ribbon Encoder Err.";
                            }
                            else if ((reader[4 + inn] & 0x60) == 0x60)
                            {
                                status_bin = "Head Open";
                            }

                            if (status_bin.Equals("Ready") && (reader[1 + inn] & 0x45) == 0x45)
                            {
                                status_bin = "Other Error";
                            }
                        }
                    }
                    else
                    {
                        ClosePort();
                        status_bin = "Offline";
                        tch = status_bin;
                        return tch;
                    }
                }

                // Both protocol branches reach this point with the port still open and a label in
                // status_bin.
                ClosePort();
                tch = status_bin;
            }
            catch (Exception)
            {
                // Any exception, including one from the port calls or the encoding lookup, gives
                // Please Retry.
                tch = "Please Retry";
            }
            return tch;
        }
        /// <summary>
        /// Returns a wait time read from the printer. It starts from Global.GetDefaultWaitTime()
        /// and replaces it only with a reply that Parser.IsNumeric accepts. The value is returned
        /// as received, with no unit conversion or range check.
        /// </summary>
        public override int GetXPicoWaitTime()
        {
            int checkTime = Global.GetDefaultWaitTime();
            string ss = "";
            byte[] bs = new byte[0];
            string ss2;
            int tch;

            try
            {
                if (!support6101)
                {
                    ss = "";
                    bs = new byte[] { };
                    ss2 = "";
                    // The diagnostic request is sent only when the first query,
                    // Parser.InterFaceCmd[3] with an empty keyword and a 200 timeout argument,
                    // makes CheckKeyword return 0. Any other return keeps the default.
                    if (!(this.CheckKeyword(System.Text.Encoding.UTF8.GetBytes(Parser.InterFaceCmd[3]), "", ref ss2, false, 200) != 0))
                    {
                        bs = System.Text.Encoding.UTF8.GetBytes("DIAGNOSTIC REPORT WIFIMENUJOB\r\n");
                        if (this.CheckKeyword(bs, null, ref ss, false, 500) == 0)
                        {
                            // Parser.SplitDiagResult extracts the value text from the diagnostic
                            // reply. If that text is numeric but too large for an int,
                            // Convert.ToInt32 throws, and the catch returns the default instead.
                            string ttl = Parser.SplitDiagResult(ss);
                            if (Parser.IsNumeric(ttl))
                            {
                                checkTime = Convert.ToInt32(ttl);
                            }
                        }
                    }
                    tch = checkTime;
                }
                else
                {
                    string hs = "";
                    byte[] bsc = new byte[0];
                    SortedList table = new SortedList();

                    // 先讀取一次緩衝區
                    bsc = Encoding.UTF8.GetBytes("\u001B" + "\u0002" + "R534" + "\u0003");
                    // The R534 query is framed as ESC, STX, text, ETX, and CheckKeyword is given
                    // ETX as the keyword. The first call passes 2000 as its timeout argument and
                    // the second passes 500.
                    if (this.CheckKeyword(bsc, "\u0003", ref hs, false, 2000) == 0)
                    {
                        table = Parser.Split6101Result(hs);
                    }
                    // 再讀一次, 避免錯誤的時間
                    if (this.CheckKeyword(bsc, "\u0003", ref hs, false, 500) == 0)
                    {
                        // Keys from the first reading win, and the second reading only adds keys
                        // the first lacked. Example: a first reading of {534: 30} and a second of
                        // {534: 45} keep 30. If the first call failed, table is empty and takes 45
                        // from the second.
                        SortedList table2 = Parser.Split6101Result(hs);
                        // 比較兩個資料, 若有不同則補充
                        for (int j = 0; j < table2.Count; j++)
                        {
                            if (!table.Contains(table2.GetKey(j)))
                            {
                                table.Add(table2.GetKey(j), table2.GetByIndex(j));
                            }
                        }
                    }

                    // Keys are matched as the string 534. A missing or non-numeric entry leaves
                    // the default.
                    if (table.Count > 0 && table.Contains("534"))
                    {
                        if (Parser.IsNumeric(table["534"].ToString()) == true)
                        {
                            checkTime = Convert.ToInt32(table["534"].ToString());
                        }
                    }
                    tch = checkTime;
                }
            }
            catch (Exception)
            {
                // In this method ClosePort is called only on this exception path. checkTime is
                // assigned only as the last step of a successful parse, so a throw here leaves the
                // default value to be returned.
                this.ClosePort();
                tch = checkTime;
            }
            return tch;
        }
    }
}
