namespace VELSANIX.ConfigFunction
{
    public partial class RFID_Configuration : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {

            this.ButtonRfidConfigSet = new System.Windows.Forms.Button();
            this.ButtonRfidConfigGet = new System.Windows.Forms.Button();
            //Statistics
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.textBox_RFIDReaderHW = new System.Windows.Forms.TextBox();
            this.textBox_RFIDReaderFW = new System.Windows.Forms.TextBox();
            this.textBox_RFIDTagsFail = new System.Windows.Forms.TextBox();
            this.textBox_LockTagsFail = new System.Windows.Forms.TextBox();
            this.textBox_ReadTagsFail = new System.Windows.Forms.TextBox();
            this.textBox_WriteTagsFail = new System.Windows.Forms.TextBox();
            this.textBox_RFIDTagsPassed = new System.Windows.Forms.TextBox();
            this.label_RFIDReaderHW = new System.Windows.Forms.Label();
            this.label_RFIDReaderFW = new System.Windows.Forms.Label();
            this.label_RFIDTagsFail = new System.Windows.Forms.Label();
            this.label_LockTagsFail = new System.Windows.Forms.Label();
            this.label_ReadTagsFail = new System.Windows.Forms.Label();
            this.label_WriteTagsFail = new System.Windows.Forms.Label();
            this.label_RfidTagsPassed = new System.Windows.Forms.Label();
            //Diagnostics
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.textBox_TagPC = new System.Windows.Forms.TextBox();
            this.textBox_SiliconName = new System.Windows.Forms.TextBox();
            this.textBox_TagID = new System.Windows.Forms.TextBox();
            this.label_TagPC = new System.Windows.Forms.Label();
            this.label_SiliconName = new System.Windows.Forms.Label();
            this.label_TagID = new System.Windows.Forms.Label();
            //Profiling  Tools
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.label_TotalDistance_Unit_Inch = new System.Windows.Forms.Label();
            this.comboBox_TotalDistance_Inch = new System.Windows.Forms.ComboBox();
            this.label_TotalDistance_Inch = new System.Windows.Forms.Label();
            this.label_StepSize_Inch_Unit = new System.Windows.Forms.Label();
            this.comboBox_StepSize_Inch = new System.Windows.Forms.ComboBox();
            this.label_StepSize_Inch = new System.Windows.Forms.Label();
            this.LabelUnit_20 = new System.Windows.Forms.Label();
            this.comboBox_TotalDistance = new System.Windows.Forms.ComboBox();
            this.label_TotalDistance = new System.Windows.Forms.Label();
            this.LabelUnit_19 = new System.Windows.Forms.Label();
            this.comboBox_StepSize = new System.Windows.Forms.ComboBox();
            this.label_StepSize = new System.Windows.Forms.Label();
            this.comboBox_SeekTOF = new System.Windows.Forms.ComboBox();
            this.label_SeekTOF = new System.Windows.Forms.Label();
            //Calibration Parameters
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.textBox_ReadPowerCal = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_WritePowerCal = new System.Windows.Forms.TextBox();
            this.textBox_MoveToEncode = new System.Windows.Forms.TextBox();
            this.textBox_MoveToEncode_Inch = new System.Windows.Forms.TextBox();
            this.textBox_TagPosition = new System.Windows.Forms.TextBox();
            this.textBox_TagPosition_Inch = new System.Windows.Forms.TextBox();
            this.label_EncodeEarlyWrite_Unit_Inch = new System.Windows.Forms.Label();
            this.comboBox_EncodeEarlyWrite_Inch = new System.Windows.Forms.ComboBox();
            this.label_EncodeEarlyWrite_Inch = new System.Windows.Forms.Label();
            this.label_TagPosAdjust_Unit_Inch = new System.Windows.Forms.Label();
            this.comboBox_TagPosAdjust_Inch = new System.Windows.Forms.ComboBox();
            this.label_TagPosAdjust_Inch = new System.Windows.Forms.Label();
            this.label_MoveToEncode_Unit_Inch = new System.Windows.Forms.Label();
            this.label_MoveToEncode_Inch = new System.Windows.Forms.Label();
            this.label_TagPosition_Unit_Inch = new System.Windows.Forms.Label();
            this.label_TagPosition_Inch = new System.Windows.Forms.Label();
            this.label_SpeedWhileEncode_Unit_Inch = new System.Windows.Forms.Label();
            this.comboBox_SpeedWhileEncode_Inch = new System.Windows.Forms.ComboBox();
            this.label_SpeedWhileEncode_Inch = new System.Windows.Forms.Label();
            this.comboBox_ReadPowerUsed = new System.Windows.Forms.ComboBox();
            this.label_ReadPowerUsed = new System.Windows.Forms.Label();
            this.label_WritePowerCal = new System.Windows.Forms.Label();
            this.comboBox_WritePowerUsed = new System.Windows.Forms.ComboBox();
            this.label_WritePowerUsed = new System.Windows.Forms.Label();
            this.LabelUnit_18 = new System.Windows.Forms.Label();
            this.comboBox_EncodeEarlyWrite = new System.Windows.Forms.ComboBox();
            this.label_EncodeEarlyWrite = new System.Windows.Forms.Label();
            this.LabelUnit_17 = new System.Windows.Forms.Label();
            this.comboBox_TagPosAdjust = new System.Windows.Forms.ComboBox();
            this.label_TagPosAdjust = new System.Windows.Forms.Label();
            this.LabelUnit_16 = new System.Windows.Forms.Label();
            this.label_MoveToEncode = new System.Windows.Forms.Label();
            this.LabelUnit_15 = new System.Windows.Forms.Label();
            this.label_TagPosition = new System.Windows.Forms.Label();
            this.LabelUnit_14 = new System.Windows.Forms.Label();
            this.comboBox_SpeedWhileEncode = new System.Windows.Forms.ComboBox();
            this.label_SpeedWhileEncode = new System.Windows.Forms.Label();
            this.comboBox_OperationOrder = new System.Windows.Forms.ComboBox();
            this.label_OperationOrder = new System.Windows.Forms.Label();
            //Tag Calibration
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.textBox_EndPosition = new System.Windows.Forms.TextBox();
            this.textBox_StartPosition = new System.Windows.Forms.TextBox();
            this.textBox_EndPosition_Inch = new System.Windows.Forms.TextBox();
            this.textBox_StartPosition_Inch = new System.Windows.Forms.TextBox();
            this.label_EndPosition_Unit_Inch = new System.Windows.Forms.Label();
            this.label_StartPosition_Unit_Inch = new System.Windows.Forms.Label();
            this.label_StartPosition_Inch = new System.Windows.Forms.Label();
            this.label_EndPosition_Inch = new System.Windows.Forms.Label();
            this.LabelUnit13 = new System.Windows.Forms.Label();
            this.LabelUnit12 = new System.Windows.Forms.Label();
            this.comboBox_EarlyWrite = new System.Windows.Forms.ComboBox();
            this.label_EarlyWrite = new System.Windows.Forms.Label();
            this.label_StartPosition = new System.Windows.Forms.Label();
            this.comboBox_TestDataField = new System.Windows.Forms.ComboBox();
            this.label_TestDataField = new System.Windows.Forms.Label();
            this.comboBox_TestDataLength = new System.Windows.Forms.ComboBox();
            this.label_TestDataLength = new System.Windows.Forms.Label();
            this.label_EndPosition = new System.Windows.Forms.Label();
            //Control
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.comboBox_OverstrikeStyle = new System.Windows.Forms.ComboBox();
            this.label_OverstrikeStyle = new System.Windows.Forms.Label();
            this.comboBox_MaxRetryError = new System.Windows.Forms.ComboBox();
            this.label_MaxRetryError = new System.Windows.Forms.Label();
            this.comboBox_NonRFIDWarning = new System.Windows.Forms.ComboBox();
            this.label_NonRFIDWarning = new System.Windows.Forms.Label();
            this.comboBox_LabelRetry = new System.Windows.Forms.ComboBox();
            this.label_LabelRetry = new System.Windows.Forms.Label();
            this.comboBox_AutoIDMgrRpt = new System.Windows.Forms.ComboBox();
            this.label_AutoIDMgrRpt = new System.Windows.Forms.Label();
            this.comboBox_ErrorHandling = new System.Windows.Forms.ComboBox();
            this.label_ErrorHandling = new System.Windows.Forms.Label();
            this.comboBox_RFIDActive = new System.Windows.Forms.ComboBox();
            this.label_RFID_Active = new System.Windows.Forms.Label();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            //RFID Chip Params
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.button_ClearTagStats = new System.Windows.Forms.Button();
            this.textBox_ESC_SP_Max = new System.Windows.Forms.TextBox();
            this.textBox_ESC_SP_Min = new System.Windows.Forms.TextBox();
            this.textBox_AdjUSRLen = new System.Windows.Forms.TextBox();
            this.textBox_UsrSize = new System.Windows.Forms.TextBox();
            this.label_EPCSPMax = new System.Windows.Forms.Label();
            this.label_EPCSPMin = new System.Windows.Forms.Label();
            this.comboBox_AdjustedEPCLen = new System.Windows.Forms.ComboBox();
            this.label_AdjustedEPCLen = new System.Windows.Forms.Label();
            this.label_AdjustedUSRLen = new System.Windows.Forms.Label();
            this.comboBox_TagLength = new System.Windows.Forms.ComboBox();
            this.label_TagLength = new System.Windows.Forms.Label();
            this.comboBox_TIDSize = new System.Windows.Forms.ComboBox();
            this.label_TIDSize = new System.Windows.Forms.Label();
            this.label_USRSize = new System.Windows.Forms.Label();
            this.tabPage16.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.SuspendLayout();

            // 
            // ButtonRfidConfigSet 
            // 
            this.ButtonRfidConfigSet.AutoEllipsis = true;
            this.ButtonRfidConfigSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRfidConfigSet.Location = new System.Drawing.Point(554, 419);
            this.ButtonRfidConfigSet.Name = "ButtonRfidConfigSet";
            this.ButtonRfidConfigSet.Size = new System.Drawing.Size(80, 30);
            this.ButtonRfidConfigSet.TabIndex = 123;
            this.ButtonRfidConfigSet.Text = "Set";
            this.ButtonRfidConfigSet.UseVisualStyleBackColor = true;
            this.ButtonRfidConfigSet.Click += new System.EventHandler(this.ButtonRfidConfigSet_Click);
            // 
            // ButtonRfidConfigGet 
            // 
            this.ButtonRfidConfigGet.AutoEllipsis = true;
            this.ButtonRfidConfigGet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRfidConfigGet.Location = new System.Drawing.Point(640, 419);
            this.ButtonRfidConfigGet.Name = "ButtonRfidConfigGet";
            this.ButtonRfidConfigGet.Size = new System.Drawing.Size(80, 30);
            this.ButtonRfidConfigGet.TabIndex = 122;
            this.ButtonRfidConfigGet.Text = "Get";
            this.ButtonRfidConfigGet.UseVisualStyleBackColor = true;
            this.ButtonRfidConfigGet.Click += new System.EventHandler(this.ButtonRfidConfigGet_Click);
            // 
            // tabPage16 
            // 
            this.tabPage16.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage16.Controls.Add(this.textBox_RFIDReaderHW);
            this.tabPage16.Controls.Add(this.textBox_RFIDReaderFW);
            this.tabPage16.Controls.Add(this.textBox_RFIDTagsFail);
            this.tabPage16.Controls.Add(this.textBox_LockTagsFail);
            this.tabPage16.Controls.Add(this.textBox_ReadTagsFail);
            this.tabPage16.Controls.Add(this.textBox_WriteTagsFail);
            this.tabPage16.Controls.Add(this.textBox_RFIDTagsPassed);
            this.tabPage16.Controls.Add(this.label_RFIDReaderHW);
            this.tabPage16.Controls.Add(this.label_RFIDReaderFW);
            this.tabPage16.Controls.Add(this.label_RFIDTagsFail);
            this.tabPage16.Controls.Add(this.label_LockTagsFail);
            this.tabPage16.Controls.Add(this.label_ReadTagsFail);
            this.tabPage16.Controls.Add(this.label_WriteTagsFail);
            this.tabPage16.Controls.Add(this.label_RfidTagsPassed);
            this.tabPage16.Location = new System.Drawing.Point(4, 24);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage16.Size = new System.Drawing.Size(703, 373);
            this.tabPage16.TabIndex = 6;
            this.tabPage16.Text = "Statistics";
            // 
            // textBox_RFIDReaderHW 
            // 
            this.textBox_RFIDReaderHW.Location = new System.Drawing.Point(190, 198);
            this.textBox_RFIDReaderHW.Name = "textBox_RFIDReaderHW";
            this.textBox_RFIDReaderHW.ReadOnly = true;
            this.textBox_RFIDReaderHW.Size = new System.Drawing.Size(157, 21);
            this.textBox_RFIDReaderHW.TabIndex = 25;
            // 
            // textBox_RFIDReaderFW 
            // 
            this.textBox_RFIDReaderFW.Location = new System.Drawing.Point(189, 165);
            this.textBox_RFIDReaderFW.Name = "textBox_RFIDReaderFW";
            this.textBox_RFIDReaderFW.ReadOnly = true;
            this.textBox_RFIDReaderFW.Size = new System.Drawing.Size(158, 21);
            this.textBox_RFIDReaderFW.TabIndex = 23;
            // 
            // textBox_RFIDTagsFail 
            // 
            this.textBox_RFIDTagsFail.Location = new System.Drawing.Point(189, 134);
            this.textBox_RFIDTagsFail.Name = "textBox_RFIDTagsFail";
            this.textBox_RFIDTagsFail.ReadOnly = true;
            this.textBox_RFIDTagsFail.Size = new System.Drawing.Size(158, 21);
            this.textBox_RFIDTagsFail.TabIndex = 21;
            // 
            // textBox_LockTagsFail 
            // 
            this.textBox_LockTagsFail.Location = new System.Drawing.Point(189, 104);
            this.textBox_LockTagsFail.Name = "textBox_LockTagsFail";
            this.textBox_LockTagsFail.ReadOnly = true;
            this.textBox_LockTagsFail.Size = new System.Drawing.Size(158, 21);
            this.textBox_LockTagsFail.TabIndex = 19;
            // 
            // textBox_ReadTagsFail 
            // 
            this.textBox_ReadTagsFail.Location = new System.Drawing.Point(189, 73);
            this.textBox_ReadTagsFail.Name = "textBox_ReadTagsFail";
            this.textBox_ReadTagsFail.ReadOnly = true;
            this.textBox_ReadTagsFail.Size = new System.Drawing.Size(158, 21);
            this.textBox_ReadTagsFail.TabIndex = 17;
            // 
            // textBox_WriteTagsFail 
            // 
            this.textBox_WriteTagsFail.Location = new System.Drawing.Point(189, 44);
            this.textBox_WriteTagsFail.Name = "textBox_WriteTagsFail";
            this.textBox_WriteTagsFail.ReadOnly = true;
            this.textBox_WriteTagsFail.Size = new System.Drawing.Size(158, 21);
            this.textBox_WriteTagsFail.TabIndex = 15;
            // 
            // textBox_RFIDTagsPassed 
            // 
            this.textBox_RFIDTagsPassed.Location = new System.Drawing.Point(189, 15);
            this.textBox_RFIDTagsPassed.Name = "textBox_RFIDTagsPassed";
            this.textBox_RFIDTagsPassed.ReadOnly = true;
            this.textBox_RFIDTagsPassed.Size = new System.Drawing.Size(158, 21);
            this.textBox_RFIDTagsPassed.TabIndex = 13;
            // 
            // label_RFIDReaderHW 
            // 
            this.label_RFIDReaderHW.AutoSize = true;
            this.label_RFIDReaderHW.Location = new System.Drawing.Point(6, 201);
            this.label_RFIDReaderHW.Name = "label_RFIDReaderHW";
            this.label_RFIDReaderHW.Size = new System.Drawing.Size(108, 15);
            this.label_RFIDReaderHW.TabIndex = 24;
            this.label_RFIDReaderHW.Text = "RFID Reader H/W:";
            // 
            // label_RFIDReaderFW 
            // 
            this.label_RFIDReaderFW.AutoSize = true;
            this.label_RFIDReaderFW.Location = new System.Drawing.Point(5, 168);
            this.label_RFIDReaderFW.Name = "label_RFIDReaderFW";
            this.label_RFIDReaderFW.Size = new System.Drawing.Size(106, 15);
            this.label_RFIDReaderFW.TabIndex = 22;
            this.label_RFIDReaderFW.Text = "RFID Reader F/W:";
            // 
            // label_RFIDTagsFail 
            // 
            this.label_RFIDTagsFail.AutoSize = true;
            this.label_RFIDTagsFail.Location = new System.Drawing.Point(5, 137);
            this.label_RFIDTagsFail.Name = "label_RFIDTagsFail";
            this.label_RFIDTagsFail.Size = new System.Drawing.Size(91, 15);
            this.label_RFIDTagsFail.TabIndex = 20;
            this.label_RFIDTagsFail.Text = "RFID Tags Fail:";
            // 
            // label_LockTagsFail 
            // 
            this.label_LockTagsFail.AutoSize = true;
            this.label_LockTagsFail.Location = new System.Drawing.Point(5, 107);
            this.label_LockTagsFail.Name = "label_LockTagsFail";
            this.label_LockTagsFail.Size = new System.Drawing.Size(89, 15);
            this.label_LockTagsFail.TabIndex = 18;
            this.label_LockTagsFail.Text = "Lock Tags Fail:";
            // 
            // label_ReadTagsFail 
            // 
            this.label_ReadTagsFail.AutoSize = true;
            this.label_ReadTagsFail.Location = new System.Drawing.Point(5, 76);
            this.label_ReadTagsFail.Name = "label_ReadTagsFail";
            this.label_ReadTagsFail.Size = new System.Drawing.Size(93, 15);
            this.label_ReadTagsFail.TabIndex = 16;
            this.label_ReadTagsFail.Text = "Read Tags Fail:";
            // 
            // label_WriteTagsFail 
            // 
            this.label_WriteTagsFail.AutoSize = true;
            this.label_WriteTagsFail.Location = new System.Drawing.Point(5, 47);
            this.label_WriteTagsFail.Name = "label_WriteTagsFail";
            this.label_WriteTagsFail.Size = new System.Drawing.Size(91, 15);
            this.label_WriteTagsFail.TabIndex = 14;
            this.label_WriteTagsFail.Text = "Write Tags Fail:";
            // 
            // label_RfidTagsPassed 
            // 
            this.label_RfidTagsPassed.AutoSize = true;
            this.label_RfidTagsPassed.Location = new System.Drawing.Point(5, 18);
            this.label_RfidTagsPassed.Name = "label_RfidTagsPassed";
            this.label_RfidTagsPassed.Size = new System.Drawing.Size(114, 15);
            this.label_RfidTagsPassed.TabIndex = 12;
            this.label_RfidTagsPassed.Text = "RFID Tags Passed:";
            // 
            // tabPage15 
            // 
            this.tabPage15.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage15.Controls.Add(this.textBox_TagPC);
            this.tabPage15.Controls.Add(this.textBox_SiliconName);
            this.tabPage15.Controls.Add(this.textBox_TagID);
            this.tabPage15.Controls.Add(this.label_TagPC);
            this.tabPage15.Controls.Add(this.label_SiliconName);
            this.tabPage15.Controls.Add(this.label_TagID);
            this.tabPage15.Location = new System.Drawing.Point(4, 24);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(703, 373);
            this.tabPage15.TabIndex = 5;
            this.tabPage15.Text = "Diagnostics";
            // 
            // textBox_TagPC 
            // 
            this.textBox_TagPC.Location = new System.Drawing.Point(189, 73);
            this.textBox_TagPC.Name = "textBox_TagPC";
            this.textBox_TagPC.ReadOnly = true;
            this.textBox_TagPC.Size = new System.Drawing.Size(158, 21);
            this.textBox_TagPC.TabIndex = 14;
            // 
            // textBox_SiliconName 
            // 
            this.textBox_SiliconName.Location = new System.Drawing.Point(189, 43);
            this.textBox_SiliconName.Name = "textBox_SiliconName";
            this.textBox_SiliconName.ReadOnly = true;
            this.textBox_SiliconName.Size = new System.Drawing.Size(158, 21);
            this.textBox_SiliconName.TabIndex = 12;
            // 
            // textBox_TagID 
            // 
            this.textBox_TagID.Location = new System.Drawing.Point(189, 15);
            this.textBox_TagID.Name = "textBox_TagID";
            this.textBox_TagID.ReadOnly = true;
            this.textBox_TagID.Size = new System.Drawing.Size(158, 21);
            this.textBox_TagID.TabIndex = 11;
            // 
            // label_TagPC 
            // 
            this.label_TagPC.AutoSize = true;
            this.label_TagPC.Location = new System.Drawing.Point(5, 79);
            this.label_TagPC.Name = "label_TagPC";
            this.label_TagPC.Size = new System.Drawing.Size(50, 15);
            this.label_TagPC.TabIndex = 13;
            this.label_TagPC.Text = "Tag PC:";
            // 
            // label_SiliconName 
            // 
            this.label_SiliconName.AutoSize = true;
            this.label_SiliconName.Location = new System.Drawing.Point(5, 48);
            this.label_SiliconName.Name = "label_SiliconName";
            this.label_SiliconName.Size = new System.Drawing.Size(84, 15);
            this.label_SiliconName.TabIndex = 9;
            this.label_SiliconName.Text = "Silicon Name:";
            // 
            // label_TagID 
            // 
            this.label_TagID.AutoSize = true;
            this.label_TagID.Location = new System.Drawing.Point(5, 18);
            this.label_TagID.Name = "label_TagID";
            this.label_TagID.Size = new System.Drawing.Size(45, 15);
            this.label_TagID.TabIndex = 7;
            this.label_TagID.Text = "Tag ID:";
            // 
            // tabPage14 
            // 
            this.tabPage14.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage14.Controls.Add(this.label_TotalDistance_Unit_Inch);
            this.tabPage14.Controls.Add(this.comboBox_TotalDistance_Inch);
            this.tabPage14.Controls.Add(this.label_TotalDistance_Inch);
            this.tabPage14.Controls.Add(this.label_StepSize_Inch_Unit);
            this.tabPage14.Controls.Add(this.comboBox_StepSize_Inch);
            this.tabPage14.Controls.Add(this.label_StepSize_Inch);
            this.tabPage14.Controls.Add(this.LabelUnit_20);
            this.tabPage14.Controls.Add(this.comboBox_TotalDistance);
            this.tabPage14.Controls.Add(this.label_TotalDistance);
            this.tabPage14.Controls.Add(this.LabelUnit_19);
            this.tabPage14.Controls.Add(this.comboBox_StepSize);
            this.tabPage14.Controls.Add(this.label_StepSize);
            this.tabPage14.Controls.Add(this.comboBox_SeekTOF);
            this.tabPage14.Controls.Add(this.label_SeekTOF);
            this.tabPage14.Location = new System.Drawing.Point(4, 24);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(703, 373);
            this.tabPage14.TabIndex = 4;
            this.tabPage14.Text = "Profiling Tools";
            // 
            // label_TotalDistance_Unit_Inch 
            // 
            this.label_TotalDistance_Unit_Inch.AutoEllipsis = true;
            this.label_TotalDistance_Unit_Inch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TotalDistance_Unit_Inch.Location = new System.Drawing.Point(267, 82);
            this.label_TotalDistance_Unit_Inch.Name = "label_TotalDistance_Unit_Inch";
            this.label_TotalDistance_Unit_Inch.Size = new System.Drawing.Size(45, 15);
            this.label_TotalDistance_Unit_Inch.TabIndex = 54;
            this.label_TotalDistance_Unit_Inch.Text = "inch";
            // 
            // comboBox_TotalDistance_Inch 
            // 
            this.comboBox_TotalDistance_Inch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TotalDistance_Inch.FormattingEnabled = true;
            this.comboBox_TotalDistance_Inch.Items.AddRange(new object[] {" "});
            this.comboBox_TotalDistance_Inch.Location = new System.Drawing.Point(163, 77);
            this.comboBox_TotalDistance_Inch.Name = "comboBox_TotalDistance_Inch";
            this.comboBox_TotalDistance_Inch.Size = new System.Drawing.Size(97, 23);
            this.comboBox_TotalDistance_Inch.TabIndex = 53;
            // 
            // label_TotalDistance_Inch 
            // 
            this.label_TotalDistance_Inch.AutoSize = true;
            this.label_TotalDistance_Inch.Location = new System.Drawing.Point(5, 81);
            this.label_TotalDistance_Inch.Name = "label_TotalDistance_Inch";
            this.label_TotalDistance_Inch.Size = new System.Drawing.Size(88, 15);
            this.label_TotalDistance_Inch.TabIndex = 52;
            this.label_TotalDistance_Inch.Text = "Total Distance:";
            // 
            // label_StepSize_Inch_Unit 
            // 
            this.label_StepSize_Inch_Unit.AutoEllipsis = true;
            this.label_StepSize_Inch_Unit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_StepSize_Inch_Unit.Location = new System.Drawing.Point(267, 49);
            this.label_StepSize_Inch_Unit.Name = "label_StepSize_Inch_Unit";
            this.label_StepSize_Inch_Unit.Size = new System.Drawing.Size(45, 15);
            this.label_StepSize_Inch_Unit.TabIndex = 51;
            this.label_StepSize_Inch_Unit.Text = "inch";
            // 
            // comboBox_StepSize_Inch 
            // 
            this.comboBox_StepSize_Inch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StepSize_Inch.FormattingEnabled = true;
            this.comboBox_StepSize_Inch.Items.AddRange(new object[] {" ", "0.05", "0.1"});
            this.comboBox_StepSize_Inch.Location = new System.Drawing.Point(163, 44);
            this.comboBox_StepSize_Inch.Name = "comboBox_StepSize_Inch";
            this.comboBox_StepSize_Inch.Size = new System.Drawing.Size(97, 23);
            this.comboBox_StepSize_Inch.TabIndex = 50;
            // 
            // label_StepSize_Inch 
            // 
            this.label_StepSize_Inch.AutoSize = true;
            this.label_StepSize_Inch.Location = new System.Drawing.Point(5, 48);
            this.label_StepSize_Inch.Name = "label_StepSize_Inch";
            this.label_StepSize_Inch.Size = new System.Drawing.Size(61, 15);
            this.label_StepSize_Inch.TabIndex = 49;
            this.label_StepSize_Inch.Text = "Step Size:";
            // 
            // LabelUnit_20 
            // 
            this.LabelUnit_20.AutoEllipsis = true;
            this.LabelUnit_20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit_20.Location = new System.Drawing.Point(267, 148);
            this.LabelUnit_20.Name = "LabelUnit_20";
            this.LabelUnit_20.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit_20.TabIndex = 46;
            this.LabelUnit_20.Text = "mm";
            this.LabelUnit_20.Visible = false;
            // 
            // comboBox_TotalDistance 
            // 
            this.comboBox_TotalDistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TotalDistance.FormattingEnabled = true;
            this.comboBox_TotalDistance.Items.AddRange(new object[] {" "});
            this.comboBox_TotalDistance.Location = new System.Drawing.Point(163, 143);
            this.comboBox_TotalDistance.Name = "comboBox_TotalDistance";
            this.comboBox_TotalDistance.Size = new System.Drawing.Size(97, 23);
            this.comboBox_TotalDistance.TabIndex = 45;
            this.comboBox_TotalDistance.Visible = false;
            // 
            // label_TotalDistance 
            // 
            this.label_TotalDistance.AutoSize = true;
            this.label_TotalDistance.Location = new System.Drawing.Point(5, 147);
            this.label_TotalDistance.Name = "label_TotalDistance";
            this.label_TotalDistance.Size = new System.Drawing.Size(88, 15);
            this.label_TotalDistance.TabIndex = 44;
            this.label_TotalDistance.Text = "Total Distance:";
            this.label_TotalDistance.Visible = false;
            // 
            // LabelUnit_19 
            // 
            this.LabelUnit_19.AutoEllipsis = true;
            this.LabelUnit_19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit_19.Location = new System.Drawing.Point(267, 115);
            this.LabelUnit_19.Name = "LabelUnit_19";
            this.LabelUnit_19.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit_19.TabIndex = 43;
            this.LabelUnit_19.Text = "mm";
            this.LabelUnit_19.Visible = false;
            // 
            // comboBox_StepSize 
            // 
            this.comboBox_StepSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StepSize.FormattingEnabled = true;
            this.comboBox_StepSize.Items.AddRange(new object[] {" ", "1.27", "2.54"});
            this.comboBox_StepSize.Location = new System.Drawing.Point(163, 110);
            this.comboBox_StepSize.Name = "comboBox_StepSize";
            this.comboBox_StepSize.Size = new System.Drawing.Size(97, 23);
            this.comboBox_StepSize.TabIndex = 13;
            this.comboBox_StepSize.Visible = false;
            // 
            // label_StepSize 
            // 
            this.label_StepSize.AutoSize = true;
            this.label_StepSize.Location = new System.Drawing.Point(5, 114);
            this.label_StepSize.Name = "label_StepSize";
            this.label_StepSize.Size = new System.Drawing.Size(61, 15);
            this.label_StepSize.TabIndex = 12;
            this.label_StepSize.Text = "Step Size:";
            this.label_StepSize.Visible = false;
            // 
            // comboBox_SeekTOF 
            // 
            this.comboBox_SeekTOF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SeekTOF.FormattingEnabled = true;
            this.comboBox_SeekTOF.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_SeekTOF.Items.AddRange(new object[] {" "});
            this.comboBox_SeekTOF.Location = new System.Drawing.Point(163, 13);
            this.comboBox_SeekTOF.Name = "comboBox_SeekTOF";
            this.comboBox_SeekTOF.Size = new System.Drawing.Size(97, 23);
            this.comboBox_SeekTOF.TabIndex = 11;
            // 
            // label_SeekTOF 
            // 
            this.label_SeekTOF.AutoSize = true;
            this.label_SeekTOF.Location = new System.Drawing.Point(5, 17);
            this.label_SeekTOF.Name = "label_SeekTOF";
            this.label_SeekTOF.Size = new System.Drawing.Size(64, 15);
            this.label_SeekTOF.TabIndex = 10;
            this.label_SeekTOF.Text = "Seek TOF:";
            // 
            // tabPage12 
            // 
            this.tabPage12.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage12.Controls.Add(this.textBox_ReadPowerCal);
            this.tabPage12.Controls.Add(this.label1);
            this.tabPage12.Controls.Add(this.textBox_WritePowerCal);
            this.tabPage12.Controls.Add(this.textBox_MoveToEncode);
            this.tabPage12.Controls.Add(this.textBox_MoveToEncode_Inch);
            this.tabPage12.Controls.Add(this.textBox_TagPosition);
            this.tabPage12.Controls.Add(this.textBox_TagPosition_Inch);
            this.tabPage12.Controls.Add(this.label_EncodeEarlyWrite_Unit_Inch);
            this.tabPage12.Controls.Add(this.comboBox_EncodeEarlyWrite_Inch);
            this.tabPage12.Controls.Add(this.label_EncodeEarlyWrite_Inch);
            this.tabPage12.Controls.Add(this.label_TagPosAdjust_Unit_Inch);
            this.tabPage12.Controls.Add(this.comboBox_TagPosAdjust_Inch);
            this.tabPage12.Controls.Add(this.label_TagPosAdjust_Inch);
            this.tabPage12.Controls.Add(this.label_MoveToEncode_Unit_Inch);
            this.tabPage12.Controls.Add(this.label_MoveToEncode_Inch);
            this.tabPage12.Controls.Add(this.label_TagPosition_Unit_Inch);
            this.tabPage12.Controls.Add(this.label_TagPosition_Inch);
            this.tabPage12.Controls.Add(this.label_SpeedWhileEncode_Unit_Inch);
            this.tabPage12.Controls.Add(this.comboBox_SpeedWhileEncode_Inch);
            this.tabPage12.Controls.Add(this.label_SpeedWhileEncode_Inch);
            this.tabPage12.Controls.Add(this.comboBox_ReadPowerUsed);
            this.tabPage12.Controls.Add(this.label_ReadPowerUsed);
            this.tabPage12.Controls.Add(this.label_WritePowerCal);
            this.tabPage12.Controls.Add(this.comboBox_WritePowerUsed);
            this.tabPage12.Controls.Add(this.label_WritePowerUsed);
            this.tabPage12.Controls.Add(this.LabelUnit_18);
            this.tabPage12.Controls.Add(this.comboBox_EncodeEarlyWrite);
            this.tabPage12.Controls.Add(this.label_EncodeEarlyWrite);
            this.tabPage12.Controls.Add(this.LabelUnit_17);
            this.tabPage12.Controls.Add(this.comboBox_TagPosAdjust);
            this.tabPage12.Controls.Add(this.label_TagPosAdjust);
            this.tabPage12.Controls.Add(this.LabelUnit_16);
            this.tabPage12.Controls.Add(this.label_MoveToEncode);
            this.tabPage12.Controls.Add(this.LabelUnit_15);
            this.tabPage12.Controls.Add(this.label_TagPosition);
            this.tabPage12.Controls.Add(this.LabelUnit_14);
            this.tabPage12.Controls.Add(this.comboBox_SpeedWhileEncode);
            this.tabPage12.Controls.Add(this.label_SpeedWhileEncode);
            this.tabPage12.Controls.Add(this.comboBox_OperationOrder);
            this.tabPage12.Controls.Add(this.label_OperationOrder);
            this.tabPage12.Location = new System.Drawing.Point(4, 24);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(703, 373);
            this.tabPage12.TabIndex = 2;
            this.tabPage12.Text = "Calibration Params";
            // 
            // textBox_ReadPowerCal 
            // 
            this.textBox_ReadPowerCal.Location = new System.Drawing.Point(531, 90);
            this.textBox_ReadPowerCal.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_ReadPowerCal.Name = "textBox_ReadPowerCal";
            this.textBox_ReadPowerCal.ReadOnly = true;
            this.textBox_ReadPowerCal.Size = new System.Drawing.Size(97, 21);
            this.textBox_ReadPowerCal.TabIndex = 74;
            // 
            // label1 
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(381, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.TabIndex = 73;
            this.label1.Text = "Read Power Cal:";
            // 
            // textBox_WritePowerCal 
            // 
            this.textBox_WritePowerCal.Location = new System.Drawing.Point(531, 39);
            this.textBox_WritePowerCal.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_WritePowerCal.Name = "textBox_WritePowerCal";
            this.textBox_WritePowerCal.ReadOnly = true;
            this.textBox_WritePowerCal.Size = new System.Drawing.Size(97, 21);
            this.textBox_WritePowerCal.TabIndex = 72;
            // 
            // textBox_MoveToEncode 
            // 
            this.textBox_MoveToEncode.Location = new System.Drawing.Point(175, 91);
            this.textBox_MoveToEncode.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_MoveToEncode.Name = "textBox_MoveToEncode";
            this.textBox_MoveToEncode.ReadOnly = true;
            this.textBox_MoveToEncode.Size = new System.Drawing.Size(97, 21);
            this.textBox_MoveToEncode.TabIndex = 71;
            // 
            // textBox_MoveToEncode_Inch 
            // 
            this.textBox_MoveToEncode_Inch.Location = new System.Drawing.Point(175, 219);
            this.textBox_MoveToEncode_Inch.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_MoveToEncode_Inch.Name = "textBox_MoveToEncode_Inch";
            this.textBox_MoveToEncode_Inch.ReadOnly = true;
            this.textBox_MoveToEncode_Inch.Size = new System.Drawing.Size(97, 21);
            this.textBox_MoveToEncode_Inch.TabIndex = 70;
            // 
            // textBox_TagPosition 
            // 
            this.textBox_TagPosition.Location = new System.Drawing.Point(175, 65);
            this.textBox_TagPosition.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_TagPosition.Name = "textBox_TagPosition";
            this.textBox_TagPosition.ReadOnly = true;
            this.textBox_TagPosition.Size = new System.Drawing.Size(97, 21);
            this.textBox_TagPosition.TabIndex = 69;
            // 
            // textBox_TagPosition_Inch 
            // 
            this.textBox_TagPosition_Inch.Location = new System.Drawing.Point(175, 194);
            this.textBox_TagPosition_Inch.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_TagPosition_Inch.Name = "textBox_TagPosition_Inch";
            this.textBox_TagPosition_Inch.ReadOnly = true;
            this.textBox_TagPosition_Inch.Size = new System.Drawing.Size(97, 21);
            this.textBox_TagPosition_Inch.TabIndex = 68;
            // 
            // label_EncodeEarlyWrite_Unit_Inch 
            // 
            this.label_EncodeEarlyWrite_Unit_Inch.AutoEllipsis = true;
            this.label_EncodeEarlyWrite_Unit_Inch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_EncodeEarlyWrite_Unit_Inch.Location = new System.Drawing.Point(635, 145);
            this.label_EncodeEarlyWrite_Unit_Inch.Name = "label_EncodeEarlyWrite_Unit_Inch";
            this.label_EncodeEarlyWrite_Unit_Inch.Size = new System.Drawing.Size(45, 15);
            this.label_EncodeEarlyWrite_Unit_Inch.TabIndex = 67;
            this.label_EncodeEarlyWrite_Unit_Inch.Text = "inch";
            // 
            // comboBox_EncodeEarlyWrite_Inch 
            // 
            this.comboBox_EncodeEarlyWrite_Inch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EncodeEarlyWrite_Inch.FormattingEnabled = true;
            this.comboBox_EncodeEarlyWrite_Inch.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_EncodeEarlyWrite_Inch.Items.AddRange(new object[] {" "});
            this.comboBox_EncodeEarlyWrite_Inch.Location = new System.Drawing.Point(531, 141);
            this.comboBox_EncodeEarlyWrite_Inch.Name = "comboBox_EncodeEarlyWrite_Inch";
            this.comboBox_EncodeEarlyWrite_Inch.Size = new System.Drawing.Size(97, 23);
            this.comboBox_EncodeEarlyWrite_Inch.TabIndex = 66;
            // 
            // label_EncodeEarlyWrite_Inch 
            // 
            this.label_EncodeEarlyWrite_Inch.AutoSize = true;
            this.label_EncodeEarlyWrite_Inch.Location = new System.Drawing.Point(381, 145);
            this.label_EncodeEarlyWrite_Inch.Name = "label_EncodeEarlyWrite_Inch";
            this.label_EncodeEarlyWrite_Inch.Size = new System.Drawing.Size(68, 15);
            this.label_EncodeEarlyWrite_Inch.TabIndex = 65;
            this.label_EncodeEarlyWrite_Inch.Text = "Early Write:";
            // 
            // label_TagPosAdjust_Unit_Inch 
            // 
            this.label_TagPosAdjust_Unit_Inch.AutoEllipsis = true;
            this.label_TagPosAdjust_Unit_Inch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TagPosAdjust_Unit_Inch.Location = new System.Drawing.Point(636, 119);
            this.label_TagPosAdjust_Unit_Inch.Name = "label_TagPosAdjust_Unit_Inch";
            this.label_TagPosAdjust_Unit_Inch.Size = new System.Drawing.Size(45, 15);
            this.label_TagPosAdjust_Unit_Inch.TabIndex = 64;
            this.label_TagPosAdjust_Unit_Inch.Text = "inch";
            // 
            // comboBox_TagPosAdjust_Inch 
            // 
            this.comboBox_TagPosAdjust_Inch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TagPosAdjust_Inch.FormattingEnabled = true;
            this.comboBox_TagPosAdjust_Inch.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_TagPosAdjust_Inch.Items.AddRange(new object[] {" "});
            this.comboBox_TagPosAdjust_Inch.Location = new System.Drawing.Point(531, 115);
            this.comboBox_TagPosAdjust_Inch.Name = "comboBox_TagPosAdjust_Inch";
            this.comboBox_TagPosAdjust_Inch.Size = new System.Drawing.Size(97, 23);
            this.comboBox_TagPosAdjust_Inch.TabIndex = 63;
            // 
            // label_TagPosAdjust_Inch 
            // 
            this.label_TagPosAdjust_Inch.AutoSize = true;
            this.label_TagPosAdjust_Inch.Location = new System.Drawing.Point(379, 119);
            this.label_TagPosAdjust_Inch.Name = "label_TagPosAdjust_Inch";
            this.label_TagPosAdjust_Inch.Size = new System.Drawing.Size(91, 15);
            this.label_TagPosAdjust_Inch.TabIndex = 62;
            this.label_TagPosAdjust_Inch.Text = "Tag Pos Adjust:";
            // 
            // label_MoveToEncode_Unit_Inch 
            // 
            this.label_MoveToEncode_Unit_Inch.AutoEllipsis = true;
            this.label_MoveToEncode_Unit_Inch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MoveToEncode_Unit_Inch.Location = new System.Drawing.Point(275, 221);
            this.label_MoveToEncode_Unit_Inch.Name = "label_MoveToEncode_Unit_Inch";
            this.label_MoveToEncode_Unit_Inch.Size = new System.Drawing.Size(45, 15);
            this.label_MoveToEncode_Unit_Inch.TabIndex = 61;
            this.label_MoveToEncode_Unit_Inch.Text = "inch";
            // 
            // label_MoveToEncode_Inch 
            // 
            this.label_MoveToEncode_Inch.AutoSize = true;
            this.label_MoveToEncode_Inch.Location = new System.Drawing.Point(6, 223);
            this.label_MoveToEncode_Inch.Name = "label_MoveToEncode_Inch";
            this.label_MoveToEncode_Inch.Size = new System.Drawing.Size(96, 15);
            this.label_MoveToEncode_Inch.TabIndex = 59;
            this.label_MoveToEncode_Inch.Text = "Move to Encode:";
            // 
            // label_TagPosition_Unit_Inch 
            // 
            this.label_TagPosition_Unit_Inch.AutoEllipsis = true;
            this.label_TagPosition_Unit_Inch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TagPosition_Unit_Inch.Location = new System.Drawing.Point(275, 195);
            this.label_TagPosition_Unit_Inch.Name = "label_TagPosition_Unit_Inch";
            this.label_TagPosition_Unit_Inch.Size = new System.Drawing.Size(45, 15);
            this.label_TagPosition_Unit_Inch.TabIndex = 58;
            this.label_TagPosition_Unit_Inch.Text = "inch";
            // 
            // label_TagPosition_Inch 
            // 
            this.label_TagPosition_Inch.AutoSize = true;
            this.label_TagPosition_Inch.Location = new System.Drawing.Point(5, 197);
            this.label_TagPosition_Inch.Name = "label_TagPosition_Inch";
            this.label_TagPosition_Inch.Size = new System.Drawing.Size(78, 15);
            this.label_TagPosition_Inch.TabIndex = 56;
            this.label_TagPosition_Inch.Text = "Tag Position:";
            // 
            // label_SpeedWhileEncode_Unit_Inch 
            // 
            this.label_SpeedWhileEncode_Unit_Inch.AutoEllipsis = true;
            this.label_SpeedWhileEncode_Unit_Inch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SpeedWhileEncode_Unit_Inch.Location = new System.Drawing.Point(275, 169);
            this.label_SpeedWhileEncode_Unit_Inch.Name = "label_SpeedWhileEncode_Unit_Inch";
            this.label_SpeedWhileEncode_Unit_Inch.Size = new System.Drawing.Size(45, 15);
            this.label_SpeedWhileEncode_Unit_Inch.TabIndex = 55;
            this.label_SpeedWhileEncode_Unit_Inch.Text = "inch/ps";
            // 
            // comboBox_SpeedWhileEncode_Inch 
            // 
            this.comboBox_SpeedWhileEncode_Inch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedWhileEncode_Inch.FormattingEnabled = true;
            this.comboBox_SpeedWhileEncode_Inch.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_SpeedWhileEncode_Inch.Items.AddRange(new object[] {" ", "1", "2", "3", "4", "5", "6"});
            this.comboBox_SpeedWhileEncode_Inch.Location = new System.Drawing.Point(175, 167);
            this.comboBox_SpeedWhileEncode_Inch.Name = "comboBox_SpeedWhileEncode_Inch";
            this.comboBox_SpeedWhileEncode_Inch.Size = new System.Drawing.Size(97, 23);
            this.comboBox_SpeedWhileEncode_Inch.TabIndex = 54;
            // 
            // label_SpeedWhileEncode_Inch 
            // 
            this.label_SpeedWhileEncode_Inch.AutoSize = true;
            this.label_SpeedWhileEncode_Inch.Location = new System.Drawing.Point(5, 171);
            this.label_SpeedWhileEncode_Inch.Name = "label_SpeedWhileEncode_Inch";
            this.label_SpeedWhileEncode_Inch.Size = new System.Drawing.Size(125, 15);
            this.label_SpeedWhileEncode_Inch.TabIndex = 53;
            this.label_SpeedWhileEncode_Inch.Text = "Speed While Encode:";
            // 
            // comboBox_ReadPowerUsed 
            // 
            this.comboBox_ReadPowerUsed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ReadPowerUsed.FormattingEnabled = true;
            this.comboBox_ReadPowerUsed.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_ReadPowerUsed.Items.AddRange(new object[] {" "});
            this.comboBox_ReadPowerUsed.Location = new System.Drawing.Point(531, 64);
            this.comboBox_ReadPowerUsed.Name = "comboBox_ReadPowerUsed";
            this.comboBox_ReadPowerUsed.Size = new System.Drawing.Size(97, 23);
            this.comboBox_ReadPowerUsed.TabIndex = 48;
            // 
            // label_ReadPowerUsed 
            // 
            this.label_ReadPowerUsed.AutoSize = true;
            this.label_ReadPowerUsed.Location = new System.Drawing.Point(381, 68);
            this.label_ReadPowerUsed.Name = "label_ReadPowerUsed";
            this.label_ReadPowerUsed.Size = new System.Drawing.Size(111, 15);
            this.label_ReadPowerUsed.TabIndex = 47;
            this.label_ReadPowerUsed.Text = "Read Power Used:";
            // 
            // label_WritePowerCal 
            // 
            this.label_WritePowerCal.AutoSize = true;
            this.label_WritePowerCal.Location = new System.Drawing.Point(381, 43);
            this.label_WritePowerCal.Name = "label_WritePowerCal";
            this.label_WritePowerCal.Size = new System.Drawing.Size(98, 15);
            this.label_WritePowerCal.TabIndex = 45;
            this.label_WritePowerCal.Text = "Write Power Cal:";
            // 
            // comboBox_WritePowerUsed 
            // 
            this.comboBox_WritePowerUsed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WritePowerUsed.FormattingEnabled = true;
            this.comboBox_WritePowerUsed.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_WritePowerUsed.Items.AddRange(new object[] {" "});
            this.comboBox_WritePowerUsed.Location = new System.Drawing.Point(531, 14);
            this.comboBox_WritePowerUsed.Name = "comboBox_WritePowerUsed";
            this.comboBox_WritePowerUsed.Size = new System.Drawing.Size(97, 23);
            this.comboBox_WritePowerUsed.TabIndex = 44;
            // 
            // label_WritePowerUsed 
            // 
            this.label_WritePowerUsed.AutoSize = true;
            this.label_WritePowerUsed.Location = new System.Drawing.Point(381, 18);
            this.label_WritePowerUsed.Name = "label_WritePowerUsed";
            this.label_WritePowerUsed.Size = new System.Drawing.Size(109, 15);
            this.label_WritePowerUsed.TabIndex = 43;
            this.label_WritePowerUsed.Text = "Write Power Used:";
            // 
            // LabelUnit_18 
            // 
            this.LabelUnit_18.AutoEllipsis = true;
            this.LabelUnit_18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit_18.Location = new System.Drawing.Point(275, 143);
            this.LabelUnit_18.Name = "LabelUnit_18";
            this.LabelUnit_18.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit_18.TabIndex = 42;
            this.LabelUnit_18.Text = "mm";
            // 
            // comboBox_EncodeEarlyWrite 
            // 
            this.comboBox_EncodeEarlyWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EncodeEarlyWrite.FormattingEnabled = true;
            this.comboBox_EncodeEarlyWrite.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_EncodeEarlyWrite.Items.AddRange(new object[] {" "});
            this.comboBox_EncodeEarlyWrite.Location = new System.Drawing.Point(175, 141);
            this.comboBox_EncodeEarlyWrite.Name = "comboBox_EncodeEarlyWrite";
            this.comboBox_EncodeEarlyWrite.Size = new System.Drawing.Size(97, 23);
            this.comboBox_EncodeEarlyWrite.TabIndex = 41;
            // 
            // label_EncodeEarlyWrite 
            // 
            this.label_EncodeEarlyWrite.AutoSize = true;
            this.label_EncodeEarlyWrite.Location = new System.Drawing.Point(6, 145);
            this.label_EncodeEarlyWrite.Name = "label_EncodeEarlyWrite";
            this.label_EncodeEarlyWrite.Size = new System.Drawing.Size(68, 15);
            this.label_EncodeEarlyWrite.TabIndex = 40;
            this.label_EncodeEarlyWrite.Text = "Early Write:";
            // 
            // LabelUnit_17 
            // 
            this.LabelUnit_17.AutoEllipsis = true;
            this.LabelUnit_17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit_17.Location = new System.Drawing.Point(275, 117);
            this.LabelUnit_17.Name = "LabelUnit_17";
            this.LabelUnit_17.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit_17.TabIndex = 39;
            this.LabelUnit_17.Text = "mm";
            // 
            // comboBox_TagPosAdjust 
            // 
            this.comboBox_TagPosAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TagPosAdjust.FormattingEnabled = true;
            this.comboBox_TagPosAdjust.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_TagPosAdjust.Items.AddRange(new object[] {" "});
            this.comboBox_TagPosAdjust.Location = new System.Drawing.Point(175, 115);
            this.comboBox_TagPosAdjust.Name = "comboBox_TagPosAdjust";
            this.comboBox_TagPosAdjust.Size = new System.Drawing.Size(97, 23);
            this.comboBox_TagPosAdjust.TabIndex = 38;
            // 
            // label_TagPosAdjust 
            // 
            this.label_TagPosAdjust.AutoSize = true;
            this.label_TagPosAdjust.Location = new System.Drawing.Point(6, 119);
            this.label_TagPosAdjust.Name = "label_TagPosAdjust";
            this.label_TagPosAdjust.Size = new System.Drawing.Size(91, 15);
            this.label_TagPosAdjust.TabIndex = 37;
            this.label_TagPosAdjust.Text = "Tag Pos Adjust:";
            // 
            // LabelUnit_16 
            // 
            this.LabelUnit_16.AutoEllipsis = true;
            this.LabelUnit_16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit_16.Location = new System.Drawing.Point(275, 92);
            this.LabelUnit_16.Name = "LabelUnit_16";
            this.LabelUnit_16.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit_16.TabIndex = 36;
            this.LabelUnit_16.Text = "mm";
            // 
            // label_MoveToEncode 
            // 
            this.label_MoveToEncode.AutoSize = true;
            this.label_MoveToEncode.Location = new System.Drawing.Point(6, 94);
            this.label_MoveToEncode.Name = "label_MoveToEncode";
            this.label_MoveToEncode.Size = new System.Drawing.Size(96, 15);
            this.label_MoveToEncode.TabIndex = 34;
            this.label_MoveToEncode.Text = "Move to Encode:";
            // 
            // LabelUnit_15 
            // 
            this.LabelUnit_15.AutoEllipsis = true;
            this.LabelUnit_15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit_15.Location = new System.Drawing.Point(275, 67);
            this.LabelUnit_15.Name = "LabelUnit_15";
            this.LabelUnit_15.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit_15.TabIndex = 33;
            this.LabelUnit_15.Text = "mm";
            // 
            // label_TagPosition 
            // 
            this.label_TagPosition.AutoSize = true;
            this.label_TagPosition.Location = new System.Drawing.Point(5, 69);
            this.label_TagPosition.Name = "label_TagPosition";
            this.label_TagPosition.Size = new System.Drawing.Size(78, 15);
            this.label_TagPosition.TabIndex = 31;
            this.label_TagPosition.Text = "Tag Position:";
            // 
            // LabelUnit_14 
            // 
            this.LabelUnit_14.AutoEllipsis = true;
            this.LabelUnit_14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit_14.Location = new System.Drawing.Point(275, 41);
            this.LabelUnit_14.Name = "LabelUnit_14";
            this.LabelUnit_14.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit_14.TabIndex = 30;
            this.LabelUnit_14.Text = "mm/ps";
            // 
            // comboBox_SpeedWhileEncode 
            // 
            this.comboBox_SpeedWhileEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedWhileEncode.FormattingEnabled = true;
            this.comboBox_SpeedWhileEncode.Items.AddRange(new object[]
            {
                    " ",
                    "25.4",
                    "50.8",
                    "76.2",
                    "101.6",
                    "127.0",
                    "152.4"
            });
            this.comboBox_SpeedWhileEncode.Location = new System.Drawing.Point(175, 39);
            this.comboBox_SpeedWhileEncode.Name = "comboBox_SpeedWhileEncode";
            this.comboBox_SpeedWhileEncode.Size = new System.Drawing.Size(97, 23);
            this.comboBox_SpeedWhileEncode.TabIndex = 9;
            // 
            // label_SpeedWhileEncode 
            // 
            this.label_SpeedWhileEncode.AutoSize = true;
            this.label_SpeedWhileEncode.Location = new System.Drawing.Point(5, 43);
            this.label_SpeedWhileEncode.Name = "label_SpeedWhileEncode";
            this.label_SpeedWhileEncode.Size = new System.Drawing.Size(125, 15);
            this.label_SpeedWhileEncode.TabIndex = 8;
            this.label_SpeedWhileEncode.Text = "Speed While Encode:";
            // 
            // comboBox_OperationOrder 
            // 
            this.comboBox_OperationOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OperationOrder.FormattingEnabled = true;
            this.comboBox_OperationOrder.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_OperationOrder.Items.AddRange(new object[] {" "});
            this.comboBox_OperationOrder.Location = new System.Drawing.Point(175, 14);
            this.comboBox_OperationOrder.Name = "comboBox_OperationOrder";
            this.comboBox_OperationOrder.Size = new System.Drawing.Size(151, 23);
            this.comboBox_OperationOrder.TabIndex = 7;
            // 
            // label_OperationOrder 
            // 
            this.label_OperationOrder.AutoSize = true;
            this.label_OperationOrder.Location = new System.Drawing.Point(5, 18);
            this.label_OperationOrder.Name = "label_OperationOrder";
            this.label_OperationOrder.Size = new System.Drawing.Size(98, 15);
            this.label_OperationOrder.TabIndex = 6;
            this.label_OperationOrder.Text = "Operation Order:";
            // 
            // tabPage11 
            // 
            this.tabPage11.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage11.Controls.Add(this.textBox_EndPosition);
            this.tabPage11.Controls.Add(this.textBox_StartPosition);
            this.tabPage11.Controls.Add(this.textBox_EndPosition_Inch);
            this.tabPage11.Controls.Add(this.textBox_StartPosition_Inch);
            this.tabPage11.Controls.Add(this.label_EndPosition_Unit_Inch);
            this.tabPage11.Controls.Add(this.label_StartPosition_Unit_Inch);
            this.tabPage11.Controls.Add(this.label_StartPosition_Inch);
            this.tabPage11.Controls.Add(this.label_EndPosition_Inch);
            this.tabPage11.Controls.Add(this.LabelUnit13);
            this.tabPage11.Controls.Add(this.LabelUnit12);
            this.tabPage11.Controls.Add(this.comboBox_EarlyWrite);
            this.tabPage11.Controls.Add(this.label_EarlyWrite);
            this.tabPage11.Controls.Add(this.label_StartPosition);
            this.tabPage11.Controls.Add(this.comboBox_TestDataField);
            this.tabPage11.Controls.Add(this.label_TestDataField);
            this.tabPage11.Controls.Add(this.comboBox_TestDataLength);
            this.tabPage11.Controls.Add(this.label_TestDataLength);
            this.tabPage11.Controls.Add(this.label_EndPosition);
            this.tabPage11.Location = new System.Drawing.Point(4, 24);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(703, 373);
            this.tabPage11.TabIndex = 1;
            this.tabPage11.Text = "Tag Calibration";
            // 
            // textBox_EndPosition 
            // 
            this.textBox_EndPosition.Location = new System.Drawing.Point(322, 44);
            this.textBox_EndPosition.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_EndPosition.Name = "textBox_EndPosition";
            this.textBox_EndPosition.Size = new System.Drawing.Size(97, 21);
            this.textBox_EndPosition.TabIndex = 61;
            // 
            // textBox_StartPosition 
            // 
            this.textBox_StartPosition.Location = new System.Drawing.Point(322, 13);
            this.textBox_StartPosition.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_StartPosition.Name = "textBox_StartPosition";
            this.textBox_StartPosition.Size = new System.Drawing.Size(97, 21);
            this.textBox_StartPosition.TabIndex = 60;
            // 
            // textBox_EndPosition_Inch 
            // 
            this.textBox_EndPosition_Inch.Location = new System.Drawing.Point(322, 203);
            this.textBox_EndPosition_Inch.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_EndPosition_Inch.Name = "textBox_EndPosition_Inch";
            this.textBox_EndPosition_Inch.Size = new System.Drawing.Size(97, 21);
            this.textBox_EndPosition_Inch.TabIndex = 59;
            // 
            // textBox_StartPosition_Inch 
            // 
            this.textBox_StartPosition_Inch.Location = new System.Drawing.Point(322, 172);
            this.textBox_StartPosition_Inch.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_StartPosition_Inch.Name = "textBox_StartPosition_Inch";
            this.textBox_StartPosition_Inch.Size = new System.Drawing.Size(97, 21);
            this.textBox_StartPosition_Inch.TabIndex = 58;
            // 
            // label_EndPosition_Unit_Inch 
            // 
            this.label_EndPosition_Unit_Inch.AutoEllipsis = true;
            this.label_EndPosition_Unit_Inch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_EndPosition_Unit_Inch.Location = new System.Drawing.Point(425, 206);
            this.label_EndPosition_Unit_Inch.Name = "label_EndPosition_Unit_Inch";
            this.label_EndPosition_Unit_Inch.Size = new System.Drawing.Size(45, 15);
            this.label_EndPosition_Unit_Inch.TabIndex = 57;
            this.label_EndPosition_Unit_Inch.Text = "inch";
            // 
            // label_StartPosition_Unit_Inch 
            // 
            this.label_StartPosition_Unit_Inch.AutoEllipsis = true;
            this.label_StartPosition_Unit_Inch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_StartPosition_Unit_Inch.Location = new System.Drawing.Point(425, 175);
            this.label_StartPosition_Unit_Inch.Name = "label_StartPosition_Unit_Inch";
            this.label_StartPosition_Unit_Inch.Size = new System.Drawing.Size(45, 15);
            this.label_StartPosition_Unit_Inch.TabIndex = 56;
            this.label_StartPosition_Unit_Inch.Text = "inch";
            // 
            // label_StartPosition_Inch 
            // 
            this.label_StartPosition_Inch.AutoSize = true;
            this.label_StartPosition_Inch.Location = new System.Drawing.Point(5, 175);
            this.label_StartPosition_Inch.Name = "label_StartPosition_Inch";
            this.label_StartPosition_Inch.Size = new System.Drawing.Size(238, 15);
            this.label_StartPosition_Inch.TabIndex = 54;
            this.label_StartPosition_Inch.Text = "Start Position (Range:0.05~4.10, Inc:0.05):";
            // 
            // label_EndPosition_Inch 
            // 
            this.label_EndPosition_Inch.AutoSize = true;
            this.label_EndPosition_Inch.Location = new System.Drawing.Point(5, 206);
            this.label_EndPosition_Inch.Name = "label_EndPosition_Inch";
            this.label_EndPosition_Inch.Size = new System.Drawing.Size(284, 15);
            this.label_EndPosition_Inch.TabIndex = 52;
            this.label_EndPosition_Inch.Text = "End Position (Range:Start Position~4.10, Inc:0.05):";
            // 
            // LabelUnit13 
            // 
            this.LabelUnit13.AutoEllipsis = true;
            this.LabelUnit13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit13.Location = new System.Drawing.Point(425, 49);
            this.LabelUnit13.Name = "LabelUnit13";
            this.LabelUnit13.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit13.TabIndex = 29;
            this.LabelUnit13.Text = "mm";
            // 
            // LabelUnit12 
            // 
            this.LabelUnit12.AutoEllipsis = true;
            this.LabelUnit12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit12.Location = new System.Drawing.Point(425, 18);
            this.LabelUnit12.Name = "LabelUnit12";
            this.LabelUnit12.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit12.TabIndex = 28;
            this.LabelUnit12.Text = "mm";
            // 
            // comboBox_EarlyWrite 
            // 
            this.comboBox_EarlyWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EarlyWrite.FormattingEnabled = true;
            this.comboBox_EarlyWrite.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_EarlyWrite.Items.AddRange(new object[] {" "});
            this.comboBox_EarlyWrite.Location = new System.Drawing.Point(322, 139);
            this.comboBox_EarlyWrite.Name = "comboBox_EarlyWrite";
            this.comboBox_EarlyWrite.Size = new System.Drawing.Size(97, 23);
            this.comboBox_EarlyWrite.TabIndex = 17;
            // 
            // label_EarlyWrite 
            // 
            this.label_EarlyWrite.AutoSize = true;
            this.label_EarlyWrite.Location = new System.Drawing.Point(5, 143);
            this.label_EarlyWrite.Name = "label_EarlyWrite";
            this.label_EarlyWrite.Size = new System.Drawing.Size(68, 15);
            this.label_EarlyWrite.TabIndex = 16;
            this.label_EarlyWrite.Text = "Early Write:";
            // 
            // label_StartPosition 
            // 
            this.label_StartPosition.AutoSize = true;
            this.label_StartPosition.Location = new System.Drawing.Point(5, 18);
            this.label_StartPosition.Name = "label_StartPosition";
            this.label_StartPosition.Size = new System.Drawing.Size(201, 15);
            this.label_StartPosition.TabIndex = 14;
            this.label_StartPosition.Text = "Start Position (Range:1~159, Inc:1):";
            // 
            // comboBox_TestDataField 
            // 
            this.comboBox_TestDataField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TestDataField.FormattingEnabled = true;
            this.comboBox_TestDataField.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_TestDataField.Items.AddRange(new object[] {" "});
            this.comboBox_TestDataField.Location = new System.Drawing.Point(322, 107);
            this.comboBox_TestDataField.Name = "comboBox_TestDataField";
            this.comboBox_TestDataField.Size = new System.Drawing.Size(97, 23);
            this.comboBox_TestDataField.TabIndex = 13;
            // 
            // label_TestDataField 
            // 
            this.label_TestDataField.AutoSize = true;
            this.label_TestDataField.Location = new System.Drawing.Point(5, 111);
            this.label_TestDataField.Name = "label_TestDataField";
            this.label_TestDataField.Size = new System.Drawing.Size(92, 15);
            this.label_TestDataField.TabIndex = 12;
            this.label_TestDataField.Text = "Test Data Field:";
            // 
            // comboBox_TestDataLength 
            // 
            this.comboBox_TestDataLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TestDataLength.FormattingEnabled = true;
            this.comboBox_TestDataLength.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_TestDataLength.Items.AddRange(new object[] {" "});
            this.comboBox_TestDataLength.Location = new System.Drawing.Point(322, 77);
            this.comboBox_TestDataLength.Name = "comboBox_TestDataLength";
            this.comboBox_TestDataLength.Size = new System.Drawing.Size(97, 23);
            this.comboBox_TestDataLength.TabIndex = 9;
            // 
            // label_TestDataLength 
            // 
            this.label_TestDataLength.AutoSize = true;
            this.label_TestDataLength.Location = new System.Drawing.Point(5, 81);
            this.label_TestDataLength.Name = "label_TestDataLength";
            this.label_TestDataLength.Size = new System.Drawing.Size(134, 15);
            this.label_TestDataLength.TabIndex = 8;
            this.label_TestDataLength.Text = "Test Data Length (bits):";
            // 
            // label_EndPosition 
            // 
            this.label_EndPosition.AutoSize = true;
            this.label_EndPosition.Location = new System.Drawing.Point(5, 49);
            this.label_EndPosition.Name = "label_EndPosition";
            this.label_EndPosition.Size = new System.Drawing.Size(267, 15);
            this.label_EndPosition.TabIndex = 4;
            this.label_EndPosition.Text = "End Position  (Range:Start Position~159, Inc:1):";
            // 
            // tabPage10 
            // 
            this.tabPage10.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage10.Controls.Add(this.comboBox_OverstrikeStyle);
            this.tabPage10.Controls.Add(this.label_OverstrikeStyle);
            this.tabPage10.Controls.Add(this.comboBox_MaxRetryError);
            this.tabPage10.Controls.Add(this.label_MaxRetryError);
            this.tabPage10.Controls.Add(this.comboBox_NonRFIDWarning);
            this.tabPage10.Controls.Add(this.label_NonRFIDWarning);
            this.tabPage10.Controls.Add(this.comboBox_LabelRetry);
            this.tabPage10.Controls.Add(this.label_LabelRetry);
            this.tabPage10.Controls.Add(this.comboBox_AutoIDMgrRpt);
            this.tabPage10.Controls.Add(this.label_AutoIDMgrRpt);
            this.tabPage10.Controls.Add(this.comboBox_ErrorHandling);
            this.tabPage10.Controls.Add(this.label_ErrorHandling);
            this.tabPage10.Controls.Add(this.comboBox_RFIDActive);
            this.tabPage10.Controls.Add(this.label_RFID_Active);
            this.tabPage10.Location = new System.Drawing.Point(4, 24);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(703, 373);
            this.tabPage10.TabIndex = 0;
            this.tabPage10.Text = "Control";
            // 
            // comboBox_OverstrikeStyle 
            // 
            this.comboBox_OverstrikeStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OverstrikeStyle.FormattingEnabled = true;
            this.comboBox_OverstrikeStyle.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_OverstrikeStyle.Items.AddRange(new object[] {" "});
            this.comboBox_OverstrikeStyle.Location = new System.Drawing.Point(478, 76);
            this.comboBox_OverstrikeStyle.Name = "comboBox_OverstrikeStyle";
            this.comboBox_OverstrikeStyle.Size = new System.Drawing.Size(97, 23);
            this.comboBox_OverstrikeStyle.TabIndex = 15;
            this.comboBox_OverstrikeStyle.Visible = false;
            // 
            // label_OverstrikeStyle 
            // 
            this.label_OverstrikeStyle.AutoSize = true;
            this.label_OverstrikeStyle.Location = new System.Drawing.Point(322, 80);
            this.label_OverstrikeStyle.Name = "label_OverstrikeStyle";
            this.label_OverstrikeStyle.Size = new System.Drawing.Size(94, 15);
            this.label_OverstrikeStyle.TabIndex = 14;
            this.label_OverstrikeStyle.Text = "Overstrike Style:";
            this.label_OverstrikeStyle.Visible = false;
            // 
            // comboBox_MaxRetryError 
            // 
            this.comboBox_MaxRetryError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MaxRetryError.FormattingEnabled = true;
            this.comboBox_MaxRetryError.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_MaxRetryError.Items.AddRange(new object[] {" "});
            this.comboBox_MaxRetryError.Location = new System.Drawing.Point(135, 107);
            this.comboBox_MaxRetryError.Name = "comboBox_MaxRetryError";
            this.comboBox_MaxRetryError.Size = new System.Drawing.Size(97, 23);
            this.comboBox_MaxRetryError.TabIndex = 13;
            // 
            // label_MaxRetryError 
            // 
            this.label_MaxRetryError.AutoSize = true;
            this.label_MaxRetryError.Location = new System.Drawing.Point(5, 111);
            this.label_MaxRetryError.Name = "label_MaxRetryError";
            this.label_MaxRetryError.Size = new System.Drawing.Size(92, 15);
            this.label_MaxRetryError.TabIndex = 12;
            this.label_MaxRetryError.Text = "Max Retry Error:";
            // 
            // comboBox_NonRFIDWarning 
            // 
            this.comboBox_NonRFIDWarning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NonRFIDWarning.FormattingEnabled = true;
            this.comboBox_NonRFIDWarning.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_NonRFIDWarning.Items.AddRange(new object[] {" "});
            this.comboBox_NonRFIDWarning.Location = new System.Drawing.Point(478, 45);
            this.comboBox_NonRFIDWarning.Name = "comboBox_NonRFIDWarning";
            this.comboBox_NonRFIDWarning.Size = new System.Drawing.Size(97, 23);
            this.comboBox_NonRFIDWarning.TabIndex = 11;
            // 
            // label_NonRFIDWarning 
            // 
            this.label_NonRFIDWarning.AutoSize = true;
            this.label_NonRFIDWarning.Location = new System.Drawing.Point(322, 49);
            this.label_NonRFIDWarning.Name = "label_NonRFIDWarning";
            this.label_NonRFIDWarning.Size = new System.Drawing.Size(114, 15);
            this.label_NonRFIDWarning.TabIndex = 10;
            this.label_NonRFIDWarning.Text = "Non-RFID Warning:";
            // 
            // comboBox_LabelRetry 
            // 
            this.comboBox_LabelRetry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LabelRetry.FormattingEnabled = true;
            this.comboBox_LabelRetry.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_LabelRetry.Items.AddRange(new object[] {" ", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10"});
            this.comboBox_LabelRetry.Location = new System.Drawing.Point(135, 76);
            this.comboBox_LabelRetry.Name = "comboBox_LabelRetry";
            this.comboBox_LabelRetry.Size = new System.Drawing.Size(97, 23);
            this.comboBox_LabelRetry.TabIndex = 9;
            // 
            // label_LabelRetry 
            // 
            this.label_LabelRetry.AutoSize = true;
            this.label_LabelRetry.Location = new System.Drawing.Point(5, 80);
            this.label_LabelRetry.Name = "label_LabelRetry";
            this.label_LabelRetry.Size = new System.Drawing.Size(72, 15);
            this.label_LabelRetry.TabIndex = 8;
            this.label_LabelRetry.Text = "Label Retry:";
            // 
            // comboBox_AutoIDMgrRpt 
            // 
            this.comboBox_AutoIDMgrRpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AutoIDMgrRpt.FormattingEnabled = true;
            this.comboBox_AutoIDMgrRpt.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_AutoIDMgrRpt.Items.AddRange(new object[] {" "});
            this.comboBox_AutoIDMgrRpt.Location = new System.Drawing.Point(478, 14);
            this.comboBox_AutoIDMgrRpt.Name = "comboBox_AutoIDMgrRpt";
            this.comboBox_AutoIDMgrRpt.Size = new System.Drawing.Size(97, 23);
            this.comboBox_AutoIDMgrRpt.TabIndex = 7;
            // 
            // label_AutoIDMgrRpt 
            // 
            this.label_AutoIDMgrRpt.AutoSize = true;
            this.label_AutoIDMgrRpt.Location = new System.Drawing.Point(322, 18);
            this.label_AutoIDMgrRpt.Name = "label_AutoIDMgrRpt";
            this.label_AutoIDMgrRpt.Size = new System.Drawing.Size(91, 15);
            this.label_AutoIDMgrRpt.TabIndex = 6;
            this.label_AutoIDMgrRpt.Text = "AutoID Mgr Rpt:";
            // 
            // comboBox_ErrorHandling 
            // 
            this.comboBox_ErrorHandling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ErrorHandling.FormattingEnabled = true;
            this.comboBox_ErrorHandling.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_ErrorHandling.Items.AddRange(new object[] {" "});
            this.comboBox_ErrorHandling.Location = new System.Drawing.Point(135, 45);
            this.comboBox_ErrorHandling.Name = "comboBox_ErrorHandling";
            this.comboBox_ErrorHandling.Size = new System.Drawing.Size(97, 23);
            this.comboBox_ErrorHandling.TabIndex = 5;
            // 
            // label_ErrorHandling 
            // 
            this.label_ErrorHandling.AutoSize = true;
            this.label_ErrorHandling.Location = new System.Drawing.Point(5, 49);
            this.label_ErrorHandling.Name = "label_ErrorHandling";
            this.label_ErrorHandling.Size = new System.Drawing.Size(90, 15);
            this.label_ErrorHandling.TabIndex = 4;
            this.label_ErrorHandling.Text = "Error Handling:";
            // 
            // comboBox_RFIDActive 
            // 
            this.comboBox_RFIDActive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RFIDActive.FormattingEnabled = true;
            this.comboBox_RFIDActive.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_RFIDActive.Items.AddRange(new object[] {" "});
            this.comboBox_RFIDActive.Location = new System.Drawing.Point(135, 14);
            this.comboBox_RFIDActive.Name = "comboBox_RFIDActive";
            this.comboBox_RFIDActive.Size = new System.Drawing.Size(97, 23);
            this.comboBox_RFIDActive.TabIndex = 1;
            // 
            // label_RFID_Active 
            // 
            this.label_RFID_Active.AutoSize = true;
            this.label_RFID_Active.Location = new System.Drawing.Point(5, 18);
            this.label_RFID_Active.Name = "label_RFID_Active";
            this.label_RFID_Active.Size = new System.Drawing.Size(71, 15);
            this.label_RFID_Active.TabIndex = 0;
            this.label_RFID_Active.Text = "RFID Active:";
            // 
            // tabControl4 
            // 
            this.tabControl4.Controls.Add(this.tabPage10);
            this.tabControl4.Controls.Add(this.tabPage11);
            this.tabControl4.Controls.Add(this.tabPage12);
            this.tabControl4.Controls.Add(this.tabPage13);
            this.tabControl4.Controls.Add(this.tabPage14);
            this.tabControl4.Controls.Add(this.tabPage15);
            this.tabControl4.Controls.Add(this.tabPage16);
            this.tabControl4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl4.Location = new System.Drawing.Point(11, 12);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(711, 401);
            this.tabControl4.TabIndex = 1;
            // 
            // tabPage13 
            // 
            this.tabPage13.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage13.Controls.Add(this.button_ClearTagStats);
            this.tabPage13.Controls.Add(this.textBox_ESC_SP_Max);
            this.tabPage13.Controls.Add(this.textBox_ESC_SP_Min);
            this.tabPage13.Controls.Add(this.textBox_AdjUSRLen);
            this.tabPage13.Controls.Add(this.textBox_UsrSize);
            this.tabPage13.Controls.Add(this.label_EPCSPMax);
            this.tabPage13.Controls.Add(this.label_EPCSPMin);
            this.tabPage13.Controls.Add(this.comboBox_AdjustedEPCLen);
            this.tabPage13.Controls.Add(this.label_AdjustedEPCLen);
            this.tabPage13.Controls.Add(this.label_AdjustedUSRLen);
            this.tabPage13.Controls.Add(this.comboBox_TagLength);
            this.tabPage13.Controls.Add(this.label_TagLength);
            this.tabPage13.Controls.Add(this.comboBox_TIDSize);
            this.tabPage13.Controls.Add(this.label_TIDSize);
            this.tabPage13.Controls.Add(this.label_USRSize);
            this.tabPage13.Location = new System.Drawing.Point(4, 24);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(703, 373);
            this.tabPage13.TabIndex = 3;
            this.tabPage13.Text = "RFID Chip Params";
            // 
            // button_ClearTagStats 
            // 
            this.button_ClearTagStats.Location = new System.Drawing.Point(357, 83);
            this.button_ClearTagStats.Name = "button_ClearTagStats";
            this.button_ClearTagStats.Size = new System.Drawing.Size(273, 23);
            this.button_ClearTagStats.TabIndex = 74;
            this.button_ClearTagStats.Text = "Clear Tag Stats";
            this.button_ClearTagStats.UseVisualStyleBackColor = true;
            this.button_ClearTagStats.Click += new System.EventHandler(this.button_ClearTagStats_Click);
            // 
            // textBox_ESC_SP_Max 
            // 
            this.textBox_ESC_SP_Max.Location = new System.Drawing.Point(533, 44);
            this.textBox_ESC_SP_Max.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_ESC_SP_Max.Name = "textBox_ESC_SP_Max";
            this.textBox_ESC_SP_Max.Size = new System.Drawing.Size(97, 21);
            this.textBox_ESC_SP_Max.TabIndex = 73;
            // 
            // textBox_ESC_SP_Min 
            // 
            this.textBox_ESC_SP_Min.Location = new System.Drawing.Point(533, 13);
            this.textBox_ESC_SP_Min.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_ESC_SP_Min.Name = "textBox_ESC_SP_Min";
            this.textBox_ESC_SP_Min.Size = new System.Drawing.Size(97, 21);
            this.textBox_ESC_SP_Min.TabIndex = 72;
            // 
            // textBox_AdjUSRLen 
            // 
            this.textBox_AdjUSRLen.Location = new System.Drawing.Point(190, 111);
            this.textBox_AdjUSRLen.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_AdjUSRLen.Name = "textBox_AdjUSRLen";
            this.textBox_AdjUSRLen.ReadOnly = true;
            this.textBox_AdjUSRLen.Size = new System.Drawing.Size(97, 21);
            this.textBox_AdjUSRLen.TabIndex = 71;
            // 
            // textBox_UsrSize 
            // 
            this.textBox_UsrSize.Location = new System.Drawing.Point(190, 16);
            this.textBox_UsrSize.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_UsrSize.Name = "textBox_UsrSize";
            this.textBox_UsrSize.Size = new System.Drawing.Size(97, 21);
            this.textBox_UsrSize.TabIndex = 70;
            // 
            // label_EPCSPMax 
            // 
            this.label_EPCSPMax.AutoSize = true;
            this.label_EPCSPMax.Location = new System.Drawing.Point(355, 49);
            this.label_EPCSPMax.Name = "label_EPCSPMax";
            this.label_EPCSPMax.Size = new System.Drawing.Size(144, 15);
            this.label_EPCSPMax.TabIndex = 24;
            this.label_EPCSPMax.Text = "EPC SP Max (0 ~ 65535):";
            // 
            // label_EPCSPMin 
            // 
            this.label_EPCSPMin.AutoSize = true;
            this.label_EPCSPMin.Location = new System.Drawing.Point(355, 17);
            this.label_EPCSPMin.Name = "label_EPCSPMin";
            this.label_EPCSPMin.Size = new System.Drawing.Size(142, 15);
            this.label_EPCSPMin.TabIndex = 22;
            this.label_EPCSPMin.Text = "EPC SP Min (0 ~ 65535):";
            // 
            // comboBox_AdjustedEPCLen 
            // 
            this.comboBox_AdjustedEPCLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AdjustedEPCLen.FormattingEnabled = true;
            this.comboBox_AdjustedEPCLen.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_AdjustedEPCLen.Items.AddRange(new object[] {" "});
            this.comboBox_AdjustedEPCLen.Location = new System.Drawing.Point(190, 143);
            this.comboBox_AdjustedEPCLen.Name = "comboBox_AdjustedEPCLen";
            this.comboBox_AdjustedEPCLen.Size = new System.Drawing.Size(97, 23);
            this.comboBox_AdjustedEPCLen.TabIndex = 15;
            // 
            // label_AdjustedEPCLen 
            // 
            this.label_AdjustedEPCLen.AutoSize = true;
            this.label_AdjustedEPCLen.Location = new System.Drawing.Point(5, 147);
            this.label_AdjustedEPCLen.Name = "label_AdjustedEPCLen";
            this.label_AdjustedEPCLen.Size = new System.Drawing.Size(141, 15);
            this.label_AdjustedEPCLen.TabIndex = 14;
            this.label_AdjustedEPCLen.Text = "Adjusted EPC Len (bits):";
            // 
            // label_AdjustedUSRLen 
            // 
            this.label_AdjustedUSRLen.AutoSize = true;
            this.label_AdjustedUSRLen.Location = new System.Drawing.Point(5, 115);
            this.label_AdjustedUSRLen.Name = "label_AdjustedUSRLen";
            this.label_AdjustedUSRLen.Size = new System.Drawing.Size(142, 15);
            this.label_AdjustedUSRLen.TabIndex = 12;
            this.label_AdjustedUSRLen.Text = "Adjusted USR Len (bits):";
            // 
            // comboBox_TagLength 
            // 
            this.comboBox_TagLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TagLength.FormattingEnabled = true;
            this.comboBox_TagLength.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_TagLength.Items.AddRange(new object[] {" "});
            this.comboBox_TagLength.Location = new System.Drawing.Point(190, 79);
            this.comboBox_TagLength.Name = "comboBox_TagLength";
            this.comboBox_TagLength.Size = new System.Drawing.Size(97, 23);
            this.comboBox_TagLength.TabIndex = 11;
            // 
            // label_TagLength 
            // 
            this.label_TagLength.AutoSize = true;
            this.label_TagLength.Location = new System.Drawing.Point(5, 83);
            this.label_TagLength.Name = "label_TagLength";
            this.label_TagLength.Size = new System.Drawing.Size(111, 15);
            this.label_TagLength.TabIndex = 10;
            this.label_TagLength.Text = "Tag Length (bytes):";
            // 
            // comboBox_TIDSize 
            // 
            this.comboBox_TIDSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TIDSize.FormattingEnabled = true;
            this.comboBox_TIDSize.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_TIDSize.Items.AddRange(new object[] {" "});
            this.comboBox_TIDSize.Location = new System.Drawing.Point(190, 46);
            this.comboBox_TIDSize.Name = "comboBox_TIDSize";
            this.comboBox_TIDSize.Size = new System.Drawing.Size(97, 23);
            this.comboBox_TIDSize.TabIndex = 9;
            // 
            // label_TIDSize 
            // 
            this.label_TIDSize.AutoSize = true;
            this.label_TIDSize.Location = new System.Drawing.Point(5, 50);
            this.label_TIDSize.Name = "label_TIDSize";
            this.label_TIDSize.Size = new System.Drawing.Size(95, 15);
            this.label_TIDSize.TabIndex = 8;
            this.label_TIDSize.Text = "TID Size (bytes):";
            // 
            // label_USRSize 
            // 
            this.label_USRSize.AutoSize = true;
            this.label_USRSize.Location = new System.Drawing.Point(5, 18);
            this.label_USRSize.Name = "label_USRSize";
            this.label_USRSize.Size = new System.Drawing.Size(153, 15);
            this.label_USRSize.TabIndex = 6;
            this.label_USRSize.Text = "USR Size (0 ~ 8836 bytes):";
            // 
            // RFID_Configuration 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 456);
            this.Controls.Add(this.ButtonRfidConfigSet);
            this.Controls.Add(this.ButtonRfidConfigGet);
            this.Controls.Add(this.tabControl4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RFID_Configuration";
            this.ShowIcon = false;
            this.Text = "RFID Configuration";
            this.tabPage16.ResumeLayout(false);
            this.tabPage16.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabControl4.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
