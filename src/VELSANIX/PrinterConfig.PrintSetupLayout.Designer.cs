namespace VELSANIX
{
    public partial class PrinterConfig : System.Windows.Forms.Form
    {
        private void InitializePrintSetupControls()
        {
            this.EditFormatPrefixZ.Location = new System.Drawing.Point(174, 160);
            this.EditFormatPrefixZ.MaxLength = 1;
            this.EditFormatPrefixZ.Name = "EditFormatPrefixZ";
            this.EditFormatPrefixZ.Size = new System.Drawing.Size(50, 21);
            this.EditFormatPrefixZ.TabIndex = 153;
            this.EditFormatPrefixZ.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelControlPrefixZ.AutoEllipsis = true;
            this.LabelControlPrefixZ.Location = new System.Drawing.Point(21, 140);
            this.LabelControlPrefixZ.Name = "LabelControlPrefixZ";
            this.LabelControlPrefixZ.Size = new System.Drawing.Size(150, 15);
            this.LabelControlPrefixZ.TabIndex = 150;
            this.LabelControlPrefixZ.Text = "Control Prefix:";
            this.LabelControlPrefixZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditControlPrefixZ.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditControlPrefixZ.Location = new System.Drawing.Point(174, 136);
            this.EditControlPrefixZ.MaxLength = 1;
            this.EditControlPrefixZ.Name = "EditControlPrefixZ";
            this.EditControlPrefixZ.Size = new System.Drawing.Size(50, 21);
            this.EditControlPrefixZ.TabIndex = 151;
            this.EditControlPrefixZ.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelPrintWidthZ.AutoEllipsis = true;
            this.LabelPrintWidthZ.Location = new System.Drawing.Point(21, 115);
            this.LabelPrintWidthZ.Name = "LabelPrintWidthZ";
            this.LabelPrintWidthZ.Size = new System.Drawing.Size(150, 15);
            this.LabelPrintWidthZ.TabIndex = 138;
            this.LabelPrintWidthZ.Text = "Print Width:";
            this.LabelPrintWidthZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditPrintWidthZ.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditPrintWidthZ.Location = new System.Drawing.Point(174, 112);
            this.EditPrintWidthZ.Name = "EditPrintWidthZ";
            this.EditPrintWidthZ.Size = new System.Drawing.Size(50, 21);
            this.EditPrintWidthZ.TabIndex = 139;
            this.EditPrintWidthZ.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelPrintModeZ.AutoEllipsis = true;
            this.LabelPrintModeZ.Location = new System.Drawing.Point(21, 90);
            this.LabelPrintModeZ.Name = "LabelPrintModeZ";
            this.LabelPrintModeZ.Size = new System.Drawing.Size(150, 15);
            this.LabelPrintModeZ.TabIndex = 137;
            this.LabelPrintModeZ.Text = "Print Mode:";
            this.LabelPrintModeZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxPrintModeZ.FormattingEnabled = true;
            this.ComboBoxPrintModeZ.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxPrintModeZ.Items.AddRange(new object[] {
            ""});
            this.ComboBoxPrintModeZ.Location = new System.Drawing.Point(174, 86);
            this.ComboBoxPrintModeZ.Name = "ComboBoxPrintModeZ";
            this.ComboBoxPrintModeZ.Size = new System.Drawing.Size(120, 23);
            this.ComboBoxPrintModeZ.TabIndex = 141;
            this.ComboBoxPrintModeZ.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxPrintModeZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxPrintModeZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelUnit5.AutoEllipsis = true;
            this.LabelUnit5.AutoSize = true;
            this.LabelUnit5.Location = new System.Drawing.Point(224, 115);
            this.LabelUnit5.Name = "LabelUnit5";
            this.LabelUnit5.Size = new System.Drawing.Size(24, 15);
            this.LabelUnit5.TabIndex = 142;
            this.LabelUnit5.Text = "dot";
            this.LabelUnit5.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.label4.AutoEllipsis = true;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(224, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 15);
            this.label4.TabIndex = 149;
            this.label4.Text = "-120 ~ 120";
            this.label4.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelTearOffZ.AutoEllipsis = true;
            this.LabelTearOffZ.Location = new System.Drawing.Point(21, 65);
            this.LabelTearOffZ.Name = "LabelTearOffZ";
            this.LabelTearOffZ.Size = new System.Drawing.Size(150, 15);
            this.LabelTearOffZ.TabIndex = 147;
            this.LabelTearOffZ.Text = "Tear Off Pos:";
            this.LabelTearOffZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditTearOffZ.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditTearOffZ.Location = new System.Drawing.Point(174, 62);
            this.EditTearOffZ.Name = "EditTearOffZ";
            this.EditTearOffZ.Size = new System.Drawing.Size(50, 21);
            this.EditTearOffZ.TabIndex = 148;
            this.EditTearOffZ.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelPrintSpeedZ.AutoEllipsis = true;
            this.LabelPrintSpeedZ.Location = new System.Drawing.Point(21, 40);
            this.LabelPrintSpeedZ.Name = "LabelPrintSpeedZ";
            this.LabelPrintSpeedZ.Size = new System.Drawing.Size(150, 15);
            this.LabelPrintSpeedZ.TabIndex = 145;
            this.LabelPrintSpeedZ.Text = "Print Speed:";
            this.LabelPrintSpeedZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditPrintSpeedZ.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditPrintSpeedZ.Location = new System.Drawing.Point(174, 38);
            this.EditPrintSpeedZ.Name = "EditPrintSpeedZ";
            this.EditPrintSpeedZ.Size = new System.Drawing.Size(50, 21);
            this.EditPrintSpeedZ.TabIndex = 146;
            this.EditPrintSpeedZ.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelDarknessZRange.AutoEllipsis = true;
            this.LabelDarknessZRange.AutoSize = true;
            this.LabelDarknessZRange.Location = new System.Drawing.Point(224, 17);
            this.LabelDarknessZRange.Name = "LabelDarknessZRange";
            this.LabelDarknessZRange.Size = new System.Drawing.Size(41, 15);
            this.LabelDarknessZRange.TabIndex = 144;
            this.LabelDarknessZRange.Text = "0 ~ 30";
            this.LabelDarknessZRange.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelDarknessZ.AutoEllipsis = true;
            this.LabelDarknessZ.Location = new System.Drawing.Point(21, 15);
            this.LabelDarknessZ.Name = "LabelDarknessZ";
            this.LabelDarknessZ.Size = new System.Drawing.Size(150, 15);
            this.LabelDarknessZ.TabIndex = 140;
            this.LabelDarknessZ.Text = "Darkness:";
            this.LabelDarknessZ.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditDarknessZ.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditDarknessZ.Location = new System.Drawing.Point(174, 14);
            this.EditDarknessZ.Name = "EditDarknessZ";
            this.EditDarknessZ.Size = new System.Drawing.Size(50, 21);
            this.EditDarknessZ.TabIndex = 143;
            this.EditDarknessZ.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.emu_Page2.BackColor = System.Drawing.SystemColors.Control;
            this.emu_Page2.Controls.Add(this.groupBox_DPL);
            this.emu_Page2.Controls.Add(this.groupBox_DPL_Restart);
            this.emu_Page2.Location = new System.Drawing.Point(4, 24);
            this.emu_Page2.Name = "emu_Page2";
            this.emu_Page2.Padding = new System.Windows.Forms.Padding(3);
            this.emu_Page2.Size = new System.Drawing.Size(709, 527);
            this.emu_Page2.TabIndex = 1;
            this.emu_Page2.Text = "D";

            this.groupBox_DPL.Controls.Add(this.LabelHeatD);
            this.groupBox_DPL.Controls.Add(this.EditHeatD);
            this.groupBox_DPL.Controls.Add(this.LabelPrintSpeedD);
            this.groupBox_DPL.Controls.Add(this.label6);
            this.groupBox_DPL.Controls.Add(this.EditPrintSpeedD);
            this.groupBox_DPL.Location = new System.Drawing.Point(23, 27);
            this.groupBox_DPL.Name = "groupBox_DPL";
            this.groupBox_DPL.Size = new System.Drawing.Size(460, 90);
            this.groupBox_DPL.TabIndex = 164;
            this.groupBox_DPL.TabStop = false;

            this.LabelHeatD.AutoEllipsis = true;
            this.LabelHeatD.Location = new System.Drawing.Point(20, 26);
            this.LabelHeatD.Name = "LabelHeatD";
            this.LabelHeatD.Size = new System.Drawing.Size(150, 15);
            this.LabelHeatD.TabIndex = 144;
            this.LabelHeatD.Text = "Heat:";
            this.LabelHeatD.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditHeatD.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditHeatD.Location = new System.Drawing.Point(174, 23);
            this.EditHeatD.Name = "EditHeatD";
            this.EditHeatD.Size = new System.Drawing.Size(50, 21);
            this.EditHeatD.TabIndex = 147;
            this.EditHeatD.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelPrintSpeedD.AutoEllipsis = true;
            this.LabelPrintSpeedD.Location = new System.Drawing.Point(20, 54);
            this.LabelPrintSpeedD.Name = "LabelPrintSpeedD";
            this.LabelPrintSpeedD.Size = new System.Drawing.Size(150, 15);
            this.LabelPrintSpeedD.TabIndex = 151;
            this.LabelPrintSpeedD.Text = "Print Speed:";
            this.LabelPrintSpeedD.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(230, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 15);
            this.label6.TabIndex = 149;
            this.label6.Text = "0 ~ 30";
            this.label6.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditPrintSpeedD.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditPrintSpeedD.Location = new System.Drawing.Point(174, 51);
            this.EditPrintSpeedD.Name = "EditPrintSpeedD";
            this.EditPrintSpeedD.Size = new System.Drawing.Size(50, 21);
            this.EditPrintSpeedD.TabIndex = 152;
            this.EditPrintSpeedD.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.groupBox_DPL_Restart.Controls.Add(this.ButtonDPLSet);
            this.groupBox_DPL_Restart.Controls.Add(this.LabelLabelWidthD);
            this.groupBox_DPL_Restart.Controls.Add(this.LabelRowOffsetD);
            this.groupBox_DPL_Restart.Controls.Add(this.LabelUnit6);
            this.groupBox_DPL_Restart.Controls.Add(this.EditRowOffsetD);
            this.groupBox_DPL_Restart.Controls.Add(this.EditLabelWidthD);
            this.groupBox_DPL_Restart.Controls.Add(this.LabelUnit8);
            this.groupBox_DPL_Restart.Controls.Add(this.ComboBoxPresentSensorD);
            this.groupBox_DPL_Restart.Controls.Add(this.LabelColumnOffsetD);
            this.groupBox_DPL_Restart.Controls.Add(this.LabelPresentSensorD);
            this.groupBox_DPL_Restart.Controls.Add(this.EditColumnOffsetD);
            this.groupBox_DPL_Restart.Controls.Add(this.ComboBoxCutterEquippedD);
            this.groupBox_DPL_Restart.Controls.Add(this.LabelUnit7);
            this.groupBox_DPL_Restart.Controls.Add(this.LabelCutterEquippedD);
            this.groupBox_DPL_Restart.Controls.Add(this.LabelControlCodesD);
            this.groupBox_DPL_Restart.Controls.Add(this.ComboBoxControlCodesD);
            this.groupBox_DPL_Restart.Location = new System.Drawing.Point(23, 122);
            this.groupBox_DPL_Restart.Name = "groupBox_DPL_Restart";
            this.groupBox_DPL_Restart.Size = new System.Drawing.Size(460, 200);
            this.groupBox_DPL_Restart.TabIndex = 163;
            this.groupBox_DPL_Restart.TabStop = false;

            this.ButtonDPLSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonDPLSet.AutoEllipsis = true;
            this.ButtonDPLSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonDPLSet.Location = new System.Drawing.Point(343, 91);
            this.ButtonDPLSet.Name = "ButtonDPLSet";
            this.ButtonDPLSet.Size = new System.Drawing.Size(80, 30);
            this.ButtonDPLSet.TabIndex = 165;
            this.ButtonDPLSet.Text = "Set";
            this.ButtonDPLSet.UseVisualStyleBackColor = true;
            this.ButtonDPLSet.Click += new System.EventHandler(this.ButtonDPLSet_Click);
            this.ButtonDPLSet.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelLabelWidthD.AutoEllipsis = true;
            this.LabelLabelWidthD.Location = new System.Drawing.Point(20, 27);
            this.LabelLabelWidthD.Name = "LabelLabelWidthD";
            this.LabelLabelWidthD.Size = new System.Drawing.Size(150, 15);
            this.LabelLabelWidthD.TabIndex = 143;
            this.LabelLabelWidthD.Text = "Label Width:";
            this.LabelLabelWidthD.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelRowOffsetD.AutoEllipsis = true;
            this.LabelRowOffsetD.Location = new System.Drawing.Point(20, 159);
            this.LabelRowOffsetD.Name = "LabelRowOffsetD";
            this.LabelRowOffsetD.Size = new System.Drawing.Size(150, 15);
            this.LabelRowOffsetD.TabIndex = 160;
            this.LabelRowOffsetD.Text = "Row Offset:";
            this.LabelRowOffsetD.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit6.AutoEllipsis = true;
            this.LabelUnit6.AutoSize = true;
            this.LabelUnit6.Location = new System.Drawing.Point(230, 27);
            this.LabelUnit6.Name = "LabelUnit6";
            this.LabelUnit6.Size = new System.Drawing.Size(29, 15);
            this.LabelUnit6.TabIndex = 150;
            this.LabelUnit6.Text = "Unit";
            this.LabelUnit6.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditRowOffsetD.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditRowOffsetD.Location = new System.Drawing.Point(174, 155);
            this.EditRowOffsetD.Name = "EditRowOffsetD";
            this.EditRowOffsetD.Size = new System.Drawing.Size(50, 21);
            this.EditRowOffsetD.TabIndex = 161;
            this.EditRowOffsetD.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditLabelWidthD.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditLabelWidthD.Location = new System.Drawing.Point(174, 23);
            this.EditLabelWidthD.Name = "EditLabelWidthD";
            this.EditLabelWidthD.Size = new System.Drawing.Size(50, 21);
            this.EditLabelWidthD.TabIndex = 148;
            this.EditLabelWidthD.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelUnit8.AutoEllipsis = true;
            this.LabelUnit8.AutoSize = true;
            this.LabelUnit8.Location = new System.Drawing.Point(230, 159);
            this.LabelUnit8.Name = "LabelUnit8";
            this.LabelUnit8.Size = new System.Drawing.Size(29, 15);
            this.LabelUnit8.TabIndex = 162;
            this.LabelUnit8.Text = "Unit";
            this.LabelUnit8.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxPresentSensorD.FormattingEnabled = true;
            this.ComboBoxPresentSensorD.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxPresentSensorD.Items.AddRange(new object[] {
            ""});
            this.ComboBoxPresentSensorD.Location = new System.Drawing.Point(174, 49);
            this.ComboBoxPresentSensorD.Name = "ComboBoxPresentSensorD";
            this.ComboBoxPresentSensorD.Size = new System.Drawing.Size(50, 23);
            this.ComboBoxPresentSensorD.TabIndex = 146;
            this.ComboBoxPresentSensorD.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxPresentSensorD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxPresentSensorD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelColumnOffsetD.AutoEllipsis = true;
            this.LabelColumnOffsetD.Location = new System.Drawing.Point(20, 132);
            this.LabelColumnOffsetD.Name = "LabelColumnOffsetD";
            this.LabelColumnOffsetD.Size = new System.Drawing.Size(150, 15);
            this.LabelColumnOffsetD.TabIndex = 157;
            this.LabelColumnOffsetD.Text = "Column Offset:";
            this.LabelColumnOffsetD.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelPresentSensorD.AutoEllipsis = true;
            this.LabelPresentSensorD.Location = new System.Drawing.Point(20, 54);
            this.LabelPresentSensorD.Name = "LabelPresentSensorD";
            this.LabelPresentSensorD.Size = new System.Drawing.Size(150, 15);
            this.LabelPresentSensorD.TabIndex = 145;
            this.LabelPresentSensorD.Text = "Present Sensor:";
            this.LabelPresentSensorD.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditColumnOffsetD.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditColumnOffsetD.Location = new System.Drawing.Point(174, 128);
            this.EditColumnOffsetD.Name = "EditColumnOffsetD";
            this.EditColumnOffsetD.Size = new System.Drawing.Size(50, 21);
            this.EditColumnOffsetD.TabIndex = 158;
            this.EditColumnOffsetD.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.ComboBoxCutterEquippedD.FormattingEnabled = true;
            this.ComboBoxCutterEquippedD.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxCutterEquippedD.Items.AddRange(new object[] {
            ""});
            this.ComboBoxCutterEquippedD.Location = new System.Drawing.Point(174, 75);
            this.ComboBoxCutterEquippedD.Name = "ComboBoxCutterEquippedD";
            this.ComboBoxCutterEquippedD.Size = new System.Drawing.Size(50, 23);
            this.ComboBoxCutterEquippedD.TabIndex = 154;
            this.ComboBoxCutterEquippedD.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxCutterEquippedD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxCutterEquippedD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelUnit7.AutoEllipsis = true;
            this.LabelUnit7.AutoSize = true;
            this.LabelUnit7.Location = new System.Drawing.Point(230, 132);
            this.LabelUnit7.Name = "LabelUnit7";
            this.LabelUnit7.Size = new System.Drawing.Size(29, 15);
            this.LabelUnit7.TabIndex = 159;
            this.LabelUnit7.Text = "Unit";
            this.LabelUnit7.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelCutterEquippedD.AutoEllipsis = true;
            this.LabelCutterEquippedD.Location = new System.Drawing.Point(20, 80);
            this.LabelCutterEquippedD.Name = "LabelCutterEquippedD";
            this.LabelCutterEquippedD.Size = new System.Drawing.Size(150, 15);
            this.LabelCutterEquippedD.TabIndex = 153;
            this.LabelCutterEquippedD.Text = "Cutter Equipped:";
            this.LabelCutterEquippedD.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelControlCodesD.AutoEllipsis = true;
            this.LabelControlCodesD.Location = new System.Drawing.Point(20, 106);
            this.LabelControlCodesD.Name = "LabelControlCodesD";
            this.LabelControlCodesD.Size = new System.Drawing.Size(150, 15);
            this.LabelControlCodesD.TabIndex = 155;
            this.LabelControlCodesD.Text = "Control Codes:";
            this.LabelControlCodesD.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxControlCodesD.FormattingEnabled = true;
            this.ComboBoxControlCodesD.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxControlCodesD.Items.AddRange(new object[] {
            ""});
            this.ComboBoxControlCodesD.Location = new System.Drawing.Point(174, 101);
            this.ComboBoxControlCodesD.Name = "ComboBoxControlCodesD";
            this.ComboBoxControlCodesD.Size = new System.Drawing.Size(105, 23);
            this.ComboBoxControlCodesD.TabIndex = 156;
            this.ComboBoxControlCodesD.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxControlCodesD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxControlCodesD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.TabSheet_Config.BackColor = System.Drawing.SystemColors.Control;
            this.TabSheet_Config.Controls.Add(this.GroupBoxPrinter_ConFiguration);
            this.TabSheet_Config.Controls.Add(this.GroupBoxPrinterFunction);
            this.TabSheet_Config.Controls.Add(this.GroupBoxPrinterStatus);
            this.TabSheet_Config.Location = new System.Drawing.Point(4, 24);
            this.TabSheet_Config.Name = "TabSheet_Config";
            this.TabSheet_Config.Padding = new System.Windows.Forms.Padding(3);
            this.TabSheet_Config.Size = new System.Drawing.Size(752, 602);
            this.TabSheet_Config.TabIndex = 0;
            this.TabSheet_Config.Text = "Printer Configuration";

            this.GroupBoxPrinter_ConFiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.GroupBoxPrinter_ConFiguration.Controls.Add(this.tabControl1);
            this.GroupBoxPrinter_ConFiguration.Controls.Add(this.GroupBoxPrinterInfo);
            this.GroupBoxPrinter_ConFiguration.Location = new System.Drawing.Point(164, 6);
            this.GroupBoxPrinter_ConFiguration.Name = "GroupBoxPrinter_ConFiguration";
            this.GroupBoxPrinter_ConFiguration.Size = new System.Drawing.Size(580, 590);
            this.GroupBoxPrinter_ConFiguration.TabIndex = 105;
            this.GroupBoxPrinter_ConFiguration.TabStop = false;
            this.GroupBoxPrinter_ConFiguration.Text = "Printer Configuration";

            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(9, 188);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(564, 396);
            this.tabControl1.TabIndex = 116;

            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.LabelUnit12);
            this.tabPage1.Controls.Add(this.LabelUnit11);
            this.tabPage1.Controls.Add(this.LabelUnit10);
            this.tabPage1.Controls.Add(this.LabelUnit13);
            this.tabPage1.Controls.Add(this.EditSleepTime);
            this.tabPage1.Controls.Add(this.LabelSleepTime);
            this.tabPage1.Controls.Add(this.EditStandByTime);
            this.tabPage1.Controls.Add(this.LabelStandByTime);
            this.tabPage1.Controls.Add(this.ComboBoxPrintQuality);
            this.tabPage1.Controls.Add(this.LabelPrintQuality);
            this.tabPage1.Controls.Add(this.ComboBoxThreshold);
            this.tabPage1.Controls.Add(this.LabelThresholdDetection);
            this.tabPage1.Controls.Add(this.ComboBoxReprint);
            this.tabPage1.Controls.Add(this.LabelReprint);
            this.tabPage1.Controls.Add(this.ComboBoxHead);
            this.tabPage1.Controls.Add(this.LabelHead);
            this.tabPage1.Controls.Add(this.ComboBoxRibbonEncoder);
            this.tabPage1.Controls.Add(this.LabelRibbonEncoder);
            this.tabPage1.Controls.Add(this.ComboBoxRibbonSensor);
            this.tabPage1.Controls.Add(this.LabelRibbonSensor);
            this.tabPage1.Controls.Add(this.EditContinuousInten);
            this.tabPage1.Controls.Add(this.LabelContinuousInten);
            this.tabPage1.Controls.Add(this.EditBlineInten);
            this.tabPage1.Controls.Add(this.LabelBlineInten);
            this.tabPage1.Controls.Add(this.LabelUnit9);
            this.tabPage1.Controls.Add(this.EditGapInten);
            this.tabPage1.Controls.Add(this.EditMaximumLength);
            this.tabPage1.Controls.Add(this.LabelGapInten);
            this.tabPage1.Controls.Add(this.EditReferenceX);
            this.tabPage1.Controls.Add(this.EditReferenceY);
            this.tabPage1.Controls.Add(this.EditOffsetBase);
            this.tabPage1.Controls.Add(this.EditOffset);
            this.tabPage1.Controls.Add(this.EditShiftYBase);
            this.tabPage1.Controls.Add(this.EditShiftY);
            this.tabPage1.Controls.Add(this.EditShiftX);
            this.tabPage1.Controls.Add(this.EditShiftXBase);
            this.tabPage1.Controls.Add(this.EditSpeed);
            this.tabPage1.Controls.Add(this.EditDensityBase);
            this.tabPage1.Controls.Add(this.EditWidth);
            this.tabPage1.Controls.Add(this.EditHeight);
            this.tabPage1.Controls.Add(this.EditGapOffset);
            this.tabPage1.Controls.Add(this.EditGapSize);
            this.tabPage1.Controls.Add(this.LabelMaximumLength);
            this.tabPage1.Controls.Add(this.LabelCodePage);
            this.tabPage1.Controls.Add(this.LabelReference);
            this.tabPage1.Controls.Add(this.LabelDirection);
            this.tabPage1.Controls.Add(this.ComboBoxMirror);
            this.tabPage1.Controls.Add(this.ComboBoxDirection);
            this.tabPage1.Controls.Add(this.LabelOffset);
            this.tabPage1.Controls.Add(this.LabelShiftX);
            this.tabPage1.Controls.Add(this.LabelShiftY);
            this.tabPage1.Controls.Add(this.LabelSpeed);
            this.tabPage1.Controls.Add(this.LabelDensity);
            this.tabPage1.Controls.Add(this.ComboBoxDensity);
            this.tabPage1.Controls.Add(this.LabelWidth);
            this.tabPage1.Controls.Add(this.LabelUnit1);
            this.tabPage1.Controls.Add(this.LabelHeight);
            this.tabPage1.Controls.Add(this.LabelUnit2);
            this.tabPage1.Controls.Add(this.LabelSensorType);
            this.tabPage1.Controls.Add(this.ComboBoxMediaSensor);
            this.tabPage1.Controls.Add(this.LabelVerticalGap);
            this.tabPage1.Controls.Add(this.LabelUnit16);
            this.tabPage1.Controls.Add(this.LabelUnit15);
            this.tabPage1.Controls.Add(this.LabelUnit14);
            this.tabPage1.Controls.Add(this.LabelUnit3);
            this.tabPage1.Controls.Add(this.LabelCountryCode);
            this.tabPage1.Controls.Add(this.LabelPrintOut);
            this.tabPage1.Controls.Add(this.ComboBoxPrintOut);
            this.tabPage1.Controls.Add(this.ComboBoxRibbon);
            this.tabPage1.Controls.Add(this.LabelRibbon);
            this.tabPage1.Controls.Add(this.comboBoxCountry);
            this.tabPage1.Controls.Add(this.comboBoxCodepage);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(556, 368);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Common";

            this.LabelUnit12.AutoEllipsis = true;
            this.LabelUnit12.AutoSize = true;
            this.LabelUnit12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit12.Location = new System.Drawing.Point(441, 302);
            this.LabelUnit12.Name = "LabelUnit12";
            this.LabelUnit12.Size = new System.Drawing.Size(96, 15);
            this.LabelUnit12.TabIndex = 180;
            this.LabelUnit12.Text = "(1~65534, 0: off)";
            this.LabelUnit12.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit11.AutoEllipsis = true;
            this.LabelUnit11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit11.Location = new System.Drawing.Point(500, 323);
            this.LabelUnit11.Name = "LabelUnit11";
            this.LabelUnit11.Size = new System.Drawing.Size(50, 15);
            this.LabelUnit11.TabIndex = 179;
            this.LabelUnit11.Text = "mins";
            this.LabelUnit11.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit10.AutoEllipsis = true;
            this.LabelUnit10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit10.Location = new System.Drawing.Point(499, 281);
            this.LabelUnit10.Name = "LabelUnit10";
            this.LabelUnit10.Size = new System.Drawing.Size(50, 15);
            this.LabelUnit10.TabIndex = 179;
            this.LabelUnit10.Text = "secs";
            this.LabelUnit10.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit13.AutoEllipsis = true;
            this.LabelUnit13.AutoSize = true;
            this.LabelUnit13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit13.Location = new System.Drawing.Point(441, 344);
            this.LabelUnit13.Name = "LabelUnit13";
            this.LabelUnit13.Size = new System.Drawing.Size(103, 15);
            this.LabelUnit13.TabIndex = 178;
            this.LabelUnit13.Text = "(10~65534, 0: off)";
            this.LabelUnit13.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditSleepTime.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditSleepTime.Location = new System.Drawing.Point(444, 320);
            this.EditSleepTime.Name = "EditSleepTime";
            this.EditSleepTime.Size = new System.Drawing.Size(50, 21);
            this.EditSleepTime.TabIndex = 154;
            this.EditSleepTime.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelSleepTime.AutoEllipsis = true;
            this.LabelSleepTime.Location = new System.Drawing.Point(298, 323);
            this.LabelSleepTime.Name = "LabelSleepTime";
            this.LabelSleepTime.Size = new System.Drawing.Size(140, 15);
            this.LabelSleepTime.TabIndex = 153;
            this.LabelSleepTime.Text = "Sleep Time:";
            this.LabelSleepTime.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditStandByTime.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditStandByTime.Location = new System.Drawing.Point(443, 278);
            this.EditStandByTime.Name = "EditStandByTime";
            this.EditStandByTime.Size = new System.Drawing.Size(50, 21);
            this.EditStandByTime.TabIndex = 152;
            this.EditStandByTime.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelStandByTime.AutoEllipsis = true;
            this.LabelStandByTime.Location = new System.Drawing.Point(297, 281);
            this.LabelStandByTime.Name = "LabelStandByTime";
            this.LabelStandByTime.Size = new System.Drawing.Size(140, 15);
            this.LabelStandByTime.TabIndex = 151;
            this.LabelStandByTime.Text = "Standby Time:";
            this.LabelStandByTime.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxPrintQuality.FormattingEnabled = true;
            this.ComboBoxPrintQuality.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxPrintQuality.Items.AddRange(new object[] {
            ""});
            this.ComboBoxPrintQuality.Location = new System.Drawing.Point(443, 253);
            this.ComboBoxPrintQuality.Name = "ComboBoxPrintQuality";
            this.ComboBoxPrintQuality.Size = new System.Drawing.Size(105, 23);
            this.ComboBoxPrintQuality.TabIndex = 150;
            this.ComboBoxPrintQuality.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxPrintQuality.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxPrintQuality.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelPrintQuality.AutoEllipsis = true;
            this.LabelPrintQuality.Location = new System.Drawing.Point(297, 259);
            this.LabelPrintQuality.Name = "LabelPrintQuality";
            this.LabelPrintQuality.Size = new System.Drawing.Size(140, 15);
            this.LabelPrintQuality.TabIndex = 149;
            this.LabelPrintQuality.Text = "Print Quality:";
            this.LabelPrintQuality.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxThreshold.FormattingEnabled = true;
            this.ComboBoxThreshold.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxThreshold.Items.AddRange(new object[] {
            ""});
            this.ComboBoxThreshold.Location = new System.Drawing.Point(443, 228);
            this.ComboBoxThreshold.Name = "ComboBoxThreshold";
            this.ComboBoxThreshold.Size = new System.Drawing.Size(73, 23);
            this.ComboBoxThreshold.TabIndex = 146;
            this.ComboBoxThreshold.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxThreshold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelThresholdDetection.AutoEllipsis = true;
            this.LabelThresholdDetection.Location = new System.Drawing.Point(297, 233);
            this.LabelThresholdDetection.Name = "LabelThresholdDetection";
            this.LabelThresholdDetection.Size = new System.Drawing.Size(140, 15);
            this.LabelThresholdDetection.TabIndex = 145;
            this.LabelThresholdDetection.Text = "Threshold Detection:";
            this.LabelThresholdDetection.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxReprint.FormattingEnabled = true;
            this.ComboBoxReprint.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxReprint.Items.AddRange(new object[] {
            ""});
            this.ComboBoxReprint.Location = new System.Drawing.Point(443, 105);
            this.ComboBoxReprint.Name = "ComboBoxReprint";
            this.ComboBoxReprint.Size = new System.Drawing.Size(73, 23);
            this.ComboBoxReprint.TabIndex = 144;
            this.ComboBoxReprint.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxReprint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxReprint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelReprint.AutoEllipsis = true;
            this.LabelReprint.Location = new System.Drawing.Point(297, 108);
            this.LabelReprint.Name = "LabelReprint";
            this.LabelReprint.Size = new System.Drawing.Size(140, 15);
            this.LabelReprint.TabIndex = 143;
            this.LabelReprint.Text = "Reprint After Error:";
            this.LabelReprint.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxHead.FormattingEnabled = true;
            this.ComboBoxHead.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxHead.Items.AddRange(new object[] {
            ""});
            this.ComboBoxHead.Location = new System.Drawing.Point(443, 81);
            this.ComboBoxHead.Name = "ComboBoxHead";
            this.ComboBoxHead.Size = new System.Drawing.Size(73, 23);
            this.ComboBoxHead.TabIndex = 142;
            this.ComboBoxHead.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxHead.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxHead.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelHead.AutoEllipsis = true;
            this.LabelHead.Location = new System.Drawing.Point(297, 83);
            this.LabelHead.Name = "LabelHead";
            this.LabelHead.Size = new System.Drawing.Size(140, 15);
            this.LabelHead.TabIndex = 141;
            this.LabelHead.Text = "Head-up Sensor:";
            this.LabelHead.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxRibbonEncoder.BackColor = System.Drawing.SystemColors.Window;
            this.ComboBoxRibbonEncoder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboBoxRibbonEncoder.FormattingEnabled = true;
            this.ComboBoxRibbonEncoder.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxRibbonEncoder.Items.AddRange(new object[] {
            ""});
            this.ComboBoxRibbonEncoder.Location = new System.Drawing.Point(443, 56);
            this.ComboBoxRibbonEncoder.Name = "ComboBoxRibbonEncoder";
            this.ComboBoxRibbonEncoder.Size = new System.Drawing.Size(73, 23);
            this.ComboBoxRibbonEncoder.TabIndex = 140;
            this.ComboBoxRibbonEncoder.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxRibbonEncoder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxRibbonEncoder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelRibbonEncoder.AutoEllipsis = true;
            this.LabelRibbonEncoder.Location = new System.Drawing.Point(297, 59);
            this.LabelRibbonEncoder.Name = "LabelRibbonEncoder";
            this.LabelRibbonEncoder.Size = new System.Drawing.Size(140, 15);
            this.LabelRibbonEncoder.TabIndex = 139;
            this.LabelRibbonEncoder.Text = "Ribbon Encoder Err.:";
            this.LabelRibbonEncoder.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxRibbonSensor.BackColor = System.Drawing.SystemColors.Window;
            this.ComboBoxRibbonSensor.FormattingEnabled = true;
            this.ComboBoxRibbonSensor.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxRibbonSensor.Items.AddRange(new object[] {
            ""});
            this.ComboBoxRibbonSensor.Location = new System.Drawing.Point(443, 31);
            this.ComboBoxRibbonSensor.Name = "ComboBoxRibbonSensor";
            this.ComboBoxRibbonSensor.Size = new System.Drawing.Size(73, 23);
            this.ComboBoxRibbonSensor.TabIndex = 138;
            this.ComboBoxRibbonSensor.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxRibbonSensor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxRibbonSensor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelRibbonSensor.AutoEllipsis = true;
            this.LabelRibbonSensor.Location = new System.Drawing.Point(297, 35);
            this.LabelRibbonSensor.Name = "LabelRibbonSensor";
            this.LabelRibbonSensor.Size = new System.Drawing.Size(140, 15);
            this.LabelRibbonSensor.TabIndex = 137;
            this.LabelRibbonSensor.Text = "Ribbon Sensor:";
            this.LabelRibbonSensor.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditContinuousInten.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditContinuousInten.Location = new System.Drawing.Point(443, 204);
            this.EditContinuousInten.Name = "EditContinuousInten";
            this.EditContinuousInten.Size = new System.Drawing.Size(50, 21);
            this.EditContinuousInten.TabIndex = 135;
            this.EditContinuousInten.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelContinuousInten.AutoEllipsis = true;
            this.LabelContinuousInten.Location = new System.Drawing.Point(297, 207);
            this.LabelContinuousInten.Name = "LabelContinuousInten";
            this.LabelContinuousInten.Size = new System.Drawing.Size(140, 15);
            this.LabelContinuousInten.TabIndex = 134;
            this.LabelContinuousInten.Text = "Continuous Inten.:";
            this.LabelContinuousInten.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditBlineInten.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditBlineInten.Location = new System.Drawing.Point(443, 180);
            this.EditBlineInten.Name = "EditBlineInten";
            this.EditBlineInten.Size = new System.Drawing.Size(50, 21);
            this.EditBlineInten.TabIndex = 133;
            this.EditBlineInten.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelBlineInten.AutoEllipsis = true;
            this.LabelBlineInten.Location = new System.Drawing.Point(297, 183);
            this.LabelBlineInten.Name = "LabelBlineInten";
            this.LabelBlineInten.Size = new System.Drawing.Size(140, 15);
            this.LabelBlineInten.TabIndex = 132;
            this.LabelBlineInten.Text = "Bline Inten.:";
            this.LabelBlineInten.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit9.AutoEllipsis = true;
            this.LabelUnit9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit9.Location = new System.Drawing.Point(499, 135);
            this.LabelUnit9.Name = "LabelUnit9";
            this.LabelUnit9.Size = new System.Drawing.Size(50, 15);
            this.LabelUnit9.TabIndex = 134;
            this.LabelUnit9.Text = "mm";
            this.LabelUnit9.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditGapInten.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditGapInten.Location = new System.Drawing.Point(443, 157);
            this.EditGapInten.Name = "EditGapInten";
            this.EditGapInten.Size = new System.Drawing.Size(50, 21);
            this.EditGapInten.TabIndex = 131;
            this.EditGapInten.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditMaximumLength.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditMaximumLength.Location = new System.Drawing.Point(443, 131);
            this.EditMaximumLength.Name = "EditMaximumLength";
            this.EditMaximumLength.Size = new System.Drawing.Size(50, 21);
            this.EditMaximumLength.TabIndex = 133;
            this.EditMaximumLength.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelGapInten.AutoEllipsis = true;
            this.LabelGapInten.Location = new System.Drawing.Point(297, 159);
            this.LabelGapInten.Name = "LabelGapInten";
            this.LabelGapInten.Size = new System.Drawing.Size(140, 15);
            this.LabelGapInten.TabIndex = 130;
            this.LabelGapInten.Text = "Gap Inten.:";
            this.LabelGapInten.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.EditReferenceX.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditReferenceX.Location = new System.Drawing.Point(149, 180);
            this.EditReferenceX.Name = "EditReferenceX";
            this.EditReferenceX.Size = new System.Drawing.Size(50, 21);
            this.EditReferenceX.TabIndex = 84;
            this.EditReferenceX.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditReferenceY.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditReferenceY.Location = new System.Drawing.Point(204, 180);
            this.EditReferenceY.Name = "EditReferenceY";
            this.EditReferenceY.Size = new System.Drawing.Size(50, 21);
            this.EditReferenceY.TabIndex = 85;
            this.EditReferenceY.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditOffsetBase.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.EditOffsetBase.Location = new System.Drawing.Point(204, 230);
            this.EditOffsetBase.Name = "EditOffsetBase";
            this.EditOffsetBase.Size = new System.Drawing.Size(50, 21);
            this.EditOffsetBase.TabIndex = 97;
            this.EditOffsetBase.Visible = false;
            this.EditOffsetBase.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditOffset.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditOffset.Location = new System.Drawing.Point(149, 230);
            this.EditOffset.Name = "EditOffset";
            this.EditOffset.Size = new System.Drawing.Size(50, 21);
            this.EditOffset.TabIndex = 96;
            this.EditOffset.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditShiftYBase.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.EditShiftYBase.Location = new System.Drawing.Point(204, 278);
            this.EditShiftYBase.Name = "EditShiftYBase";
            this.EditShiftYBase.Size = new System.Drawing.Size(50, 21);
            this.EditShiftYBase.TabIndex = 94;
            this.EditShiftYBase.Visible = false;
            this.EditShiftYBase.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditShiftY.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditShiftY.Location = new System.Drawing.Point(149, 278);
            this.EditShiftY.Name = "EditShiftY";
            this.EditShiftY.Size = new System.Drawing.Size(50, 21);
            this.EditShiftY.TabIndex = 93;
            this.EditShiftY.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditShiftX.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditShiftX.Location = new System.Drawing.Point(149, 254);
            this.EditShiftX.Name = "EditShiftX";
            this.EditShiftX.Size = new System.Drawing.Size(50, 21);
            this.EditShiftX.TabIndex = 90;
            this.EditShiftX.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditShiftXBase.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.EditShiftXBase.Location = new System.Drawing.Point(204, 254);
            this.EditShiftXBase.Name = "EditShiftXBase";
            this.EditShiftXBase.Size = new System.Drawing.Size(50, 21);
            this.EditShiftXBase.TabIndex = 91;
            this.EditShiftXBase.Visible = false;
            this.EditShiftXBase.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditSpeed.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditSpeed.Location = new System.Drawing.Point(149, 6);
            this.EditSpeed.Name = "EditSpeed";
            this.EditSpeed.Size = new System.Drawing.Size(50, 21);
            this.EditSpeed.TabIndex = 20;
            this.EditSpeed.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditDensityBase.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.EditDensityBase.Location = new System.Drawing.Point(205, 32);
            this.EditDensityBase.Name = "EditDensityBase";
            this.EditDensityBase.Size = new System.Drawing.Size(50, 21);
            this.EditDensityBase.TabIndex = 23;
            this.EditDensityBase.Visible = false;
            this.EditDensityBase.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditWidth.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditWidth.Location = new System.Drawing.Point(149, 57);
            this.EditWidth.Name = "EditWidth";
            this.EditWidth.Size = new System.Drawing.Size(50, 21);
            this.EditWidth.TabIndex = 26;
            this.EditWidth.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditHeight.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditHeight.Location = new System.Drawing.Point(149, 81);
            this.EditHeight.Name = "EditHeight";
            this.EditHeight.Size = new System.Drawing.Size(50, 21);
            this.EditHeight.TabIndex = 29;
            this.EditHeight.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditGapOffset.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditGapOffset.Location = new System.Drawing.Point(204, 131);
            this.EditGapOffset.Name = "EditGapOffset";
            this.EditGapOffset.Size = new System.Drawing.Size(50, 21);
            this.EditGapOffset.TabIndex = 34;
            this.EditGapOffset.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.EditGapSize.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditGapSize.Location = new System.Drawing.Point(149, 131);
            this.EditGapSize.Name = "EditGapSize";
            this.EditGapSize.Size = new System.Drawing.Size(50, 21);
            this.EditGapSize.TabIndex = 34;
            this.EditGapSize.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            this.LabelMaximumLength.AutoEllipsis = true;
            this.LabelMaximumLength.Location = new System.Drawing.Point(297, 134);
            this.LabelMaximumLength.Name = "LabelMaximumLength";
            this.LabelMaximumLength.Size = new System.Drawing.Size(140, 15);
            this.LabelMaximumLength.TabIndex = 132;
            this.LabelMaximumLength.Text = "Maximum Length:";
            this.LabelMaximumLength.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelCodePage.AutoEllipsis = true;
            this.LabelCodePage.Location = new System.Drawing.Point(5, 307);
            this.LabelCodePage.Name = "LabelCodePage";
            this.LabelCodePage.Size = new System.Drawing.Size(140, 15);
            this.LabelCodePage.TabIndex = 111;
            this.LabelCodePage.Text = "Code Page:";
            this.LabelCodePage.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelReference.AutoEllipsis = true;
            this.LabelReference.Location = new System.Drawing.Point(5, 183);
            this.LabelReference.Name = "LabelReference";
            this.LabelReference.Size = new System.Drawing.Size(140, 15);
            this.LabelReference.TabIndex = 83;
            this.LabelReference.Text = "Reference:";
            this.LabelReference.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelDirection.AutoEllipsis = true;
            this.LabelDirection.Location = new System.Drawing.Point(5, 207);
            this.LabelDirection.Name = "LabelDirection";
            this.LabelDirection.Size = new System.Drawing.Size(140, 15);
            this.LabelDirection.TabIndex = 86;
            this.LabelDirection.Text = "Direction:";
            this.LabelDirection.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxMirror.FormattingEnabled = true;
            this.ComboBoxMirror.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxMirror.Items.AddRange(new object[] {
                ""
                ,"0", "1"});
            this.ComboBoxMirror.Location = new System.Drawing.Point(204, 204);
            this.ComboBoxMirror.Name = "ComboBoxMirror";
            this.ComboBoxMirror.Size = new System.Drawing.Size(50, 23);
            this.ComboBoxMirror.TabIndex = 87;
            this.ComboBoxMirror.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxMirror.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxMirror.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.ComboBoxDirection.FormattingEnabled = true;
            this.ComboBoxDirection.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxDirection.Items.AddRange(new object[] {
                ""
                ,"0", "1"});
            this.ComboBoxDirection.Location = new System.Drawing.Point(149, 204);
            this.ComboBoxDirection.Name = "ComboBoxDirection";
            this.ComboBoxDirection.Size = new System.Drawing.Size(50, 23);
            this.ComboBoxDirection.TabIndex = 87;
            this.ComboBoxDirection.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxDirection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxDirection.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelOffset.AutoEllipsis = true;
            this.LabelOffset.Location = new System.Drawing.Point(5, 233);
            this.LabelOffset.Name = "LabelOffset";
            this.LabelOffset.Size = new System.Drawing.Size(140, 15);
            this.LabelOffset.TabIndex = 95;
            this.LabelOffset.Text = "Offset:";
            this.LabelOffset.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelShiftX.AutoEllipsis = true;
            this.LabelShiftX.Location = new System.Drawing.Point(5, 257);
            this.LabelShiftX.Name = "LabelShiftX";
            this.LabelShiftX.Size = new System.Drawing.Size(140, 15);
            this.LabelShiftX.TabIndex = 89;
            this.LabelShiftX.Text = "Shift X:";
            this.LabelShiftX.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelShiftY.AutoEllipsis = true;
            this.LabelShiftY.Location = new System.Drawing.Point(5, 281);
            this.LabelShiftY.Name = "LabelShiftY";
            this.LabelShiftY.Size = new System.Drawing.Size(140, 15);
            this.LabelShiftY.TabIndex = 92;
            this.LabelShiftY.Text = "Shift Y:";
            this.LabelShiftY.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelSpeed.AutoEllipsis = true;
            this.LabelSpeed.Location = new System.Drawing.Point(5, 9);
            this.LabelSpeed.Name = "LabelSpeed";
            this.LabelSpeed.Size = new System.Drawing.Size(140, 15);
            this.LabelSpeed.TabIndex = 19;
            this.LabelSpeed.Text = "Speed:";
            this.LabelSpeed.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelDensity.AutoEllipsis = true;
            this.LabelDensity.Location = new System.Drawing.Point(5, 35);
            this.LabelDensity.Name = "LabelDensity";
            this.LabelDensity.Size = new System.Drawing.Size(140, 15);
            this.LabelDensity.TabIndex = 21;
            this.LabelDensity.Text = "Density:";
            this.LabelDensity.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxDensity.BackColor = System.Drawing.SystemColors.Window;
            this.ComboBoxDensity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboBoxDensity.FormattingEnabled = true;
            this.ComboBoxDensity.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxDensity.Items.AddRange(new object[] {
                ""
                ,"0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15"});
            this.ComboBoxDensity.Location = new System.Drawing.Point(149, 31);
            this.ComboBoxDensity.Name = "ComboBoxDensity";
            this.ComboBoxDensity.Size = new System.Drawing.Size(50, 23);
            this.ComboBoxDensity.TabIndex = 22;
            this.ComboBoxDensity.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxDensity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxDensity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelWidth.AutoEllipsis = true;
            this.LabelWidth.Location = new System.Drawing.Point(5, 59);
            this.LabelWidth.Name = "LabelWidth";
            this.LabelWidth.Size = new System.Drawing.Size(140, 15);
            this.LabelWidth.TabIndex = 25;
            this.LabelWidth.Text = "Paper Width:";
            this.LabelWidth.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit1.AutoEllipsis = true;
            this.LabelUnit1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit1.Location = new System.Drawing.Point(200, 60);
            this.LabelUnit1.Name = "LabelUnit1";
            this.LabelUnit1.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit1.TabIndex = 27;
            this.LabelUnit1.Text = "mm";
            this.LabelUnit1.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelHeight.AutoEllipsis = true;
            this.LabelHeight.Location = new System.Drawing.Point(5, 83);
            this.LabelHeight.Name = "LabelHeight";
            this.LabelHeight.Size = new System.Drawing.Size(140, 15);
            this.LabelHeight.TabIndex = 28;
            this.LabelHeight.Text = "Paper Height:";
            this.LabelHeight.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit2.AutoEllipsis = true;
            this.LabelUnit2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit2.Location = new System.Drawing.Point(200, 84);
            this.LabelUnit2.Name = "LabelUnit2";
            this.LabelUnit2.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit2.TabIndex = 30;
            this.LabelUnit2.Text = "mm";
            this.LabelUnit2.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelSensorType.AutoEllipsis = true;
            this.LabelSensorType.Location = new System.Drawing.Point(5, 108);
            this.LabelSensorType.Name = "LabelSensorType";
            this.LabelSensorType.Size = new System.Drawing.Size(140, 15);
            this.LabelSensorType.TabIndex = 31;
            this.LabelSensorType.Text = "Media Sensor:";
            this.LabelSensorType.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.ComboBoxMediaSensor.FormattingEnabled = true;
            this.ComboBoxMediaSensor.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxMediaSensor.Items.AddRange(new object[] {
            ""});
            this.ComboBoxMediaSensor.Location = new System.Drawing.Point(149, 105);
            this.ComboBoxMediaSensor.Name = "ComboBoxMediaSensor";
            this.ComboBoxMediaSensor.Size = new System.Drawing.Size(105, 23);
            this.ComboBoxMediaSensor.TabIndex = 32;
            this.ComboBoxMediaSensor.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxMediaSensor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxMediaSensor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            this.LabelVerticalGap.AutoEllipsis = true;
            this.LabelVerticalGap.Location = new System.Drawing.Point(5, 134);
            this.LabelVerticalGap.Name = "LabelVerticalGap";
            this.LabelVerticalGap.Size = new System.Drawing.Size(140, 15);
            this.LabelVerticalGap.TabIndex = 33;
            this.LabelVerticalGap.Text = "Gap:";
            this.LabelVerticalGap.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit16.AutoEllipsis = true;
            this.LabelUnit16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit16.Location = new System.Drawing.Point(254, 282);
            this.LabelUnit16.Name = "LabelUnit16";
            this.LabelUnit16.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit16.TabIndex = 35;
            this.LabelUnit16.Text = "dot";
            this.LabelUnit16.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit15.AutoEllipsis = true;
            this.LabelUnit15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit15.Location = new System.Drawing.Point(254, 258);
            this.LabelUnit15.Name = "LabelUnit15";
            this.LabelUnit15.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit15.TabIndex = 35;
            this.LabelUnit15.Text = "dot";
            this.LabelUnit15.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit14.AutoEllipsis = true;
            this.LabelUnit14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit14.Location = new System.Drawing.Point(254, 234);
            this.LabelUnit14.Name = "LabelUnit14";
            this.LabelUnit14.Size = new System.Drawing.Size(45, 15);
            this.LabelUnit14.TabIndex = 35;
            this.LabelUnit14.Text = "dot";
            this.LabelUnit14.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            this.LabelUnit3.AutoEllipsis = true;
        }
    }
}
