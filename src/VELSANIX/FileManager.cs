/*
 * Holds the file information of one chosen printer in fileInfo, four slots in MemoryName order,
 * and shows the slot of the chosen memory device. Every printer action runs through
 * DeviceJob.Start. Get refills fileInfo on a worker thread and redraws when it finishes, while
 * Download, Remove and Format end by calling the Get handler again so the list shows their result.
 * Download goes to every row of Global.SelectedRow; Get, Remove and Format go only to the row
 * picked in comboBox_Printer. The buttons stay disabled from the start of a job until Get's
 * callback runs on the form's thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utils.MessageBoxExLib;

namespace VELSANIX
{
    /// <summary>
    /// File Manager: downloads a file into a memory device of every checked printer (a .ROM file is
    /// firmware and goes to the printer as it is), and lists, removes and formats the files of one
    /// printer's memory devices.
    /// </summary>
    public class FileManager : Form
    {
        // The memory devices in the order GetFileInfo fills them, with the prefix DOWNLOAD and
        // DeleteFile take and the number FormatStorage takes.
        private static readonly string[] MemoryName = new string[] { "FLASH", "CARD", "USB", "DRAM" };
        /// <summary>
        /// All three arrays are indexed by comboBox_Memory.SelectedIndex, so the combo items must
        /// keep the MemoryName order.
        /// </summary>
        private static readonly string[] MemoryPrefix = new string[] { "F,", "C,", "U,", "" };
        private static readonly int[] MemoryStorage = new int[] { 1, 2, 3, 0 };
        private IContainer components = (IContainer)null;
        /// <summary>
        /// The slots stay at their default values until GetFileInfo fills them, and FillFiles then
        /// shows an empty list and blank space values.
        /// </summary>
        private Structure._FileInfo[] fileInfo = new Structure._FileInfo[4];
        private GroupBox groupBox_Download;
        private Label label_Filename;
        private TextBox textBox_Filename;
        private Button button_Browse;
        private Label label_FileType;
        private Label label_FileTypeValue;
        private Label label_FileSize;
        private Label label_FileSizeValue;
        private Button button_Download;
        private GroupBox groupBox_Info;
        private Label label_Printer;
        private ComboBox comboBox_Printer;
        private Label label_Memory;
        private ComboBox comboBox_Memory;
        private ListBox listBox_Files;
        private Label label_PhysicalSpace;
        private Label label_FreeSpace;
        private Button button_Get;
        private Button button_Remove;
        private Button button_Format;

        public FileManager()
        {
            this.InitializeComponent();
            this.Text = Global.language_data["File Manager Tool"].ToString();
            this.groupBox_Download.Text = Global.language_data["File Download"].ToString();
            this.label_Filename.Text = Global.language_data["Filename"].ToString();
            this.button_Browse.Text = Global.language_data["Browse"].ToString();
            this.label_FileType.Text = Global.language_data["File Type"].ToString();
            this.label_FileSize.Text = Global.language_data["File Size"].ToString();
            this.button_Download.Text = Global.language_data["Download"].ToString();
            this.groupBox_Info.Text = Global.language_data["File Information"].ToString();
            this.label_Printer.Text = Global.language_data["Printer"].ToString();
            this.label_Memory.Text = Global.language_data["Memory Device"].ToString();
            this.button_Get.Text = Global.language_data["Get"].ToString();
            this.button_Remove.Text = Global.language_data["Remove"].ToString();
            this.button_Format.Text = Global.language_data["Format"].ToString();
            // One item per row, in Global.SelectedRow order, because the Printer property maps the
            // combo index back to a row by position.
            foreach (DataGridViewRow row in Global.SelectedRow)
                this.comboBox_Printer.Items.Add(DeviceJob.Device(row)._printer_name + " (" + row.Cells["Column_Interface_Info"].Value + ")");
            this.comboBox_Memory.Items.AddRange(MemoryName);
            // Selecting index 0 already calls FillFiles through the change handler. Before any Get
            // the slot is default, so both space labels end right after ": ".
            this.comboBox_Memory.SelectedIndex = 0;
            this.FillFiles();
        }

        private List<DataGridViewRow> Printer
        {
            // Gives a one-item list, the form DeviceJob.Start takes; an index past the end gives
            // an empty list, and the job then does nothing.
            get { return Global.SelectedRow.Skip(this.comboBox_Printer.SelectedIndex).Take(1).ToList(); }
        }

        /// <summary>
        /// With no selected rows the combo is empty, so the window shows the message and closes.
        /// </summary>
        private void FileManager_Shown(object sender, EventArgs e)
        {
            if (Global.SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                this.Close();
                return;
            }
            // SelectedIndexChanged of this combo is wired to button_Get_Click, so the file list is
            // read as soon as the window shows.
            this.comboBox_Printer.SelectedIndex = 0;
        }

        private void button_Get_Click(object sender, EventArgs e)
        {
            if (this.comboBox_Printer.SelectedIndex < 0)
                return;
            this.SetButtonEnable(false);
            this.fileInfo = new Structure._FileInfo[4];
            // The array goes to the worker as an object so it can be passed by ref. Results reach
            // FillFiles only through the slots of this shared array.
            object info = this.fileInfo;
            // Start posts the callback to the form's thread and skips it once the form is closed
            // or hidden.
            DeviceJob.Start(this, this.Printer, d => d._io_interface.GetFileInfo(ref info), () =>
            {
                this.FillFiles();
                this.SetButtonEnable(true);
            });
        }

        private void FillFiles()
        {
            Structure._FileInfo info = this.fileInfo[this.comboBox_Memory.SelectedIndex];
            this.listBox_Files.Items.Clear();
            // The names arrive joined by '*': "A.BMP*B.PCX*" gives two items because empty pieces
            // are dropped, and a null value gives none.
            this.listBox_Files.Items.AddRange((info.FileName ?? "").Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries));
            // Each flag tells whether the printer reported that value; without it the text ends
            // after the colon.
            this.label_PhysicalSpace.Text = Global.language_data["Physical Space"].ToString() + ": " + (info.PhysicalSpaceFlag ? info.PhysicalSpace.ToString() : "");
            this.label_FreeSpace.Text = Global.language_data["Free Space"].ToString() + ": " + (info.FreeSpaceFlag ? info.FreeSpace.ToString() : "");
        }

        private void comboBox_Memory_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FillFiles();
        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.textBox_Filename.Text = dialog.FileName;
            }
        }

        private void textBox_Filename_TextChanged(object sender, EventArgs e)
        {
            bool exists = File.Exists(this.textBox_Filename.Text);
            // For example, "logo.bmp" shows "BMP". A path that does not exist blanks both values
            // and disables Download.
            this.label_FileTypeValue.Text = exists ? Path.GetExtension(this.textBox_Filename.Text).TrimStart('.').ToUpperInvariant() : "";
            this.label_FileSizeValue.Text = exists ? new FileInfo(this.textBox_Filename.Text).Length.ToString() : "";
            this.button_Download.Enabled = exists;
        }

        private void button_Download_Click(object sender, EventArgs e)
        {
            string path = this.textBox_Filename.Text;
            string name = Path.GetFileName(path);
            // The limit counts UTF-8 bytes, the encoding of the DOWNLOAD header, not characters.
            // Twelve 3-byte characters make 36 bytes and are refused.
            if (Encoding.UTF8.GetByteCount(name) > 30)
            {
                Global.messageBox(Global.language_data["Filename is too long (>30 bytes). This file will be ignored."].ToString()).Show(this);
                return;
            }
            // The match ignores case, so "x.rom" is also firmware.
            bool firmware = Path.GetExtension(name).Equals(".ROM", StringComparison.OrdinalIgnoreCase);
            // Every selected row counts here, offline ones included.
            if (firmware && Global.SelectedRow.Any(r => !((string)r.Cells["Column_Interface"].Tag).Equals("NET")))
            {
                Global.messageBox(Global.language_data[".ROM files only be supported by the NET interface"].ToString()).Show(this);
                return;
            }
            // Two rows of one model and one row of another give two distinct models, so the
            // question appears. Any answer other than "Yes" cancels.
            if (firmware && Global.SelectedRow.Select(r => DeviceJob.Device(r)._model_name).Distinct().Count() > 1
                && Global.messageBox(Global.language_data["Are you sure that you want to upgrade firmware to different models of printer?"].ToString(), "", Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) != "Yes")
                return;
            // The file is read once, and the same array is handed to every printer's task.
            byte[] data = File.ReadAllBytes(path);
            string memory = MemoryPrefix[this.comboBox_Memory.SelectedIndex];
            this.SetButtonEnable(false);
            DeviceJob.Start(this, Global.SelectedRow, d =>
            {
                // Firmware bytes go out raw, with no DOWNLOAD header, so the chosen memory device
                // is ignored for them.
                if (firmware)
                    d._io_interface.SendByteCMD_DataPort(data, true);
                else
                    DeviceJob.Download(d._io_interface, memory, name, data);
            }, () => this.button_Get_Click(this, EventArgs.Empty));
        }

        private void button_Remove_Click(object sender, EventArgs e)
        {
            if (this.listBox_Files.SelectedItems.Count == 0)
                return;
            // The names are joined with '*', the separator they arrived with, and one DeleteFile
            // call removes them all.
            string names = string.Join("*", this.listBox_Files.SelectedItems.Cast<string>());
            string memory = MemoryPrefix[this.comboBox_Memory.SelectedIndex];
            this.SetButtonEnable(false);
            DeviceJob.Start(this, this.Printer, d => d._io_interface.DeleteFile(names, memory), () => this.button_Get_Click(this, EventArgs.Empty));
        }

        private void button_Format_Click(object sender, EventArgs e)
        {
            int memory = this.comboBox_Memory.SelectedIndex;
            // The question names the device from MemoryName, while the job sends the matching
            // MemoryStorage number.
            if (Global.messageBox(string.Format(Global.language_data["Are you sure you want to format {0} ?"].ToString(), MemoryName[memory]), Global.language_data["Format"].ToString(), Global.MsgBoxButtons.YesNo, MessageBoxExIcon.Question).Show(this) != "Yes")
                return;
            this.SetButtonEnable(false);
            DeviceJob.Start(this, this.Printer, d => d._io_interface.FormatStorage(MemoryStorage[memory]), () => this.button_Get_Click(this, EventArgs.Empty));
        }

        private void SetButtonEnable(bool enable)
        {
            this.button_Get.Enabled = enable;
            this.button_Remove.Enabled = enable;
            this.button_Format.Enabled = enable;
            // Download stays off unless the box names an existing file, the same rule
            // textBox_Filename_TextChanged applies.
            this.button_Download.Enabled = enable && File.Exists(this.textBox_Filename.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox_Download = new GroupBox();
            this.label_Filename = new Label();
            this.textBox_Filename = new TextBox();
            this.button_Browse = new Button();
            this.label_FileType = new Label();
            this.label_FileTypeValue = new Label();
            this.label_FileSize = new Label();
            this.label_FileSizeValue = new Label();
            this.button_Download = new Button();
            this.groupBox_Info = new GroupBox();
            this.label_Printer = new Label();
            this.comboBox_Printer = new ComboBox();
            this.label_Memory = new Label();
            this.comboBox_Memory = new ComboBox();
            this.listBox_Files = new ListBox();
            this.label_PhysicalSpace = new Label();
            this.label_FreeSpace = new Label();
            this.button_Get = new Button();
            this.button_Remove = new Button();
            this.button_Format = new Button();
            this.groupBox_Download.SuspendLayout();
            this.groupBox_Info.SuspendLayout();
            this.SuspendLayout();
            this.groupBox_Download.Controls.Add(this.label_Filename);
            this.groupBox_Download.Controls.Add(this.textBox_Filename);
            this.groupBox_Download.Controls.Add(this.button_Browse);
            this.groupBox_Download.Controls.Add(this.label_FileType);
            this.groupBox_Download.Controls.Add(this.label_FileTypeValue);
            this.groupBox_Download.Controls.Add(this.label_FileSize);
            this.groupBox_Download.Controls.Add(this.label_FileSizeValue);
            this.groupBox_Download.Controls.Add(this.button_Download);
            this.groupBox_Download.Location = new Point(12, 12);
            this.groupBox_Download.Name = "groupBox_Download";
            this.groupBox_Download.Size = new Size(460, 105);
            this.groupBox_Download.TabIndex = 0;
            this.groupBox_Download.TabStop = false;
            this.groupBox_Download.Text = "File Download";
            this.label_Filename.Location = new Point(6, 24);
            this.label_Filename.Name = "label_Filename";
            this.label_Filename.Size = new Size(90, 15);
            this.label_Filename.Text = "Filename";
            this.label_Filename.TextAlign = ContentAlignment.MiddleRight;
            this.textBox_Filename.Location = new Point(102, 21);
            this.textBox_Filename.Name = "textBox_Filename";
            this.textBox_Filename.Size = new Size(270, 21);
            this.textBox_Filename.TabIndex = 0;
            this.textBox_Filename.TextChanged += new EventHandler(this.textBox_Filename_TextChanged);
            this.button_Browse.Location = new Point(378, 20);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new Size(75, 23);
            this.button_Browse.TabIndex = 1;
            this.button_Browse.Text = "Browse";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new EventHandler(this.button_Browse_Click);
            this.label_FileType.Location = new Point(6, 51);
            this.label_FileType.Name = "label_FileType";
            this.label_FileType.Size = new Size(90, 15);
            this.label_FileType.Text = "File Type";
            this.label_FileType.TextAlign = ContentAlignment.MiddleRight;
            this.label_FileTypeValue.Location = new Point(102, 51);
            this.label_FileTypeValue.Name = "label_FileTypeValue";
            this.label_FileTypeValue.Size = new Size(100, 15);
            this.label_FileSize.Location = new Point(6, 76);
            this.label_FileSize.Name = "label_FileSize";
            this.label_FileSize.Size = new Size(90, 15);
            this.label_FileSize.Text = "File Size";
            this.label_FileSize.TextAlign = ContentAlignment.MiddleRight;
            this.label_FileSizeValue.Location = new Point(102, 76);
            this.label_FileSizeValue.Name = "label_FileSizeValue";
            this.label_FileSizeValue.Size = new Size(100, 15);
            this.button_Download.Enabled = false;
            this.button_Download.Location = new Point(378, 72);
            this.button_Download.Name = "button_Download";
            this.button_Download.Size = new Size(75, 23);
            this.button_Download.TabIndex = 2;
            this.button_Download.Text = "Download";
            this.button_Download.UseVisualStyleBackColor = true;
            this.button_Download.Click += new EventHandler(this.button_Download_Click);
            this.groupBox_Info.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_Info.Controls.Add(this.label_Printer);
            this.groupBox_Info.Controls.Add(this.comboBox_Printer);
            this.groupBox_Info.Controls.Add(this.label_Memory);
            this.groupBox_Info.Controls.Add(this.comboBox_Memory);
            this.groupBox_Info.Controls.Add(this.listBox_Files);
            this.groupBox_Info.Controls.Add(this.label_PhysicalSpace);
            this.groupBox_Info.Controls.Add(this.label_FreeSpace);
            this.groupBox_Info.Controls.Add(this.button_Get);
            this.groupBox_Info.Controls.Add(this.button_Remove);
            this.groupBox_Info.Controls.Add(this.button_Format);
            this.groupBox_Info.Location = new Point(12, 123);
            this.groupBox_Info.Name = "groupBox_Info";
            this.groupBox_Info.Size = new Size(460, 290);
            this.groupBox_Info.TabIndex = 1;
            this.groupBox_Info.TabStop = false;
            this.groupBox_Info.Text = "File Information";
            this.label_Printer.Location = new Point(6, 24);
            this.label_Printer.Name = "label_Printer";
            this.label_Printer.Size = new Size(90, 15);
            this.label_Printer.Text = "Printer";
            this.label_Printer.TextAlign = ContentAlignment.MiddleRight;
            this.comboBox_Printer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Printer.Location = new Point(102, 21);
            this.comboBox_Printer.Name = "comboBox_Printer";
            this.comboBox_Printer.Size = new Size(270, 23);
            this.comboBox_Printer.TabIndex = 0;
            this.comboBox_Printer.SelectedIndexChanged += new EventHandler(this.button_Get_Click);
            this.label_Memory.Location = new Point(6, 53);
            this.label_Memory.Name = "label_Memory";
            this.label_Memory.Size = new Size(90, 15);
            this.label_Memory.Text = "Memory Device";
            this.label_Memory.TextAlign = ContentAlignment.MiddleRight;
            this.comboBox_Memory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Memory.Location = new Point(102, 50);
            this.comboBox_Memory.Name = "comboBox_Memory";
            this.comboBox_Memory.Size = new Size(120, 23);
            this.comboBox_Memory.TabIndex = 1;
            this.comboBox_Memory.SelectedIndexChanged += new EventHandler(this.comboBox_Memory_SelectedIndexChanged);
            this.listBox_Files.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listBox_Files.IntegralHeight = false;
            this.listBox_Files.Location = new Point(9, 80);
            this.listBox_Files.Name = "listBox_Files";
            this.listBox_Files.SelectionMode = SelectionMode.MultiExtended;
            this.listBox_Files.Size = new Size(363, 160);
            this.listBox_Files.TabIndex = 2;
            this.label_PhysicalSpace.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_PhysicalSpace.Location = new Point(6, 248);
            this.label_PhysicalSpace.Name = "label_PhysicalSpace";
            this.label_PhysicalSpace.Size = new Size(180, 15);
            this.label_PhysicalSpace.Text = "Physical Space";
            this.label_FreeSpace.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_FreeSpace.Location = new Point(192, 248);
            this.label_FreeSpace.Name = "label_FreeSpace";
            this.label_FreeSpace.Size = new Size(180, 15);
            this.label_FreeSpace.Text = "Free Space";
            this.button_Get.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Get.Location = new Point(378, 80);
            this.button_Get.Name = "button_Get";
            this.button_Get.Size = new Size(75, 23);
            this.button_Get.TabIndex = 3;
            this.button_Get.Text = "Get";
            this.button_Get.UseVisualStyleBackColor = true;
            this.button_Get.Click += new EventHandler(this.button_Get_Click);
            this.button_Remove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Remove.Location = new Point(378, 109);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new Size(75, 23);
            this.button_Remove.TabIndex = 4;
            this.button_Remove.Text = "Remove";
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new EventHandler(this.button_Remove_Click);
            this.button_Format.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Format.Location = new Point(378, 138);
            this.button_Format.Name = "button_Format";
            this.button_Format.Size = new Size(75, 23);
            this.button_Format.TabIndex = 5;
            this.button_Format.Text = "Format";
            this.button_Format.UseVisualStyleBackColor = true;
            this.button_Format.Click += new EventHandler(this.button_Format_Click);
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 425);
            this.Controls.Add(this.groupBox_Download);
            this.Controls.Add(this.groupBox_Info);
            this.Font = new Font("Arial", 9f);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(500, 464);
            this.Name = "FileManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "File Manager Tool";
            this.Shown += new EventHandler(this.FileManager_Shown);
            this.groupBox_Download.ResumeLayout(false);
            this.groupBox_Download.PerformLayout();
            this.groupBox_Info.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
