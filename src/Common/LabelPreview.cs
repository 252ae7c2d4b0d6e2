/*
 * Previews the label of the first row in Global.SelectedRow. When the form is first shown it
 * clicks its own Preview button. That runs a read of the printer's configuration on a background
 * worker behind a modal wait dialog, and then draws the label from that configuration. The worker
 * stores what it reads in the config field, which ShowLabel reads afterwards on the UI thread.
 * Each preview replaces the previous image and disposes it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using VELSANIX.GlobalData;
using VELSANIX.Progress;

namespace Common
{
    /// <summary>
    /// Label Preview for the one checked printer: reads the printer's label settings and draws its
    /// label at the printer's resolution (one pixel a dot), with the gap below it.
    /// </summary>
    public class LabelPreview : Form
    {
        private IContainer components = (IContainer)null;
        private Label label_Printer;
        private PictureBox pictureBox_Label;
        private Label label_Info;
        private Button button_Preview;
        private DataGridViewRow row;
        private PrinterConfigStruct config;

        public LabelPreview()
        {
            InitializeComponent();
            this.Text = Global.language_data["Label Preview"].ToString();
            this.button_Preview.Text = Global.language_data["Preview"].ToString();
            // The row is fixed here, so changing the selection later does not change which printer
            // this form previews; an empty SelectedRow throws at this point.
            this.row = Global.SelectedRow[0];
            this.label_Printer.Text = Global.language_data["Printer"].ToString() + ": " + this.row.Cells["Column_Name"].Value + "  " + Global.language_data["Model"].ToString() + ": " + this.row.Cells["Column_Model"].Value;
        }

        private void LabelPreview_Shown(object sender, EventArgs e)
        {
            // Opening the form shows a preview at once, through the same path as the button.
            this.button_Preview.PerformClick();
        }

        private void button_Preview_Click(object sender, EventArgs e)
        {
            TimeWaitingDialog_BGWorker twd = new TimeWaitingDialog_BGWorker();
            twd.bw.DoWork += new DoWorkEventHandler(this.bw_DoWork_GetConfig);
            twd.StartPosition = FormStartPosition.CenterParent;
            // ShowLabel runs once ShowDialog returns; it relies on the configuration read having
            // finished by then.
            twd.ShowDialog(this);
            ShowLabel();
        }

        private void bw_DoWork_GetConfig(object sender, DoWorkEventArgs e)
        {
            PrinterConfigStruct _config = new PrinterConfigStruct();
            // The device is found by two keys: the interface name kept in the Column_Interface
            // cell's Tag selects a SortedList in Global.Device_List, and the Column_Key value
            // selects the device inside it.
            string _interface = (string)this.row.Cells["Column_Interface"].Tag;
            string _key = (string)this.row.Cells["Column_Key"].Value;
            ((Structure.DeviceInfo)((SortedList)Global.Device_List[_interface])[_key])._io_interface.GetPrinterConfig(ref _config);
            // The configuration is filled into a local and copied to the field in a single step
            // once the call returns.
            this.config = _config;
        }

        /// <summary>Paper width, height and gap are in dots; PrinterMMDot dots make a millimetre.</summary>
        private void ShowLabel()
        {
            // The old image is detached before it is disposed, so the PictureBox never paints a
            // disposed bitmap.
            Image old = this.pictureBox_Label.Image;
            this.pictureBox_Label.Image = null;
            if (old != null)
                old.Dispose();
            // A negative gap counts as none. A width, height or dots per millimetre of zero or
            // less shows No Data and leaves the box empty, which also keeps the later division
            // from dividing by zero.
            int width = (int)this.config.PaperWidth, height = (int)this.config.PaperHeight, gap = Math.Max(0, (int)this.config.GapSize);
            if (width <= 0 || height <= 0 || this.config.PrinterMMDot <= 0)
            {
                this.label_Info.Text = Global.language_data["No Data"].ToString();
                return;
            }
            // One pixel per dot: an 800 by 600 dot label with a 24 dot gap gives an 800 by 624
            // bitmap, with the white label above a gray gap strip.
            Bitmap bmp = new Bitmap(width, height + gap);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Gray);
                g.FillRectangle(Brushes.White, 0, 0, width, height);
                // The border is drawn at width - 1 and height - 1 because DrawRectangle covers one
                // pixel more than the size it is given.
                g.DrawRectangle(Pens.Black, 0, 0, width - 1, height - 1);
            }
            this.pictureBox_Label.Image = bmp;
            // Millimetres are dots divided by PrinterMMDot, so 800 dots at 8 dots a millimetre
            // show as 100.0 mm. The invariant culture keeps the decimal point the same whatever
            // the system locale.
            this.label_Info.Text = string.Format(CultureInfo.InvariantCulture, "{0}: {1:0.0} x {2:0.0} mm ({3} x {4} dots), {5} DPI    {6}: {7}  {8}: {9}",
                Global.language_data["Label Size"], width / this.config.PrinterMMDot, height / this.config.PrinterMMDot, width, height, this.config.PrinterDPI,
                Global.language_data["Speed"], this.config.Speed, Global.language_data["Density"], this.config.Density);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_Printer = new Label();
            this.pictureBox_Label = new PictureBox();
            this.label_Info = new Label();
            this.button_Preview = new Button();
            ((ISupportInitialize)this.pictureBox_Label).BeginInit();
            this.SuspendLayout();
            this.label_Printer.Location = new Point(12, 12);
            this.label_Printer.Name = "label_Printer";
            this.label_Printer.Size = new Size(560, 21);
            this.label_Printer.TextAlign = ContentAlignment.MiddleLeft;
            this.pictureBox_Label.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox_Label.BackColor = Color.DimGray;
            this.pictureBox_Label.Location = new Point(12, 39);
            this.pictureBox_Label.Name = "pictureBox_Label";
            this.pictureBox_Label.Size = new Size(660, 360);
            this.pictureBox_Label.SizeMode = PictureBoxSizeMode.Zoom;
            this.label_Info.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label_Info.Location = new Point(12, 409);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new Size(560, 23);
            this.label_Info.TextAlign = ContentAlignment.MiddleLeft;
            this.button_Preview.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Preview.Location = new Point(582, 409);
            this.button_Preview.Name = "button_Preview";
            this.button_Preview.Size = new Size(90, 23);
            this.button_Preview.Text = "Preview";
            this.button_Preview.UseVisualStyleBackColor = true;
            this.button_Preview.Click += new EventHandler(this.button_Preview_Click);
            this.ClientSize = new Size(684, 441);
            this.Controls.Add(this.label_Printer);
            this.Controls.Add(this.pictureBox_Label);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.button_Preview);
            this.Font = new Font("Arial", 9f);
            this.MinimizeBox = false;
            this.Name = "LabelPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Label Preview";
            this.Shown += new EventHandler(this.LabelPreview_Shown);
            ((ISupportInitialize)this.pictureBox_Label).EndInit();
            this.ResumeLayout(false);
        }
    }
}
