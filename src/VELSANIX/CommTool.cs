/*
 * Sends raw bytes to every checked printer row and shows the replies. The bytes come from three
 * sources: BIG5 text from the command editor, a file's contents, or typed hex pairs. Each button
 * handler builds a byte array and passes it to Send, which queues it and, when no worker runs,
 * starts receive_thread on a background thread. The worker opens the ports once, sends queued
 * data, polls each port and hands replies to the UI thread, where AddReceived grows the buffer and
 * ShowReceived redraws it. Clearing the receiving flag ends the loop, which closes the ports and
 * disables Stop again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// CommTool: sends a typed command, a file or hex bytes to the checked printers on their data
    /// port and shows what they send back, as text or as hex, until receiving is stopped.
    /// </summary>
    public class CommTool : Form
    {
        private IContainer components = (IContainer)null;
        /// <summary>
        /// Filled by Send on the UI thread and emptied by the worker, so every access locks on the
        /// queue itself.
        /// </summary>
        private Queue<byte[]> pending = new Queue<byte[]>();
        /// <summary>
        /// Used only on the UI thread and never trimmed, so the received box shows every reply
        /// since the window opened.
        /// </summary>
        private List<byte> received = new List<byte>();
        /// <summary>
        /// Volatile because the UI thread clears it while the worker's loop polls it.
        /// </summary>
        private volatile bool receiving = false;
        private GroupBox groupBox_Command;
        private Label label_Editor;
        private TextBox textBox_Command;
        private Label label_Len;
        private Button button_SendCommand;
        private Button button_SendFile;
        private GroupBox groupBox_Hex;
        private TextBox textBox_Hex;
        private Button button_SendHex;
        private GroupBox groupBox_Received;
        private TextBox textBox_Received;
        private RadioButton radioButton_Hex;
        private RadioButton radioButton_String;
        private Button button_Stop;

        public CommTool()
        {
            this.InitializeComponent();
            this.Text = Global.language_data["CommTool"].ToString();
            this.groupBox_Command.Text = Global.language_data["Command"].ToString();
            this.label_Editor.Text = Global.language_data["Editor"].ToString();
            this.button_SendCommand.Text = Global.language_data["Send Command"].ToString();
            this.button_SendFile.Text = Global.language_data["Send File"].ToString();
            this.groupBox_Hex.Text = Global.language_data["Hex Data"].ToString();
            this.button_SendHex.Text = Global.language_data["Send Hex Data"].ToString();
            this.groupBox_Received.Text = Global.language_data["Received Data"].ToString();
            this.radioButton_Hex.Text = Global.language_data["Hex"].ToString();
            this.radioButton_String.Text = Global.language_data["String"].ToString();
            this.button_Stop.Text = Global.language_data["Stop Receiving"].ToString();
            // Calls the length handler once so the label shows the translated "Len: 0" before any
            // typing.
            this.textBox_Command_TextChanged(this, EventArgs.Empty);
        }

        private void CommTool_Shown(object sender, EventArgs e)
        {
            // With no printer checked there is nothing to send to, so the window closes right
            // after the message.
            if (Global.SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                this.Close();
            }
        }

        private void textBox_Command_TextChanged(object sender, EventArgs e)
        {
            // Counts bytes exactly as Send Command will encode them, lines joined with CRLF; two
            // lines "AB" and "CD" give 2 + 2 + 2 = 6.
            this.label_Len.Text = Global.language_data["Len"].ToString() + ": " + Encoding.GetEncoding("BIG5").GetByteCount(string.Join("\r\n", this.textBox_Command.Lines));
        }

        private void button_SendCommand_Click(object sender, EventArgs e)
        {
            // Lines end with CRLF, as the printer's text commands do, whatever the box ends them with.
            this.Send(Encoding.GetEncoding("BIG5").GetBytes(string.Join("\r\n", this.textBox_Command.Lines)));
        }

        private void button_SendFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The file goes out byte for byte with no encoding step, so it may hold binary
                // printer data.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.Send(File.ReadAllBytes(dialog.FileName));
            }
        }

        private void button_SendHex_Click(object sender, EventArgs e)
        {
            // Hex pairs, with or without spaces between them: "1B 21 53" or "1B2153".
            string hex = string.Join("", this.textBox_Hex.Text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
            // Odd lengths round down here, but the check below rejects them first; "1B2" has
            // length 3, so valid is false.
            byte[] data = new byte[hex.Length / 2];
            bool valid = hex.Length > 0 && hex.Length % 2 == 0;
            // Stops at the first pair TryParse rejects, such as "G1"; valid then stays false and
            // nothing is sent.
            for (int i = 0; valid && i < data.Length; i++)
                valid = byte.TryParse(hex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out data[i]);
            if (!valid)
            {
                Global.messageBox(Global.language_data["Invalid value!!!"].ToString()).Show(this);
                return;
            }
            this.Send(data);
        }

        /// <summary>Queues data for the printers; the first send opens their ports and starts receiving.</summary>
        private void Send(byte[] data)
        {
            // Enqueued before the receiving check, so data sent while a worker runs is picked up
            // on its next pass.
            lock (this.pending)
                this.pending.Enqueue(data);
            if (this.receiving)
                return;
            this.receiving = true;
            this.button_Stop.Enabled = true;
            // Ports are chosen once, from the rows Global.SelectedRow holds when the worker
            // starts.
            Thread thread = new Thread(new ParameterizedThreadStart(this.receive_thread));
            thread.IsBackground = true;
            thread.Start(Global.SelectedRow);
        }

        /// <summary>
        /// Holds the data ports of the checked printers open: sends what is queued and collects what
        /// comes back until Stop Receiving, the window closes, or another job cancels Global.cts.
        /// </summary>
        private void receive_thread(object o)
        {
            List<DataGridViewRow> _selectedRow = o as List<DataGridViewRow>;
            List<IO_INTERFACE> ports = new List<IO_INTERFACE>();
            try
            {
                // When jobflag is above JOB_FLAG_CLOSED the loop is skipped, and the cleanup below
                // drops the queued data unsent.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    // Cancels the previous token source's job and makes a fresh one, so this loop
                    // ends if a later job cancels it in turn.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    CancellationToken _token = Global.cts.Token;
                    foreach (DataGridViewRow x in _selectedRow)
                    {
                        IO_INTERFACE io = DeviceJob.Device(x)._io_interface;
                        // Offline printers and ports that fail to open are left out; each kept
                        // port's buffer is cleared before anything is sent.
                        if (!DeviceJob.IsOffline(x) && io.OpenPort_Check())
                        {
                            io.ClearBuffer();
                            ports.Add(io);
                        }
                    }
                    while (this.receiving && !_token.IsCancellationRequested)
                    {
                        byte[] data = null;
                        // Takes at most one queued item per pass, so several quick sends go out in
                        // order, one per pass.
                        lock (this.pending)
                            if (this.pending.Count > 0)
                                data = this.pending.Dequeue();
                        // The same data goes to each open port in turn, and every port is polled
                        // once per pass whether or not data was sent.
                        foreach (IO_INTERFACE io in ports)
                        {
                            if (data != null)
                                io.SendLargeData_Check(data);
                            byte[] reply = io.ReceiveData_Check();
                            // Empty replies are dropped; others go to AddReceived through
                            // DeviceJob.Post.
                            if (reply.Length > 0)
                                DeviceJob.Post(this, new Global.CallBack_Obj_Par1(this.AddReceived), reply);
                        }
                        // Sleeps only when nothing was sent, so queued data follows without delay.
                        if (data == null)
                            Thread.Sleep(100);
                    }
                    // Set on a normal exit; the catch sets the same value when an exception ends
                    // the worker.
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception) { Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE; }
            // Runs on every exit, including a skipped start, so opened ports close and leftover
            // data is dropped.
            foreach (IO_INTERFACE io in ports)
                io.ClosePort_Check();
            lock (this.pending)
                this.pending.Clear();
            // Cleared before Stop is disabled, so the next Send starts a new worker.
            this.receiving = false;
            DeviceJob.Post(this, new Global.CallBack_Bool_Par1(this.SetStopEnable), false);
        }

        private void AddReceived(object o)
        {
            this.received.AddRange((byte[])o);
            this.ShowReceived(this, EventArgs.Empty);
        }

        private void ShowReceived(object sender, EventArgs e)
        {
            // Also the Hex button's CheckedChanged handler, so switching format redraws bytes
            // already received; 0x1B 0x21 become "1B 21".
            byte[] data = this.received.ToArray();
            this.textBox_Received.Text = this.radioButton_Hex.Checked ? BitConverter.ToString(data).Replace("-", " ") : Encoding.GetEncoding("BIG5").GetString(data);
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            // Only asks the worker to stop; the ports close and the button disables when its loop
            // sees the flag.
            this.receiving = false;
        }

        private void SetStopEnable(bool enable)
        {
            this.button_Stop.Enabled = enable;
        }

        private void CommTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing does not wait for the worker; it ends its loop on its next pass.
            this.receiving = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox_Command = new GroupBox();
            this.label_Editor = new Label();
            this.textBox_Command = new TextBox();
            this.label_Len = new Label();
            this.button_SendCommand = new Button();
            this.button_SendFile = new Button();
            this.groupBox_Hex = new GroupBox();
            this.textBox_Hex = new TextBox();
            this.button_SendHex = new Button();
            this.groupBox_Received = new GroupBox();
            this.textBox_Received = new TextBox();
            this.radioButton_Hex = new RadioButton();
            this.radioButton_String = new RadioButton();
            this.button_Stop = new Button();
            this.groupBox_Command.SuspendLayout();
            this.groupBox_Hex.SuspendLayout();
            this.groupBox_Received.SuspendLayout();
            this.SuspendLayout();
            this.groupBox_Command.Controls.Add(this.label_Editor);
            this.groupBox_Command.Controls.Add(this.textBox_Command);
            this.groupBox_Command.Controls.Add(this.label_Len);
            this.groupBox_Command.Controls.Add(this.button_SendCommand);
            this.groupBox_Command.Controls.Add(this.button_SendFile);
            this.groupBox_Command.Location = new Point(12, 12);
            this.groupBox_Command.Name = "groupBox_Command";
            this.groupBox_Command.Size = new Size(560, 170);
            this.groupBox_Command.TabIndex = 0;
            this.groupBox_Command.TabStop = false;
            this.groupBox_Command.Text = "Command";
            this.label_Editor.Location = new Point(6, 18);
            this.label_Editor.Name = "label_Editor";
            this.label_Editor.Size = new Size(200, 15);
            this.label_Editor.Text = "Editor";
            this.textBox_Command.AcceptsReturn = true;
            this.textBox_Command.Location = new Point(6, 36);
            this.textBox_Command.Multiline = true;
            this.textBox_Command.Name = "textBox_Command";
            this.textBox_Command.ScrollBars = ScrollBars.Vertical;
            this.textBox_Command.Size = new Size(548, 95);
            this.textBox_Command.TabIndex = 0;
            this.textBox_Command.TextChanged += new EventHandler(this.textBox_Command_TextChanged);
            this.label_Len.Location = new Point(6, 140);
            this.label_Len.Name = "label_Len";
            this.label_Len.Size = new Size(200, 15);
            this.label_Len.Text = "Len";
            this.button_SendCommand.Location = new Point(334, 136);
            this.button_SendCommand.Name = "button_SendCommand";
            this.button_SendCommand.Size = new Size(107, 23);
            this.button_SendCommand.TabIndex = 1;
            this.button_SendCommand.Text = "Send Command";
            this.button_SendCommand.UseVisualStyleBackColor = true;
            this.button_SendCommand.Click += new EventHandler(this.button_SendCommand_Click);
            this.button_SendFile.Location = new Point(447, 136);
            this.button_SendFile.Name = "button_SendFile";
            this.button_SendFile.Size = new Size(107, 23);
            this.button_SendFile.TabIndex = 2;
            this.button_SendFile.Text = "Send File";
            this.button_SendFile.UseVisualStyleBackColor = true;
            this.button_SendFile.Click += new EventHandler(this.button_SendFile_Click);
            this.groupBox_Hex.Controls.Add(this.textBox_Hex);
            this.groupBox_Hex.Controls.Add(this.button_SendHex);
            this.groupBox_Hex.Location = new Point(12, 188);
            this.groupBox_Hex.Name = "groupBox_Hex";
            this.groupBox_Hex.Size = new Size(560, 55);
            this.groupBox_Hex.TabIndex = 1;
            this.groupBox_Hex.TabStop = false;
            this.groupBox_Hex.Text = "Hex Data";
            this.textBox_Hex.Location = new Point(6, 21);
            this.textBox_Hex.Name = "textBox_Hex";
            this.textBox_Hex.Size = new Size(435, 21);
            this.textBox_Hex.TabIndex = 0;
            this.button_SendHex.Location = new Point(447, 20);
            this.button_SendHex.Name = "button_SendHex";
            this.button_SendHex.Size = new Size(107, 23);
            this.button_SendHex.TabIndex = 1;
            this.button_SendHex.Text = "Send Hex Data";
            this.button_SendHex.UseVisualStyleBackColor = true;
            this.button_SendHex.Click += new EventHandler(this.button_SendHex_Click);
            this.groupBox_Received.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_Received.Controls.Add(this.textBox_Received);
            this.groupBox_Received.Controls.Add(this.radioButton_Hex);
            this.groupBox_Received.Controls.Add(this.radioButton_String);
            this.groupBox_Received.Controls.Add(this.button_Stop);
            this.groupBox_Received.Location = new Point(12, 249);
            this.groupBox_Received.Name = "groupBox_Received";
            this.groupBox_Received.Size = new Size(560, 200);
            this.groupBox_Received.TabIndex = 2;
            this.groupBox_Received.TabStop = false;
            this.groupBox_Received.Text = "Received Data";
            this.textBox_Received.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_Received.Location = new Point(6, 21);
            this.textBox_Received.Multiline = true;
            this.textBox_Received.Name = "textBox_Received";
            this.textBox_Received.ReadOnly = true;
            this.textBox_Received.ScrollBars = ScrollBars.Vertical;
            this.textBox_Received.Size = new Size(548, 140);
            this.textBox_Received.TabStop = false;
            this.radioButton_Hex.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.radioButton_Hex.Location = new Point(6, 170);
            this.radioButton_Hex.Name = "radioButton_Hex";
            this.radioButton_Hex.Size = new Size(80, 20);
            this.radioButton_Hex.TabIndex = 0;
            this.radioButton_Hex.Text = "Hex";
            this.radioButton_Hex.UseVisualStyleBackColor = true;
            this.radioButton_Hex.CheckedChanged += new EventHandler(this.ShowReceived);
            this.radioButton_String.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.radioButton_String.Checked = true;
            this.radioButton_String.Location = new Point(92, 170);
            this.radioButton_String.Name = "radioButton_String";
            this.radioButton_String.Size = new Size(80, 20);
            this.radioButton_String.TabIndex = 1;
            this.radioButton_String.TabStop = true;
            this.radioButton_String.Text = "String";
            this.radioButton_String.UseVisualStyleBackColor = true;
            this.button_Stop.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Stop.Enabled = false;
            this.button_Stop.Location = new Point(434, 168);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new Size(120, 23);
            this.button_Stop.TabIndex = 2;
            this.button_Stop.Text = "Stop Receiving";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new EventHandler(this.button_Stop_Click);
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 461);
            this.Controls.Add(this.groupBox_Command);
            this.Controls.Add(this.groupBox_Hex);
            this.Controls.Add(this.groupBox_Received);
            this.Font = new Font("Arial", 9f);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(600, 500);
            this.Name = "CommTool";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "CommTool";
            this.FormClosing += new FormClosingEventHandler(this.CommTool_FormClosing);
            this.Shown += new EventHandler(this.CommTool_Shown);
            this.groupBox_Command.ResumeLayout(false);
            this.groupBox_Command.PerformLayout();
            this.groupBox_Hex.ResumeLayout(false);
            this.groupBox_Hex.PerformLayout();
            this.groupBox_Received.ResumeLayout(false);
            this.groupBox_Received.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
