/*
 * Reads and writes the printer's RFID settings as JSON Cfg.Item commands, one item per command.
 * Each command goes out in one of two ways: over USB, wrapped between printer setup lines, or over
 * the network as is. Readers ask with a null value and keep the returned value. Writers first turn
 * a stored combo index or text into a JSON value through RowValue, RowNumber or TextNumber, and a
 * blank choice sends nothing. Clearing the tag counters runs inside a wait dialog and opens and
 * closes the printer connection itself around a single write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using VELSANIX.GlobalData;
using static VELSANIX.GlobalData.Structure;

namespace VELSANIX.ConfigFunction
{
    /// <summary>
    /// The RFID items one by one: each Get* reads one Cfg.Item and appends its value to
    /// rfidConfigArrayEx (in the order FillControlEx reads them), each Set* writes one Cfg.Item
    /// from SetrfidConfig/SetrfidConfigEx (in the order GetRfidConigSet fills them), the way
    /// SetRfidActive does, and returns whether the reply says "Success".
    /// </summary>
    public partial class RFID_Configuration : Form
    {
        /// <summary>Combo box rows: the designer's blank entry, then the first and second items.</summary>
        private enum DataRow { blank = 0, error = 1, replay = 2 }

        /// <summary>Opens the window for the given printer rows (PrinterConfig's selection).</summary>
        public RFID_Configuration(List<DataGridViewRow> rows) : this()
        {
            // Chains to the parameterless constructor first, so the designer controls exist before
            // the rows are stored; button_ClearTagStats later picks one row from this list by
            // index.
            SelectedDevices = rows;
        }

        /// <summary>
        /// Each reader adds exactly one entry when its reply parses, so adding, removing or
        /// reordering calls shifts every later index read from rfidConfigArrayEx.
        /// </summary>
        private void GetOverstrikeStyle(string _interface, string _key) { GetItem(_interface, _key, "RFID.Overstrike.Style"); }
        private void GetStartPosition_Inch(string _interface, string _key) { GetItem(_interface, _key, "RFID.Cal.Start.Inch-d"); }
        private void GetEndPosition_Inch(string _interface, string _key) { GetItem(_interface, _key, "RFID.Cal.End.Inch-d"); }
        private void GetStartPosition(string _interface, string _key) { GetItem(_interface, _key, "RFID.Cal.Start-d"); }
        private void GetEndPosition(string _interface, string _key) { GetItem(_interface, _key, "RFID.Cal.End-d"); }
        private void GetEncodeSpeed_Inch(string _interface, string _key) { GetItem(_interface, _key, "RFID.Encode.Speed.Inch-d"); }
        private void GetEncodeSpeed(string _interface, string _key) { GetItem(_interface, _key, "RFID.Encode.Speed"); }
        private void GetEncodeTagPos_Inch(string _interface, string _key) { GetItem(_interface, _key, "RFID.Encode.TagPos.Inch-d"); }
        private void GetEncodeTagPos(string _interface, string _key) { GetItem(_interface, _key, "RFID.Encode.TagPos-d"); }
        private void GetEncodeMove_Inch(string _interface, string _key) { GetItem(_interface, _key, "RFID.Encode.Move.Inch-d"); }
        private void GetEncodeMove(string _interface, string _key) { GetItem(_interface, _key, "RFID.Encode.Move-d"); }
        private void GetTagPosAdjust_Inch(string _interface, string _key) { GetItem(_interface, _key, "RFID.Encode.TagPosAdjust.Inch-d"); }
        private void GetTagPosAdjust(string _interface, string _key) { GetItem(_interface, _key, "RFID.Encode.TagPosAdjust-d"); }
        private void GetEncodeEarlyWrite_Inch(string _interface, string _key) { GetItem(_interface, _key, "RFID.Encode.EarlyWrite.Inch-d"); }
        private void GetEncodeEarlyWrite(string _interface, string _key) { GetItem(_interface, _key, "RFID.Encode.EarlyWrite-d"); }
        private void GetChipUSRSize(string _interface, string _key) { GetItem(_interface, _key, "RFID.Chip.USR.Size-d"); }
        private void GetAdjUSRLen(string _interface, string _key) { GetItem(_interface, _key, "RFID.Chip.USR.AdjLength-d"); }
        private void GetAdjustedEPCLen(string _interface, string _key) { GetItem(_interface, _key, "RFID.Chip.EPC.AdjLength-d"); }
        private void GetESCSPMin(string _interface, string _key) { GetItem(_interface, _key, "RFID.Chip.EPC.SP.Min-d"); }
        private void GetESCSPMax(string _interface, string _key) { GetItem(_interface, _key, "RFID.Chip.EPC.SP.Max-d"); }
        private void GetSeekTOF(string _interface, string _key) { GetItem(_interface, _key, "RFID.Profile.SeekTOF"); }
        private void GetStepSize_Inch(string _interface, string _key) { GetItem(_interface, _key, "RFID.Profile.StepSize.Inch"); }
        private void GetStepSize(string _interface, string _key) { GetItem(_interface, _key, "RFID.Profile.StepSize"); }
        private void GetTotalDistance_Inch(string _interface, string _key) { GetItem(_interface, _key, "RFID.Profile.Distance.Inch-d"); }
        private void GetTotalDistance(string _interface, string _key) { GetItem(_interface, _key, "RFID.Profile.Distance-d"); }
        private void GetTagID(string _interface, string _key) { GetItem(_interface, _key, "RFID.Tag.ID"); }
        private void GetSiliconName(string _interface, string _key) { GetItem(_interface, _key, "RFID.Tag.Silicon"); }
        private void GetTagPC(string _interface, string _key) { GetItem(_interface, _key, "RFID.Tag.PC"); }
        private void GetRfidTagsPassed(string _interface, string _key) { GetItem(_interface, _key, "RFID.Stats.Passed-d"); }
        private void GetWriteTagsFail(string _interface, string _key) { GetItem(_interface, _key, "RFID.Stats.WriteFail-d"); }
        private void GetReadTagsFail(string _interface, string _key) { GetItem(_interface, _key, "RFID.Stats.ReadFail-d"); }
        private void GetLockTagsFail(string _interface, string _key) { GetItem(_interface, _key, "RFID.Stats.LockFail-d"); }
        private void GetRFIDTagsFail(string _interface, string _key) { GetItem(_interface, _key, "RFID.Stats.Fail-d"); }
        private void GetRFIDReaderFW(string _interface, string _key) { GetItem(_interface, _key, "RFID.Reader.FW"); }
        private void GetRFIDReaderHW(string _interface, string _key) { GetItem(_interface, _key, "RFID.Reader.HW"); }
        private void GetCalTestLength(string _interface, string _key) { GetItem(_interface, _key, "RFID.Cal.Test.Length-d"); }

        /// <summary>
        /// SetrfidConfig holds combo row indexes; here row 1 sends "false", row 2 "true", and row 0
        /// sends nothing.
        /// </summary>
        private bool SetWarning(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Warning-b", RowValue(SetrfidConfig[5], "false", "true")); }
        /// <summary>
        /// The list starts at 16 and steps by 16, so row 3 sends 16 + 2 × 16 = 48.
        /// </summary>
        private bool SetTestDataLength(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Cal.Test.Length-d", RowNumber(SetrfidConfig[6], 16, 16)); }
        private bool SetTestDataField(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Cal.Test.Field", RowValue(SetrfidConfig[7], "\"eEpc\"", "\"eKil\"", "\"eAcs\"", "\"eUsr\"")); }
        private bool SetEarlyWrite(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Cal.EarlyWrite-b", RowValue(SetrfidConfig[8], "false", "true")); }
        private bool SetOperationOrder(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Encode.Order", RowValue(SetrfidConfig[9], "\"eBeforePrint\"", "\"eDuringPrint\"", "\"eAfterPrint\"")); }
        private bool SetWritePowerUsed(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Power.Write.Used-d", RowNumber(SetrfidConfig[10], 1, 1)); }
        private bool SetReadPowerUsed(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Power.Read.Used-d", RowNumber(SetrfidConfig[11], 1, 1)); }
        /// <summary>
        /// The list starts at 0 with step 1, so row 1 sends "0" and row 2 sends "1".
        /// </summary>
        private bool SetTIDSize(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Chip.TID.Size-d", RowNumber(SetrfidConfig[12], 0, 1)); }
        /// <summary>
        /// The list starts at 8, so row 1 sends "8" and row 2 sends "9".
        /// </summary>
        private bool SetTagLength(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Chip.Length-d", RowNumber(SetrfidConfig[13], 8, 1)); }

        /// <summary>
        /// SetrfidConfigEx holds strings, so combo indexes are parsed with int.Parse before
        /// mapping, and text box entries are passed raw to TextNumber.
        /// </summary>
        private bool SetOverstrikeStyle(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Overstrike.Style", RowValue(int.Parse(SetrfidConfigEx[0]), "\"eGrey\"", "\"eCheckerBoard\"", "\"eErrorMsg\"", "\"eFineGrid\"", "\"overcust\"")); }
        /// <summary>
        /// An empty box or non-numeric text gives " ", so this item is skipped.
        /// </summary>
        private bool SetStartPositionInch(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Cal.Start.Inch-d", TextNumber(SetrfidConfigEx[1])); }
        private bool SetEndPositionInch(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Cal.End.Inch-d", TextNumber(SetrfidConfigEx[2])); }
        private bool SetStartPosition(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Cal.Start-d", TextNumber(SetrfidConfigEx[3])); }
        private bool SetEndPosition(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Cal.End-d", TextNumber(SetrfidConfigEx[4])); }
        private bool SetSpeedWhileEncodeInch(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Encode.Speed.Inch-d", RowNumber(int.Parse(SetrfidConfigEx[5]), 1, 1)); }
        /// <summary>
        /// The enumerated values carry their own JSON quotes because SetItem inserts the value as
        /// is.
        /// </summary>
        private bool SetSpeedWhileEncode(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Encode.Speed", RowValue(int.Parse(SetrfidConfigEx[6]), "\"e25.4\"", "\"e50.8\"", "\"e76.2\"", "\"e101.6\"", "\"e127.0\"", "\"e152.4\"")); }
        /// <summary>
        /// Decimal arithmetic keeps two places: row 1 sends "-3.00", row 2 "-2.99", row 301 "0.00".
        /// </summary>
        private bool SetTagPosAdjustInch(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Encode.TagPosAdjust.Inch-d", RowNumber(int.Parse(SetrfidConfigEx[7]), -3.00M, 0.01M)); }
        private bool SetTagPosAdjust(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Encode.TagPosAdjust-d", RowNumber(int.Parse(SetrfidConfigEx[8]), -254, 1)); }
        private bool SetEarlyWriteInch(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Encode.EarlyWrite.Inch-d", RowNumber(int.Parse(SetrfidConfigEx[9]), 0.00M, 0.01M)); }
        private bool SetEarlyWriteMm(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Encode.EarlyWrite-d", RowNumber(int.Parse(SetrfidConfigEx[10]), 0, 1)); }
        private bool SetUSRSize(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Chip.USR.Size-d", TextNumber(SetrfidConfigEx[11])); }
        /// <summary>
        /// Row 1 sends 96 and row 2 sends 112.
        /// </summary>
        private bool SetAdjustedEPCLen(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Chip.EPC.AdjLength-d", RowNumber(int.Parse(SetrfidConfigEx[12]), 96, 16)); }
        private bool SetEPCSPMin(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Chip.EPC.SP.Min-d", TextNumber(SetrfidConfigEx[13])); }
        private bool SetEPCSPMax(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Chip.EPC.SP.Max-d", TextNumber(SetrfidConfigEx[14])); }
        private bool SetSeekTOF(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Profile.SeekTOF", RowValue(int.Parse(SetrfidConfigEx[15]), "\"eNo\"", "\"eYes\"")); }
        private bool SetStepSizeInch(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Profile.StepSize.Inch", RowValue(int.Parse(SetrfidConfigEx[16]), "\"e0.05_in\"", "\"e0.1_in\"")); }
        private bool SetStepSize(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Profile.StepSize", RowValue(int.Parse(SetrfidConfigEx[17]), "\"e1.27_mm\"", "\"e2.54_mm\"")); }
        /// <summary>
        /// Row 3 sends 0.50 + 2 × 0.50 = "1.50".
        /// </summary>
        private bool SetTotalDistanceInch(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Profile.Distance.Inch-d", RowNumber(int.Parse(SetrfidConfigEx[18]), 0.50M, 0.50M)); }
        /// <summary>
        /// Row 2 sends 12.70 + 12.70 = "25.40".
        /// </summary>
        private bool SetTotalDistance(string _interface, string _key) { return SetItem(_interface, _key, "RFID.Profile.Distance-d", RowNumber(int.Parse(SetrfidConfigEx[19]), 12.70M, 12.70M)); }

        /// <summary>
        /// Asks for one item with a null value and appends the value the reply carries under
        /// Content. A reply that is not JSON throws, so the list stays short and FillControlEx
        /// leaves the later fields as they are.
        /// </summary>
        private void GetItem(string _interface, string _key, string _item)
        {
            // A null value asks the printer for the current setting, which the reply carries under
            // Content; the JSON line ends with CRLF.
            string _Command = "{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"" + _item + "\": null} }\r\n";
            // Contains is case-sensitive: only interface names holding "USB" get the wrapping
            // lines, and every other name goes over the network unwrapped.
            string _response = _interface.Contains("USB")
                ? GetCommonFunc(_interface, _key, "!PTR_SETUP\r\nUPMC\r\n" + _Command + "PTR_END\r\n")
                : GetCommonFunc_Network(_interface, _key, _Command);
            // A reply without Content or without this item leaves a null token, and indexing it
            // throws as well, so nothing is appended.
            rfidConfigArrayEx.Add(JObject.Parse(_response)["Content"][_item].ToString());
        }

        /// <summary>
        /// Sends one item with a JSON value; " " is "no choice" and sends nothing. True only when
        /// the reply contains "Success".
        /// </summary>
        private bool SetItem(string _interface, string _key, string _item, string _value)
        {
            // A blank choice returns false, the same result as a reply without "Success".
            if (_value == " ")
                return false;
            // The value is inserted unquoted, so strings must carry their own quotes; numbers and
            // true/false go in bare.
            string _Command = "{ \"Command\": \"Cfg.Item\", \"From\": \"1443144\", \"TrackNo\": \"2\", \"Content\": { \"" + _item + "\": " + _value + "} }\r\n";
            string _response = _interface.Contains("USB")
                ? SetCommonFunc(_interface, _key, "!PTR_SETUP\r\nUPMC\r\n" + _Command + "PTR_END\r\n")
                : SetCommonFunc_Network(_interface, _key, _Command);
            // A plain substring test: any reply text containing "Success" counts as written.
            return _response.Contains("Success");
        }

        /// <summary>The value of a combo row: the first value for the error row, and so on; " " for the blank row.</summary>
        private static string RowValue(int _row, params string[] _values)
        {
            // With ("false", "true"), row 2 gives "true"; row 0, row -1 and rows past the list,
            // such as 3, give " ".
            return _row >= (int)DataRow.error && _row - (int)DataRow.error < _values.Length ? _values[_row - (int)DataRow.error] : " ";
        }

        /// <summary>The number a combo row shows in a list that starts at _first and goes up by _step.</summary>
        private static string RowNumber(int _row, decimal _first, decimal _step)
        {
            // There is no upper bound, so any row from 1 up yields a number; invariant culture
            // keeps a dot separator, e.g. "25.40".
            return _row >= (int)DataRow.error ? (_first + (_row - (int)DataRow.error) * _step).ToString(CultureInfo.InvariantCulture) : " ";
        }

        /// <summary>A text box's number as JSON; " " for an empty box or text that is no number.</summary>
        private static string TextNumber(string _text)
        {
            // Invariant output keeps a dot in the JSON; "2.5" becomes "2.5", and "" gives " ".
            return double.TryParse(_text, out double _number) ? _number.ToString(CultureInfo.InvariantCulture) : " ";
        }

        /// <summary>
        /// Clears the tag counters (Statistics page) of the printer the last Get read: the row at
        /// index, over the interface Get found. The button is enabled only once a Get has started.
        /// </summary>
        private void button_ClearTagStats_Click(object sender, EventArgs e)
        {
            // An InterfaceTyp of 1 takes the network path and any other value USB; the key is read
            // from the interface info cell or Column_Key to match.
            string _interface = InterfaceTyp == 1 ? "NET" : "USB";
            string _key = SelectedDevices[index].Cells[InterfaceTyp == 1 ? "Column_Interface_Info" : "Column_Key"].Value.ToString();
            timeWaitingDialog_BGWorker = new TimeWaitingDialog_BGWorker();
            // ClearTagStats is handed to the wait dialog's work and the dialog is shown modally,
            // centred on this window.
            timeWaitingDialog_BGWorker.setDoWork((s, a) => ClearTagStats(_interface, _key));
            timeWaitingDialog_BGWorker.setLabelText(Global.language_data["Please wait as this may take a few seconds..."].ToString());
            timeWaitingDialog_BGWorker.StartPosition = FormStartPosition.CenterParent;
            timeWaitingDialog_BGWorker.ShowDialog();
        }

        private void ClearTagStats(string _interface, string _key)
        {
            try
            {
                if (_interface == "USB")
                {
                    // The port is found through Global.Device_List by interface, then key; a
                    // missing entry throws and ends in the catch below.
                    IO_INTERFACE _io = ((DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface;
                    _io.OpenPort_Check();
                    // Only this one write happens while the port is open; its result is not
                    // checked.
                    SetItem(_interface, _key, "RFID.Stats.Clear-b", "true");
                    _io.ClosePort_Check();
                    return;
                }
                // Waits at most Global.ConnectTimeOut for the connection; if it does not complete,
                // nothing is sent and the socket is still closed.
                persistentSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                if (persistentSocket.BeginConnect(_key, json_port, null, null).AsyncWaitHandle.WaitOne(Global.ConnectTimeOut, true))
                {
                    // Bounds the wait for the printer's reply to two seconds.
                    persistentSocket.ReceiveTimeout = 2000;
                    SetItem(_interface, _key, "RFID.Stats.Clear-b", "true");
                }
                persistentSocket.Close();
                persistentSocket = null;
            }
            catch (Exception ex)
            {
                // The error goes only to the console; this method shows the user no message.
                Console.WriteLine("An error occurred: " + ex.Message);
            }
        }
    }
}
