/*
 * Shows a dialog that polls a caller's event every 200 ms on the UI thread. Once the event is set,
 * it turns the marquee into a done/total count and closes when done reaches the total.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// Progress of the network search (NetSearch): "Broadcasting" until the search has its address
    /// list and sets its event, then how many of the addresses have been tried
    /// (Global.CompleteAddNetThread of Global.IPList.Count); closes when all have been.
    /// </summary>
    public class NetAddDeviceProgress : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label_Message;
        private ProgressBar progressBar;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Caller's event, only tested here and never reset.
        /// </summary>
        private readonly ManualResetEvent listReady;

        public NetAddDeviceProgress(ref ManualResetEvent AddDeviceMRE)
        {
            InitializeComponent();
            listReady = AddDeviceMRE;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_Message = new Label();
            this.progressBar = new ProgressBar();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // label_Message
            this.label_Message.Location = new Point(12, 12);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new Size(336, 36);
            this.label_Message.Text = Global.language_data["Broadcasting"].ToString();
            this.label_Message.TextAlign = ContentAlignment.MiddleCenter;
            // progressBar
            this.progressBar.Location = new Point(12, 56);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(336, 20);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            // timer
            this.timer.Interval = 200;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // NetAddDeviceProgress
            this.ClientSize = new Size(360, 88);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetAddDeviceProgress";
            this.ShowInTaskbar = false;
            this.Text = Global.language_data["Add Network Printers"].ToString();
            this.Shown += new EventHandler(this.NetAddDeviceProgress_Shown);
            this.ResumeLayout(false);
        }

        private void NetAddDeviceProgress_Shown(object sender, EventArgs e)
        {
            timer.Start();
            // Runs one tick at once so an already-set event shows counts without a 200 ms wait.
            timer_Tick(this, EventArgs.Empty);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // A zero timeout tests the event without blocking the UI thread.
            if (!listReady.WaitOne(0))
                return;
            int total = Global.IPList.Count;
            // Clamped so Value never exceeds Maximum: 7 done of 5 shows 5/5.
            int done = Math.Min(Global.CompleteAddNetThread, total);
            label_Message.Text = Global.language_data["Trying to add printers"].ToString() + " (" + done + "/" + total + ")";
            progressBar.Style = ProgressBarStyle.Continuous;
            // At least 1 so a total of 0 still gives a valid bar; 0/0 then closes at once.
            progressBar.Maximum = Math.Max(total, 1);
            progressBar.Value = done;
            // Tried on each tick until it takes: under Mono a window that another thread's modal
            // message box has disabled ignores Close.
            if (done >= total)
                this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
