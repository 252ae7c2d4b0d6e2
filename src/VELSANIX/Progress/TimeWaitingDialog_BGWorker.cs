/*
 * Shows a marquee wait box that starts its BackgroundWorker when it is first shown and closes
 * itself when the work completes. Callers add the work and completion handlers and the argument
 * before showing the box, because nothing is read after Shown fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VELSANIX.GlobalData;

namespace VELSANIX.Progress
{
    /// <summary>
    /// Modal "Please Wait" box that runs a background job: bw starts when the box is shown and the
    /// box closes when the job completes.
    /// </summary>
    public class TimeWaitingDialog_BGWorker : Form
    {
        public BackgroundWorker bw = new BackgroundWorker();
        private Label label_Message;
        private ProgressBar progressBar;
        private object args;

        public TimeWaitingDialog_BGWorker()
        {
            InitializeComponent();
            // This is subscribed in the constructor, before any handler added through
            // setRunWorkerCompleted, so Close is called first on completion.
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
        }

        public void setLabelText(string text) { label_Message.Text = text; }
        /// <summary>
        /// Handlers are added, never replaced, so calling this twice runs both handlers.
        /// </summary>
        public void setDoWork(DoWorkEventHandler handler) { bw.DoWork += handler; }
        public void setRunWorkerCompleted(RunWorkerCompletedEventHandler handler) { bw.RunWorkerCompleted += handler; }
        public void setArgs(object args) { this.args = args; }

        private void InitializeComponent()
        {
            this.label_Message = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            // label_Message
            this.label_Message.Location = new Point(12, 12);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new Size(336, 36);
            this.label_Message.Text = Global.language_data["Please wait as this may take a few seconds..."].ToString();
            this.label_Message.TextAlign = ContentAlignment.MiddleCenter;
            // progressBar
            this.progressBar.Location = new Point(12, 56);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(336, 20);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            // TimeWaitingDialog_BGWorker
            this.ClientSize = new Size(360, 88);
            this.ControlBox = false;
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "TimeWaitingDialog_BGWorker";
            this.ShowInTaskbar = false;
            this.Text = Global.language_data["Please Wait"].ToString();
            this.Shown += new EventHandler(this.TimeWaitingDialog_BGWorker_Shown);
            this.ResumeLayout(false);
        }

        private void TimeWaitingDialog_BGWorker_Shown(object sender, EventArgs e)
        {
            // args is read only here, so setArgs must be called before the box is shown.
            bw.RunWorkerAsync(args);
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Close();
        }
    }
}
