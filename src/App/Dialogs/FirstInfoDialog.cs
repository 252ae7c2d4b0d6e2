/*
 * Shows a fixed-size information window whose double value is only passed on to the next dialog.
 * Once the designer layout exists, ApplyLanguage replaces each placeholder text with its
 * Global.language_data entry and recenters the message. Either button hides this window and opens
 * another modal dialog with the value.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Drawing;
using global::System.Windows.Forms;
using global::VELSANIX.GlobalData;
using global::App.Devices;
using global::Localization;

namespace App.Dialogs;
public class FirstInfoDialog : System.Windows.Forms.Form
{
	private PictureBox logoPictureBox;

	private PictureBox instructionPictureBox;

	private Button finishButton;

	private GroupBox instructionGroupBox;

	private Label messageLabel;

	private Button detailButton;

	private double value;

	public FirstInfoDialog(double value)
	{
		InitializeComponent();
		this.value = value;
		ApplyLanguage();
	}

	private void ApplyLanguage()
	{
		Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.Se()].ToString();
		messageLabel.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.sf()].ToString();
		detailButton.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString163()].ToString();
		finishButton.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.sB()].ToString();
		// Centering has to follow the text change because the AutoSize label resizes to its new
		// text. For example, a 198-pixel label in the 482-pixel client area gets Left 142.
		CenterLabel(messageLabel);
	}

	private void OnDetailButtonClick(object sender, EventArgs e)
	{
		Hide();
		new DetailDialog(value)
		{
			StartPosition = FormStartPosition.CenterParent,
			Owner = base.Owner
		}.ShowDialog(base.Owner);
	}

	private void OnFinishButtonClick(object sender, EventArgs e)
	{
		Hide();
		new FinishForm(value)
		{
			StartPosition = FormStartPosition.CenterParent
		}.ShowDialog(this);
	}

	private void CenterLabel(Label label)
	{
		label.Left = (base.ClientSize.Width - label.Width) / 2;
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(FirstInfoDialog));
		logoPictureBox = new PictureBox();
		instructionPictureBox = new PictureBox();
		finishButton = new Button();
		instructionGroupBox = new GroupBox();
		messageLabel = new Label();
		detailButton = new Button();
		((ISupportInitialize)logoPictureBox).BeginInit();
		((ISupportInitialize)instructionPictureBox).BeginInit();
		instructionGroupBox.SuspendLayout();
		SuspendLayout();
		logoPictureBox.Image = (Image)resources.GetObject(LazyStrings.Sy());
		logoPictureBox.Location = new Point(145, 13);
		logoPictureBox.Margin = new Padding(4);
		logoPictureBox.Name = LazyStrings.SZ();
		logoPictureBox.Size = new Size(183, 158);
		logoPictureBox.TabIndex = 25;
		logoPictureBox.TabStop = false;
		instructionPictureBox.Image = (Image)resources.GetObject(LazyStrings.Sx());
		instructionPictureBox.Location = new Point(17, 19);
		instructionPictureBox.Margin = new Padding(4);
		instructionPictureBox.Name = LazyStrings.SY();
		instructionPictureBox.Size = new Size(419, 243);
		instructionPictureBox.TabIndex = 0;
		instructionPictureBox.TabStop = false;
		finishButton.Location = new Point(66, 495);
		finishButton.Margin = new Padding(4);
		finishButton.Name = LazyStrings.sC();
		finishButton.Size = new Size(125, 34);
		finishButton.TabIndex = 29;
		finishButton.Text = LazyStrings.sB();
		finishButton.UseVisualStyleBackColor = true;
		finishButton.Click += OnFinishButtonClick;
		instructionGroupBox.Controls.Add(instructionPictureBox);
		instructionGroupBox.Location = new Point(15, 213);
		instructionGroupBox.Margin = new Padding(4);
		instructionGroupBox.Name = LazyStrings.GX();
		instructionGroupBox.Padding = new Padding(4);
		instructionGroupBox.Size = new Size(452, 272);
		instructionGroupBox.TabIndex = 27;
		instructionGroupBox.TabStop = false;
		messageLabel.AutoSize = true;
		messageLabel.Location = new Point(138, 189);
		messageLabel.Margin = new Padding(4, 0, 4, 0);
		messageLabel.Name = LazyStrings.SW();
		messageLabel.Size = new Size(198, 18);
		messageLabel.TabIndex = 26;
		messageLabel.Text = LazyStrings.sf();
		detailButton.Location = new Point(280, 495);
		detailButton.Margin = new Padding(4);
		detailButton.Name = LazyStrings.Sz();
		detailButton.Size = new Size(125, 34);
		detailButton.TabIndex = 28;
		detailButton.Text = LazyStrings.CachedString163();
		detailButton.UseVisualStyleBackColor = true;
		detailButton.Click += OnDetailButtonClick;
		base.ClientSize = new Size(482, 543);
		base.Controls.Add(logoPictureBox);
		base.Controls.Add(finishButton);
		base.Controls.Add(instructionGroupBox);
		base.Controls.Add(messageLabel);
		base.Controls.Add(detailButton);
		base.Font = new Font(LazyStrings.CachedString14(), 12f);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = LazyStrings.sG();
		base.ShowIcon = false;
		Text = LazyStrings.Se();
		((ISupportInitialize)logoPictureBox).EndInit();
		((ISupportInitialize)instructionPictureBox).EndInit();
		instructionGroupBox.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
