/*
 * Shows a progress bar and message while a BackgroundWorker runs work supplied by the caller. The
 * caller attaches DoWork and RunWorkerCompleted handlers and optionally a user state, then shows
 * the form; the Shown event, wired in InitializeComponent, calls Start, which hands that state to
 * RunWorkerAsync. Progress reports update the bar and label unless cancellation has been
 * requested.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Management;
using System.Runtime.InteropServices;
using VELSANIX.GlobalData;
using System.Net.NetworkInformation;
using Utils.MessageBoxExLib;
using Localization;

namespace App.Devices
{
   public class ProgressDialog2 : Form
   {
      private BackgroundWorker bwConnect;
      private object userState;
      private System.ComponentModel.IContainer components;
      private ProgressBar progressBar;
      private Label lblMessage;
      public ProgressDialog2()
      {
         this.InitializeComponent();
         this.Text = Global.language_data[LazyStrings.CachedString566()].ToString();
         this.lblMessage.Text = Global.language_data[LazyStrings.CachedString567()].ToString() + " ";
         // Cancellation support lets Cancel request a stop, which the DoWork handler must notice
         // through CancellationPending.
         this.bwConnect = new BackgroundWorker();
         this.bwConnect.WorkerReportsProgress = true;
         this.bwConnect.WorkerSupportsCancellation = true;
         this.bwConnect.ProgressChanged += new ProgressChangedEventHandler(this.OnProgressChanged);
      }

        /// <summary>
        /// Work begins only once the form is visible, so DoWork and completion handlers must be
        /// added before the form is shown.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            this.Start();
        }

        public void AddDoWorkHandler(DoWorkEventHandler handler)
        {
            this.bwConnect.DoWork += handler;
        }

    public void SetUserState(object state)
        {
            this.userState = state;
        }

        public void AddCompletedHandler(RunWorkerCompletedEventHandler handler)
        {
            this.bwConnect.RunWorkerCompleted += handler;
        }

    /// <summary>
    /// Calling Start while the worker is still busy makes RunWorkerAsync throw
    /// InvalidOperationException.
    /// </summary>
    public void Start()
        {
            if (this.userState == null)
            {
                this.bwConnect.RunWorkerAsync();
                return;
            }
            this.bwConnect.RunWorkerAsync(this.userState);
        }

    public void Cancel()
    {
        this.bwConnect.CancelAsync();
    }

    private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // Reports arriving after Cancel are dropped, so the bar and label keep their last values.
        if (!((BackgroundWorker)sender).CancellationPending)
        {
            this.SetProgress(e.ProgressPercentage);
            this.SetMessage(e.UserState);
        }
    }

        private void SetProgress(object value)
        {
            // BackgroundWorker raises ProgressChanged on the context captured by RunWorkerAsync,
            // normally the UI thread here; the BeginInvoke path covers calls from any other
            // thread.
            if (base.InvokeRequired)
            {
                Global.CallBack_Obj_Par1 callback = new Global.CallBack_Obj_Par1(this.SetProgress);
                base.BeginInvoke(callback, new object[]
                {
                value
                });
                return;
            }
            // value must be a boxed int within the bar's range, 0 to 100 by default since Minimum
            // and Maximum are not set; values outside it throw.
            int num = (int)value;
            this.progressBar.Value = num;
        }

        private void SetMessage(object value)
        {
            if (base.InvokeRequired)
            {
                Global.CallBack_Obj_Par1 callback = new Global.CallBack_Obj_Par1(this.SetMessage);
                base.BeginInvoke(callback, new object[]
                {
                value
                });
                return;
            }
            // A UserState that is not a string becomes null and the label shows no text.
            string text = value as string;
            this.lblMessage.Text = text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is off, so the form offers the user no close box; closing is left to the
        /// caller's code.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.lblMessage = new Label();
            base.SuspendLayout();
            this.progressBar.Location = new Point(12, 13);
            this.progressBar.Margin = new Padding(3, 4, 3, 4);
            this.progressBar.Name = LazyStrings.CachedString569();
            this.progressBar.Size = new Size(500, 25);
            this.progressBar.TabIndex = 0;
            this.lblMessage.Location = new Point(12, 44);
            this.lblMessage.Name = "_";
            this.lblMessage.Size = new Size(500, 19);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "_";
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(524, 72);
            base.ControlBox = false;
            base.Controls.Add(this.lblMessage);
            base.Controls.Add(this.progressBar);
            base.Font = new Font("微軟正黑體", 9f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = LazyStrings.CachedString571();
            base.ShowInTaskbar = false;
            this.Text = LazyStrings.CachedString566();
            base.Shown += new EventHandler(this.OnShown);
            base.ResumeLayout(false);
        }
    }
}
