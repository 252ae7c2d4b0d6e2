/*
 * Shows each row of Global.SelectedRow in a grid where its manual name can be edited, and writes
 * the edits back to the matching device records in Global.Device_List when the form closes. The
 * constructor looks up each device by the interface string stored in the source row's
 * Column_Interface Tag and by its Column_Key value, and shows the device's printer name and
 * current manual name. Those two lookup values are copied into the grid so that
 * ManualName_FormClosing can find the same record again. Apply fills every row with a prefix plus
 * a rising number, Clear All blanks every row, and OK closes the form, which commits the names.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VELSANIX
{
    public class ManualName : Form
    {
        private IContainer components = (IContainer)null;
        private ToolTip toolTip_control = new ToolTip();
        private Label label_ManualName;
        private TextBox textBox_ManualName;
        private GroupBox groupBox_BatchModification;
        private Label label_StartNumber;
        private TextBox textBox_StartNum;
        private Button button_Apply;
        private DataGridView dataGridView_ManualName;
        private Button button_Clear;
        private Button button_OK;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Model;
        private DataGridViewImageColumn Column_Interface;
        private DataGridViewTextBoxColumn Column_Interface_Info;
        private DataGridViewTextBoxColumn Column_ManualName;
        /// <summary>
        /// Hidden column that holds each device's key within its interface's SortedList, used
        /// together with the interface Tag to find the record.
        /// </summary>
        private DataGridViewTextBoxColumn Column_Key;

        public ManualName()
        {
            this.InitializeComponent();
            // Localized texts replace the designer defaults, so they must be set after
            // InitializeComponent has created the controls.
            this.Text = Global.language_data[(object) "Manual Name Manager"].ToString();
            this.groupBox_BatchModification.Text = Global.language_data[(object) "Batch Modification"].ToString();
            this.label_ManualName.Text = Global.language_data[(object) "Prefix String"].ToString() + ":";
            this.label_StartNumber.Text = Global.language_data[(object) "Starting Number"].ToString() + ":";
            this.button_Apply.Text = Global.language_data[(object) "Apply"].ToString();
            this.button_Clear.Text = Global.language_data[(object) "Clear All"].ToString();
            this.dataGridView_ManualName.Columns["Column_Name"].HeaderText = Global.language_data[(object) "Printer Name"].ToString();
            this.dataGridView_ManualName.Columns["Column_Model"].HeaderText = Global.language_data[(object) "Model"].ToString();
            this.dataGridView_ManualName.Columns["Column_Interface_Info"].HeaderText = Global.language_data[(object) "Interface"].ToString();
            this.dataGridView_ManualName.Columns["Column_ManualName"].HeaderText = Global.language_data[(object) "Manual Name (Editable)"].ToString();
            this.button_OK.Text = Global.language_data[(object) "OK"].ToString();
            for (int index = 0; index < Global.SelectedRow.Count; ++index)
            {
                string @interface = (string) Global.SelectedRow[index].Cells["Column_Interface"].Tag;
                string key = (string) Global.SelectedRow[index].Cells["Column_Key"].Value;
                int num = this.dataGridView_ManualName.Rows.Add();
                // Device_List maps an interface string to a SortedList of DeviceInfo keyed by
                // device key, so the name is read from the stored record, not from the source
                // grid.
                this.dataGridView_ManualName.Rows[num].Cells["Column_Name"].Value = (object) ((Structure.DeviceInfo) ((SortedList) Global.Device_List[(object) @interface])[(object) key])._printer_name;
                this.dataGridView_ManualName.Rows[num].Cells["Column_Model"].Value = Global.SelectedRow[index].Cells["Column_Model"].Value;
                this.dataGridView_ManualName.Rows[num].Cells["Column_Interface"].Value = Global.SelectedRow[index].Cells["Column_Interface"].Value;
                // The Tag is copied along with the image because ManualName_FormClosing reads it
                // back as the interface lookup key.
                this.dataGridView_ManualName.Rows[num].Cells["Column_Interface"].Tag = Global.SelectedRow[index].Cells["Column_Interface"].Tag;
                this.dataGridView_ManualName.Rows[num].Cells["Column_Interface"].ToolTipText = Global.SelectedRow[index].Cells["Column_Interface"].ToolTipText;
                this.dataGridView_ManualName.Rows[num].Cells["Column_Interface_Info"].Value = Global.SelectedRow[index].Cells["Column_Interface_Info"].Value;
                this.dataGridView_ManualName.Rows[num].Cells["Column_Interface_Info"].ToolTipText = Global.SelectedRow[index].Cells["Column_Interface_Info"].ToolTipText;
                this.dataGridView_ManualName.Rows[num].Cells["Column_ManualName"].Value = (object) ((Structure.DeviceInfo) ((SortedList) Global.Device_List[(object) @interface])[(object) key])._manual_name;
                this.dataGridView_ManualName.Rows[num].Cells["Column_Key"].Value = Global.SelectedRow[index].Cells["Column_Key"].Value;
            }
        }

        /// <summary>
        /// Only recolours the box as feedback and does not block input, so button_Apply_Click
        /// repeats the numeric check.
        /// </summary>
        private void textBox_StartNum_TextChanged(object sender, EventArgs e)
        {
            if (!Parser.IsNumeric(this.textBox_StartNum.Text))
                this.textBox_StartNum.BackColor = Color.Red;
            else
                this.textBox_StartNum.BackColor = Color.White;
        }

        private void button_Apply_Click(object sender, EventArgs e)
        {
            if (!Parser.IsNumeric(this.textBox_StartNum.Text))
            {
                Global.messageBox(Global.language_data[(object) "Invalid value!!!"].ToString(), "", (Icon) null, Utils.MessageBoxExLib.MessageBoxExIcon.None, "", "").Show((IWin32Window) this);
            }
            else
            {
                // With prefix "Printer_" and start 5 over three rows, the names become Printer_5,
                // Printer_6 and Printer_7, assigned in row index order.
                int num = Convert.ToInt32(this.textBox_StartNum.Text);
                for (int index = 0; index < this.dataGridView_ManualName.Rows.Count; ++index)
                {
                    // Adding the boxed int to the string uses its default ToString, so no padding
                    // or formatting is applied.
                    this.dataGridView_ManualName.Rows[index].Cells["Column_ManualName"].Value = (object) (this.textBox_ManualName.Text + (object) num);
                    ++num;
                }
            }
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            // Sets an empty string rather than null, and ManualName_FormClosing stores it as-is.
            for (int index = 0; index < this.dataGridView_ManualName.Rows.Count; ++index)
                this.dataGridView_ManualName.Rows[index].Cells["Column_ManualName"].Value = (object) "";
        }

        /// <summary>
        /// Runs on every close, so all grid values, edited or not, overwrite _manual_name, and
        /// there is no path that discards changes.
        /// </summary>
        private void ManualName_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int index = 0; index < this.dataGridView_ManualName.Rows.Count; ++index)
            {
                string @interface = (string) this.dataGridView_ManualName.Rows[index].Cells["Column_Interface"].Tag;
                string key = (string) this.dataGridView_ManualName.Rows[index].Cells["Column_Key"].Value;
                // A cell that was never given a value holds null, which is stored as an empty
                // string so the record never gets a null name.
                if ((string) this.dataGridView_ManualName.Rows[index].Cells["Column_ManualName"].Value == null)
                    ((Structure.DeviceInfo) ((SortedList) Global.Device_List[(object) @interface])[(object) key])._manual_name = "";
                else
                    ((Structure.DeviceInfo) ((SortedList) Global.Device_List[(object) @interface])[(object) key])._manual_name = (string) this.dataGridView_ManualName.Rows[index].Cells["Column_ManualName"].Value;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which commits the names. With ControlBox off, this
            // button is the form's own way to close.
            this.Close();
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column_Interface is created last but inserted third by AddRange, which sets the display
        /// order. Column_ManualName is the only column without ReadOnly, and the grid blocks adding
        /// and deleting rows, so rows stay one-to-one with the selection.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridViewCellStyle = new DataGridViewCellStyle();
            this.label_ManualName = new Label();
            this.textBox_ManualName = new TextBox();
            this.groupBox_BatchModification = new GroupBox();
            this.button_Clear = new Button();
            this.button_Apply = new Button();
            this.label_StartNumber = new Label();
            this.textBox_StartNum = new TextBox();
            this.dataGridView_ManualName = new DataGridView();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Model = new DataGridViewTextBoxColumn();
            this.Column_Interface_Info = new DataGridViewTextBoxColumn();
            this.Column_ManualName = new DataGridViewTextBoxColumn();
            this.Column_Key = new DataGridViewTextBoxColumn();
            this.button_OK = new Button();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.Column_Interface = new DataGridViewImageColumn();
            this.groupBox_BatchModification.SuspendLayout();
            ((ISupportInitialize) this.dataGridView_ManualName).BeginInit();
            this.SuspendLayout();
            this.label_ManualName.Location = new Point(6, 29);
            this.label_ManualName.Name = "label_ManualName";
            this.label_ManualName.Size = new Size(110, 15);
            this.label_ManualName.TabIndex = 1;
            this.label_ManualName.Text = "Prefix String:";
            this.label_ManualName.TextAlign = ContentAlignment.MiddleRight;
            this.label_ManualName.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.textBox_ManualName.Location = new Point(122, 26);
            this.textBox_ManualName.Name = "textBox_ManualName";
            this.textBox_ManualName.Size = new Size(100, 21);
            this.textBox_ManualName.TabIndex = 2;
            this.textBox_ManualName.Text = "Printer_";
            this.textBox_ManualName.TextAlign = HorizontalAlignment.Center;
            this.groupBox_BatchModification.Controls.Add((Control) this.button_Clear);
            this.groupBox_BatchModification.Controls.Add((Control) this.button_Apply);
            this.groupBox_BatchModification.Controls.Add((Control) this.label_StartNumber);
            this.groupBox_BatchModification.Controls.Add((Control) this.label_ManualName);
            this.groupBox_BatchModification.Controls.Add((Control) this.textBox_StartNum);
            this.groupBox_BatchModification.Controls.Add((Control) this.textBox_ManualName);
            this.groupBox_BatchModification.Location = new Point(12, 12);
            this.groupBox_BatchModification.Name = "groupBox_BatchModification";
            this.groupBox_BatchModification.Size = new Size(605, 63);
            this.groupBox_BatchModification.TabIndex = 3;
            this.groupBox_BatchModification.TabStop = false;
            this.groupBox_BatchModification.Text = "Batch Modification";
            this.button_Clear.Location = new Point(512, 25);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new Size(85, 23);
            this.button_Clear.TabIndex = 3;
            this.button_Clear.Text = "Clear All";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new EventHandler(this.button_Clear_Click);
            this.button_Clear.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.button_Apply.Location = new Point(425, 25);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.Size = new Size(85, 23);
            this.button_Apply.TabIndex = 3;
            this.button_Apply.Text = "Apply";
            this.button_Apply.UseVisualStyleBackColor = true;
            this.button_Apply.Click += new EventHandler(this.button_Apply_Click);
            this.button_Apply.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.label_StartNumber.Location = new Point(229, 29);
            this.label_StartNumber.Name = "label_StartNumber";
            this.label_StartNumber.Size = new Size(110, 15);
            this.label_StartNumber.TabIndex = 1;
            this.label_StartNumber.Text = "Starting Number:";
            this.label_StartNumber.TextAlign = ContentAlignment.MiddleRight;
            this.label_StartNumber.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.textBox_StartNum.ImeMode = ImeMode.Alpha;
            this.textBox_StartNum.Location = new Point(345, 26);
            this.textBox_StartNum.Name = "textBox_StartNum";
            this.textBox_StartNum.Size = new Size(60, 21);
            this.textBox_StartNum.TabIndex = 2;
            this.textBox_StartNum.Text = "0";
            this.textBox_StartNum.TextAlign = HorizontalAlignment.Center;
            this.textBox_StartNum.TextChanged += new EventHandler(this.textBox_StartNum_TextChanged);
            this.dataGridView_ManualName.AllowUserToAddRows = false;
            this.dataGridView_ManualName.AllowUserToDeleteRows = false;
            this.dataGridView_ManualName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView_ManualName.BackgroundColor = SystemColors.ControlLight;
            gridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle.BackColor = SystemColors.Control;
            gridViewCellStyle.Font = new Font("Arial", 9f);
            gridViewCellStyle.ForeColor = SystemColors.WindowText;
            gridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView_ManualName.ColumnHeadersDefaultCellStyle = gridViewCellStyle;
            this.dataGridView_ManualName.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ManualName.Columns.AddRange((DataGridViewColumn) this.Column_Name, (DataGridViewColumn) this.Column_Model, (DataGridViewColumn) this.Column_Interface, (DataGridViewColumn) this.Column_Interface_Info, (DataGridViewColumn) this.Column_ManualName, (DataGridViewColumn) this.Column_Key);
            this.dataGridView_ManualName.ImeMode = ImeMode.NoControl;
            this.dataGridView_ManualName.Location = new Point(12, 86);
            this.dataGridView_ManualName.Name = "dataGridView_ManualName";
            this.dataGridView_ManualName.RowHeadersVisible = false;
            this.dataGridView_ManualName.RowTemplate.Height = 24;
            this.dataGridView_ManualName.Size = new Size(605, 245);
            this.dataGridView_ManualName.TabIndex = 4;
            this.Column_Name.HeaderText = "Printer Name";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.Width = 130;
            this.Column_Model.HeaderText = "Model";
            this.Column_Model.Name = "Column_Model";
            this.Column_Model.ReadOnly = true;
            this.Column_Model.Resizable = DataGridViewTriState.False;
            this.Column_Model.Width = 130;
            this.Column_Interface_Info.HeaderText = "Interface           ";
            this.Column_Interface_Info.Name = "Column_Interface_Info";
            this.Column_Interface_Info.ReadOnly = true;
            this.Column_Interface_Info.Resizable = DataGridViewTriState.False;
            this.Column_Interface_Info.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column_Interface_Info.Width = 110;
            this.Column_ManualName.HeaderText = "Manual Name (Editable)";
            this.Column_ManualName.Name = "Column_ManualName";
            this.Column_ManualName.Width = 180;
            this.Column_Key.HeaderText = "Column_Key";
            this.Column_Key.Name = "Column_Key";
            this.Column_Key.Visible = false;
            this.button_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_OK.Location = new Point(280, 347);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.TabIndex = 5;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_OK.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn1.Width = 30;
            this.Column_Interface.HeaderText = "";
            this.Column_Interface.Name = "Column_Interface";
            this.Column_Interface.ReadOnly = true;
            this.Column_Interface.Resizable = DataGridViewTriState.False;
            this.Column_Interface.Width = 30;
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(634, 384);
            this.ControlBox = false;
            this.Controls.Add((Control) this.button_OK);
            this.Controls.Add((Control) this.dataGridView_ManualName);
            this.Controls.Add((Control) this.groupBox_BatchModification);
            this.Font = new Font("Arial", 9f);
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(650, 720);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(650, 400);
            this.Name = "ManualName";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Manual Name Manager";
            this.FormClosing += new FormClosingEventHandler(this.ManualName_FormClosing);
            this.groupBox_BatchModification.ResumeLayout(false);
            this.groupBox_BatchModification.PerformLayout();
            ((ISupportInitialize) this.dataGridView_ManualName).EndInit();
            this.ResumeLayout(false);
        }
    }
}
