/*
 * Presents a second fixed-size information window that only forwards its double value. The
 * constructor builds the layout and stores the value, then looks up localized texts in
 * Global.language_data by their placeholder keys. The summary and confirm buttons each hide the
 * window and modally open the next dialog with that value.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Drawing;
using global::System.Windows.Forms;
using global::VELSANIX.GlobalData;
using global::Localization;

namespace App.Dialogs;
public class SecondInfoDialog : System.Windows.Forms.Form
{
	private PictureBox logoPictureBox;

	private Button confirmButton;

	private GroupBox instructionGroupBox;

	private PictureBox instructionPictureBox;

	private Label messageLabel;

	private Button summaryButton;

	private double value;

	public SecondInfoDialog(double value)
	{
		InitializeComponent();
		this.value = value;
		ApplyLanguage();
	}

	private void ApplyLanguage()
	{
		Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.Se()].ToString();
		messageLabel.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.si()].ToString();
		summaryButton.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString163()].ToString();
		confirmButton.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.sB()].ToString();
		// At its design width of 419 pixels, the label gets Left (482 - 419) / 2 = 31 after
		// integer division. The real width comes from the translated text, since the label is
		// AutoSize.
		CenterLabel(messageLabel);
	}

	private void OnSummaryButtonClick(object sender, EventArgs e)
	{
		Hide();
		new SummaryDialog(value)
		{
			StartPosition = FormStartPosition.CenterParent,
			Owner = base.Owner
		}.ShowDialog(base.Owner);
	}

	private void OnConfirmButtonClick(object sender, EventArgs e)
	{
		Hide();
		new ConfirmDialog(value)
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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SecondInfoDialog));
		logoPictureBox = new PictureBox();
		confirmButton = new Button();
		instructionGroupBox = new GroupBox();
		instructionPictureBox = new PictureBox();
		messageLabel = new Label();
		summaryButton = new Button();
		((ISupportInitialize)logoPictureBox).BeginInit();
		instructionGroupBox.SuspendLayout();
		((ISupportInitialize)instructionPictureBox).BeginInit();
		SuspendLayout();
		logoPictureBox.Image = (Image)resources.GetObject(LazyStrings.Sy());
		logoPictureBox.Location = new Point(150, 16);
		logoPictureBox.Margin = new Padding(4);
		logoPictureBox.Name = LazyStrings.SZ();
		logoPictureBox.Size = new Size(175, 149);
		logoPictureBox.TabIndex = 40;
		logoPictureBox.TabStop = false;
		confirmButton.Location = new Point(58, 492);
		confirmButton.Margin = new Padding(4);
		confirmButton.Name = LazyStrings.sC();
		confirmButton.Size = new Size(125, 34);
		confirmButton.TabIndex = 44;
		confirmButton.Text = LazyStrings.sB();
		confirmButton.UseVisualStyleBackColor = true;
		confirmButton.Click += OnConfirmButtonClick;
		instructionGroupBox.Controls.Add(instructionPictureBox);
		instructionGroupBox.Location = new Point(6, 208);
		instructionGroupBox.Margin = new Padding(4);
		instructionGroupBox.Name = LazyStrings.GX();
		instructionGroupBox.Padding = new Padding(4);
		instructionGroupBox.Size = new Size(471, 267);
		instructionGroupBox.TabIndex = 42;
		instructionGroupBox.TabStop = false;
		instructionPictureBox.Image = (Image)resources.GetObject(LazyStrings.Sx());
		instructionPictureBox.Location = new Point(25, 17);
		instructionPictureBox.Margin = new Padding(4);
		instructionPictureBox.Name = LazyStrings.SY();
		instructionPictureBox.Size = new Size(424, 241);
		instructionPictureBox.TabIndex = 0;
		instructionPictureBox.TabStop = false;
		messageLabel.AutoSize = true;
		messageLabel.Location = new Point(32, 180);
		messageLabel.Margin = new Padding(4, 0, 4, 0);
		messageLabel.Name = LazyStrings.SW();
		messageLabel.Size = new Size(419, 18);
		messageLabel.TabIndex = 41;
		messageLabel.Text = LazyStrings.si();
		summaryButton.Location = new Point(288, 492);
		summaryButton.Margin = new Padding(4);
		summaryButton.Name = LazyStrings.Sz();
		summaryButton.Size = new Size(125, 34);
		summaryButton.TabIndex = 43;
		summaryButton.Text = LazyStrings.CachedString163();
		summaryButton.UseVisualStyleBackColor = true;
		summaryButton.Click += OnSummaryButtonClick;
		base.ClientSize = new Size(482, 543);
		base.Controls.Add(logoPictureBox);
		base.Controls.Add(confirmButton);
		base.Controls.Add(instructionGroupBox);
		base.Controls.Add(messageLabel);
		base.Controls.Add(summaryButton);
		base.Font = new Font(LazyStrings.CachedString14(), 12f);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = LazyStrings.sJ();
		base.ShowIcon = false;
		Text = LazyStrings.Se();
		((ISupportInitialize)logoPictureBox).EndInit();
		instructionGroupBox.ResumeLayout(false);
		((ISupportInitialize)instructionPictureBox).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
