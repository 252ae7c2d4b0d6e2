/*
 * Lets the user pick one printer from the rows passed in. Each row becomes a list line of its name
 * and interface info, in the same order, so a list index is also an index into rows. OK or a
 * double-click copies the chosen row into SelectedRow_Single and closes the form with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VELSANIX.GlobalData;

namespace App.Devices
{
    /// <summary>Picks one printer of several checked ones; OK leaves it in SelectedRow_Single.</summary>
    public class SelectPrinter : Form
    {
        public List<DataGridViewRow> SelectedRow_Single = new List<DataGridViewRow>();
        private readonly List<DataGridViewRow> rows;
        private ListBox listBox_Printer;
        private Button button_OK;

        public SelectPrinter(List<DataGridViewRow> rows)
        {
            this.rows = rows;
            InitializeComponent();
            this.Text = Global.language_data["Select Printer"].ToString();
            this.button_OK.Text = Global.language_data["OK"].ToString();
            foreach (DataGridViewRow row in rows)
                listBox_Printer.Items.Add(row.Cells["Column_Name"].Value + " (" + row.Cells["Column_Interface_Info"].Value + ")");
            if (rows.Count > 0)
                listBox_Printer.SelectedIndex = 0;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // With no line selected, for example when rows is empty, the click leaves the dialog
            // open and SelectedRow_Single unchanged.
            if (listBox_Printer.SelectedIndex < 0)
                return;
            // Cleared first, so the list holds exactly the one chosen row.
            SelectedRow_Single.Clear();
            SelectedRow_Single.Add(rows[listBox_Printer.SelectedIndex]);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.listBox_Printer = new ListBox();
            this.button_OK = new Button();
            this.SuspendLayout();
            // listBox_Printer
            this.listBox_Printer.Location = new Point(12, 12);
            this.listBox_Printer.Name = "listBox_Printer";
            this.listBox_Printer.Size = new Size(260, 160);
            this.listBox_Printer.DoubleClick += new EventHandler(this.button_OK_Click);
            // button_OK
            this.button_OK.Location = new Point(104, 180);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 23);
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // SelectPrinter
            this.ClientSize = new Size(284, 213);
            this.Controls.Add(this.listBox_Printer);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectPrinter";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
