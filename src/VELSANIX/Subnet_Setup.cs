/*
 * Provides a dialog for editing the subnet list, where each entry is the first three octets plus
 * ".*". The grid is filled from the shared list when the form is constructed, and additions and
 * deletions change only the grid. OK builds a new list from the grid rows in display order and
 * replaces the shared one. Cancel closes the form and leaves the list untouched. The text box
 * accepts at most 11 characters, the length of "255.255.255".
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace VELSANIX
{
    public class Subnet_Setup : Form
    {
        /// <summary>
        /// Entries are stored with the ".*" suffix, for example "192.168.1.*". This is the
        /// auto-renew-IP subnet list, Global.SNMP_SubnetList.
        /// </summary>
        public static List<string> SNMP_SubnetList { get { return Global.SNMP_SubnetList; } set { Global.SNMP_SubnetList = value; } }

        private System.ComponentModel.IContainer components;
        private Button button_Subnet_Add;
        private TextBox textBox_Subnet;
        private DataGridView dataGridView_Subnet;
        private Label label_Star;
        private Label label_SubnetTitle;
        private Button button_Cancel;
        private Button button_Ok;
        private DataGridViewTextBoxColumn Column_Subnet;
        private DataGridViewButtonColumn Column_Delete;

        /// <summary>
        /// Adds one grid row per stored entry, with "x" as the caption of that row's delete button.
        /// </summary>
        public Subnet_Setup()
        {
            InitializeComponent();

            this.Text = Global.language_data["Subnet"].ToString();
            label_SubnetTitle.Text = Global.language_data["Subnet"].ToString() + ":";
            dataGridView_Subnet.Columns["Column_Subnet"].HeaderText = Global.language_data["Subnet"].ToString();
            button_Ok.Text = Global.language_data["OK"].ToString();
            button_Cancel.Text = Global.language_data["Cancel"].ToString();

            for (int i = 0; i < SNMP_SubnetList.Count; i++)
            {
                int rowIndex = this.dataGridView_Subnet.Rows.Add();
                dataGridView_Subnet.Rows[rowIndex].Cells["Column_Subnet"].Value = SNMP_SubnetList[i];
                dataGridView_Subnet.Rows[rowIndex].Cells["Column_Delete"].Value = "x";
            }
        }

        private void button_Subnet_Add_Click(object sender, EventArgs e)
        {
            string subnet = textBox_Subnet.Text + ".*";

            if (!NET.IPCheck(textBox_Subnet.Text + ".1"))
            {
                Global.messageBox(Global.language_data["Invalid IP!!!"].ToString(), "").Show(this);
                return;
            }

            // Finds duplicates by exact string comparison with the stored cell text, so only the
            // same spelling counts as the same subnet.
            foreach (DataGridViewRow row in dataGridView_Subnet.Rows)
            {
                if (row.Cells["Column_Subnet"].Value.Equals(subnet))
                {
                    Global.messageBox(string.Format(Global.language_data["{0} already exist!!!"].ToString(), subnet), "").Show(this);
                    return;
                }
            }


            int i = this.dataGridView_Subnet.Rows.Add();
            dataGridView_Subnet.Rows[i].Cells["Column_Subnet"].Value = textBox_Subnet.Text + ".*";
            dataGridView_Subnet.Rows[i].Cells["Column_Delete"].Value = "x";
        }

        /// <summary>
        /// Removes the row whose delete button was clicked. RowIndex is -1 for the header row, so
        /// header clicks are ignored. The shared list does not change until OK.
        /// </summary>
        private void dataGridView_STR_List_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {
                dgv.Rows.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// Assigns a new list instead of editing the existing one, so a reference to the old list
        /// taken before OK does not see these changes.
        /// </summary>
        private void button_Ok_Click(object sender, EventArgs e)
        {
            List<string> subnetList = new List<string>();

            foreach (DataGridViewRow row in dataGridView_Subnet.Rows)
            {
                subnetList.Add((string)row.Cells["Column_Subnet"].Value);
            }

            SNMP_SubnetList = subnetList;

            this.Close();
        }

        /// <summary>
        /// Grid edits are discarded here because only OK writes to the shared list.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_Subnet_Add = new System.Windows.Forms.Button();
            this.textBox_Subnet = new System.Windows.Forms.TextBox();
            this.dataGridView_Subnet = new System.Windows.Forms.DataGridView();
            this.label_Star = new System.Windows.Forms.Label();
            this.label_SubnetTitle = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Ok = new System.Windows.Forms.Button();
            this.Column_Subnet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Delete = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Subnet)).BeginInit();
            this.SuspendLayout();
            //
            // button_Subnet_Add
            //
            this.button_Subnet_Add.Location = new System.Drawing.Point(195, 20);
            this.button_Subnet_Add.Name = "button_Subnet_Add";
            this.button_Subnet_Add.Size = new System.Drawing.Size(23, 23);
            this.button_Subnet_Add.TabIndex = 8;
            this.button_Subnet_Add.Text = "+";
            this.button_Subnet_Add.UseVisualStyleBackColor = true;
            this.button_Subnet_Add.Click += new System.EventHandler(this.button_Subnet_Add_Click);
            //
            // textBox_Subnet
            //
            this.textBox_Subnet.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox_Subnet.Location = new System.Drawing.Point(103, 21);
            this.textBox_Subnet.MaxLength = 11;
            this.textBox_Subnet.Name = "textBox_Subnet";
            this.textBox_Subnet.Size = new System.Drawing.Size(90, 21);
            this.textBox_Subnet.TabIndex = 7;
            this.textBox_Subnet.Text = "192.168.1";
            //
            // dataGridView_Subnet
            //
            this.dataGridView_Subnet.AllowUserToAddRows = false;
            this.dataGridView_Subnet.AllowUserToDeleteRows = false;
            this.dataGridView_Subnet.AllowUserToResizeRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Arial", 9F);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Subnet.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView_Subnet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Subnet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Subnet,
            this.Column_Delete});
            this.dataGridView_Subnet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView_Subnet.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.dataGridView_Subnet.Location = new System.Drawing.Point(22, 49);
            this.dataGridView_Subnet.Name = "dataGridView_Subnet";
            this.dataGridView_Subnet.RowHeadersVisible = false;
            this.dataGridView_Subnet.RowTemplate.Height = 24;
            this.dataGridView_Subnet.Size = new System.Drawing.Size(220, 200);
            this.dataGridView_Subnet.TabIndex = 6;
            this.dataGridView_Subnet.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_STR_List_CellContentClick);
            //
            // label_Star
            //
            this.label_Star.AutoSize = true;
            this.label_Star.BackColor = System.Drawing.SystemColors.Window;
            this.label_Star.Location = new System.Drawing.Point(177, 24);
            this.label_Star.Name = "label_Star";
            this.label_Star.Size = new System.Drawing.Size(15, 15);
            this.label_Star.TabIndex = 9;
            this.label_Star.Text = ".*";
            //
            // label_SubnetTitle
            //
            this.label_SubnetTitle.AutoSize = true;
            this.label_SubnetTitle.BackColor = System.Drawing.SystemColors.Control;
            this.label_SubnetTitle.Location = new System.Drawing.Point(22, 24);
            this.label_SubnetTitle.Name = "label_SubnetTitle";
            this.label_SubnetTitle.Size = new System.Drawing.Size(49, 15);
            this.label_SubnetTitle.TabIndex = 10;
            this.label_SubnetTitle.Text = "Subnet:";
            //
            // button_Cancel
            //
            this.button_Cancel.Location = new System.Drawing.Point(143, 260);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 11;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            //
            // button_Ok
            //
            this.button_Ok.Location = new System.Drawing.Point(48, 260);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(75, 23);
            this.button_Ok.TabIndex = 12;
            this.button_Ok.Text = "Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            //
            // Column_Subnet
            //
            this.Column_Subnet.HeaderText = "Subnet";
            this.Column_Subnet.Name = "Column_Subnet";
            this.Column_Subnet.ReadOnly = true;
            this.Column_Subnet.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Subnet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Subnet.Width = 170;
            //
            // Column_Delete
            //
            this.Column_Delete.HeaderText = "";
            this.Column_Delete.Name = "Column_Delete";
            this.Column_Delete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Delete.Width = 25;
            //
            // Subnet_Setup
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Set first: under Mono, ControlBox = false with no text drops the title bar, and the title
            // that a later text brings back takes its height from the client area.
            this.Text = "Subnet";
            this.ClientSize = new System.Drawing.Size(260, 288);
            this.ControlBox = false;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.label_SubnetTitle);
            this.Controls.Add(this.label_Star);
            this.Controls.Add(this.button_Subnet_Add);
            this.Controls.Add(this.textBox_Subnet);
            this.Controls.Add(this.dataGridView_Subnet);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Subnet_Setup";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Subnet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
