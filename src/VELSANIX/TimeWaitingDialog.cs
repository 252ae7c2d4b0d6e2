/*
 * Shows a fixed, box-less wait dialog that closes itself with DialogResult.OK. The int
 * constructors count down once a second and fill the bar as the seconds run out. The string
 * constructor shows a marquee bar and polls Global.ProgressFinished every 200 ms. On Shown the
 * timer starts and one tick runs at once, and Finish stops the timer before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VELSANIX
{
    /// <summary>
    /// Modal "Please Wait" box. The seconds forms count down and close when the time is up; the
    /// text forms ("2": a job that may take a few minutes, "4": the Wi-Fi module getting ready)
    /// close when the job they wait for sets Global.ProgressFinished.
    /// </summary>
    public class TimeWaitingDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label_Message;
        private Label label_Count;
        private ProgressBar progressBar;
        private Timer timer;
        private int remaining;
        /// <summary>
        /// Chooses between the countdown and the polling behaviour; only the int constructors set
        /// it.
        /// </summary>
        private readonly bool countDown;

        public TimeWaitingDialog(string mode)
        {
            InitializeComponent();
            label_Message.Text = Global.language_data[mode == "4" ? "Waiting for the Wi-Fi module to be ready..." : "Please wait as this may take a few minutes..."].ToString();
            label_Count.Text = "";
            progressBar.Style = ProgressBarStyle.Marquee;
        }

        public TimeWaitingDialog(int seconds)
            : this(seconds, Global.language_data["Please wait as this may take a few seconds..."].ToString())
        {
        }

        public TimeWaitingDialog(int seconds, string text)
        {
            InitializeComponent();
            countDown = true;
            remaining = Math.Max(seconds, 0);
            label_Message.Text = text;
            label_Count.Text = remaining.ToString();
            // At least 1, so a zero-second wait still shows a full bar: remaining 0 gives Value 1
            // of 1.
            progressBar.Maximum = Math.Max(remaining, 1);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_Message = new Label();
            this.label_Count = new Label();
            this.progressBar = new ProgressBar();
            this.timer = new Timer(this.components);
            this.SuspendLayout();
            // label_Message
            this.label_Message.Location = new Point(12, 12);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new Size(336, 36);
            this.label_Message.TextAlign = ContentAlignment.MiddleCenter;
            // label_Count
            this.label_Count.Location = new Point(12, 48);
            this.label_Count.Name = "label_Count";
            this.label_Count.Size = new Size(336, 20);
            this.label_Count.TextAlign = ContentAlignment.MiddleCenter;
            // progressBar
            this.progressBar.Location = new Point(12, 72);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(336, 20);
            // timer
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // TimeWaitingDialog
            this.ClientSize = new Size(360, 104);
            this.ControlBox = false;
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.label_Count);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "TimeWaitingDialog";
            this.ShowInTaskbar = false;
            this.Text = Global.language_data["Please Wait"].ToString();
            this.Shown += new EventHandler(this.TimeWaitingDialog_Shown);
            this.ResumeLayout(false);
        }

        private void TimeWaitingDialog_Shown(object sender, EventArgs e)
        {
            timer.Interval = countDown ? 1000 : 200;
            timer.Start();
            // The first tick runs now instead of after one interval, so a finished job or a zero
            // countdown closes the dialog immediately.
            timer_Tick(this, EventArgs.Empty);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (countDown)
            {
                label_Count.Text = remaining.ToString();
                // With 3 seconds the ticks show 3, 2, 1, 0 with values 0, 1, 2, 3 of 3, and the
                // fourth tick, about three seconds after showing, closes the dialog.
                progressBar.Value = progressBar.Maximum - Math.Min(remaining, progressBar.Maximum);
                if (remaining-- <= 0)
                    Finish();
            }
            else if (Global.ProgressFinished)
                Finish();
        }

        private void Finish()
        {
            timer.Stop();
            this.DialogResult = DialogResult.OK;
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
