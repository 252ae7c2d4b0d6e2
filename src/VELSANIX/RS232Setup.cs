/*
 * Provides a dialog for choosing a serial port's baud rate, data bits, parity and stop bits, each
 * from a fixed drop-down list. On load, the combo boxes are set from the setting the form holds.
 * Each selection change copies the chosen item's text into one of four static strings. The Set
 * button writes those strings back into the held setting and closes the form. Because the strings
 * are static, every instance shares them and they keep their last values after the form closes.
 */
using System;
using System.IO.Ports;

using System.Windows.Forms;

namespace VELSANIX
{
    public class RS232Setup : Form
    {
        /// <summary>
        /// Static, so a chosen value outlives the form. It stays empty until an item in the baud
        /// rate list is first selected.
        /// </summary>
        public static string baudrate = "";
        public static string databit = "";
        public static string parity = "";
        public static string stopbit = "";



        /// <summary>
        /// Replaced by the constructor argument in the second constructor. It is read on Load and
        /// overwritten by Set.
        /// </summary>
        private Structure._RS232Setting comport_setting = new Structure._RS232Setting();
        private System.ComponentModel.IContainer components;
        private Button ButtonSet;
        private Label LabelStopBits;
        private ComboBox ComboBoxStopBit;
        private Label LabelParityCheck;
        private ComboBox ComboBoxParity;
        private Label LabelDataBits;
        private ComboBox ComboBoxDataBit;
        private Label LabelBaudRate;
        private ComboBox ComboBoxBaudRate;

        // ToolTip
        private ToolTip toolTip_control = new ToolTip();

        public RS232Setup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the default English captions with text looked up in Global.language_data by the
        /// English wording, and adds a trailing colon to each label.
        /// </summary>
        public RS232Setup(ref Structure._RS232Setting comport_setting)
        {
            InitializeComponent();

            this.comport_setting = comport_setting;

            // language
            this.Text = Global.language_data["COM Port Settings"].ToString();
            this.LabelBaudRate.Text = Global.language_data["Baud Rate"].ToString() + ":";
            this.LabelDataBits.Text = Global.language_data["Data Bits"].ToString() + ":";
            this.LabelParityCheck.Text = Global.language_data["Parity Check"].ToString() + ":";
            this.LabelStopBits.Text = Global.language_data["Stop Bit(s)"].ToString() + ":";
            this.ButtonSet.Text = Global.language_data["Set"].ToString();
        }

        /// <summary>
        /// In a DropDownList combo, setting Text to an item's text selects that item and raises
        /// SelectedIndexChanged, so the static strings also pick up the stored values here. A
        /// stored value that matches no item selects nothing.
        /// </summary>
        private void RS232Setup_Load(object sender, EventArgs e)
        {
            this.ComboBoxBaudRate.Text = comport_setting.comport_baudrate;
            this.ComboBoxDataBit.Text = comport_setting.comport_databit;
            this.ComboBoxParity.Text = comport_setting.comport_parity;
            this.ComboBoxStopBit.Text = comport_setting.comport_stopbit;
        }

        /// <summary>
        /// Copies whatever the static strings hold. A combo that never had a selection is written
        /// as an empty string, or as the value an earlier instance left.
        /// </summary>
        private void ButtonSet_Click(object sender, EventArgs e)
        {
            comport_setting.comport_baudrate = baudrate;
            comport_setting.comport_databit = databit;
            comport_setting.comport_parity = parity;
            comport_setting.comport_stopbit = stopbit;

            this.Close();
        }

        private void ComboBoxBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            baudrate = ComboBoxBaudRate.SelectedItem.ToString();
        }

        private void ComboBoxDataBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            databit = ComboBoxDataBit.SelectedItem.ToString();
        }

        private void ComboBoxParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            parity = ComboBoxParity.SelectedItem.ToString();
        }

        private void ComboBoxStopBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            stopbit = ComboBoxStopBit.SelectedItem.ToString();
        }


        private void Control_MouseEnter(object sender, EventArgs e)
        {
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ButtonSet = new System.Windows.Forms.Button();
            this.LabelStopBits = new System.Windows.Forms.Label();
            this.ComboBoxStopBit = new System.Windows.Forms.ComboBox();
            this.LabelParityCheck = new System.Windows.Forms.Label();
            this.ComboBoxParity = new System.Windows.Forms.ComboBox();
            this.LabelDataBits = new System.Windows.Forms.Label();
            this.ComboBoxDataBit = new System.Windows.Forms.ComboBox();
            this.LabelBaudRate = new System.Windows.Forms.Label();
            this.ComboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            //
            // ButtonSet
            //
            this.ButtonSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonSet.Location = new System.Drawing.Point(101, 158);
            this.ButtonSet.Name = "ButtonSet";
            this.ButtonSet.Size = new System.Drawing.Size(75, 23);
            this.ButtonSet.TabIndex = 63;
            this.ButtonSet.Text = "Set";
            this.ButtonSet.UseVisualStyleBackColor = true;
            this.ButtonSet.Click += new System.EventHandler(this.ButtonSet_Click);
            this.ButtonSet.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            //
            // LabelStopBits
            //
            this.LabelStopBits.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelStopBits.Location = new System.Drawing.Point(19, 119);
            this.LabelStopBits.Name = "LabelStopBits";
            this.LabelStopBits.Size = new System.Drawing.Size(120, 15);
            this.LabelStopBits.TabIndex = 57;
            this.LabelStopBits.Text = "Stop Bit(s):";
            this.LabelStopBits.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            //
            // ComboBoxStopBit
            //
            this.ComboBoxStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxStopBit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxStopBit.FormattingEnabled = true;
            this.ComboBoxStopBit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.ComboBoxStopBit.Location = new System.Drawing.Point(144, 116);
            this.ComboBoxStopBit.Name = "ComboBoxStopBit";
            this.ComboBoxStopBit.Size = new System.Drawing.Size(119, 23);
            this.ComboBoxStopBit.TabIndex = 58;
            this.ComboBoxStopBit.SelectedIndexChanged += new System.EventHandler(this.ComboBoxStopBit_SelectedIndexChanged);
            //
            // LabelParityCheck
            //
            this.LabelParityCheck.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelParityCheck.Location = new System.Drawing.Point(19, 86);
            this.LabelParityCheck.Name = "LabelParityCheck";
            this.LabelParityCheck.Size = new System.Drawing.Size(120, 15);
            this.LabelParityCheck.TabIndex = 55;
            this.LabelParityCheck.Text = "Parity Check:";
            this.LabelParityCheck.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            //
            // ComboBoxParity
            //
            this.ComboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxParity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxParity.FormattingEnabled = true;
            this.ComboBoxParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.ComboBoxParity.Location = new System.Drawing.Point(144, 83);
            this.ComboBoxParity.Name = "ComboBoxParity";
            this.ComboBoxParity.Size = new System.Drawing.Size(119, 23);
            this.ComboBoxParity.TabIndex = 56;
            this.ComboBoxParity.SelectedIndexChanged += new System.EventHandler(this.ComboBoxParity_SelectedIndexChanged);
            //
            // LabelDataBits
            //
            this.LabelDataBits.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelDataBits.Location = new System.Drawing.Point(19, 54);
            this.LabelDataBits.Name = "LabelDataBits";
            this.LabelDataBits.Size = new System.Drawing.Size(120, 15);
            this.LabelDataBits.TabIndex = 53;
            this.LabelDataBits.Text = "Data Bits:";
            this.LabelDataBits.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            //
            // ComboBoxDataBit
            //
            this.ComboBoxDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDataBit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxDataBit.FormattingEnabled = true;
            this.ComboBoxDataBit.Items.AddRange(new object[] {
            "7",
            "8"});
            this.ComboBoxDataBit.Location = new System.Drawing.Point(144, 51);
            this.ComboBoxDataBit.Name = "ComboBoxDataBit";
            this.ComboBoxDataBit.Size = new System.Drawing.Size(119, 23);
            this.ComboBoxDataBit.TabIndex = 54;
            this.ComboBoxDataBit.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDataBit_SelectedIndexChanged);
            //
            // LabelBaudRate
            //
            this.LabelBaudRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelBaudRate.Location = new System.Drawing.Point(19, 20);
            this.LabelBaudRate.Name = "LabelBaudRate";
            this.LabelBaudRate.Size = new System.Drawing.Size(120, 15);
            this.LabelBaudRate.TabIndex = 51;
            this.LabelBaudRate.Text = "Baud Rate:";
            this.LabelBaudRate.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            //
            // ComboBoxBaudRate
            //
            this.ComboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxBaudRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxBaudRate.FormattingEnabled = true;
            this.ComboBoxBaudRate.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.ComboBoxBaudRate.Location = new System.Drawing.Point(144, 17);
            this.ComboBoxBaudRate.Name = "ComboBoxBaudRate";
            this.ComboBoxBaudRate.Size = new System.Drawing.Size(119, 23);
            this.ComboBoxBaudRate.TabIndex = 52;
            this.ComboBoxBaudRate.SelectedIndexChanged += new System.EventHandler(this.ComboBoxBaudRate_SelectedIndexChanged);
            //
            // RS232Setup
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 202);
            this.Controls.Add(this.ButtonSet);
            this.Controls.Add(this.LabelStopBits);
            this.Controls.Add(this.ComboBoxStopBit);
            this.Controls.Add(this.LabelParityCheck);
            this.Controls.Add(this.ComboBoxParity);
            this.Controls.Add(this.LabelDataBits);
            this.Controls.Add(this.ComboBoxDataBit);
            this.Controls.Add(this.LabelBaudRate);
            this.Controls.Add(this.ComboBoxBaudRate);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 240);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 240);
            this.Name = "RS232Setup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "RS232 Setup";
            this.Load += new System.EventHandler(this.RS232Setup_Load);
            this.ResumeLayout(false);
        }
    }
}
