/*
 * A modal input form that shows a caller's message, an option checkbox that starts checked, and a
 * text box, with captions taken from the global language table. Pressing OK copies the checkbox
 * state and the text into fields that are read back through IsChecked and EnteredText, while
 * Cancel only sets the dialog result.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using VELSANIX;
using GlobalData = VELSANIX.GlobalData;
using Localization;

namespace App.Dialogs
{
	public class InputDialog : Form
	{
		private bool isChecked;

		private string enteredText = LazyStrings.CachedString45();

		private string messageText = LazyStrings.CachedString45();

		private System.ComponentModel.IContainer components;

		private GroupBox inputGroupBox;

		private Button okButton;

		private Button cancelButton;

		private Label titleLabel;

		private Label messageLabel;

		private Label hintLabel;

		private Label unitLabel;

		private TextBox valueTextBox;

		private Label valueLabel;

		private CheckBox optionCheckBox;

		[SpecialName]
		public bool IsChecked()
		{
			return isChecked;
		}

		[SpecialName]
		public string EnteredText()
		{
			return enteredText;
		}

		public InputDialog(out bool checkedValue, out string text, string message)
		{
			InitializeComponent();
			messageText = message;
			// These out values are copied before the form is shown, so they hold the fields'
			// initial values, not the user's input; read the accessors after OK for that.
			checkedValue = isChecked;
			text = enteredText;
			// Must follow InitializeComponent, because it writes into the controls created there
			// and replaces their designer captions.
			ApplyLanguage();
		}

		private void ApplyLanguage()
		{
			messageLabel.Text = messageText;
			titleLabel.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.Tw()].ToString();
			optionCheckBox.Text = GlobalData.Global.language_data[LazyStrings.TX()].ToString();
			valueLabel.Text = GlobalData.Global.language_data[LazyStrings.Tx()].ToString();
			unitLabel.Text = GlobalData.Global.language_data[LazyStrings.CachedString129()].ToString();
			hintLabel.Text = GlobalData.Global.language_data[LazyStrings.TY()].ToString();
			okButton.Text = GlobalData.Global.language_data[LazyStrings.CachedString39()].ToString();
			cancelButton.Text = GlobalData.Global.language_data[LazyStrings.eA()].ToString();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			// Only OK stores the inputs, so after Cancel the accessors still return the values
			// held before.
			isChecked = optionCheckBox.Checked;
			enteredText = valueTextBox.Text;
			Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InputDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			inputGroupBox = new GroupBox();
			optionCheckBox = new CheckBox();
			hintLabel = new Label();
			unitLabel = new Label();
			valueTextBox = new TextBox();
			valueLabel = new Label();
			messageLabel = new Label();
			titleLabel = new Label();
			okButton = new Button();
			cancelButton = new Button();
			inputGroupBox.SuspendLayout();
			SuspendLayout();

			inputGroupBox.Controls.Add(optionCheckBox);
			inputGroupBox.Controls.Add(hintLabel);
			inputGroupBox.Controls.Add(unitLabel);
			inputGroupBox.Controls.Add(valueTextBox);
			inputGroupBox.Controls.Add(valueLabel);
			inputGroupBox.Controls.Add(messageLabel);
			inputGroupBox.Controls.Add(titleLabel);
			inputGroupBox.Location = new Point(14, 3);
			inputGroupBox.Margin = new Padding(3, 4, 3, 4);
			inputGroupBox.Name = LazyStrings.GX();
			inputGroupBox.Padding = new Padding(3, 4, 3, 4);
			inputGroupBox.Size = new Size(284, 120);
			inputGroupBox.TabIndex = 0;
			inputGroupBox.TabStop = false;

			optionCheckBox.AutoSize = true;
			optionCheckBox.Checked = true;
			optionCheckBox.CheckState = CheckState.Checked;
			optionCheckBox.Location = new Point(20, 42);
			optionCheckBox.Name = LazyStrings.Ty();
			optionCheckBox.Size = new Size(137, 27);
			optionCheckBox.TabIndex = 6;
			optionCheckBox.Text = LazyStrings.TX();
			optionCheckBox.UseVisualStyleBackColor = true;

			hintLabel.AutoSize = true;
			hintLabel.Location = new Point(143, 96);
			hintLabel.Name = LazyStrings.TZ();
			hintLabel.Size = new Size(190, 23);
			hintLabel.TabIndex = 5;
			hintLabel.Text = LazyStrings.Tz();

			unitLabel.AutoSize = true;
			unitLabel.Location = new Point(212, 71);
			unitLabel.Name = LazyStrings.tA();
			unitLabel.Size = new Size(64, 23);
			unitLabel.TabIndex = 4;
			unitLabel.Text = LazyStrings.ta();

			valueTextBox.Location = new Point(101, 67);
			valueTextBox.Name = LazyStrings.tB();
			valueTextBox.Size = new Size(100, 30);
			valueTextBox.TabIndex = 3;
			valueTextBox.Text = LazyStrings.EA();

			valueLabel.AutoSize = true;
			valueLabel.Location = new Point(17, 71);
			valueLabel.Name = LazyStrings.tb();
			valueLabel.Size = new Size(116, 23);
			valueLabel.TabIndex = 2;
			valueLabel.Text = LazyStrings.tC();

			messageLabel.AutoSize = true;
			messageLabel.Location = new Point(108, 19);
			messageLabel.Name = LazyStrings.tc();
			messageLabel.Size = new Size(260, 23);
			messageLabel.TabIndex = 1;
			messageLabel.Text = LazyStrings.tD();

			titleLabel.AutoSize = true;
			titleLabel.Location = new Point(6, 18);
			titleLabel.Name = LazyStrings.td();
			titleLabel.Size = new Size(128, 23);
			titleLabel.TabIndex = 0;
			titleLabel.Text = LazyStrings.Tw();

			okButton.Location = new Point(125, 133);
			okButton.Margin = new Padding(3, 4, 3, 4);
			okButton.Name = LazyStrings.tE();
			okButton.Size = new Size(78, 24);
			okButton.TabIndex = 1;
			okButton.Text = LazyStrings.CachedString39();
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += OkButton_Click;

			cancelButton.Location = new Point(221, 133);
			cancelButton.Margin = new Padding(3, 4, 3, 4);
			cancelButton.Name = LazyStrings.te();
			cancelButton.Size = new Size(78, 24);
			cancelButton.TabIndex = 2;
			cancelButton.Text = LazyStrings.eA();
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += CancelButton_Click;

			AutoScaleDimensions = new SizeF(11f, 23f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(314, 168);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(inputGroupBox);
			Font = new Font(LazyStrings.Pl(), 9f);
			Margin = new Padding(3, 4, 3, 4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = LazyStrings.tF();
			ShowIcon = false;
			Text = LazyStrings.tf();
			FormClosing += InputDialog_FormClosing;
			inputGroupBox.ResumeLayout(false);
			inputGroupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
