/*
 * Chains four fixed-size dialogs into a cycle of steps that pass one number forward unchanged.
 * Each form loads its title, label and button texts from the global language table and centers its
 * label. On a click it hides itself and opens the next step modally: WelcomeForm leads to
 * SendForm, SendForm to WelcomeForm or ConfirmForm, ConfirmForm to SendForm or FinishForm, and
 * FinishForm to ConfirmForm or FirstInfoDialog. Building a SendForm at once starts a background
 * job. The job writes a string to each selected device row, grouped by interface and limited by a
 * global task cap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using System.Threading.Tasks;
using App.Dialogs;
using Localization;

#pragma warning disable CS1591,CS0168,CS1587

namespace App.Devices
{
	/// <summary>
	/// First step; its one button opens SendForm, which starts sending while it is being built.
	/// </summary>
	public class WelcomeForm : Form
	{
		private GroupBox guideGroupBox;
		private PictureBox guidePictureBox;
		private Label myLabel;
		private PictureBox logoPictureBox;
		private Button noBtn;

		/// <summary>
		/// Number given by the caller and handed unchanged to the next form.
		/// </summary>
		double DCA_no;
		public WelcomeForm(double no)
		{
			this.InitializeComponent();
			DCA_no = no;
			LoadTexts();
		}

		/// <summary>
		/// Runs after InitializeComponent so translated texts replace the designer ones. Centering
		/// comes last because the label is AutoSize and gets its final width only once its text is
		/// set.
		/// </summary>
		private void LoadTexts()
		{
			this.Text = (VELSANIX.GlobalData.Global.language_data[LazyStrings.Se()].ToString());
			myLabel.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.SX()].ToString();
			noBtn.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString163()].ToString();
			this.labelCenter(myLabel);

		}

		private void noBtn_Click(object sender, EventArgs e)
		{
			this.Hide();
			SendForm sendForm = new SendForm(DCA_no);
			sendForm.StartPosition = FormStartPosition.CenterParent;
            // The next form gets this form's owner, not this hidden form, so it is centered on and
            // modal to the original window.
            sendForm.Owner = Owner;
            sendForm.ShowDialog(Owner);
		}

		/// <summary>
		/// Centers a label horizontally: client width 482 and label width 162 give Left = 160, and
		/// integer division drops any half pixel.
		/// </summary>
		private void labelCenter(System.Windows.Forms.Label label)
		{
			label.Left = (this.ClientSize.Width - label.Width) / 2;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeForm));
			this.guideGroupBox = new System.Windows.Forms.GroupBox();
			this.guidePictureBox = new System.Windows.Forms.PictureBox();
			this.myLabel = new System.Windows.Forms.Label();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.noBtn = new System.Windows.Forms.Button();
			this.guideGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.guidePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// guideGroupBox
			// 
			this.guideGroupBox.Controls.Add(this.guidePictureBox);
			this.guideGroupBox.Location = new System.Drawing.Point(11, 206);
			this.guideGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.guideGroupBox.Name = LazyStrings.GX();
			this.guideGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.guideGroupBox.Size = new System.Drawing.Size(458, 272);
			this.guideGroupBox.TabIndex = 7;
			this.guideGroupBox.TabStop = false;
			// 
			// guidePictureBox
			// 
			this.guidePictureBox.Image = ((System.Drawing.Image)(resources.GetObject(LazyStrings.Sx())));
			this.guidePictureBox.Location = new System.Drawing.Point(20, 17);
			this.guidePictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.guidePictureBox.Name = LazyStrings.SY();
			this.guidePictureBox.Size = new System.Drawing.Size(420, 245);
			this.guidePictureBox.TabIndex = 0;
			this.guidePictureBox.TabStop = false;
			// 
			// myLabel
			// 
			this.myLabel.AutoSize = true;
			this.myLabel.Location = new System.Drawing.Point(5, 183);
			this.myLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.myLabel.Name = LazyStrings.SW();
			this.myLabel.Size = new System.Drawing.Size(472, 18);
			this.myLabel.TabIndex = 6;
			this.myLabel.Text = LazyStrings.SX();
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(LazyStrings.Sy())));
			this.logoPictureBox.Location = new System.Drawing.Point(142, 16);
			this.logoPictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.logoPictureBox.Name = LazyStrings.SZ();
			this.logoPictureBox.Size = new System.Drawing.Size(180, 154);
			this.logoPictureBox.TabIndex = 5;
			this.logoPictureBox.TabStop = false;
			// 
			// noBtn
			// 
			this.noBtn.Location = new System.Drawing.Point(173, 492);
			this.noBtn.Margin = new System.Windows.Forms.Padding(4);
			this.noBtn.Name = LazyStrings.Sz();
			this.noBtn.Size = new System.Drawing.Size(125, 34);
			this.noBtn.TabIndex = 8;
			this.noBtn.Text = LazyStrings.CachedString163();
			this.noBtn.UseVisualStyleBackColor = true;
			this.noBtn.Click += new System.EventHandler(this.noBtn_Click);
			// 
			// WelcomeForm
			// 
			this.ClientSize = new System.Drawing.Size(482, 543);
			this.Controls.Add(this.guideGroupBox);
			this.Controls.Add(this.myLabel);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.noBtn);
			this.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 12F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = LazyStrings.sA();
			this.ShowIcon = false;
			this.Text = LazyStrings.Se();
			this.guideGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.guidePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
	/// <summary>
	/// Sending step: building it starts the job, and its buttons go back to WelcomeForm or on to
	/// ConfirmForm.
	/// </summary>
	public class SendForm : Form
	{
		private PictureBox logoPictureBox;
		private PictureBox guidePictureBox;
		private Button yesBtn;
		private GroupBox guideGroupBox;
		private Label label12;
		private Button noBtn;

		/// <summary>
		/// Runs SendToDevices off the UI thread; each job gets a new worker with no completion
		/// handler attached.
		/// </summary>
		BackgroundWorker delWorker;
		List<DataGridViewRow> rowlist = new List<DataGridViewRow>();
		double DCA_no;

		public SendForm(double no)
		{
			this.InitializeComponent();
			rowlist = VELSANIX.GlobalData.Global.SelectedRow;
			DCA_no = no;
			this.LoadTexts();
		}

		private void LoadTexts()
		{
			this.Text = (VELSANIX.GlobalData.Global.language_data[LazyStrings.Se()].ToString());
			label12.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.sa()].ToString();
			noBtn.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString163()].ToString();
			yesBtn.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.sB()].ToString();

			this.labelCenter(label12);
			// Sending starts here, so it happens each time a SendForm is built, before the form is
			// shown.
			this.init_DEL_Task(true);
		}

		/// <summary>
		/// An empty row list, or any row whose tagged cell matches the excluded value, shows a
		/// message and starts nothing, so one such row blocks the whole batch. Arguments go in a
		/// SortedList under the keys SendToDevices reads back. The string to send is added only
		/// when isDeleteFile is true.
		/// </summary>
		private void init_DEL_Task(bool isDeleteFile)
		{
			if (rowlist.Count == 0)
			{
				VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.Sg()].ToString(), LazyStrings.CachedString45(), null, Utils.MessageBoxExLib.MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
				return;
			}

			foreach (DataGridViewRow item in rowlist)
			{
				if (((string)item.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42()))
				{
					VELSANIX.GlobalData.Global.messageBox(VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString159()].ToString(), LazyStrings.CachedString45(), null, Utils.MessageBoxExLib.MessageBoxExIcon.None, LazyStrings.CachedString45(), LazyStrings.CachedString45()).Show(this);
					return;
				}
			}

			var jobArgs = new SortedList();
			jobArgs.Add(LazyStrings.CachedString276(), rowlist);
			if (isDeleteFile)
			{
				jobArgs.Add(LazyStrings.CachedString157(), LazyStrings.sb());
			}
			delWorker = new BackgroundWorker();
			delWorker.WorkerSupportsCancellation = true;
			delWorker.DoWork += SendToDevices;
			delWorker.RunWorkerAsync(jobArgs);
		}

		public void SendToDevices(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Sends only when the global job flag is at or below JOB_FLAG_CLOSED. The flag is
				// set to CLOSED for the run and back to FREE at the end or after any exception.
				if (VELSANIX.GlobalData.Global.jobflag <= (int)JOB_FLAG.JOB_FLAG_CLOSED)
				{
					VELSANIX.GlobalData.Global.jobflag = (int)JOB_FLAG.JOB_FLAG_CLOSED;
					// Cancelling the shared source stops tasks still holding an earlier token. The
					// new source is stored globally, so this run can be cancelled the same way.
					VELSANIX.GlobalData.Global.cts.Cancel();
					VELSANIX.GlobalData.Global.cts = new CancellationTokenSource();
					var token = VELSANIX.GlobalData.Global.cts.Token;
					var list_del = (List<DataGridViewRow>)((SortedList)e.Argument)[LazyStrings.CachedString276()];
					var filedata2 = (string)((SortedList)e.Argument)[LazyStrings.CachedString157()];
					// Limits concurrent device sends to Global.MaxTask; the worker blocks in Wait
					// before starting each task.
					var _semaphoreSlim = new SemaphoreSlim(VELSANIX.GlobalData.Global.MaxTask);
					try
					{
						// Interfaces are handled one after another. Example: with two interfaces
						// and three rows on the first, those three run, at most MaxTask at once,
						// and are all awaited before any row of the second starts.
						for (int i1 = 0; i1 < VELSANIX.GlobalData.Global._Interface.Length; i1++)
						{
							List<Task> list = new List<Task>();
							foreach (DataGridViewRow item in list_del)
							{
								if (!((string)item.Cells[LazyStrings.CachedString41()].Tag).Equals(LazyStrings.CachedString42()) && ((string)item.Cells[LazyStrings.CachedString20()].Tag).Equals(VELSANIX.GlobalData.Global._Interface[i1]))
								{
									// Throws OperationCanceledException if the token is cancelled
									// while waiting. That ends the run through the outer catch,
									// which resets the flag.
									_semaphoreSlim.Wait(token);
									var task = Task.Factory.StartNew(() =>
									   {
										   try
										   {
											   // The device is found in Device_List by interface
											   // name, then by the row's device name. Its port is
											   // opened, sent the string as ASCII bytes, then
											   // closed.
											   var interfaceName = (string)item.Cells[LazyStrings.CachedString20()].Tag;
											   var deviceName = (string)item.Cells[LazyStrings.CachedString21()].Value;
											   ((VELSANIX.GlobalData.Structure.DeviceInfo)(((SortedList)VELSANIX.GlobalData.Global.Device_List[interfaceName]))[deviceName])._io_interface.OpenPort_Check();
											   ((VELSANIX.GlobalData.Structure.DeviceInfo)(((SortedList)VELSANIX.GlobalData.Global.Device_List[interfaceName]))[deviceName])._io_interface.SendLargeData_Check(Encoding.ASCII.GetBytes(filedata2));
											   ((VELSANIX.GlobalData.Structure.DeviceInfo)(((SortedList)VELSANIX.GlobalData.Global.Device_List[interfaceName]))[deviceName])._io_interface.ClosePort_Check();
										   }
										   finally
										   {
											   // Release runs even when a send throws. The
											   // semaphore may already be disposed if the worker
											   // left early on cancellation while tasks still ran,
											   // so that exception is ignored.
											   try { _semaphoreSlim.Release(); } catch (ObjectDisposedException) { }
										   }
									   }, token);

									list.Add(task);
								}
							}

							try
							{
								if (list.Count > 0)
								{
									// Failed sends surface as an AggregateException that is
									// dropped, so one failing device does not stop the next
									// interface.
									Task.WaitAll(list.ToArray(), token);
								}
							}
							catch (AggregateException ex) { }
						}
					}
					finally
					{
						if (_semaphoreSlim != null)
							_semaphoreSlim.Dispose();
					}

					VELSANIX.GlobalData.Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
				}
			}
			catch (Exception ex)
			{
				VELSANIX.GlobalData.Global.jobflag = (int)JOB_FLAG.JOB_FLAG_FREE;
			}
		}

		/// <summary>
		/// Goes back to WelcomeForm, owned by this hidden form.
		/// </summary>
		private void yesBtn_Click(object sender, EventArgs e)
		{
			this.Hide();
			WelcomeForm welcomeForm = new WelcomeForm(DCA_no);
			welcomeForm.StartPosition = FormStartPosition.CenterParent;
			welcomeForm.ShowDialog(this);
		}

		/// <summary>
		/// Moves on to ConfirmForm under the original owner.
		/// </summary>
		private void noBtn_Click(object sender, EventArgs e)
		{
            this.Hide();
			ConfirmForm confirmForm = new ConfirmForm(DCA_no);
			confirmForm.StartPosition = FormStartPosition.CenterParent;
			confirmForm.Owner = this.Owner;
			confirmForm.ShowDialog(Owner);
		}

		private void labelCenter(Label label)
		{
			label.Left = (this.ClientSize.Width - label.Width) / 2;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendForm));
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.guidePictureBox = new System.Windows.Forms.PictureBox();
			this.yesBtn = new System.Windows.Forms.Button();
			this.guideGroupBox = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.noBtn = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.guidePictureBox)).BeginInit();
			this.guideGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(LazyStrings.Sy())));
			this.logoPictureBox.Location = new System.Drawing.Point(148, 15);
			this.logoPictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.logoPictureBox.Name = LazyStrings.SZ();
			this.logoPictureBox.Size = new System.Drawing.Size(176, 143);
			this.logoPictureBox.TabIndex = 10;
			this.logoPictureBox.TabStop = false;
			// 
			// guidePictureBox
			// 
			this.guidePictureBox.Image = ((System.Drawing.Image)(resources.GetObject(LazyStrings.Sx())));
			this.guidePictureBox.Location = new System.Drawing.Point(19, 16);
			this.guidePictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.guidePictureBox.Name = LazyStrings.SY();
			this.guidePictureBox.Size = new System.Drawing.Size(420, 271);
			this.guidePictureBox.TabIndex = 0;
			this.guidePictureBox.TabStop = false;
			// 
			// yesBtn
			// 
			this.yesBtn.Location = new System.Drawing.Point(85, 494);
			this.yesBtn.Margin = new System.Windows.Forms.Padding(4);
			this.yesBtn.Name = LazyStrings.sC();
			this.yesBtn.Size = new System.Drawing.Size(125, 34);
			this.yesBtn.TabIndex = 14;
			this.yesBtn.Text = LazyStrings.sB();
			this.yesBtn.UseVisualStyleBackColor = true;
			this.yesBtn.Click += new System.EventHandler(this.yesBtn_Click);
			// 
			// guideGroupBox
			// 
			this.guideGroupBox.Controls.Add(this.guidePictureBox);
			this.guideGroupBox.Location = new System.Drawing.Point(13, 183);
			this.guideGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.guideGroupBox.Name = LazyStrings.GX();
			this.guideGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.guideGroupBox.Size = new System.Drawing.Size(456, 296);
			this.guideGroupBox.TabIndex = 12;
			this.guideGroupBox.TabStop = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(158, 166);
			this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label12.Name = LazyStrings.SW();
			this.label12.Size = new System.Drawing.Size(162, 18);
			this.label12.TabIndex = 11;
			this.label12.Text = LazyStrings.sa();
			// 
			// noBtn
			// 
			this.noBtn.Location = new System.Drawing.Point(264, 494);
			this.noBtn.Margin = new System.Windows.Forms.Padding(4);
			this.noBtn.Name = LazyStrings.Sz();
			this.noBtn.Size = new System.Drawing.Size(125, 34);
			this.noBtn.TabIndex = 13;
			this.noBtn.Text = LazyStrings.CachedString163();
			this.noBtn.UseVisualStyleBackColor = true;
			this.noBtn.Click += new System.EventHandler(this.noBtn_Click);
			// 
			// SendForm
			// 
			this.ClientSize = new System.Drawing.Size(482, 543);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.yesBtn);
			this.Controls.Add(this.guideGroupBox);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.noBtn);
			this.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 12F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = LazyStrings.sc();
			this.ShowIcon = false;
			this.Text = LazyStrings.Se();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.guidePictureBox)).EndInit();
			this.guideGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
	/// <summary>
	/// Yes builds a new SendForm, which sends again; no moves on to FinishForm.
	/// </summary>
	public class ConfirmForm : Form
	{
		private PictureBox logoPictureBox;
		private PictureBox guidePictureBox;
		private Button yesBtn;
		private GroupBox guideGroupBox;
		private Label label12;
		private Button noBtn;

		double DCA_no;

		public ConfirmForm(double no)
		{
			this.InitializeComponent();
			DCA_no = no;
			this.LoadTexts();
		}

		private void LoadTexts()
		{
			this.Text = (VELSANIX.GlobalData.Global.language_data[LazyStrings.Se()].ToString());
			label12.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.sD()].ToString();
			noBtn.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString163()].ToString();
			yesBtn.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.sB()].ToString();
			this.labelCenter(label12);
		}

		private void noBtn_Click(object sender, EventArgs e)
		{
			this.Hide();
			FinishForm finishForm = new FinishForm(DCA_no);
			finishForm.StartPosition = FormStartPosition.CenterParent;
			finishForm.Owner = this.Owner;
			finishForm.ShowDialog(Owner);
		}

		private void yesBtn_Click(object sender, EventArgs e)
		{
			this.Hide();
			SendForm objForm = new SendForm(DCA_no);
			objForm.StartPosition = FormStartPosition.CenterParent;
			objForm.ShowDialog(this);
		}

		private void labelCenter(Label label)
		{
			label.Left = (this.ClientSize.Width - label.Width) / 2;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmForm));
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.guidePictureBox = new System.Windows.Forms.PictureBox();
			this.yesBtn = new System.Windows.Forms.Button();
			this.guideGroupBox = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.noBtn = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.guidePictureBox)).BeginInit();
			this.guideGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(LazyStrings.Sy())));
			this.logoPictureBox.Location = new System.Drawing.Point(151, 14);
			this.logoPictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.logoPictureBox.Name = LazyStrings.SZ();
			this.logoPictureBox.Size = new System.Drawing.Size(178, 152);
			this.logoPictureBox.TabIndex = 15;
			this.logoPictureBox.TabStop = false;
			// 
			// guidePictureBox
			// 
			this.guidePictureBox.Image = ((System.Drawing.Image)(resources.GetObject(LazyStrings.Sx())));
			this.guidePictureBox.Location = new System.Drawing.Point(10, 19);
			this.guidePictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.guidePictureBox.Name = LazyStrings.SY();
			this.guidePictureBox.Size = new System.Drawing.Size(420, 245);
			this.guidePictureBox.TabIndex = 0;
			this.guidePictureBox.TabStop = false;
			// 
			// yesBtn
			// 
			this.yesBtn.Location = new System.Drawing.Point(70, 495);
			this.yesBtn.Margin = new System.Windows.Forms.Padding(4);
			this.yesBtn.Name = LazyStrings.sC();
			this.yesBtn.Size = new System.Drawing.Size(125, 34);
			this.yesBtn.TabIndex = 19;
			this.yesBtn.Text = LazyStrings.sB();
			this.yesBtn.UseVisualStyleBackColor = true;
			this.yesBtn.Click += new System.EventHandler(this.yesBtn_Click);
			// 
			// guideGroupBox
			// 
			this.guideGroupBox.Controls.Add(this.guidePictureBox);
			this.guideGroupBox.Location = new System.Drawing.Point(15, 209);
			this.guideGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.guideGroupBox.Name = LazyStrings.GX();
			this.guideGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.guideGroupBox.Size = new System.Drawing.Size(452, 273);
			this.guideGroupBox.TabIndex = 17;
			this.guideGroupBox.TabStop = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(182, 184);
			this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label12.Name = LazyStrings.SW();
			this.label12.Size = new System.Drawing.Size(109, 18);
			this.label12.TabIndex = 16;
			this.label12.Text = LazyStrings.sD();
			// 
			// noBtn
			// 
			this.noBtn.Location = new System.Drawing.Point(262, 495);
			this.noBtn.Margin = new System.Windows.Forms.Padding(4);
			this.noBtn.Name = LazyStrings.Sz();
			this.noBtn.Size = new System.Drawing.Size(125, 34);
			this.noBtn.TabIndex = 18;
			this.noBtn.Text = LazyStrings.CachedString163();
			this.noBtn.UseVisualStyleBackColor = true;
			this.noBtn.Click += new System.EventHandler(this.noBtn_Click);
			// 
			// ConfirmForm
			// 
			this.ClientSize = new System.Drawing.Size(482, 543);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.yesBtn);
			this.Controls.Add(this.guideGroupBox);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.noBtn);
			this.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 12F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = LazyStrings.sd();
			this.ShowIcon = false;
			this.Text = LazyStrings.sE();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.guidePictureBox)).EndInit();
			this.guideGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
	/// <summary>
	/// Last step: yes returns to ConfirmForm, and no opens FirstInfoDialog under the original
	/// owner.
	/// </summary>
	public class FinishForm : Form
	{
		private PictureBox logoPictureBox;
		private PictureBox guidePictureBox;
		private Button yesBtn;
		private GroupBox guideGroupBox;
		private Label label12;
		private Button noBtn;

		double DCA_no;

		public FinishForm(double no)
		{
			this.InitializeComponent();
			DCA_no = no;
			this.LoadTexts();
		}

		private void LoadTexts()
		{
			this.Text = (VELSANIX.GlobalData.Global.language_data[LazyStrings.Se()].ToString());
			label12.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.se()].ToString();
			noBtn.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString163()].ToString();
			yesBtn.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.sB()].ToString();
			this.labelCenter(label12);
		}

		private void noBtn_Click(object sender, EventArgs e)
		{
			this.Hide();
			FirstInfoDialog infoDialog = new FirstInfoDialog(DCA_no);
			infoDialog.StartPosition = FormStartPosition.CenterParent;
			infoDialog.Owner = this.Owner;
			infoDialog.ShowDialog(Owner);
		}

		private void yesBtn_Click(object sender, EventArgs e)
		{
			this.Hide();
			ConfirmForm objForm = new ConfirmForm(DCA_no);
			objForm.StartPosition = FormStartPosition.CenterParent;
			objForm.ShowDialog(this);
		}

		private void labelCenter(Label label)
		{
			label.Left = (this.ClientSize.Width - label.Width) / 2;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinishForm));
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.guidePictureBox = new System.Windows.Forms.PictureBox();
			this.yesBtn = new System.Windows.Forms.Button();
			this.guideGroupBox = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.noBtn = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.guidePictureBox)).BeginInit();
			this.guideGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(LazyStrings.Sy())));
			this.logoPictureBox.Location = new System.Drawing.Point(151, 13);
			this.logoPictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.logoPictureBox.Name = LazyStrings.SZ();
			this.logoPictureBox.Size = new System.Drawing.Size(175, 151);
			this.logoPictureBox.TabIndex = 20;
			this.logoPictureBox.TabStop = false;
			// 
			// guidePictureBox
			// 
			this.guidePictureBox.Image = ((System.Drawing.Image)(resources.GetObject(LazyStrings.Sx())));
			this.guidePictureBox.Location = new System.Drawing.Point(15, 20);
			this.guidePictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.guidePictureBox.Name = LazyStrings.SY();
			this.guidePictureBox.Size = new System.Drawing.Size(418, 238);
			this.guidePictureBox.TabIndex = 0;
			this.guidePictureBox.TabStop = false;
			// 
			// yesBtn
			// 
			this.yesBtn.Location = new System.Drawing.Point(73, 495);
			this.yesBtn.Margin = new System.Windows.Forms.Padding(4);
			this.yesBtn.Name = LazyStrings.sC();
			this.yesBtn.Size = new System.Drawing.Size(125, 34);
			this.yesBtn.TabIndex = 24;
			this.yesBtn.Text = LazyStrings.sB();
			this.yesBtn.UseVisualStyleBackColor = true;
			this.yesBtn.Click += new System.EventHandler(this.yesBtn_Click);
			// 
			// guideGroupBox
			// 
			this.guideGroupBox.Controls.Add(this.guidePictureBox);
			this.guideGroupBox.Location = new System.Drawing.Point(15, 208);
			this.guideGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.guideGroupBox.Name = LazyStrings.GX();
			this.guideGroupBox.Padding = new System.Windows.Forms.Padding(4);
			this.guideGroupBox.Size = new System.Drawing.Size(453, 270);
			this.guideGroupBox.TabIndex = 22;
			this.guideGroupBox.TabStop = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(139, 185);
			this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label12.Name = LazyStrings.SW();
			this.label12.Size = new System.Drawing.Size(201, 18);
			this.label12.TabIndex = 21;
			this.label12.Text = LazyStrings.se();
			// 
			// noBtn
			// 
			this.noBtn.Location = new System.Drawing.Point(280, 495);
			this.noBtn.Margin = new System.Windows.Forms.Padding(4);
			this.noBtn.Name = LazyStrings.Sz();
			this.noBtn.Size = new System.Drawing.Size(125, 34);
			this.noBtn.TabIndex = 23;
			this.noBtn.Text = LazyStrings.CachedString163();
			this.noBtn.UseVisualStyleBackColor = true;
			this.noBtn.Click += new System.EventHandler(this.noBtn_Click);
			// 
			// FinishForm
			// 
			this.ClientSize = new System.Drawing.Size(482, 543);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.yesBtn);
			this.Controls.Add(this.guideGroupBox);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.noBtn);
			this.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 12F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = LazyStrings.sF();
			this.ShowIcon = false;
			this.Text = LazyStrings.Se();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.guidePictureBox)).EndInit();
			this.guideGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
