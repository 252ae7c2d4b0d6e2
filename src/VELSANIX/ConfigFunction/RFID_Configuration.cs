/*
 * Windows form that reads and writes RFID settings on printers chosen in a device grid, over the
 * network or over USB. The constructor takes the selected rows from Global.SelectedRow, and InitUI
 * fills the choice lists with their value ranges and starting selections. Both buttons pick the
 * first selected row whose interface tag is NET or USB and record that choice in InterfaceTyp and
 * index. They then hand a SortedList of arguments and a command block to a
 * TimeWaitingDialog_BGWorker, with work and completion handlers chosen per interface and per
 * button. Only Set first calls GetRfidConigSet, which copies the form's selections into two lists
 * ordered by position.
 */
using VELSANIX.GlobalData;
using VELSANIX.Progress;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace VELSANIX.ConfigFunction
{
    public partial class RFID_Configuration : Form
    {

        /// <summary>
        /// Replaced in the constructor by the list from Global.SelectedRow, or by the rows it is given.
        /// </summary>
        private List<DataGridViewRow> SelectedDevices = new List<DataGridViewRow>();        // 選擇裝置
        public int json_port = 3007;
        protected Socket pStream;                   // 建立 socket
        protected Socket persistentSocket;
        private IAsyncResult persistentResult;      // 接收回來的結果
        /// <summary>
        /// Created anew on every Set or Get click, so only the latest dialog is kept here.
        /// </summary>
        private TimeWaitingDialog_BGWorker timeWaitingDialog_BGWorker;
        private string _Usbkey = "";             //傳送格式
        /// <summary>
        /// InterfaceTyp is 1 for a NET row and 2 for a USB row, and index is that row's position in
        /// SelectedDevices. Both keep their values between clicks, because the scan loops write
        /// them only on a match.
        /// </summary>
        private int InterfaceTyp, index;
        private List<string> rfidConfigArray = new List<string>();
        private List<string> rfidConfigArrayEx = new List<string>();
        /// <summary>
        /// Rebuilt by GetRfidConigSet on each Set click, holding 14 SelectedIndex values in the
        /// order they are added there.
        /// </summary>
        private List<int> SetrfidConfig = new List<int>();
        /// <summary>
        /// Rebuilt together with SetrfidConfig, holding 20 strings that mix SelectedIndex numbers
        /// written as text with raw text-box contents.
        /// </summary>
        private List<string> SetrfidConfigEx = new List<string>();

        private IContainer components;
        private Button ButtonRfidConfigSet;
        private Button ButtonRfidConfigGet;
        private TabPage tabPage16;
        private TextBox textBox_RFIDReaderHW;
        private TextBox textBox_RFIDReaderFW;
        private TextBox textBox_RFIDTagsFail;
        private TextBox textBox_LockTagsFail;
        private TextBox textBox_ReadTagsFail;
        private TextBox textBox_WriteTagsFail;
        private TextBox textBox_RFIDTagsPassed;
        private Label label_RFIDReaderHW;
        private Label label_RFIDReaderFW;
        private Label label_RFIDTagsFail;
        private Label label_LockTagsFail;
        private Label label_ReadTagsFail;
        private Label label_WriteTagsFail;
        private Label label_RfidTagsPassed;
        private TabPage tabPage15;
        private TextBox textBox_TagPC;
        private TextBox textBox_SiliconName;
        private TextBox textBox_TagID;
        private Label label_TagPC;
        private Label label_SiliconName;
        private Label label_TagID;
        private TabPage tabPage14;
        private Label LabelUnit_20;
        private ComboBox comboBox_TotalDistance;
        private Label label_TotalDistance;
        private Label LabelUnit_19;
        private ComboBox comboBox_StepSize;
        private Label label_StepSize;
        private ComboBox comboBox_SeekTOF;
        private Label label_SeekTOF;
        private TabPage tabPage12;
        private Label label_EncodeEarlyWrite_Unit_Inch;
        private ComboBox comboBox_EncodeEarlyWrite_Inch;
        private Label label_EncodeEarlyWrite_Inch;
        private Label label_TagPosAdjust_Unit_Inch;
        private ComboBox comboBox_TagPosAdjust_Inch;
        private Label label_TagPosAdjust_Inch;
        private Label label_MoveToEncode_Unit_Inch;
        private Label label_MoveToEncode_Inch;
        private Label label_TagPosition_Unit_Inch;
        private Label label_TagPosition_Inch;
        private Label label_SpeedWhileEncode_Unit_Inch;
        private ComboBox comboBox_SpeedWhileEncode_Inch;
        private Label label_SpeedWhileEncode_Inch;
        private ComboBox comboBox_ReadPowerUsed;
        private Label label_ReadPowerUsed;
        private Label label_WritePowerCal;
        private ComboBox comboBox_WritePowerUsed;
        private Label label_WritePowerUsed;
        private Label LabelUnit_18;
        private ComboBox comboBox_EncodeEarlyWrite;
        private Label label_EncodeEarlyWrite;
        private Label LabelUnit_17;
        private ComboBox comboBox_TagPosAdjust;
        private Label label_TagPosAdjust;
        private Label LabelUnit_16;
        private Label label_MoveToEncode;
        private Label LabelUnit_15;
        private Label label_TagPosition;
        private Label LabelUnit_14;
        private ComboBox comboBox_SpeedWhileEncode;
        private Label label_SpeedWhileEncode;
        private ComboBox comboBox_OperationOrder;
        private Label label_OperationOrder;
        private TabPage tabPage11;
        private Label label_EndPosition_Unit_Inch;
        private Label label_StartPosition_Unit_Inch;
        private Label label_StartPosition_Inch;
        private Label label_EndPosition_Inch;
        private Label LabelUnit13;
        private Label LabelUnit12;
        private ComboBox comboBox_EarlyWrite;
        private Label label_EarlyWrite;
        private Label label_StartPosition;
        private ComboBox comboBox_TestDataField;
        private Label label_TestDataField;
        private ComboBox comboBox_TestDataLength;
        private Label label_TestDataLength;
        private Label label_EndPosition;
        private TabPage tabPage10;
        private ComboBox comboBox_OverstrikeStyle;
        private Label label_OverstrikeStyle;
        private ComboBox comboBox_MaxRetryError;
        private Label label_MaxRetryError;
        private ComboBox comboBox_NonRFIDWarning;
        private Label label_NonRFIDWarning;
        private ComboBox comboBox_LabelRetry;
        private Label label_LabelRetry;
        private ComboBox comboBox_AutoIDMgrRpt;
        private Label label_AutoIDMgrRpt;
        private ComboBox comboBox_ErrorHandling;
        private Label label_ErrorHandling;
        private ComboBox comboBox_RFIDActive;
        private Label label_RFID_Active;
        private TabControl tabControl4;
        private TextBox textBox_TagPosition_Inch;
        private TextBox textBox_TagPosition;
        private TextBox textBox_MoveToEncode;
        private TextBox textBox_MoveToEncode_Inch;
        private TextBox textBox_ReadPowerCal;
        private Label label1;
        private TextBox textBox_WritePowerCal;
        private TabPage tabPage13;
        private TextBox textBox_AdjUSRLen;
        private TextBox textBox_UsrSize;
        private Label label_EPCSPMax;
        private Label label_EPCSPMin;
        private ComboBox comboBox_AdjustedEPCLen;
        private Label label_AdjustedEPCLen;
        private Label label_AdjustedUSRLen;
        private ComboBox comboBox_TagLength;
        private Label label_TagLength;
        private ComboBox comboBox_TIDSize;
        private Label label_TIDSize;
        private Label label_USRSize;
        private TextBox textBox_ESC_SP_Max;
        private TextBox textBox_ESC_SP_Min;
        private Label label_TotalDistance_Unit_Inch;
        private ComboBox comboBox_TotalDistance_Inch;
        private Label label_TotalDistance_Inch;
        private Label label_StepSize_Inch_Unit;
        private ComboBox comboBox_StepSize_Inch;
        private Label label_StepSize_Inch;
        private TextBox textBox_StartPosition_Inch;
        private TextBox textBox_EndPosition_Inch;
        private TextBox textBox_EndPosition;
        private TextBox textBox_StartPosition;
        private Button button_ClearTagStats;


        /// <summary>
        /// InitializeComponent must run first so the controls exist before InitUI adds items to
        /// them. SelectedDevices then refers to the same list object as Global.SelectedRow, so
        /// later changes to that list are seen here.
        /// </summary>
        public RFID_Configuration()
        {
            InitializeComponent();
            SelectedDevices = Global.SelectedRow;
            InitUI();
        }
        //----------------------------------初始化UI------------------------------------
        private void InitUI()
        {

            // Item order fixes the number stored later: OFF is index 0 and ON is index 1, and
            // GetRfidConigSet records the index, not the text.
            comboBox_RFIDActive.Items.Add("OFF");
            comboBox_RFIDActive.Items.Add("ON");
            comboBox_ErrorHandling.Items.Add("None");
            comboBox_ErrorHandling.Items.Add("Overstrike");
            comboBox_ErrorHandling.Items.Add("Stop");
            comboBox_MaxRetryError.Items.Add("OFF");
            comboBox_MaxRetryError.Items.Add("ON");
            comboBox_AutoIDMgrRpt.Items.Add("OFF");
            comboBox_AutoIDMgrRpt.Items.Add("ON");
            comboBox_NonRFIDWarning.Items.Add("OFF");     //<6U
            comboBox_NonRFIDWarning.Items.Add("ON");     //<6U
            comboBox_OverstrikeStyle.Items.Add("Grey");
            comboBox_OverstrikeStyle.Items.Add("Checkerboard");
            comboBox_OverstrikeStyle.Items.Add("Error Type Msg");
            comboBox_OverstrikeStyle.Items.Add("Fine Grid");
            comboBox_OverstrikeStyle.Items.Add("Custom PNG");  //6U



            // The language lookup is keyed by the English text, and it must yield a non-null value
            // or ToString throws.
            ButtonRfidConfigSet.Text = Global.language_data["Set"].ToString();      //標題
            ButtonRfidConfigGet.Text = Global.language_data["Get"].ToString();      //標題
      

            // Setting SelectedIndex to 0 needs at least one item in the list. comboBox_LabelRetry
            // gets no items in this method, so its items must already be in place when this runs.
            comboBox_RFIDActive.SelectedIndex = 0;
            comboBox_ErrorHandling.SelectedIndex = 0;
            comboBox_LabelRetry.SelectedIndex = 0;
            comboBox_MaxRetryError.SelectedIndex = 0;
            comboBox_AutoIDMgrRpt.SelectedIndex = 0;      //<6U
            comboBox_NonRFIDWarning.SelectedIndex = 0;    //<6U
            comboBox_OverstrikeStyle.SelectedIndex = 0;   //<6U

            //test data
            for (int counter = 16; counter <= 256; counter += 16)
                    comboBox_TestDataLength.Items.Add(counter.ToString());

            // The four field names take indexes 0 to 3 in this order, and that index is what gets
            // stored.
            comboBox_TestDataField.Items.Add("EPC");
            comboBox_TestDataField.Items.Add("KIL");
            comboBox_TestDataField.Items.Add("ACS");
            comboBox_TestDataField.Items.Add("USR");

            comboBox_EarlyWrite.Items.Add("OFF");
            comboBox_EarlyWrite.Items.Add("ON");

            // The length list runs from 16 to 256 in steps of 16, so index i stands for 16 × (i +
            // 1). Index 0 is 16 and index 15 is 256, the last of 16 entries.
            comboBox_TestDataLength.SelectedIndex = 0;
            comboBox_TestDataField.SelectedIndex = 0;
            comboBox_EarlyWrite.SelectedIndex = 0;



            // Index 0 is before, 1 is during and 2 is after, in the order added.
            comboBox_OperationOrder.Items.Add("Encode Before Print");   //6U
            comboBox_OperationOrder.Items.Add("Encode During Print");     //6U
            comboBox_OperationOrder.Items.Add("Encode After Print");     //6U

            // Decimal keeps each 0.01 step exact, so the loop lands on 3.00 and includes it, where
            // stepping a double could drift past the end. The list holds 601 entries from -3.00 to
            // 3.00, with 0.00 at index 300, and index 0 (-3.00) is selected below.
            decimal startDec = -3.00M, addDec = 0.01M, endDec = 3.00M;
            for (decimal da1 = startDec; da1 <= endDec; da1 += addDec)
            {
                comboBox_TagPosAdjust_Inch.Items.Add(da1.ToString("0.00"));
            }
            // The values -254 to 254 give 509 entries, with 0 at index 254.
            for (int counter = -254; counter <= 254; counter++)
                comboBox_TagPosAdjust.Items.Add(counter.ToString());

            // Reuses the same decimal variables: 0.00 to 3.00 gives 301 entries, and index n shows
            // n / 100, so index 150 shows 1.50.
            startDec = 0.00M; addDec = 0.01M; endDec = 3.00M;
            for (decimal da1 = startDec; da1 <= endDec; da1 += addDec)
            {
                comboBox_EncodeEarlyWrite_Inch.Items.Add(da1.ToString("0.00"));
            }
            // The values 0 to 762 give 763 entries whose index equals the value.
            for (int counter = 0; counter <= 762; counter++)
                comboBox_EncodeEarlyWrite.Items.Add(counter.ToString());
                // Despite its indentation, this loop is not nested in the one above, whose body is
                // only the single Add after it. It runs once and adds 1 to 27 to both power lists,
                // so index i shows i + 1.
                for (int counter = 1; counter <= 27; counter++)
                {
                    comboBox_WritePowerUsed.Items.Add(counter.ToString());
                    comboBox_ReadPowerUsed.Items.Add(counter.ToString());
                }
            // The SpeedWhileEncode lists get no items in this method, so, as with LabelRetry,
            // selecting index 0 needs them filled beforehand.
            comboBox_OperationOrder.SelectedIndex = 0;
            comboBox_SpeedWhileEncode_Inch.SelectedIndex = 0;
            comboBox_SpeedWhileEncode.SelectedIndex = 0;
            comboBox_TagPosAdjust.SelectedIndex = 0;
            comboBox_EncodeEarlyWrite.SelectedIndex = 0;
            comboBox_WritePowerUsed.SelectedIndex = 0;
            comboBox_ReadPowerUsed.SelectedIndex = 0;
            comboBox_TagPosAdjust_Inch.SelectedIndex = 0;
            comboBox_EncodeEarlyWrite_Inch.SelectedIndex = 0;

            // TIDSize runs from 0 to 64, so its index equals its value.
            for (int counter = 0; counter <= 64; counter++)
                comboBox_TIDSize.Items.Add(counter.ToString());

            // TagLength starts at 8, so index i shows i + 8 and index 0 shows 8.
            for (int counter = 8; counter <= 64; counter++)
                comboBox_TagLength.Items.Add(counter.ToString());

            // The values 96 to 496 in steps of 16 give 26 entries; index i shows 96 + 16 × i, so
            // index 2 is 128.
            for (int counter = 96; counter <= 496; counter += 16)
                comboBox_AdjustedEPCLen.Items.Add(counter.ToString());

            comboBox_TIDSize.SelectedIndex = 0;
            comboBox_TagLength.SelectedIndex = 0;
            comboBox_AdjustedEPCLen.SelectedIndex = 0;


            comboBox_SeekTOF.Items.Add("No");   //<6U
            comboBox_SeekTOF.Items.Add("Yes");     //<6U


            // The values 0.50 to 50.00 in steps of 0.50 give 100 entries, and index i shows 0.50 ×
            // (i + 1).
            decimal startDec1 = 0.50M, addDec1 = 0.50M, endDec1 = 50.00M;
            for (decimal da1 = startDec1; da1 <= endDec1; da1 += addDec1)
            {
                comboBox_TotalDistance_Inch.Items.Add(da1.ToString("0.00"));
            }
            // This list also has 100 entries, each 25.4 times the inch list's entry at the same
            // index (12.70 = 0.50 × 25.4), so both lists share indexes; index 99 is 1270.00.
            decimal startDec2 = 12.70M, addDec2 = 12.70M, endDec2 = 1270.00M;
            for (decimal da1 = startDec2; da1 <= endDec2; da1 += addDec2)
            {
                comboBox_TotalDistance.Items.Add(da1.ToString("0.00"));
            }

            // The StepSize lists are selected without being filled here, so they need items
            // beforehand as well.
            comboBox_SeekTOF.SelectedIndex = 0;
            comboBox_StepSize_Inch.SelectedIndex = 0;
            comboBox_StepSize.SelectedIndex = 0;
            comboBox_TotalDistance_Inch.SelectedIndex = 0;
            comboBox_TotalDistance.SelectedIndex = 0;

            // The button stays disabled until a Get click; only the Get handlers set it to true.
            button_ClearTagStats.Enabled = false;

        }
        /// <summary>
        /// Starts a Set request for the first selected device with a known interface, and does
        /// nothing when no rows are selected. The network branch needs the row's
        /// Column_Interface_Info value as the IP, while the USB branch passes the row list. Both
        /// branches call GetRfidConigSet before the dialog, so the lists reflect the form at click
        /// time.
        /// </summary>
        private   void ButtonRfidConfigSet_Click(object sender, EventArgs e)     //set
        {
            if (SelectedDevices.Count > 0)
            {
                // Stops at the first row tagged NET or USB and skips rows with any other tag. Each
                // row checked must have a non-null Tag, or ToString throws.
                for (int i = 0; i < SelectedDevices.Count; i++)
                {
                    string interfacetyp = SelectedDevices[i].Cells["Column_Interface"].Tag.ToString();
                    if (interfacetyp == "NET")         //網路
                    { InterfaceTyp = 1; index = i; break; }
                    else if (interfacetyp == "USB")    //USB
                    { InterfaceTyp = 2; index = i; break; }
                }
                // InterfaceTyp is only written on a match and never cleared, so this return fires
                // only while no click has matched a row yet. After that, a click with no match
                // reuses the earlier type and index.
                if (InterfaceTyp == 0)                 //沒順利判斷出連線方式直接結束
                    return;

                if (InterfaceTyp == 1)    //網路
                {
                    // The lists are filled before the IP check, so an empty IP still leaves them
                    // rebuilt from the form.
                    GetRfidConigSet();
                    SortedList args = new SortedList();
                    // The cell Value must be non-null; an empty string ends the click without
                    // opening a dialog.
                    string str1 = SelectedDevices[index].Cells["Column_Interface_Info"].Value.ToString();
                    if (str1 == "")
                        return;
                    args.Add("IP", str1);
                    // The command is a text block framed by !PTR_SETUP and PTR_END, each line
                    // ending in CRLF, around one JSON Sys.Info command. Set and Get build
                    // identical text, so what differs between them is the handler pair passed to
                    // the dialog.
                    string Command = "!PTR_SETUP\r\n" +
                                              "UPMC\r\n" +
                                              "{ \"Command\": \"Sys.Info\", \"From\": \"1000\", \"TrackNo\": \"init\" }\r\n" +
                                              "PTR_END\r\n";
                    args.Add("Command", Command);

                    // Each click gets a fresh dialog. The work and completion handlers, label and
                    // args are all set before ShowDialog, and this click handler goes on only
                    // after ShowDialog returns.
                    timeWaitingDialog_BGWorker = new TimeWaitingDialog_BGWorker();
                    timeWaitingDialog_BGWorker.setDoWork(new DoWorkEventHandler(bw_DoWork_Sendcommand_Network_Set));
                    timeWaitingDialog_BGWorker.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(bw_DoWork_SendcommandCompleted_Network_Set));
                    timeWaitingDialog_BGWorker.setLabelText(Global.language_data["Please wait as this may take a few seconds..."].ToString());
                    timeWaitingDialog_BGWorker.setArgs(args);
                    timeWaitingDialog_BGWorker.StartPosition = FormStartPosition.CenterParent;
                    timeWaitingDialog_BGWorker.ShowDialog();
                }
                else     //序列埠
                {
                    GetRfidConigSet();
                    // After the next assignment, ll is the same list object as SelectedDevices
                    // rather than a copy, and the empty list created here is dropped.
                    List<DataGridViewRow> ll = new List<DataGridViewRow>();
                    // 選擇裝置
                    ll = SelectedDevices;

                    SortedList args = new SortedList();
                    // The USB path passes the whole list, not just the row at index.
                    args.Add("SelectedRow", ll);

                    string Command = "!PTR_SETUP\r\n" +
                                  "UPMC\r\n" +
                                  "{ \"Command\": \"Sys.Info\", \"From\": \"1000\", \"TrackNo\": \"init\" }\r\n" +
                                  "PTR_END\r\n";
                    args.Add("Command", Command);


                    timeWaitingDialog_BGWorker = new TimeWaitingDialog_BGWorker();
                    // USB Set uses the bw_DoWork_Sendcommand_Set handler pair, while network Set
                    // uses the _Network_Set pair.
                    timeWaitingDialog_BGWorker.setDoWork(new DoWorkEventHandler(bw_DoWork_Sendcommand_Set));
                    timeWaitingDialog_BGWorker.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(bw_DoWork_SendcommandCompleted_Set));
                    timeWaitingDialog_BGWorker.setLabelText(Global.language_data["Please wait as this may take a few seconds..."].ToString());
                    timeWaitingDialog_BGWorker.setArgs(args);
                    timeWaitingDialog_BGWorker.StartPosition = FormStartPosition.CenterParent;
                    timeWaitingDialog_BGWorker.ShowDialog();
                }

            }
        }
        /// <summary>
        /// Clears both lists and rebuilds them from the current controls. The entries carry no
        /// names, so their meaning rests on position alone, and inserting or reordering an entry
        /// shifts every later one. Combo boxes give their SelectedIndex, not the shown text:
        /// WritePowerUsed index 0 means the displayed 1, TagLength index 0 means 8, and -1 is
        /// stored if nothing is selected.
        /// </summary>
        private void GetRfidConigSet()       //get
        {
            SetrfidConfig.Clear();
            SetrfidConfigEx.Clear();

            SetrfidConfig.Add(comboBox_RFIDActive.SelectedIndex);
            SetrfidConfig.Add(comboBox_ErrorHandling.SelectedIndex);
            SetrfidConfig.Add(comboBox_LabelRetry.SelectedIndex);
            SetrfidConfig.Add(comboBox_MaxRetryError.SelectedIndex);
            SetrfidConfig.Add(comboBox_AutoIDMgrRpt.SelectedIndex);    //<6U
            SetrfidConfig.Add(comboBox_NonRFIDWarning.SelectedIndex);  //<6U
            SetrfidConfig.Add(comboBox_TestDataLength.SelectedIndex);
            SetrfidConfig.Add(comboBox_TestDataField.SelectedIndex);
            SetrfidConfig.Add(comboBox_EarlyWrite.SelectedIndex);
            SetrfidConfig.Add(comboBox_OperationOrder.SelectedIndex);       //6U
            SetrfidConfig.Add(comboBox_WritePowerUsed.SelectedIndex);
            SetrfidConfig.Add(comboBox_ReadPowerUsed.SelectedIndex);

            SetrfidConfig.Add(comboBox_TIDSize.SelectedIndex);
            SetrfidConfig.Add(comboBox_TagLength.SelectedIndex);

            // From here on, combo indexes are stored as strings, mixed with text-box contents
            // copied as typed, with no parsing or checking.
            SetrfidConfigEx.Add(comboBox_OverstrikeStyle.SelectedIndex.ToString());         //<6U
            SetrfidConfigEx.Add(textBox_StartPosition_Inch.Text);                            //6U
            SetrfidConfigEx.Add(textBox_EndPosition_Inch.Text);                              //6U
            SetrfidConfigEx.Add(textBox_StartPosition.Text);                                 //6U
            SetrfidConfigEx.Add(textBox_EndPosition.Text);                                   //6U
            SetrfidConfigEx.Add(comboBox_SpeedWhileEncode_Inch.SelectedIndex.ToString());      //6U
            SetrfidConfigEx.Add(comboBox_SpeedWhileEncode.SelectedIndex.ToString());           //6U
            SetrfidConfigEx.Add(comboBox_TagPosAdjust_Inch.SelectedIndex.ToString());          //6U
            SetrfidConfigEx.Add(comboBox_TagPosAdjust.SelectedIndex.ToString());               //6U
            SetrfidConfigEx.Add(comboBox_EncodeEarlyWrite_Inch.SelectedIndex.ToString());      //6U
            SetrfidConfigEx.Add(comboBox_EncodeEarlyWrite.SelectedIndex.ToString());           //6U

            // The user size text is taken as it stands, followed by the AdjustedEPCLen index,
            // where 0 means 96.
            SetrfidConfigEx.Add(textBox_UsrSize.Text);         
            SetrfidConfigEx.Add(comboBox_AdjustedEPCLen.SelectedIndex.ToString());          

            SetrfidConfigEx.Add(textBox_ESC_SP_Min.Text);         
            SetrfidConfigEx.Add(textBox_ESC_SP_Max.Text);          

            // The last five entries are SeekTOF and the StepSize and TotalDistance pairs; within
            // each pair the inch and other list share indexes, as built in InitUI.
            SetrfidConfigEx.Add(comboBox_SeekTOF.SelectedIndex.ToString());          //6U
            SetrfidConfigEx.Add(comboBox_StepSize_Inch.SelectedIndex.ToString());      //6U
            SetrfidConfigEx.Add(comboBox_StepSize.SelectedIndex.ToString());           //6U
            SetrfidConfigEx.Add(comboBox_TotalDistance_Inch.SelectedIndex.ToString());      //6U
            SetrfidConfigEx.Add(comboBox_TotalDistance.SelectedIndex.ToString());           //6U
        }

        /// <summary>
        /// Chooses the device the same way as Set but builds no setting lists. It enables
        /// button_ClearTagStats before the dialog opens, whatever the request's outcome.
        /// </summary>
        private  void ButtonRfidConfigGet_Click(object sender, EventArgs e)     //get
        {
            if (SelectedDevices.Count > 0)
            {
                for (int i = 0; i < SelectedDevices.Count; i++)
                {
                    string interfacetyp = SelectedDevices[i].Cells["Column_Interface"].Tag.ToString();
                    if (interfacetyp == "NET")         //網路
                    { InterfaceTyp = 1; index = i; break; }
                    else if (interfacetyp == "USB")    //USB
                    { InterfaceTyp = 2; index = i; break; }
                }
                if (InterfaceTyp == 0)                 //沒順利判斷出連線方式直接結束
                    return;

                if (InterfaceTyp == 1)    //網路
                {
                    SortedList args = new SortedList();
                    string str1 = SelectedDevices[index].Cells["Column_Interface_Info"].Value.ToString();
                    if (str1 == "")
                        return;
                    args.Add("IP", str1);
                    string Command = "!PTR_SETUP\r\n" +
                                              "UPMC\r\n" +
                                              "{ \"Command\": \"Sys.Info\", \"From\": \"1000\", \"TrackNo\": \"init\" }\r\n" +
                                              "PTR_END\r\n";
                    args.Add("Command", Command);
                    // The button is enabled only after the IP check passes, so an empty IP leaves
                    // it as it was.
                    button_ClearTagStats.Enabled = true;
                    timeWaitingDialog_BGWorker = new TimeWaitingDialog_BGWorker();
                    timeWaitingDialog_BGWorker.setDoWork(new DoWorkEventHandler(bw_DoWork_Sendcommand_Network));
                    timeWaitingDialog_BGWorker.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(bw_DoWork_SendcommandCompleted_Network));
                    timeWaitingDialog_BGWorker.setLabelText(Global.language_data["Please wait as this may take a few seconds..."].ToString());
                    timeWaitingDialog_BGWorker.setArgs(args);
                    timeWaitingDialog_BGWorker.StartPosition = FormStartPosition.CenterParent;
                    timeWaitingDialog_BGWorker.ShowDialog();
                }
                else     //序列埠
                {
                    // As in Set, ll ends up as SelectedDevices itself rather than a copy.
                    List<DataGridViewRow> ll = new List<DataGridViewRow>();
                    // 選擇裝置
                    ll = SelectedDevices;

                    SortedList args = new SortedList();
                    args.Add("SelectedRow", ll);

                    string Command = "!PTR_SETUP\r\n" +
                                  "UPMC\r\n" +
                                  "{ \"Command\": \"Sys.Info\", \"From\": \"1000\", \"TrackNo\": \"init\" }\r\n" +
                                  "PTR_END\r\n";
                    args.Add("Command", Command);

                    // USB Get enables the button unconditionally, then starts the dialog with the
                    // bw_DoWork_Sendcommand handler pair.
                    button_ClearTagStats.Enabled = true;
                    timeWaitingDialog_BGWorker = new TimeWaitingDialog_BGWorker();
                    timeWaitingDialog_BGWorker.setDoWork(new DoWorkEventHandler(bw_DoWork_Sendcommand));
                    timeWaitingDialog_BGWorker.setRunWorkerCompleted(new RunWorkerCompletedEventHandler(bw_DoWork_SendcommandCompleted));
                    timeWaitingDialog_BGWorker.setLabelText(Global.language_data["Please wait as this may take a few seconds..."].ToString());
                    timeWaitingDialog_BGWorker.setArgs(args);
                    timeWaitingDialog_BGWorker.StartPosition = FormStartPosition.CenterParent;
                    timeWaitingDialog_BGWorker.ShowDialog();
                }

            }
        }
    }
}
