using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;


namespace VELSANIX
{
    public partial class PrinterConfig : Form
    {
        #region InitializeComponent

        /// <summary>
        /// Controls must already exist; this only sets their properties and wires handlers.
        /// </summary>
        private void InitializeNetworkControls()
        {
            // EditRawPort
            this.EditRawPort.TabIndex = 47;
            this.EditRawPort.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // LabelRawPort
            this.LabelRawPort.AutoEllipsis = true;
            this.LabelRawPort.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelRawPort.Location = new System.Drawing.Point(18, 21);
            this.LabelRawPort.Name = "LabelRawPort";
            this.LabelRawPort.Size = new System.Drawing.Size(150, 15);
            this.LabelRawPort.TabIndex = 46;
            this.LabelRawPort.Text = "Raw Port:";
            this.LabelRawPort.MouseEnter += new System.EventHandler(this.Control_MouseEnter);


            // groupBox_Eth_PrinterName
            this.groupBox_Eth_PrinterName.Controls.Add(this.ButtonEthNameSet);
            this.groupBox_Eth_PrinterName.Controls.Add(this.LabelPrinterName);
            this.groupBox_Eth_PrinterName.Controls.Add(this.EditPrinterName);
            this.groupBox_Eth_PrinterName.Location = new System.Drawing.Point(13, 251);
            this.groupBox_Eth_PrinterName.Name = "groupBox_Eth_PrinterName";
            this.groupBox_Eth_PrinterName.Size = new System.Drawing.Size(460, 50);
            this.groupBox_Eth_PrinterName.TabIndex = 49;
            this.groupBox_Eth_PrinterName.TabStop = false;

            // ButtonEthNameSet
            this.ButtonEthNameSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonEthNameSet.AutoEllipsis = true;
            this.ButtonEthNameSet.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.ButtonEthNameSet.Location = new System.Drawing.Point(354, 13);
            this.ButtonEthNameSet.Name = "ButtonEthNameSet";
            this.ButtonEthNameSet.Size = new System.Drawing.Size(80, 30);
            this.ButtonEthNameSet.TabIndex = 123;
            this.ButtonEthNameSet.Text = "Set";
            this.ButtonEthNameSet.UseVisualStyleBackColor = true;
            this.ButtonEthNameSet.Click += new System.EventHandler(this.ButtonEthNameSet_Click);
            this.ButtonEthNameSet.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelPrinterName
            this.LabelPrinterName.AutoEllipsis = true;
            this.LabelPrinterName.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelPrinterName.Location = new System.Drawing.Point(18, 20);
            this.LabelPrinterName.Name = "LabelPrinterName";
            this.LabelPrinterName.Size = new System.Drawing.Size(150, 15);
            this.LabelPrinterName.TabIndex = 36;
            this.LabelPrinterName.Text = "Printer Name:";
            this.LabelPrinterName.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // EditPrinterName
            this.EditPrinterName.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditPrinterName.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditPrinterName.Location = new System.Drawing.Point(169, 17);
            this.EditPrinterName.Name = "EditPrinterName";
            this.EditPrinterName.Size = new System.Drawing.Size(160, 21);
            this.EditPrinterName.TabIndex = 45;
            this.EditPrinterName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // groupBox_Eth_DHCP
            this.groupBox_Eth_DHCP.Controls.Add(this.ButtonEthIPSet);
            this.groupBox_Eth_DHCP.Controls.Add(this.RadioGroupDHCP);
            this.groupBox_Eth_DHCP.Controls.Add(this.LabelMACAddr);
            this.groupBox_Eth_DHCP.Controls.Add(this.LabelGateWay);
            this.groupBox_Eth_DHCP.Controls.Add(this.EditIP);
            this.groupBox_Eth_DHCP.Controls.Add(this.EditGateWay);
            this.groupBox_Eth_DHCP.Controls.Add(this.EditMask);
            this.groupBox_Eth_DHCP.Controls.Add(this.LabelMask);
            this.groupBox_Eth_DHCP.Controls.Add(this.EditMACAddr);
            this.groupBox_Eth_DHCP.Controls.Add(this.LabelIP);
            this.groupBox_Eth_DHCP.Location = new System.Drawing.Point(13, 10);
            this.groupBox_Eth_DHCP.Name = "groupBox_Eth_DHCP";
            this.groupBox_Eth_DHCP.Size = new System.Drawing.Size(460, 170);
            this.groupBox_Eth_DHCP.TabIndex = 48;
            this.groupBox_Eth_DHCP.TabStop = false;

            // ButtonEthIPSet
            this.ButtonEthIPSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonEthIPSet.AutoEllipsis = true;
            this.ButtonEthIPSet.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.ButtonEthIPSet.Location = new System.Drawing.Point(354, 83);
            this.ButtonEthIPSet.Name = "ButtonEthIPSet";
            this.ButtonEthIPSet.Size = new System.Drawing.Size(80, 30);
            this.ButtonEthIPSet.TabIndex = 122;
            this.ButtonEthIPSet.Text = "Set";
            this.ButtonEthIPSet.UseVisualStyleBackColor = true;
            this.ButtonEthIPSet.Click += new System.EventHandler(this.ButtonEthIPSet_Click);
            this.ButtonEthIPSet.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // RadioGroupDHCP
            this.RadioGroupDHCP.Controls.Add(this.RadioGroupDHCP2);
            this.RadioGroupDHCP.Controls.Add(this.RadioGroupDHCP1);
            this.RadioGroupDHCP.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.RadioGroupDHCP.Location = new System.Drawing.Point(19, 16);
            this.RadioGroupDHCP.Name = "RadioGroupDHCP";
            this.RadioGroupDHCP.Size = new System.Drawing.Size(311, 41);
            this.RadioGroupDHCP.TabIndex = 32;
            this.RadioGroupDHCP.TabStop = false;

            // RadioGroupDHCP2
            this.RadioGroupDHCP2.AutoSize = true;
            this.RadioGroupDHCP2.Location = new System.Drawing.Point(156, 14);
            this.RadioGroupDHCP2.Name = "RadioGroupDHCP2";
            this.RadioGroupDHCP2.Size = new System.Drawing.Size(69, 19);
            this.RadioGroupDHCP2.TabIndex = 2;
            this.RadioGroupDHCP2.Text = "Static IP";
            this.RadioGroupDHCP2.UseVisualStyleBackColor = true;
            this.RadioGroupDHCP2.CheckedChanged += new System.EventHandler(this.RadioGroupDHCP_CheckedChanged);
            this.RadioGroupDHCP2.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // RadioGroupDHCP1
            this.RadioGroupDHCP1.AutoSize = true;
            this.RadioGroupDHCP1.Location = new System.Drawing.Point(10, 14);
            this.RadioGroupDHCP1.Name = "RadioGroupDHCP1";
            this.RadioGroupDHCP1.Size = new System.Drawing.Size(60, 19);
            this.RadioGroupDHCP1.TabIndex = 1;
            this.RadioGroupDHCP1.Text = "DHCP";
            this.RadioGroupDHCP1.UseVisualStyleBackColor = true;
            this.RadioGroupDHCP1.CheckedChanged += new System.EventHandler(this.RadioGroupDHCP_CheckedChanged);
            this.RadioGroupDHCP1.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelMACAddr
            this.LabelMACAddr.AutoEllipsis = true;
            this.LabelMACAddr.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelMACAddr.Location = new System.Drawing.Point(18, 145);
            this.LabelMACAddr.Name = "LabelMACAddr";
            this.LabelMACAddr.Size = new System.Drawing.Size(150, 15);
            this.LabelMACAddr.TabIndex = 37;
            this.LabelMACAddr.Text = "MAC Address:";
            this.LabelMACAddr.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelGateWay
            this.LabelGateWay.AutoEllipsis = true;
            this.LabelGateWay.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelGateWay.Location = new System.Drawing.Point(18, 119);
            this.LabelGateWay.Name = "LabelGateWay";
            this.LabelGateWay.Size = new System.Drawing.Size(150, 15);
            this.LabelGateWay.TabIndex = 35;
            this.LabelGateWay.Text = "Gateway:";
            this.LabelGateWay.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // EditIP
            this.EditIP.Enabled = false;
            this.EditIP.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditIP.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditIP.Location = new System.Drawing.Point(169, 64);
            this.EditIP.Name = "EditIP";
            this.EditIP.Size = new System.Drawing.Size(160, 21);
            this.EditIP.TabIndex = 38;
            this.EditIP.Text = "0.0.0.0";
            this.EditIP.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.EditIP.TextChanged += new System.EventHandler(this.TextBox_TextChanged_ETHDHCP);

            // EditGateWay
            this.EditGateWay.Enabled = false;
            this.EditGateWay.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditGateWay.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditGateWay.Location = new System.Drawing.Point(169, 118);
            this.EditGateWay.Name = "EditGateWay";
            this.EditGateWay.Size = new System.Drawing.Size(160, 21);
            this.EditGateWay.TabIndex = 40;
            this.EditGateWay.Text = "0.0.0.0";
            this.EditGateWay.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.EditGateWay.TextChanged += new System.EventHandler(this.TextBox_TextChanged_ETHDHCP);

            // EditMask
            this.EditMask.Enabled = false;
            this.EditMask.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditMask.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditMask.Location = new System.Drawing.Point(169, 90);
            this.EditMask.Name = "EditMask";
            this.EditMask.Size = new System.Drawing.Size(160, 21);
            this.EditMask.TabIndex = 39;
            this.EditMask.Text = "0.0.0.0";
            this.EditMask.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.EditMask.TextChanged += new System.EventHandler(this.TextBox_TextChanged_ETHDHCP);

            // LabelMask
            this.LabelMask.AutoEllipsis = true;
            this.LabelMask.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelMask.Location = new System.Drawing.Point(18, 93);
            this.LabelMask.Name = "LabelMask";
            this.LabelMask.Size = new System.Drawing.Size(150, 15);
            this.LabelMask.TabIndex = 34;
            this.LabelMask.Text = "Subnet Mask:";
            this.LabelMask.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // EditMACAddr
            this.EditMACAddr.BackColor = System.Drawing.Color.Snow;
            this.EditMACAddr.Enabled = false;
            this.EditMACAddr.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditMACAddr.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditMACAddr.Location = new System.Drawing.Point(169, 144);
            this.EditMACAddr.Name = "EditMACAddr";
            this.EditMACAddr.Size = new System.Drawing.Size(160, 21);
            this.EditMACAddr.TabIndex = 41;

            // LabelIP
            this.LabelIP.AutoEllipsis = true;
            this.LabelIP.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelIP.Location = new System.Drawing.Point(18, 67);
            this.LabelIP.Name = "LabelIP";
            this.LabelIP.Size = new System.Drawing.Size(150, 15);
            this.LabelIP.TabIndex = 33;
            this.LabelIP.Text = "IP Address:";
            this.LabelIP.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // tabPage8
            this.tabPage8.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage8.Controls.Add(this.groupBox_8021);
            this.tabPage8.Location = new System.Drawing.Point(4, 24);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(556, 368);
            this.tabPage8.TabIndex = 9;
            this.tabPage8.Text = "802.1X";

            // groupBox_8021
            this.groupBox_8021.Controls.Add(this.textBox_8021X_ClientKeyPwd);
            this.groupBox_8021.Controls.Add(this.label_8021X_ClientKeyPwd);
            this.groupBox_8021.Controls.Add(this.LabelUnit17);
            this.groupBox_8021.Controls.Add(this.checkBox_8021X_VerifyTLS_C);
            this.groupBox_8021.Controls.Add(this.checkBox_8021X_VerifyTLS_S);
            this.groupBox_8021.Controls.Add(this.radioButton_8021X_TLSVer12);
            this.groupBox_8021.Controls.Add(this.radioButton_8021X_TLSVer11);
            this.groupBox_8021.Controls.Add(this.radioButton_8021X_TLSVer10);
            this.groupBox_8021.Controls.Add(this.label_8021X_TLSVer);
            this.groupBox_8021.Controls.Add(this.textBox_8021X_ClientKey);
            this.groupBox_8021.Controls.Add(this.textBox_8021X_ClientCert);
            this.groupBox_8021.Controls.Add(this.textBox_8021X_CACert);
            this.groupBox_8021.Controls.Add(this.label_8021X_Browse);
            this.groupBox_8021.Controls.Add(this.label_8021X_FileName);
            this.groupBox_8021.Controls.Add(this.label_8021X_Timeout);
            this.groupBox_8021.Controls.Add(this.label_8021X_VerifyTLS);
            this.groupBox_8021.Controls.Add(this.label_8021X_ClientKey);
            this.groupBox_8021.Controls.Add(this.label_8021X_ClientCert);
            this.groupBox_8021.Controls.Add(this.label_8021X_CACert);
            this.groupBox_8021.Controls.Add(this.button_8021X_ClientKey);
            this.groupBox_8021.Controls.Add(this.button_8021X_ClientCert);
            this.groupBox_8021.Controls.Add(this.button_8021X_CACert);
            this.groupBox_8021.Controls.Add(this.button_8021X_Set);
            this.groupBox_8021.Controls.Add(this.comboBox_8021X_EAP);
            this.groupBox_8021.Controls.Add(this.label_8021X_UserPwd);
            this.groupBox_8021.Controls.Add(this.textBox_8021X_Timeout);
            this.groupBox_8021.Controls.Add(this.textBox_8021X_Identity);
            this.groupBox_8021.Controls.Add(this.label_8021X_UserName);
            this.groupBox_8021.Controls.Add(this.label_8021X_Identity);
            this.groupBox_8021.Controls.Add(this.textBox_8021X_UserPwd);
            this.groupBox_8021.Controls.Add(this.label_8021X_EAP);
            this.groupBox_8021.Controls.Add(this.textBox_8021X_UserName);
            this.groupBox_8021.Location = new System.Drawing.Point(16, 9);
            this.groupBox_8021.Name = "groupBox_8021";
            this.groupBox_8021.Size = new System.Drawing.Size(525, 344);
            this.groupBox_8021.TabIndex = 156;
            this.groupBox_8021.TabStop = false;

            // textBox_8021X_ClientKeyPwd
            this.textBox_8021X_ClientKeyPwd.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_8021X_ClientKeyPwd.Enabled = false;
            this.textBox_8021X_ClientKeyPwd.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_8021X_ClientKeyPwd.Location = new System.Drawing.Point(174, 234);
            this.textBox_8021X_ClientKeyPwd.Name = "textBox_8021X_ClientKeyPwd";
            this.textBox_8021X_ClientKeyPwd.Size = new System.Drawing.Size(211, 21);
            this.textBox_8021X_ClientKeyPwd.TabIndex = 240;
            this.textBox_8021X_ClientKeyPwd.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.textBox_8021X_ClientKeyPwd.TextChanged += new System.EventHandler(this.textBox_8021X_UserPwd_TextChanged);
            this.textBox_8021X_ClientKeyPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Pwd_KeyPress);

            // label_8021X_ClientKeyPwd
            this.label_8021X_ClientKeyPwd.AutoEllipsis = true;
            this.label_8021X_ClientKeyPwd.Location = new System.Drawing.Point(18, 237);
            this.label_8021X_ClientKeyPwd.Name = "label_8021X_ClientKeyPwd";
            this.label_8021X_ClientKeyPwd.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_ClientKeyPwd.TabIndex = 241;
            this.label_8021X_ClientKeyPwd.Text = "Client Key Password:";

            // LabelUnit17
            this.LabelUnit17.AutoEllipsis = true;
            this.LabelUnit17.Location = new System.Drawing.Point(335, 316);
            this.LabelUnit17.Name = "LabelUnit17";
            this.LabelUnit17.Size = new System.Drawing.Size(50, 15);
            this.LabelUnit17.TabIndex = 239;
            this.LabelUnit17.Text = "mins";

            // checkBox_8021X_VerifyTLS_C
            this.checkBox_8021X_VerifyTLS_C.Checked = true;
            this.checkBox_8021X_VerifyTLS_C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_8021X_VerifyTLS_C.Enabled = false;
            this.checkBox_8021X_VerifyTLS_C.Location = new System.Drawing.Point(285, 288);
            this.checkBox_8021X_VerifyTLS_C.Name = "checkBox_8021X_VerifyTLS_C";
            this.checkBox_8021X_VerifyTLS_C.Size = new System.Drawing.Size(100, 19);
            this.checkBox_8021X_VerifyTLS_C.TabIndex = 238;
            this.checkBox_8021X_VerifyTLS_C.Text = "Client Cert";
            this.checkBox_8021X_VerifyTLS_C.UseVisualStyleBackColor = true;
            this.checkBox_8021X_VerifyTLS_C.CheckedChanged += new System.EventHandler(this.checkBox_8021X_VerifyTLS_S_CheckedChanged);

            // checkBox_8021X_VerifyTLS_S
            this.checkBox_8021X_VerifyTLS_S.Checked = true;
            this.checkBox_8021X_VerifyTLS_S.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_8021X_VerifyTLS_S.Enabled = false;
            this.checkBox_8021X_VerifyTLS_S.Location = new System.Drawing.Point(174, 288);
            this.checkBox_8021X_VerifyTLS_S.Name = "checkBox_8021X_VerifyTLS_S";
            this.checkBox_8021X_VerifyTLS_S.Size = new System.Drawing.Size(100, 19);
            this.checkBox_8021X_VerifyTLS_S.TabIndex = 238;
            this.checkBox_8021X_VerifyTLS_S.Text = "Server Cert";
            this.checkBox_8021X_VerifyTLS_S.UseVisualStyleBackColor = true;
            this.checkBox_8021X_VerifyTLS_S.CheckedChanged += new System.EventHandler(this.checkBox_8021X_VerifyTLS_S_CheckedChanged);

            // radioButton_8021X_TLSVer12
            this.radioButton_8021X_TLSVer12.AutoSize = true;
            this.radioButton_8021X_TLSVer12.Enabled = false;
            this.radioButton_8021X_TLSVer12.Location = new System.Drawing.Point(343, 262);
            this.radioButton_8021X_TLSVer12.Name = "radioButton_8021X_TLSVer12";
            this.radioButton_8021X_TLSVer12.Size = new System.Drawing.Size(42, 19);
            this.radioButton_8021X_TLSVer12.TabIndex = 237;
            this.radioButton_8021X_TLSVer12.Text = "1.2";
            this.radioButton_8021X_TLSVer12.UseVisualStyleBackColor = true;
            this.radioButton_8021X_TLSVer12.CheckedChanged += new System.EventHandler(this.RadioGroup_CheckedChanged);
            this.radioButton_8021X_TLSVer12.EnabledChanged += new System.EventHandler(this.radioButton_8021X_TLSVer10_EnabledChanged);

            // radioButton_8021X_TLSVer11
            this.radioButton_8021X_TLSVer11.AutoSize = true;
            this.radioButton_8021X_TLSVer11.Enabled = false;
            this.radioButton_8021X_TLSVer11.Location = new System.Drawing.Point(259, 262);
            this.radioButton_8021X_TLSVer11.Name = "radioButton_8021X_TLSVer11";
            this.radioButton_8021X_TLSVer11.Size = new System.Drawing.Size(42, 19);
            this.radioButton_8021X_TLSVer11.TabIndex = 237;
            this.radioButton_8021X_TLSVer11.Text = "1.1";
            this.radioButton_8021X_TLSVer11.UseVisualStyleBackColor = true;
            this.radioButton_8021X_TLSVer11.CheckedChanged += new System.EventHandler(this.RadioGroup_CheckedChanged);
            this.radioButton_8021X_TLSVer11.EnabledChanged += new System.EventHandler(this.radioButton_8021X_TLSVer10_EnabledChanged);

            // radioButton_8021X_TLSVer10
            this.radioButton_8021X_TLSVer10.AutoSize = true;
            this.radioButton_8021X_TLSVer10.Enabled = false;
            this.radioButton_8021X_TLSVer10.Location = new System.Drawing.Point(174, 262);
            this.radioButton_8021X_TLSVer10.Name = "radioButton_8021X_TLSVer10";
            this.radioButton_8021X_TLSVer10.Size = new System.Drawing.Size(42, 19);
            this.radioButton_8021X_TLSVer10.TabIndex = 236;
            this.radioButton_8021X_TLSVer10.Text = "1.0";
            this.radioButton_8021X_TLSVer10.UseVisualStyleBackColor = true;
            this.radioButton_8021X_TLSVer10.CheckedChanged += new System.EventHandler(this.RadioGroup_CheckedChanged);
            this.radioButton_8021X_TLSVer10.EnabledChanged += new System.EventHandler(this.radioButton_8021X_TLSVer10_EnabledChanged);

            // label_8021X_TLSVer
            this.label_8021X_TLSVer.AutoEllipsis = true;
            this.label_8021X_TLSVer.Location = new System.Drawing.Point(18, 264);
            this.label_8021X_TLSVer.Name = "label_8021X_TLSVer";
            this.label_8021X_TLSVer.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_TLSVer.TabIndex = 235;
            this.label_8021X_TLSVer.Text = "TLS Version:";

            // textBox_8021X_ClientKey
            this.textBox_8021X_ClientKey.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_8021X_ClientKey.Enabled = false;
            this.textBox_8021X_ClientKey.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_8021X_ClientKey.Location = new System.Drawing.Point(174, 207);
            this.textBox_8021X_ClientKey.Name = "textBox_8021X_ClientKey";
            this.textBox_8021X_ClientKey.Size = new System.Drawing.Size(156, 21);
            this.textBox_8021X_ClientKey.TabIndex = 226;
            this.textBox_8021X_ClientKey.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.textBox_8021X_ClientKey.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // textBox_8021X_ClientCert
            this.textBox_8021X_ClientCert.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_8021X_ClientCert.Enabled = false;
            this.textBox_8021X_ClientCert.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_8021X_ClientCert.Location = new System.Drawing.Point(174, 181);
            this.textBox_8021X_ClientCert.Name = "textBox_8021X_ClientCert";
            this.textBox_8021X_ClientCert.Size = new System.Drawing.Size(156, 21);
            this.textBox_8021X_ClientCert.TabIndex = 225;
            this.textBox_8021X_ClientCert.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.textBox_8021X_ClientCert.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // textBox_8021X_CACert
            this.textBox_8021X_CACert.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_8021X_CACert.Enabled = false;
            this.textBox_8021X_CACert.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_8021X_CACert.Location = new System.Drawing.Point(174, 155);
            this.textBox_8021X_CACert.Name = "textBox_8021X_CACert";
            this.textBox_8021X_CACert.Size = new System.Drawing.Size(156, 21);
            this.textBox_8021X_CACert.TabIndex = 224;
            this.textBox_8021X_CACert.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.textBox_8021X_CACert.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // label_8021X_Browse
            this.label_8021X_Browse.AutoEllipsis = true;
            this.label_8021X_Browse.ForeColor = System.Drawing.Color.Blue;
            this.label_8021X_Browse.Location = new System.Drawing.Point(325, 132);
            this.label_8021X_Browse.Name = "label_8021X_Browse";
            this.label_8021X_Browse.Size = new System.Drawing.Size(60, 15);
            this.label_8021X_Browse.TabIndex = 234;
            this.label_8021X_Browse.Text = "Browse";
            this.label_8021X_Browse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // label_8021X_FileName
            this.label_8021X_FileName.AutoEllipsis = true;
            this.label_8021X_FileName.ForeColor = System.Drawing.Color.Blue;
            this.label_8021X_FileName.Location = new System.Drawing.Point(218, 132);
            this.label_8021X_FileName.Name = "label_8021X_FileName";
            this.label_8021X_FileName.Size = new System.Drawing.Size(80, 15);
            this.label_8021X_FileName.TabIndex = 233;
            this.label_8021X_FileName.Text = "Filename";
            this.label_8021X_FileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // label_8021X_Timeout
            this.label_8021X_Timeout.AutoEllipsis = true;
            this.label_8021X_Timeout.Location = new System.Drawing.Point(18, 316);
            this.label_8021X_Timeout.Name = "label_8021X_Timeout";
            this.label_8021X_Timeout.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_Timeout.TabIndex = 232;
            this.label_8021X_Timeout.Text = "Leave 802.1X Timeout:";

            // label_8021X_VerifyTLS
            this.label_8021X_VerifyTLS.AutoEllipsis = true;
            this.label_8021X_VerifyTLS.Location = new System.Drawing.Point(18, 289);
            this.label_8021X_VerifyTLS.Name = "label_8021X_VerifyTLS";
            this.label_8021X_VerifyTLS.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_VerifyTLS.TabIndex = 232;
            this.label_8021X_VerifyTLS.Text = "Verify TLS Certificate:";

            // label_8021X_ClientKey
            this.label_8021X_ClientKey.AutoEllipsis = true;
            this.label_8021X_ClientKey.Location = new System.Drawing.Point(18, 210);
            this.label_8021X_ClientKey.Name = "label_8021X_ClientKey";
            this.label_8021X_ClientKey.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_ClientKey.TabIndex = 232;
            this.label_8021X_ClientKey.Text = "Client Key:";

            // label_8021X_ClientCert
            this.label_8021X_ClientCert.AutoEllipsis = true;
            this.label_8021X_ClientCert.Location = new System.Drawing.Point(18, 184);
            this.label_8021X_ClientCert.Name = "label_8021X_ClientCert";
            this.label_8021X_ClientCert.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_ClientCert.TabIndex = 231;
            this.label_8021X_ClientCert.Text = "Client Certificate:";

            // label_8021X_CACert
            this.label_8021X_CACert.AutoEllipsis = true;
            this.label_8021X_CACert.Location = new System.Drawing.Point(18, 158);
            this.label_8021X_CACert.Name = "label_8021X_CACert";
            this.label_8021X_CACert.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_CACert.TabIndex = 230;
            this.label_8021X_CACert.Text = "CA Certificate:";

            // button_8021X_ClientKey
            this.button_8021X_ClientKey.Enabled = false;
            this.button_8021X_ClientKey.Font = new System.Drawing.Font(
            "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.button_8021X_ClientKey.Location = new System.Drawing.Point(336, 207);
            this.button_8021X_ClientKey.Name = "button_8021X_ClientKey";
            this.button_8021X_ClientKey.Size = new System.Drawing.Size(38, 23);
            this.button_8021X_ClientKey.TabIndex = 229;
            this.button_8021X_ClientKey.Text = "...";
            this.button_8021X_ClientKey.UseVisualStyleBackColor = true;
            this.button_8021X_ClientKey.Click += new System.EventHandler(this.button_8021X_ClientKey_Click);

            // button_8021X_ClientCert
            this.button_8021X_ClientCert.Enabled = false;
            this.button_8021X_ClientCert.Font = new System.Drawing.Font(
            "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.button_8021X_ClientCert.Location = new System.Drawing.Point(336, 181);
            this.button_8021X_ClientCert.Name = "button_8021X_ClientCert";
            this.button_8021X_ClientCert.Size = new System.Drawing.Size(38, 23);
            this.button_8021X_ClientCert.TabIndex = 228;
            this.button_8021X_ClientCert.Text = "...";
            this.button_8021X_ClientCert.UseVisualStyleBackColor = true;
            this.button_8021X_ClientCert.Click += new System.EventHandler(this.button_8021X_ClientCert_Click);

            // button_8021X_CACert
            this.button_8021X_CACert.Enabled = false;
            this.button_8021X_CACert.Font = new System.Drawing.Font(
            "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.button_8021X_CACert.Location = new System.Drawing.Point(336, 153);
            this.button_8021X_CACert.Name = "button_8021X_CACert";
            this.button_8021X_CACert.Size = new System.Drawing.Size(38, 23);
            this.button_8021X_CACert.TabIndex = 227;
            this.button_8021X_CACert.Text = "...";
            this.button_8021X_CACert.UseVisualStyleBackColor = true;
            this.button_8021X_CACert.Click += new System.EventHandler(this.button_8021X_CACert_Click);

            // button_8021X_Set
            this.button_8021X_Set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button_8021X_Set.AutoEllipsis = true;
            this.button_8021X_Set.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.button_8021X_Set.Location = new System.Drawing.Point(428, 158);
            this.button_8021X_Set.Name = "button_8021X_Set";
            this.button_8021X_Set.Size = new System.Drawing.Size(80, 30);
            this.button_8021X_Set.TabIndex = 123;
            this.button_8021X_Set.Text = "Set";
            this.button_8021X_Set.UseVisualStyleBackColor = true;
            this.button_8021X_Set.Click += new System.EventHandler(this.button_8021X_Set_Click);

            // comboBox_8021X_EAP
            this.comboBox_8021X_EAP.FormattingEnabled = true;
            this.comboBox_8021X_EAP.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.comboBox_8021X_EAP.Items.AddRange(new object[] {
            "",
            "Off",
            "PEAP-MSCHAPv2",
            "TTLS-PAP",
            "TLS"});
            this.comboBox_8021X_EAP.Location = new System.Drawing.Point(174, 19);
            this.comboBox_8021X_EAP.Name = "comboBox_8021X_EAP";
            this.comboBox_8021X_EAP.Size = new System.Drawing.Size(211, 23);
            this.comboBox_8021X_EAP.TabIndex = 155;
            this.comboBox_8021X_EAP.SelectedIndexChanged += new System.EventHandler(this.comboBox_8021X_EAP_SelectedIndexChanged);
            this.comboBox_8021X_EAP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.comboBox_8021X_EAP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            // label_8021X_UserPwd
            this.label_8021X_UserPwd.AutoEllipsis = true;
            this.label_8021X_UserPwd.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.label_8021X_UserPwd.Location = new System.Drawing.Point(18, 106);
            this.label_8021X_UserPwd.Name = "label_8021X_UserPwd";
            this.label_8021X_UserPwd.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_UserPwd.TabIndex = 36;
            this.label_8021X_UserPwd.Text = "User Password:";

            // textBox_8021X_Timeout
            this.textBox_8021X_Timeout.Enabled = false;
            this.textBox_8021X_Timeout.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox_8021X_Timeout.Location = new System.Drawing.Point(174, 313);
            this.textBox_8021X_Timeout.Name = "textBox_8021X_Timeout";
            this.textBox_8021X_Timeout.Size = new System.Drawing.Size(156, 21);
            this.textBox_8021X_Timeout.TabIndex = 153;
            this.textBox_8021X_Timeout.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.textBox_8021X_Timeout.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // textBox_8021X_Identity
            this.textBox_8021X_Identity.Enabled = false;
            this.textBox_8021X_Identity.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox_8021X_Identity.Location = new System.Drawing.Point(174, 48);
            this.textBox_8021X_Identity.Name = "textBox_8021X_Identity";
            this.textBox_8021X_Identity.Size = new System.Drawing.Size(211, 21);
            this.textBox_8021X_Identity.TabIndex = 153;
            this.textBox_8021X_Identity.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.textBox_8021X_Identity.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // label_8021X_UserName
            this.label_8021X_UserName.AutoEllipsis = true;
            this.label_8021X_UserName.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.label_8021X_UserName.Location = new System.Drawing.Point(18, 79);
            this.label_8021X_UserName.Name = "label_8021X_UserName";
            this.label_8021X_UserName.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_UserName.TabIndex = 36;
            this.label_8021X_UserName.Text = "User Name:";

            // label_8021X_Identity
            this.label_8021X_Identity.AutoEllipsis = true;
            this.label_8021X_Identity.Location = new System.Drawing.Point(18, 51);
            this.label_8021X_Identity.Name = "label_8021X_Identity";
            this.label_8021X_Identity.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_Identity.TabIndex = 152;
            this.label_8021X_Identity.Text = "EAP Identity:";

            // textBox_8021X_UserPwd
            this.textBox_8021X_UserPwd.Enabled = false;
            this.textBox_8021X_UserPwd.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.textBox_8021X_UserPwd.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox_8021X_UserPwd.Location = new System.Drawing.Point(174, 103);
            this.textBox_8021X_UserPwd.Name = "textBox_8021X_UserPwd";
            this.textBox_8021X_UserPwd.Size = new System.Drawing.Size(211, 21);
            this.textBox_8021X_UserPwd.TabIndex = 45;
            this.textBox_8021X_UserPwd.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.textBox_8021X_UserPwd.TextChanged += new System.EventHandler(this.textBox_8021X_UserPwd_TextChanged);
            this.textBox_8021X_UserPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Pwd_KeyPress);

            // label_8021X_EAP
            this.label_8021X_EAP.AutoEllipsis = true;
            this.label_8021X_EAP.Location = new System.Drawing.Point(18, 22);
            this.label_8021X_EAP.Name = "label_8021X_EAP";
            this.label_8021X_EAP.Size = new System.Drawing.Size(150, 15);
            this.label_8021X_EAP.TabIndex = 154;
            this.label_8021X_EAP.Text = "EAP Mode:";

            // textBox_8021X_UserName
            this.textBox_8021X_UserName.Enabled = false;
            this.textBox_8021X_UserName.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.textBox_8021X_UserName.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox_8021X_UserName.Location = new System.Drawing.Point(174, 76);
            this.textBox_8021X_UserName.Name = "textBox_8021X_UserName";
            this.textBox_8021X_UserName.Size = new System.Drawing.Size(211, 21);
            this.textBox_8021X_UserName.TabIndex = 45;
            this.textBox_8021X_UserName.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.textBox_8021X_UserName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // tabPage6
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage6.Controls.Add(this.panel_SMTP);
            this.tabPage6.Location = new System.Drawing.Point(4, 24);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(556, 368);
            this.tabPage6.TabIndex = 7;
            this.tabPage6.Text = "SMTP";

            // panel_SMTP
            this.panel_SMTP.Controls.Add(this.groupBox_SMTP_Server);
            this.panel_SMTP.Location = new System.Drawing.Point(3, 3);
            this.panel_SMTP.Name = "panel_SMTP";
            this.panel_SMTP.Size = new System.Drawing.Size(550, 362);
            this.panel_SMTP.TabIndex = 59;

            // groupBox_SMTP_Server
            this.groupBox_SMTP_Server.Controls.Add(this.ButtonSMTPServerSet);
            this.groupBox_SMTP_Server.Controls.Add(this.RadioErrNotifyOff);
            this.groupBox_SMTP_Server.Controls.Add(this.LabelErrNotify);
            this.groupBox_SMTP_Server.Controls.Add(this.RadioErrNotifyOn);
            this.groupBox_SMTP_Server.Controls.Add(this.LabelSMTPServer);
            this.groupBox_SMTP_Server.Controls.Add(this.EditNotifyMileage);
            this.groupBox_SMTP_Server.Controls.Add(this.EditRecieverMail1);
            this.groupBox_SMTP_Server.Controls.Add(this.LabelNotifyMileageUnit);
            this.groupBox_SMTP_Server.Controls.Add(this.EditSMTPServer);
            this.groupBox_SMTP_Server.Controls.Add(this.LabelNotifyMileage);
            this.groupBox_SMTP_Server.Controls.Add(this.EditSenderMail);
            this.groupBox_SMTP_Server.Controls.Add(this.LabelSenderMail);
            this.groupBox_SMTP_Server.Controls.Add(this.RadioGroupSMTPAuth);
            this.groupBox_SMTP_Server.Controls.Add(this.LabelRecieverMail);
            this.groupBox_SMTP_Server.Location = new System.Drawing.Point(13, 10);
            this.groupBox_SMTP_Server.Name = "groupBox_SMTP_Server";
            this.groupBox_SMTP_Server.Size = new System.Drawing.Size(511, 270);
            this.groupBox_SMTP_Server.TabIndex = 125;
            this.groupBox_SMTP_Server.TabStop = false;

            // ButtonSMTPServerSet
            this.ButtonSMTPServerSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSMTPServerSet.AutoEllipsis = true;
            this.ButtonSMTPServerSet.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.ButtonSMTPServerSet.Location = new System.Drawing.Point(423, 117);
            this.ButtonSMTPServerSet.Name = "ButtonSMTPServerSet";
            this.ButtonSMTPServerSet.Size = new System.Drawing.Size(80, 30);
            this.ButtonSMTPServerSet.TabIndex = 123;
            this.ButtonSMTPServerSet.Text = "Set";
            this.ButtonSMTPServerSet.UseVisualStyleBackColor = true;
            this.ButtonSMTPServerSet.Click += new System.EventHandler(this.ButtonSMTPServerSet_Click);

            // RadioErrNotifyOff
            this.RadioErrNotifyOff.AutoSize = true;
            this.RadioErrNotifyOff.Enabled = false;
            this.RadioErrNotifyOff.Location = new System.Drawing.Point(292, 213);
            this.RadioErrNotifyOff.Name = "RadioErrNotifyOff";
            this.RadioErrNotifyOff.Size = new System.Drawing.Size(48, 19);
            this.RadioErrNotifyOff.TabIndex = 58;
            this.RadioErrNotifyOff.Text = "OFF";
            this.RadioErrNotifyOff.UseVisualStyleBackColor = true;
            this.RadioErrNotifyOff.CheckedChanged += new System.EventHandler(this.RadioGroupDHCP_CheckedChanged);
            this.RadioErrNotifyOff.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelErrNotify
            this.LabelErrNotify.AutoEllipsis = true;
            this.LabelErrNotify.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelErrNotify.Location = new System.Drawing.Point(16, 215);
            this.LabelErrNotify.Name = "LabelErrNotify";
            this.LabelErrNotify.Size = new System.Drawing.Size(180, 15);
            this.LabelErrNotify.TabIndex = 49;
            this.LabelErrNotify.Text = "Error Notification:";
            this.LabelErrNotify.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // RadioErrNotifyOn
            this.RadioErrNotifyOn.AutoSize = true;
            this.RadioErrNotifyOn.Enabled = false;
            this.RadioErrNotifyOn.Location = new System.Drawing.Point(200, 213);
            this.RadioErrNotifyOn.Name = "RadioErrNotifyOn";
            this.RadioErrNotifyOn.Size = new System.Drawing.Size(43, 19);
            this.RadioErrNotifyOn.TabIndex = 57;
            this.RadioErrNotifyOn.Text = "ON";
            this.RadioErrNotifyOn.UseVisualStyleBackColor = true;
            this.RadioErrNotifyOn.CheckedChanged += new System.EventHandler(this.RadioGroupDHCP_CheckedChanged);
            this.RadioErrNotifyOn.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelSMTPServer
            this.LabelSMTPServer.AutoEllipsis = true;
            this.LabelSMTPServer.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelSMTPServer.Location = new System.Drawing.Point(16, 17);
            this.LabelSMTPServer.Name = "LabelSMTPServer";
            this.LabelSMTPServer.Size = new System.Drawing.Size(180, 15);
            this.LabelSMTPServer.TabIndex = 49;
            this.LabelSMTPServer.Text = "SMTP Server:";
            this.LabelSMTPServer.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // EditNotifyMileage
            this.EditNotifyMileage.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditNotifyMileage.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditNotifyMileage.Location = new System.Drawing.Point(200, 241);
            this.EditNotifyMileage.Name = "EditNotifyMileage";
            this.EditNotifyMileage.Size = new System.Drawing.Size(98, 21);
            this.EditNotifyMileage.TabIndex = 56;
            this.EditNotifyMileage.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // EditRecieverMail1
            this.EditRecieverMail1.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditRecieverMail1.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditRecieverMail1.Location = new System.Drawing.Point(200, 183);
            this.EditRecieverMail1.Name = "EditRecieverMail1";
            this.EditRecieverMail1.Size = new System.Drawing.Size(211, 21);
            this.EditRecieverMail1.TabIndex = 56;
            this.EditRecieverMail1.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // LabelNotifyMileageUnit
            this.LabelNotifyMileageUnit.AutoEllipsis = true;
            this.LabelNotifyMileageUnit.AutoSize = true;
            this.LabelNotifyMileageUnit.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelNotifyMileageUnit.Location = new System.Drawing.Point(304, 244);
            this.LabelNotifyMileageUnit.Name = "LabelNotifyMileageUnit";
            this.LabelNotifyMileageUnit.Size = new System.Drawing.Size(26, 15);
            this.LabelNotifyMileageUnit.TabIndex = 55;
            this.LabelNotifyMileageUnit.Text = "Km";
            this.LabelNotifyMileageUnit.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // EditSMTPServer
            this.EditSMTPServer.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditSMTPServer.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditSMTPServer.Location = new System.Drawing.Point(200, 14);
            this.EditSMTPServer.Name = "EditSMTPServer";
            this.EditSMTPServer.Size = new System.Drawing.Size(211, 21);
            this.EditSMTPServer.TabIndex = 54;
            this.EditSMTPServer.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // LabelNotifyMileage
            this.LabelNotifyMileage.AutoEllipsis = true;
            this.LabelNotifyMileage.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelNotifyMileage.Location = new System.Drawing.Point(16, 244);
            this.LabelNotifyMileage.Name = "LabelNotifyMileage";
            this.LabelNotifyMileage.Size = new System.Drawing.Size(180, 15);
            this.LabelNotifyMileage.TabIndex = 55;
            this.LabelNotifyMileage.Text = "Notify Mileage Interval:";
            this.LabelNotifyMileage.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // EditSenderMail
            this.EditSenderMail.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditSenderMail.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditSenderMail.Location = new System.Drawing.Point(200, 156);
            this.EditSenderMail.Name = "EditSenderMail";
            this.EditSenderMail.Size = new System.Drawing.Size(211, 21);
            this.EditSenderMail.TabIndex = 56;
            this.EditSenderMail.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // LabelSenderMail
            this.LabelSenderMail.AutoEllipsis = true;
            this.LabelSenderMail.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelSenderMail.Location = new System.Drawing.Point(16, 159);
            this.LabelSenderMail.Name = "LabelSenderMail";
            this.LabelSenderMail.Size = new System.Drawing.Size(180, 15);
            this.LabelSenderMail.TabIndex = 55;
            this.LabelSenderMail.Text = "Sender E-mail Address:";
            this.LabelSenderMail.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // RadioGroupSMTPAuth
            this.RadioGroupSMTPAuth.Controls.Add(this.LabelSMTPPwd);
            this.RadioGroupSMTPAuth.Controls.Add(this.LabelSMTPUserName);
            this.RadioGroupSMTPAuth.Controls.Add(this.RadioGroupEnable);
            this.RadioGroupSMTPAuth.Controls.Add(this.EditSMTPAuthPwd);
            this.RadioGroupSMTPAuth.Controls.Add(this.EditSMTPAuthUser);
            this.RadioGroupSMTPAuth.Controls.Add(this.RadioGroupDisable);
            this.RadioGroupSMTPAuth.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.RadioGroupSMTPAuth.Location = new System.Drawing.Point(9, 41);
            this.RadioGroupSMTPAuth.Name = "RadioGroupSMTPAuth";
            this.RadioGroupSMTPAuth.Size = new System.Drawing.Size(402, 109);
            this.RadioGroupSMTPAuth.TabIndex = 48;
            this.RadioGroupSMTPAuth.TabStop = false;
            this.RadioGroupSMTPAuth.Text = "SMTP Authentication";

            // LabelSMTPPwd
            this.LabelSMTPPwd.AutoEllipsis = true;
            this.LabelSMTPPwd.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelSMTPPwd.Location = new System.Drawing.Point(26, 78);
            this.LabelSMTPPwd.Name = "LabelSMTPPwd";
            this.LabelSMTPPwd.Size = new System.Drawing.Size(120, 15);
            this.LabelSMTPPwd.TabIndex = 55;
            this.LabelSMTPPwd.Text = "Password:";
            this.LabelSMTPPwd.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelSMTPUserName
            this.LabelSMTPUserName.AutoEllipsis = true;
            this.LabelSMTPUserName.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelSMTPUserName.Location = new System.Drawing.Point(26, 51);
            this.LabelSMTPUserName.Name = "LabelSMTPUserName";
            this.LabelSMTPUserName.Size = new System.Drawing.Size(120, 15);
            this.LabelSMTPUserName.TabIndex = 55;
            this.LabelSMTPUserName.Text = "Username:";
            this.LabelSMTPUserName.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // RadioGroupEnable
            this.RadioGroupEnable.AutoSize = true;
            this.RadioGroupEnable.Location = new System.Drawing.Point(151, 20);
            this.RadioGroupEnable.Name = "RadioGroupEnable";
            this.RadioGroupEnable.Size = new System.Drawing.Size(64, 19);
            this.RadioGroupEnable.TabIndex = 2;
            this.RadioGroupEnable.Text = "Enable";
            this.RadioGroupEnable.UseVisualStyleBackColor = true;
            this.RadioGroupEnable.CheckedChanged += new System.EventHandler(this.RadioGroup_CheckedChanged);
            this.RadioGroupEnable.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // EditSMTPAuthPwd
            this.EditSMTPAuthPwd.Enabled = false;
            this.EditSMTPAuthPwd.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditSMTPAuthPwd.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditSMTPAuthPwd.Location = new System.Drawing.Point(191, 75);
            this.EditSMTPAuthPwd.Name = "EditSMTPAuthPwd";
            this.EditSMTPAuthPwd.Size = new System.Drawing.Size(143, 21);
            this.EditSMTPAuthPwd.TabIndex = 54;
            this.EditSMTPAuthPwd.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.EditSMTPAuthPwd.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // EditSMTPAuthUser
            this.EditSMTPAuthUser.Enabled = false;
            this.EditSMTPAuthUser.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditSMTPAuthUser.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditSMTPAuthUser.Location = new System.Drawing.Point(191, 48);
            this.EditSMTPAuthUser.Name = "EditSMTPAuthUser";
            this.EditSMTPAuthUser.Size = new System.Drawing.Size(143, 21);
            this.EditSMTPAuthUser.TabIndex = 54;
            this.EditSMTPAuthUser.EnabledChanged += new System.EventHandler(this.TextBox_EnabledChanged);
            this.EditSMTPAuthUser.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // RadioGroupDisable
            this.RadioGroupDisable.AutoSize = true;
            this.RadioGroupDisable.Location = new System.Drawing.Point(10, 20);
            this.RadioGroupDisable.Name = "RadioGroupDisable";
            this.RadioGroupDisable.Size = new System.Drawing.Size(68, 19);
            this.RadioGroupDisable.TabIndex = 1;
            this.RadioGroupDisable.Text = "Disable";
            this.RadioGroupDisable.UseVisualStyleBackColor = true;
            this.RadioGroupDisable.CheckedChanged += new System.EventHandler(this.RadioGroup_CheckedChanged);
            this.RadioGroupDisable.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelRecieverMail
            this.LabelRecieverMail.AutoEllipsis = true;
            this.LabelRecieverMail.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelRecieverMail.Location = new System.Drawing.Point(16, 186);
            this.LabelRecieverMail.Name = "LabelRecieverMail";
            this.LabelRecieverMail.Size = new System.Drawing.Size(180, 15);
            this.LabelRecieverMail.TabIndex = 55;
            this.LabelRecieverMail.Text = "Receiver E-mail Address:";
            this.LabelRecieverMail.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // tabPage7
            this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage7.Controls.Add(this.panel_SNTP);
            this.tabPage7.Location = new System.Drawing.Point(4, 24);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(556, 368);
            this.tabPage7.TabIndex = 8;
            this.tabPage7.Text = "SNTP";

            // panel_SNTP
            this.panel_SNTP.Controls.Add(this.groupBox_SNTP_Server);
            this.panel_SNTP.Location = new System.Drawing.Point(3, 3);
            this.panel_SNTP.Name = "panel_SNTP";
            this.panel_SNTP.Size = new System.Drawing.Size(550, 362);
            this.panel_SNTP.TabIndex = 60;

            // groupBox_SNTP_Server
            this.groupBox_SNTP_Server.Controls.Add(this.ButtonSNTPServerSet);
            this.groupBox_SNTP_Server.Controls.Add(this.LabelTimeZone);
            this.groupBox_SNTP_Server.Controls.Add(this.ComboBoxTimeZone);
            this.groupBox_SNTP_Server.Controls.Add(this.LabelUpdateInterval);
            this.groupBox_SNTP_Server.Controls.Add(this.EditSNTPINTVHOUR);
            this.groupBox_SNTP_Server.Controls.Add(this.LabelSyncClock);
            this.groupBox_SNTP_Server.Controls.Add(this.EditSNTPINTVMIN);
            this.groupBox_SNTP_Server.Controls.Add(this.RadioSyncClockOff);
            this.groupBox_SNTP_Server.Controls.Add(this.LabelUpdateIntervalDesc);
            this.groupBox_SNTP_Server.Controls.Add(this.LabelSNTPServer1);
            this.groupBox_SNTP_Server.Controls.Add(this.LabelUpdateIntervalHour);
            this.groupBox_SNTP_Server.Controls.Add(this.LabelSNTPServer2);
            this.groupBox_SNTP_Server.Controls.Add(this.LabelUpdateIntervalMin);
            this.groupBox_SNTP_Server.Controls.Add(this.LabelSNTPServer3);
            this.groupBox_SNTP_Server.Controls.Add(this.EditSNTPServer2);
            this.groupBox_SNTP_Server.Controls.Add(this.RadioSyncClockOn);
            this.groupBox_SNTP_Server.Controls.Add(this.EditSNTPServer1);
            this.groupBox_SNTP_Server.Controls.Add(this.EditSNTPServer3);
            this.groupBox_SNTP_Server.Location = new System.Drawing.Point(13, 10);
            this.groupBox_SNTP_Server.Name = "groupBox_SNTP_Server";
            this.groupBox_SNTP_Server.Size = new System.Drawing.Size(520, 197);
            this.groupBox_SNTP_Server.TabIndex = 153;
            this.groupBox_SNTP_Server.TabStop = false;

            // ButtonSNTPServerSet
            this.ButtonSNTPServerSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSNTPServerSet.AutoEllipsis = true;
            this.ButtonSNTPServerSet.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.ButtonSNTPServerSet.Location = new System.Drawing.Point(430, 92);
            this.ButtonSNTPServerSet.Name = "ButtonSNTPServerSet";
            this.ButtonSNTPServerSet.Size = new System.Drawing.Size(80, 30);
            this.ButtonSNTPServerSet.TabIndex = 124;
            this.ButtonSNTPServerSet.Text = "Set";
            this.ButtonSNTPServerSet.UseVisualStyleBackColor = true;
            this.ButtonSNTPServerSet.Click += new System.EventHandler(this.ButtonSNTPServerSet_Click);

            // LabelTimeZone
            this.LabelTimeZone.AutoEllipsis = true;
            this.LabelTimeZone.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelTimeZone.Location = new System.Drawing.Point(6, 161);
            this.LabelTimeZone.Name = "LabelTimeZone";
            this.LabelTimeZone.Size = new System.Drawing.Size(180, 15);
            this.LabelTimeZone.TabIndex = 49;
            this.LabelTimeZone.Text = "Time Zone:";
            this.LabelTimeZone.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // ComboBoxTimeZone
            this.ComboBoxTimeZone.DropDownWidth = 330;
            this.ComboBoxTimeZone.FormattingEnabled = true;
            this.ComboBoxTimeZone.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.ComboBoxTimeZone.Location = new System.Drawing.Point(190, 158);
            this.ComboBoxTimeZone.Name = "ComboBoxTimeZone";
            this.ComboBoxTimeZone.Size = new System.Drawing.Size(223, 23);
            this.ComboBoxTimeZone.TabIndex = 152;
            this.ComboBoxTimeZone.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            this.ComboBoxTimeZone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown);
            this.ComboBoxTimeZone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);

            // LabelUpdateInterval
            this.LabelUpdateInterval.AutoEllipsis = true;
            this.LabelUpdateInterval.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelUpdateInterval.Location = new System.Drawing.Point(6, 122);
            this.LabelUpdateInterval.Name = "LabelUpdateInterval";
            this.LabelUpdateInterval.Size = new System.Drawing.Size(180, 15);
            this.LabelUpdateInterval.TabIndex = 55;
            this.LabelUpdateInterval.Text = "Update Interval:";
            this.LabelUpdateInterval.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // EditSNTPINTVHOUR
            this.EditSNTPINTVHOUR.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditSNTPINTVHOUR.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditSNTPINTVHOUR.Location = new System.Drawing.Point(190, 124);
            this.EditSNTPINTVHOUR.Name = "EditSNTPINTVHOUR";
            this.EditSNTPINTVHOUR.Size = new System.Drawing.Size(60, 21);
            this.EditSNTPINTVHOUR.TabIndex = 56;
            this.EditSNTPINTVHOUR.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // LabelSyncClock
            this.LabelSyncClock.AutoEllipsis = true;
            this.LabelSyncClock.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelSyncClock.Location = new System.Drawing.Point(6, 17);
            this.LabelSyncClock.Name = "LabelSyncClock";
            this.LabelSyncClock.Size = new System.Drawing.Size(180, 15);
            this.LabelSyncClock.TabIndex = 49;
            this.LabelSyncClock.Text = "Synchronized Clock:";
            this.LabelSyncClock.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // EditSNTPINTVMIN
            this.EditSNTPINTVMIN.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.EditSNTPINTVMIN.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.EditSNTPINTVMIN.Location = new System.Drawing.Point(308, 124);
            this.EditSNTPINTVMIN.Name = "EditSNTPINTVMIN";
            this.EditSNTPINTVMIN.Size = new System.Drawing.Size(60, 21);
            this.EditSNTPINTVMIN.TabIndex = 56;
            this.EditSNTPINTVMIN.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // RadioSyncClockOff
            this.RadioSyncClockOff.AutoSize = true;
            this.RadioSyncClockOff.Location = new System.Drawing.Point(282, 15);
            this.RadioSyncClockOff.Name = "RadioSyncClockOff";
            this.RadioSyncClockOff.Size = new System.Drawing.Size(48, 19);
            this.RadioSyncClockOff.TabIndex = 58;
            this.RadioSyncClockOff.Text = "OFF";
            this.RadioSyncClockOff.UseVisualStyleBackColor = true;
            this.RadioSyncClockOff.CheckedChanged += new System.EventHandler(this.RadioGroup_CheckedChanged);
            this.RadioSyncClockOff.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelUpdateIntervalDesc
            this.LabelUpdateIntervalDesc.AutoEllipsis = true;
            this.LabelUpdateIntervalDesc.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelUpdateIntervalDesc.Location = new System.Drawing.Point(6, 137);
            this.LabelUpdateIntervalDesc.Name = "LabelUpdateIntervalDesc";
            this.LabelUpdateIntervalDesc.Size = new System.Drawing.Size(180, 15);
            this.LabelUpdateIntervalDesc.TabIndex = 55;
            this.LabelUpdateIntervalDesc.Text = "(Ethernet Only)";
            this.LabelUpdateIntervalDesc.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelSNTPServer1
            this.LabelSNTPServer1.AutoEllipsis = true;
            this.LabelSNTPServer1.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelSNTPServer1.Location = new System.Drawing.Point(6, 46);
            this.LabelSNTPServer1.Name = "LabelSNTPServer1";
            this.LabelSNTPServer1.Size = new System.Drawing.Size(180, 15);
            this.LabelSNTPServer1.TabIndex = 55;
            this.LabelSNTPServer1.Text = "SNTP Server 1:";
            this.LabelSNTPServer1.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelUpdateIntervalHour
            this.LabelUpdateIntervalHour.AutoEllipsis = true;
            this.LabelUpdateIntervalHour.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelUpdateIntervalHour.Location = new System.Drawing.Point(256, 127);
            this.LabelUpdateIntervalHour.Name = "LabelUpdateIntervalHour";
            this.LabelUpdateIntervalHour.Size = new System.Drawing.Size(50, 15);
            this.LabelUpdateIntervalHour.TabIndex = 55;
            this.LabelUpdateIntervalHour.Text = "Hour";
            this.LabelUpdateIntervalHour.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelSNTPServer2
            this.LabelSNTPServer2.AutoEllipsis = true;
            this.LabelSNTPServer2.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelSNTPServer2.Location = new System.Drawing.Point(6, 73);
            this.LabelSNTPServer2.Name = "LabelSNTPServer2";
            this.LabelSNTPServer2.Size = new System.Drawing.Size(180, 15);
            this.LabelSNTPServer2.TabIndex = 55;
            this.LabelSNTPServer2.Text = "SNTP Server 2:";
            this.LabelSNTPServer2.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelUpdateIntervalMin
            this.LabelUpdateIntervalMin.AutoEllipsis = true;
            this.LabelUpdateIntervalMin.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelUpdateIntervalMin.Location = new System.Drawing.Point(374, 127);
            this.LabelUpdateIntervalMin.Name = "LabelUpdateIntervalMin";
            this.LabelUpdateIntervalMin.Size = new System.Drawing.Size(50, 15);
            this.LabelUpdateIntervalMin.TabIndex = 55;
            this.LabelUpdateIntervalMin.Text = "Minute";
            this.LabelUpdateIntervalMin.MouseEnter += new System.EventHandler(this.Control_MouseEnter);

            // LabelSNTPServer3
            this.LabelSNTPServer3.AutoEllipsis = true;
            this.LabelSNTPServer3.Font = new System.Drawing.Font(
            "Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.LabelSNTPServer3.Location = new System.Drawing.Point(6, 100);
            this.LabelSNTPServer3.Name = "LabelSNTPServer3";
            this.LabelSNTPServer3.Size = new System.Drawing.Size(180, 15);
            this.LabelSNTPServer3.TabIndex = 49;
            this.LabelSNTPServer3.Text = "SNTP Server 3:";
            this.LabelSNTPServer3.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
        }
        #endregion

    }
}
