/*
 * Sends the text in the box, joined with CRLF and encoded as Big5, to each online printer in the
 * list the window was given, one task per printer. The sending runs on a new thread and only while
 * Global.jobflag is not above the closed level: it claims the flag, cancels the previous job
 * through Global.cts, waits for every task and then frees the flag, also when an exception reaches
 * the outer catch. Load replaces the box with a file's text, and Clear empties it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// "Dump Text" (a printer function of PrinterConfig): the text typed or loaded here is sent as
    /// it is to the data port of the printers the window was opened for, so that a printer in line
    /// mode or dump mode prints it as text. Offline printers are skipped, as in every printer job.
    /// </summary>
    public class DumpText : Form
    {
        private TextBox textBox_Text;
        private Button button_Load;
        private Button button_Clear;
        private Button button_Dump;
        /// <summary>
        /// The rows are read again at each dump, so a row's status at that moment decides whether
        /// it is skipped.
        /// </summary>
        private List<DataGridViewRow> SelectedRow;

        public DumpText(List<DataGridViewRow> SelectedRow)
        {
            InitializeComponent();
            this.SelectedRow = SelectedRow;
            this.Text = Global.language_data["Dump Text"].ToString();
            button_Load.Text = Global.language_data["Load"].ToString();
            button_Clear.Text = Global.language_data["Clear"].ToString();
            button_Dump.Text = Global.language_data["Dump Text"].ToString();
        }

        private void InitializeComponent()
        {
            this.textBox_Text = new TextBox();
            this.button_Load = new Button();
            this.button_Clear = new Button();
            this.button_Dump = new Button();
            this.SuspendLayout();
            // textBox_Text
            this.textBox_Text.AcceptsReturn = true;
            this.textBox_Text.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_Text.Location = new Point(12, 12);
            this.textBox_Text.Multiline = true;
            this.textBox_Text.Name = "textBox_Text";
            this.textBox_Text.ScrollBars = ScrollBars.Both;
            this.textBox_Text.Size = new Size(456, 300);
            this.textBox_Text.WordWrap = false;
            // button_Load
            this.button_Load.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_Load.Location = new Point(12, 322);
            this.button_Load.Name = "button_Load";
            this.button_Load.Size = new Size(90, 30);
            this.button_Load.Click += new EventHandler(this.button_Load_Click);
            // button_Clear
            this.button_Clear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_Clear.Location = new Point(108, 322);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new Size(90, 30);
            this.button_Clear.Click += new EventHandler(this.button_Clear_Click);
            // button_Dump
            this.button_Dump.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Dump.Location = new Point(348, 322);
            this.button_Dump.Name = "button_Dump";
            this.button_Dump.Size = new Size(120, 30);
            this.button_Dump.Click += new EventHandler(this.button_Dump_Click);
            // DumpText
            this.ClientSize = new Size(480, 364);
            this.Controls.Add(this.textBox_Text);
            this.Controls.Add(this.button_Load);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.button_Dump);
            this.Font = new Font("Arial", 9F);
            this.MinimizeBox = false;
            this.Name = "DumpText";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void button_Load_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "*.txt|*.txt|*.*|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
                textBox_Text.Text = File.ReadAllText(dialog.FileName, Encoding.Default);
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            textBox_Text.Text = "";
        }

        private void button_Dump_Click(object sender, EventArgs e)
        {
            // The check is on the whole list, so a list that holds only offline printers passes it
            // and sends nothing.
            if (SelectedRow.Count == 0)
            {
                Global.messageBox(Global.language_data["Please select at least one printer!"].ToString()).Show(this);
                return;
            }
            // Lines splits on any line break, so a lone LF also becomes CRLF: "A\nB" is sent as A,
            // CR, LF, B. The bytes are built here and passed as the thread's single argument.
            new Thread(dump_thread).Start(Encoding.GetEncoding("BIG5").GetBytes(string.Join("\r\n", textBox_Text.Lines)));   // CRLF line ends, as the printer reads them
        }

        private void dump_thread(object o)
        {
            try
            {
                // If a job above the closed level is running, the dump is dropped with no message.
                if (Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
                {
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
                    // Cancelling the old source stops the earlier job's waits, and the new token
                    // then governs this dump.
                    Global.cts.Cancel();
                    Global.cts = new CancellationTokenSource();
                    var ct = Global.cts.Token;
                    List<Task> tasks = new List<Task>();
                    foreach (DataGridViewRow Row in SelectedRow)
                    {
                        if (((string)Row.Cells["Column_Status"].Tag).Equals("Offline"))
                            continue;
                        // Concurrency is not limited here. Each task opens its port, sends the
                        // whole buffer and closes the port; the token only stops tasks that have
                        // not started yet.
                        tasks.Add(Task.Factory.StartNew(() =>
                        {
                            IO_INTERFACE io = ((Structure.DeviceInfo)((SortedList)Global.Device_List[(string)Row.Cells["Column_Interface"].Tag])[(string)Row.Cells["Column_Key"].Value])._io_interface;
                            io.OpenPort_Check();
                            io.SendLargeData_Check((byte[])o);
                            io.ClosePort_Check();
                        }, ct));
                    }
                    try
                    {
                        // If a later job cancels the token, WaitAll throws
                        // OperationCanceledException, and the outer catch frees the flag. Failures
                        // inside tasks arrive as AggregateException and are swallowed.
                        Task.WaitAll(tasks.ToArray(), ct);
                    }
                    catch (AggregateException) { }
                    Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
                }
            }
            catch (Exception)
            {
                Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
            }
        }
    }
}
