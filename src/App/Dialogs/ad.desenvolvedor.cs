/*
 * Designer half of SendForm: builds the mode label, a mode combo box with one initial item, and
 * four action buttons wired to the click handlers, and lays them out.
 */
using Localization;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.Dialogs
{
    partial class SendForm
    {
        /// <summary>
        /// The designer component container is disposed only on an explicit dispose and only when
        /// it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 此方法為 Designer 支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.modeComboBox = new ComboBox();
            this.modeLabel = new Label();
            this.fourthActionButton = new Button();
            this.thirdActionButton = new Button();
            this.secondActionButton = new Button();
            this.firstActionButton = new Button();
            this.SuspendLayout();
            // 
            // modeComboBox
            // 
            this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.ImeMode = ImeMode.Alpha;
            this.modeComboBox.Items.AddRange(new Object[] { LazyStrings.CachedString110() });
            this.modeComboBox.Location = new System.Drawing.Point(231, 14);
            this.modeComboBox.Margin = new Padding(4, 3, 4, 3);
            this.modeComboBox.Name = LazyStrings.tM();
            this.modeComboBox.Size = new System.Drawing.Size(97, 23);
            this.modeComboBox.TabIndex = 5;
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Location = new System.Drawing.Point(13, 19);
            this.modeLabel.Margin = new Padding(4, 0, 4, 0);
            this.modeLabel.Name = LazyStrings.CachedString271();
            this.modeLabel.Size = new System.Drawing.Size(86, 15);
            this.modeLabel.TabIndex = 4;
            this.modeLabel.Text = LazyStrings.tm();
            // 
            // fourthActionButton
            // 
            this.fourthActionButton.AutoEllipsis = true;
            this.fourthActionButton.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fourthActionButton.Location = new System.Drawing.Point(114, 264);
            this.fourthActionButton.Margin = new Padding(4);
            this.fourthActionButton.Name = LazyStrings.tN();
            this.fourthActionButton.Size = new System.Drawing.Size(80, 30);
            this.fourthActionButton.TabIndex = 132;
            this.fourthActionButton.Text = LazyStrings.RG();
            this.fourthActionButton.UseVisualStyleBackColor = true;
            this.fourthActionButton.Click += new EventHandler(this.fourthActionButton_Click);
            // 
            // thirdActionButton
            // 
            this.thirdActionButton.AutoEllipsis = true;
            this.thirdActionButton.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thirdActionButton.Location = new System.Drawing.Point(16, 264);
            this.thirdActionButton.Margin = new Padding(4);
            this.thirdActionButton.Name = LazyStrings.tn();
            this.thirdActionButton.Size = new System.Drawing.Size(80, 30);
            this.thirdActionButton.TabIndex = 131;
            this.thirdActionButton.Text = LazyStrings.CachedString76();
            this.thirdActionButton.UseVisualStyleBackColor = true;
            this.thirdActionButton.Click += new EventHandler(this.thirdActionButton_Click);
            // 
            // secondActionButton
            // 
            this.secondActionButton.AutoEllipsis = true;
            this.secondActionButton.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.secondActionButton.Location = new System.Drawing.Point(395, 264);
            this.secondActionButton.Margin = new Padding(4);
            this.secondActionButton.Name = LazyStrings.tO();
            this.secondActionButton.Size = new System.Drawing.Size(80, 30);
            this.secondActionButton.TabIndex = 130;
            this.secondActionButton.Text = LazyStrings.CachedString143();
            this.secondActionButton.UseVisualStyleBackColor = true;
            this.secondActionButton.Click += new EventHandler(this.secondActionButton_Click);
            // 
            // firstActionButton
            // 
            this.firstActionButton.AutoEllipsis = true;
            this.firstActionButton.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstActionButton.Location = new System.Drawing.Point(491, 264);
            this.firstActionButton.Margin = new Padding(4);
            this.firstActionButton.Name = LazyStrings.to();
            this.firstActionButton.Size = new System.Drawing.Size(80, 30);
            this.firstActionButton.TabIndex = 129;
            this.firstActionButton.Text = LazyStrings.CachedString136();
            this.firstActionButton.UseVisualStyleBackColor = true;
            this.firstActionButton.Click += new EventHandler(this.firstActionButton_Click);
            // 
            // SendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 307);
            this.Controls.Add(this.fourthActionButton);
            this.Controls.Add(this.thirdActionButton);
            this.Controls.Add(this.secondActionButton);
            this.Controls.Add(this.firstActionButton);
            this.Controls.Add(this.modeComboBox);
            this.Controls.Add(this.modeLabel);
            this.Font = new System.Drawing.Font(LazyStrings.CachedString14(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = LazyStrings.tP();
            this.ShowIcon = false;
            this.Text = LazyStrings.tp();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private static readonly object syncRoot = new object();

        private Label modeLabel;
        private ComboBox modeComboBox;
        private IContainer components;
        private Button firstActionButton;
        private Button secondActionButton;
        private Button thirdActionButton;
        private Button fourthActionButton;
    }
}
