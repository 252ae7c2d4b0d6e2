/*
 * A fixed-size WinForms dialog that lets the user pick an amount from generated steps, a mode from
 * two fixed entries and an extra flag, while showing two read-only values passed in. The
 * constructor builds the controls, swaps captions for entries from a global language table, fills
 * the amount list and preselects both lists. Choices reach the fields only when OK is clicked and
 * are read back through the three accessors; closing any other way leaves them at zero and false.
 */
using System;

using System.Collections.Generic;

using System.ComponentModel;

using System.Drawing;





using System.Windows.Forms;

using Localization;



namespace App.Dialogs

{
    public class OptionsDialog : Form

    {

        /// <summary>
        /// Index into the amount list, not the amount itself: index 0 is 0.5 and index 99 is 50.0.
        /// </summary>
        private int amountIndex;

        private int modeIndex;

        private bool includeExtra;

        public int AmountIndex()

        {

            return this.amountIndex;

        }



        public int ModeIndex()

        {

            return this.modeIndex;

        }



        public bool IncludeExtra()

        {

            return this.includeExtra;

        }



        public OptionsDialog(int initialAmountIndex, int initialModeIndex, out int selectedAmountIndex, out int selectedModeIndex, string firstValue, string secondValue)

        {

            // Must run first, because ApplyLanguage and the list filling below write to controls
            // created there.
            this.InitializeComponent();

            this.ApplyLanguage();

            decimal step = 0.5m;

            decimal limit = 50.00m;

            // Decimal steps add exactly, so the loop reaches 50.00 and yields 100 entries: 0.5,
            // 1.0, 1.5, …, 50.0.
            for (decimal amount = 0.5m; amount <= limit; amount += step)

            {

                this.amountComboBox.Items.Add(amount.ToString(LazyStrings.CachedString994()));

            }

            // The list has 100 items, so this index must be -1 to 99, and the mode index must be
            // -1 to 1; otherwise the setter throws ArgumentOutOfRangeException.
            this.amountComboBox.SelectedIndex = initialAmountIndex;

            this.modeComboBox.SelectedIndex = initialModeIndex;

            this.firstValueTextBox.Text = firstValue;

            this.secondValueTextBox.Text = secondValue;

            selectedAmountIndex = this.amountIndex;

            selectedModeIndex = this.modeIndex;

        }



        private void ApplyLanguage()

        {

            this.modeLabel.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString2060()].ToString();

            this.amountLabel.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString2061()].ToString();

            this.modeUnitLabel.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString129()].ToString();

            // Both unit labels take the same language entry.
            this.amountUnitLabel.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString129()].ToString();

            this.okButton.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString39()].ToString();

            this.cancelButton.Text = VELSANIX.GlobalData.Global.language_data[LazyStrings.CachedString468()].ToString();

        }



        /// <summary>
        /// Copies the selections into the fields before closing, so the accessors give them back
        /// after ShowDialog returns.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)

        {

            base.DialogResult = DialogResult.OK;

            this.amountIndex = this.amountComboBox.SelectedIndex;

            this.modeIndex = this.modeComboBox.SelectedIndex;

            this.includeExtra = this.extraCheckBox.Checked;

            base.Close();

        }

        private void CancelButton_Click(object sender, EventArgs e)

        {

            base.DialogResult = DialogResult.Cancel;

            base.Close();

        }

        protected override void Dispose(bool disposing)

        {

            if (disposing && this.components != null)

            {

                this.components.Dispose();

            }

            base.Dispose(disposing);

        }

        private void InitializeComponent()

        {

            this.amountUnitLabel = new Label();

            this.amountComboBox = new ComboBox();

            this.amountLabel = new Label();

            this.modeUnitLabel = new Label();

            this.modeComboBox = new ComboBox();

            this.modeLabel = new Label();

            this.okButton = new Button();

            this.secondValueTextBox = new TextBox();

            this.secondValueLabel = new Label();

            this.firstValueTextBox = new TextBox();

            this.firstValueLabel = new Label();

            this.extraCheckBox = new CheckBox();

            this.cancelButton = new Button();

            base.SuspendLayout();

            this.amountUnitLabel.AutoEllipsis = true;

            this.amountUnitLabel.Font = new Font(LazyStrings.CachedString14(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);

            this.amountUnitLabel.Location = new Point(237, 52);

            this.amountUnitLabel.Margin = new Padding(4, 0, 4, 0);

            this.amountUnitLabel.Name = LazyStrings.CachedString2062();

            this.amountUnitLabel.Size = new Size(76, 26);

            this.amountUnitLabel.TabIndex = 60;

            this.amountUnitLabel.Text = LazyStrings.CachedString129();

            this.amountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            this.amountComboBox.FormattingEnabled = true;

            this.amountComboBox.Location = new Point(132, 48);

            this.amountComboBox.Margin = new Padding(4, 5, 4, 5);

            this.amountComboBox.Name = LazyStrings.CachedString2063();

            this.amountComboBox.Size = new Size(97, 23);

            this.amountComboBox.TabIndex = 59;

            this.amountLabel.AutoSize = true;

            this.amountLabel.Location = new Point(13, 52);

            this.amountLabel.Margin = new Padding(4, 0, 4, 0);

            this.amountLabel.Name = LazyStrings.CachedString2064();

            this.amountLabel.Size = new Size(88, 15);

            this.amountLabel.TabIndex = 58;

            this.amountLabel.Text = LazyStrings.CachedString2065();

            this.modeUnitLabel.AutoEllipsis = true;

            this.modeUnitLabel.Font = new Font(LazyStrings.CachedString14(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);

            this.modeUnitLabel.Location = new Point(237, 18);

            this.modeUnitLabel.Margin = new Padding(4, 0, 4, 0);

            this.modeUnitLabel.Name = LazyStrings.CachedString2066();

            this.modeUnitLabel.Size = new Size(76, 26);

            this.modeUnitLabel.TabIndex = 57;

            this.modeUnitLabel.Text = LazyStrings.CachedString129();

            this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            this.modeComboBox.FormattingEnabled = true;

            this.modeComboBox.Items.AddRange(new object[]

            {

                LazyStrings.CachedString2067(),

                LazyStrings.CachedString2068()

            });

            this.modeComboBox.Location = new Point(132, 15);

            this.modeComboBox.Margin = new Padding(4, 5, 4, 5);

            this.modeComboBox.Name = LazyStrings.CachedString2069();

            this.modeComboBox.Size = new Size(97, 23);

            this.modeComboBox.TabIndex = 56;

            this.modeLabel.AutoSize = true;

            this.modeLabel.Location = new Point(13, 18);

            this.modeLabel.Margin = new Padding(4, 0, 4, 0);

            this.modeLabel.Name = LazyStrings.CachedString2070();

            this.modeLabel.Size = new Size(61, 15);

            this.modeLabel.TabIndex = 55;

            this.modeLabel.Text = LazyStrings.CachedString2071();

            this.okButton.Location = new Point(101, 170);

            this.okButton.Margin = new Padding(3, 4, 3, 4);

            this.okButton.Name = LazyStrings.CachedString2072();

            this.okButton.Size = new Size(78, 24);

            this.okButton.TabIndex = 61;

            this.okButton.Text = LazyStrings.CachedString39();

            this.okButton.UseVisualStyleBackColor = true;

            this.okButton.Click += this.OkButton_Click;

            this.secondValueTextBox.Location = new Point(132, 110);

            this.secondValueTextBox.Margin = new Padding(2);

            this.secondValueTextBox.Name = LazyStrings.CachedString2073();

            this.secondValueTextBox.ReadOnly = true;

            this.secondValueTextBox.Size = new Size(97, 21);

            this.secondValueTextBox.TabIndex = 78;

            this.secondValueLabel.AutoSize = true;

            this.secondValueLabel.Location = new Point(14, 114);

            this.secondValueLabel.Name = LazyStrings.CachedString271();

            this.secondValueLabel.Size = new Size(78, 15);

            this.secondValueLabel.TabIndex = 77;

            this.secondValueLabel.Text = LazyStrings.CachedString2074();

            this.firstValueTextBox.Location = new Point(132, 80);

            this.firstValueTextBox.Margin = new Padding(2);

            this.firstValueTextBox.Name = LazyStrings.CachedString2075();

            this.firstValueTextBox.ReadOnly = true;

            this.firstValueTextBox.Size = new Size(97, 21);

            this.firstValueTextBox.TabIndex = 76;

            this.firstValueLabel.AutoSize = true;

            this.firstValueLabel.Location = new Point(14, 84);

            this.firstValueLabel.Name = LazyStrings.CachedString2076();

            this.firstValueLabel.Size = new Size(76, 15);

            this.firstValueLabel.TabIndex = 75;

            this.firstValueLabel.Text = LazyStrings.CachedString2077();

            this.extraCheckBox.AutoSize = true;

            this.extraCheckBox.Location = new Point(16, 143);

            this.extraCheckBox.Name = LazyStrings.CachedString2078();

            this.extraCheckBox.Size = new Size(123, 19);

            this.extraCheckBox.TabIndex = 79;

            this.extraCheckBox.Text = LazyStrings.CachedString2079();

            this.extraCheckBox.UseVisualStyleBackColor = true;

            this.cancelButton.Location = new Point(204, 182);

            this.cancelButton.Margin = new Padding(3, 4, 3, 4);

            this.cancelButton.Name = LazyStrings.CachedString2080();

            this.cancelButton.Size = new Size(78, 24);

            this.cancelButton.TabIndex = 62;

            this.cancelButton.Text = LazyStrings.CachedString468();

            this.cancelButton.UseVisualStyleBackColor = true;

            this.cancelButton.Visible = false;

            this.cancelButton.Click += this.CancelButton_Click;

            base.AutoScaleDimensions = new SizeF(7f, 15f);

            base.AutoScaleMode = AutoScaleMode.Font;

            base.ClientSize = new Size(282, 204);

            base.Controls.Add(this.extraCheckBox);

            base.Controls.Add(this.secondValueTextBox);

            base.Controls.Add(this.secondValueLabel);

            base.Controls.Add(this.firstValueTextBox);

            base.Controls.Add(this.firstValueLabel);

            base.Controls.Add(this.cancelButton);

            base.Controls.Add(this.okButton);

            base.Controls.Add(this.amountUnitLabel);

            base.Controls.Add(this.amountComboBox);

            base.Controls.Add(this.amountLabel);

            base.Controls.Add(this.modeUnitLabel);

            base.Controls.Add(this.modeComboBox);

            base.Controls.Add(this.modeLabel);

            this.Font = new Font(LazyStrings.CachedString14(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);

            base.FormBorderStyle = FormBorderStyle.FixedSingle;

            base.MaximizeBox = false;

            base.Name = LazyStrings.CachedString2081();

            base.ShowIcon = false;

            this.Text = LazyStrings.CachedString1587();

            base.ResumeLayout(false);

            base.PerformLayout();

        }

        private IContainer components;

        private Label amountUnitLabel;

        private ComboBox amountComboBox;

        private Label amountLabel;

        private Label modeUnitLabel;

        private ComboBox modeComboBox;

        private Label modeLabel;

        private Button okButton;

        private TextBox secondValueTextBox;

        private Label secondValueLabel;

        private TextBox firstValueTextBox;

        private Label firstValueLabel;

        private CheckBox extraCheckBox;

        private Button cancelButton;

    }

}
